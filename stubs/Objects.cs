// Stand-in for the outside core's annotation objects: only the members that this project calls.
using System.Collections.Generic;

namespace Leadtools.Annotations.Core
{
   public class AnnStroke
   {
      public string Color { get; set; }
      public double Width { get; set; }
   }

   public class AnnBrush
   {
      public string Color { get; set; }
   }

   public class AnnFont
   {
      public string FontFamilyName { get; set; }
      public double FontSize { get; set; }
   }

   public class AnnLabel
   {
      public string Text { get; set; }
      public LeadPointD Position { get; set; }
      public AnnFont Font { get; set; } = new AnnFont { FontFamilyName = "DejaVu Sans", FontSize = 10 };
      public AnnBrush Foreground { get; set; } = new AnnBrush { Color = "Black" };
   }

   public class AnnThickness
   {
      public double Left { get; set; }
      public double Top { get; set; }
      public double Right { get; set; }
      public double Bottom { get; set; }
   }

   public enum AnnHorizontalAlignment { Left, Center, Right }

   public enum AnnVerticalAlignment { Top, Center, Bottom }

   public enum AnnTextRotate { Rotate0 = 0, Rotate90 = 90, Rotate180 = 180, Rotate270 = 270 }

   public class AnnHLStyle
   {
      public bool StyleIsOff { get; set; } = true;
      public LeadLengthD TickSize { get; set; }
      public double TickCount { get; set; }
      public double CustomDistance { get; set; }
      public double CustomTickFactor { get; set; }
   }

   public class AnnObject
   {
      public List<LeadPointD> Points { get; } = new List<LeadPointD>();
      public AnnStroke Stroke { get; set; }
      public AnnBrush Fill { get; set; }
      public bool IsSelected { get; set; }
      public List<AnnHLStyle> HLStyles { get; } = new List<AnnHLStyle>();
   }

   public class AnnRectangleObject : AnnObject
   {
      /// <summary>
      /// Rect is write-only in this stub and only replaces Points with the four corners, unlike the
      /// library's Rect, which can also be read.
      /// </summary>
      public LeadRectD Rect
      {
         set { Points.Clear(); Points.AddRange(new[] { LeadPointD.Create(value.X, value.Y), LeadPointD.Create(value.Right, value.Y), LeadPointD.Create(value.Right, value.Bottom), LeadPointD.Create(value.X, value.Bottom) }); }
      }
   }

   public class AnnEncryptObject : AnnRectangleObject { }

   public class AnnHotspotObject : AnnRectangleObject { }

   public class AnnMediaObject : AnnHotspotObject { }

   public class AnnRubberStampObject : AnnRectangleObject { }

   public class AnnStickyNoteObject : AnnObject { }

   public class AnnTextObject : AnnRectangleObject
   {
      public string Text { get; set; } = string.Empty;
      public AnnFont Font { get; set; } = new AnnFont { FontFamilyName = "DejaVu Sans", FontSize = 12 };
      public AnnBrush TextForeground { get; set; } = new AnnBrush { Color = "Black" };
      public AnnHorizontalAlignment HorizontalAlignment { get; set; }
      public AnnVerticalAlignment VerticalAlignment { get; set; }
      public AnnThickness Padding { get; set; } = new AnnThickness();
      public AnnTextRotate TextRotate { get; set; }
   }

   public class AnnTextPointerObject : AnnTextObject
   {
      public LeadPointD PointerPosition { get; set; }
   }

   public class AnnStampObject : AnnTextObject
   {
      /// <summary>
      /// The picture is a GDI+ Image in this stub, whereas the library's stamp object holds an
      /// AnnPicture.
      /// </summary>
      public System.Drawing.Image Picture { get; set; }
   }

   public class AnnNoteObject : AnnTextObject { }

   public class AnnTextRollupObject : AnnNoteObject
   {
      public bool Expanded { get; set; }
   }

   public class AnnTextReviewObject : AnnObject
   {
      public List<LeadRectD> Rects { get; } = new List<LeadRectD>();
      public double Opacity { get; set; } = 1;
   }

   public class AnnTextHiliteObject : AnnTextReviewObject { }

   public class AnnTextRedactionObject : AnnTextReviewObject { }

   public class AnnTextStrikeoutObject : AnnTextReviewObject { }

   public class AnnTextUnderlineObject : AnnTextReviewObject { }

   public class AnnPolyRulerObject : AnnObject
   {
      public enum AnnPolyRulerObjectHLStyle { AlternateColorTickMarks, ColorTickMarks, TickMarkInterval4, TickMarkInterval5, TickMarkInterval6, TickMarkInterval7 }

      public AnnPolyRulerObject()
      {
         foreach (object style in System.Enum.GetValues(typeof(AnnPolyRulerObjectHLStyle)))
            HLStyles.Add(new AnnHLStyle());
         Labels["RulerLength"] = new AnnLabel();
      }

      public Dictionary<string, AnnLabel> Labels { get; } = new Dictionary<string, AnnLabel>();
      public AnnUnit MeasurementUnit { get; set; }
      public Dictionary<AnnUnit, string> UnitsAbbreviation { get; } = new Dictionary<AnnUnit, string> { { AnnUnit.Inch, "in" }, { AnnUnit.Millimeter, "mm" }, { AnnUnit.Centimeter, "cm" }, { AnnUnit.Point, "pt" } };
      public int Precision { get; set; } = 2;
      // Value: half a tick's length in pixels; Width: the spacing of the ticks in container units.
      public LeadLengthD TickMarksLength { get; set; } = LeadLengthD.Create(4, 0.1);
      public LeadLengthD GaugeLength { get; set; } = LeadLengthD.Create(0.05, 0.05);
      public bool ShowGauge { get; set; } = true;
      public bool ShowTickMarks { get; set; } = true;
   }

   public class AnnProtractorObject : AnnPolyRulerObject
   {
      public AnnProtractorObject()
      {
         Labels.Clear();
         Labels["ProtractorAngle"] = new AnnLabel();
      }

      public AnnAngularUnit AngularUnit { get; set; }
      public Dictionary<AnnAngularUnit, string> AngularUnitsAbbreviation { get; } = new Dictionary<AnnAngularUnit, string> { { AnnAngularUnit.Degree, "°" }, { AnnAngularUnit.Radian, " rad" }, { AnnAngularUnit.Grad, " grad" }, { AnnAngularUnit.Minute, "'" }, { AnnAngularUnit.Second, "\"" } };
      public double AnglePrecision { get; set; }
      public LeadLengthD ArcRadius { get; set; } = LeadLengthD.Create(0.3, 0.3);
      public bool Acute { get; set; } = true;
   }
}
