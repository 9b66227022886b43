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
   }

   public class AnnLabel
   {
   }

   public class AnnThickness
   {
   }

   public enum AnnHorizontalAlignment { Left, Center, Right }

   public enum AnnVerticalAlignment { Top, Center, Bottom }

   public enum AnnTextRotate { Rotate0, Rotate90, Rotate180, Rotate270 }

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
   }

   public class AnnTextReviewObject : AnnObject
   {
   }

   public class AnnPolyRulerObject : AnnObject
   {
      public enum AnnPolyRulerObjectHLStyle { AlternateColorTickMarks, ColorTickMarks, TickMarkInterval4, TickMarkInterval5, TickMarkInterval6, TickMarkInterval7 }
   }
}
