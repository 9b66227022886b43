/*
 * Draws a multi-segment ruler. The polyline renderer draws the line first, then each pair of
 * consecutive render points can get a gauge of two lines parallel to the segment and perpendicular
 * tick marks. Segment lengths are summed in pixels and converted through the mapper and an
 * AnnUnitConverter into the ruler's measurement unit. That value is written into the object's
 * RulerLength label, which is drawn at the last point. Tick lengths depend on the object's
 * HLStyles, which DrawTickMarks reads through the _annObject field that Render sets.
 */
using Leadtools.Annotations.Core;
using Leadtools;
using System;
using System.Drawing;
using System.Text;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// This class renders AnnPolyRulerObject objects.
   /// </summary>
   public class AnnPolyRulerObjectRenderer : AnnPolylineObjectRenderer 
   {
      /// <summary>
      /// The object being rendered, stored by Render before any drawing so DrawTickMarks can read
      /// its HLStyles; it is null until Render runs and then holds the last object rendered.
      /// </summary>
      AnnObject _annObject;

      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnPolyRulerObjectRenderer()
      {
      }

      /// <summary>Renders the tick marks.</summary>
      /// <param name="mapper">The mapper.</param>
      /// <param name="startPoint">the start point</param>
      /// <param name="endPoint">the end point</param>
      /// <param name="tickMarkLength">tick mark length</param>
      /// <param name="unit">The unit.</param>
      /// <param name="stroke">The stroke.</param>
      /// <param name="operations">The operations.</param>
      protected virtual void DrawTickMarks(AnnContainerMapper mapper, LeadPointD startPoint, LeadPointD endPoint, LeadLengthD tickMarkLength, AnnUnit unit, AnnStroke stroke, AnnFixedStateOperations operations)
      {
         using (GraphicsPath graphicsPath = new GraphicsPath())
         {
            // The unconverted Value is the half-length of a full tick on each side of the line; it
            // is read before tickMarkLength is replaced by its pixel form below.
            double tickMarkLen = tickMarkLength.Value;
            double shortTickMarkLen = (tickMarkLen / 2);

            double tickMarkPixelDistance;
            // The pixel Width of the tick length doubles as the spacing between ticks along the
            // segment.
            tickMarkLength = mapper.PixelsFromU(tickMarkLength, operations);
            tickMarkPixelDistance = tickMarkLength.Width;
            double posOnLine = tickMarkPixelDistance;

            // Ticks are drawn while posOnLine is at most this value, which is one spacing less
            // than the segment. For a 100-pixel segment with 10-pixel spacing it is 90, so nine
            // ticks fall 10, 20, up to 90 pixels from the end point, with none on either end.
            double pixelsLength = operations.Graphics.Distance(startPoint, endPoint) - posOnLine;
            double unitsLength = mapper.ULengthFromP(LeadLengthD.Create(pixelsLength, pixelsLength), operations).Value;
            unitsLength = AnnRendererUtils.Round(unitsLength);

            // convert pixel length to unit length
            AnnUnitConverter unitConverter = new AnnUnitConverter((AnnLinearUnit)mapper.UnitsOfMeasure, (AnnLinearUnit)unit);

            // One tick spacing in the ruler's unit: pixels to the mapper's units, then through the
            // converter, then rounded.
            double unitDistance = AnnRendererUtils.Round(unitConverter.Convert(mapper.ULengthFromP(LeadLengthD.Create(tickMarkPixelDistance, tickMarkPixelDistance), operations).Value));

            // total distance between ticks
            double totalTickMarkWidth = unitDistance;
            // ColorTickMarks adds its TickSize to the spacing; each interval style below sets the
            // width only while it is still zero, so the first enabled one wins.
            if (!_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.ColorTickMarks].StyleIsOff)
               totalTickMarkWidth += _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.ColorTickMarks].TickSize.Value;
            if (!_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval4].StyleIsOff && (totalTickMarkWidth == 0))
               totalTickMarkWidth = _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval4].TickSize.Value;
            if (!_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval5].StyleIsOff && (totalTickMarkWidth == 0))
               totalTickMarkWidth = _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval5].TickSize.Value;
            if (!_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].StyleIsOff && (totalTickMarkWidth == 0))
               totalTickMarkWidth = _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].TickSize.Value;
            if (!_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval7].StyleIsOff && (totalTickMarkWidth == 0))
               totalTickMarkWidth = _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval7].TickSize.Value;

            // find the angle of inclination
            double angle = operations.Graphics.AngleFromAxis(startPoint, endPoint);

            // These two values choose which ticks are shortened and by how much; while tickSkip is
            // 0, every tick keeps modifier 1.
            int tickSkip = 0;
            double tickLenModifier = 1;

            // AlternateColorTickMarks takes priority; the interval styles below are tried in order
            // only while tickSkip is still 0, which includes a TickCount of 1.
            if (!_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.AlternateColorTickMarks].StyleIsOff)
               tickSkip = (int)_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.AlternateColorTickMarks].TickCount - 1;

            if (tickSkip == 0 && !_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval4].StyleIsOff)
            {
               // Integer arithmetic: 10 / 5 - 1 is 1, and 10 / 2 - 1 below is 4.
               tickSkip = 10 / 5 - 1;
               tickLenModifier = 1;
            }

            if (tickSkip == 0 && !_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval5].StyleIsOff)
            {
               tickSkip = 10 / 2 - 1;
               tickLenModifier = 1;
            }

            if (tickSkip == 0 && !_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].StyleIsOff)
            {
               // CustomDistance is truncated to int, and a CustomDistance of 1 leaves tickSkip at
               // 0 so the next style is still tried; CustomTickFactor becomes the length modifier.
               tickSkip = (int)_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].CustomDistance - 1;
               tickLenModifier = _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].CustomTickFactor;
            }

            if (tickSkip == 0 && !_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval7].StyleIsOff)
            {
               tickSkip = (int)_annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval7].CustomDistance - 1;
               tickLenModifier = _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval7].CustomTickFactor;
            }

            // i starts at 1, so the first tick sits one spacing from the end point. Later
            // positions are tickMarkPixelDistance times i.
            for (int i = 1; posOnLine <= pixelsLength; posOnLine = tickMarkPixelDistance * (++i))
            {
               // Scales this tick's half-length; the branches below are checked in order.
               double modifier = 1;
               if (tickSkip > 0)
               {
                  if (tickSkip == 2 && _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval4].StyleIsOff)
                  {
                     // With tickSkip 2, odd i gives half-length ticks and even i full ones: i = 1,
                     // 2, 3 give 0.5, 1, 0.5.
                     modifier = (i % tickSkip > 0) ? 0.5 : 1;
                  }
                  else if (tickSkip == 4 && _annObject.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval5].StyleIsOff)
                  {
                     // With tickSkip 4, multiples of 4 get half length and the rest a quarter: i =
                     // 1 to 4 give 0.25, 0.25, 0.25, 0.5.
                     modifier = (i % tickSkip > 0) ? 0.25 : 0.5;
                  }
                  else if ((i % tickSkip) != 0 || (tickSkip == 1))
                  {
                     // Otherwise ticks off the tickSkip multiples take tickLenModifier, as does
                     // every tick when tickSkip is 1; multiples keep 1.
                     modifier = tickLenModifier;
                  }
               }

               graphicsPath.Reset();

               // The tick's centre lies posOnLine pixels back from the end point along the
               // segment's angle.
               LeadPointD unitPoint = LeadPointD.Create(endPoint.X - (posOnLine * Math.Cos(angle)), endPoint.Y - (posOnLine * Math.Sin(angle)));

               // The ends are offset by (-sin, cos) and (sin, -cos), perpendicular to the segment,
               // so each tick is centred on the line and 2 × tickMarkLen × modifier long.
               LeadPointD[] tickMarkPoints = new LeadPointD[] {
                  LeadPointD.Create(unitPoint.X - (tickMarkLen * modifier * Math.Sin(angle)), unitPoint.Y + (tickMarkLen * modifier * Math.Cos(angle))),
                  LeadPointD.Create(unitPoint.X + (tickMarkLen * modifier * Math.Sin(angle)), unitPoint.Y - (tickMarkLen * modifier * Math.Cos(angle)))
               };

               // A pen is created and disposed for each tick, in the stroke's colour and width.
               using (Pen pen = new Pen(ConvertToGdiPlusColor(stroke.Color), (float)stroke.Width))
               {
                  operations.Graphics.DrawLine(pen, tickMarkPoints[0], tickMarkPoints[1]);
               }
            }
         }
      }

      /// <summary>Renders the gauge.</summary>
      /// <param name="mapper">The mapper.</param>
      /// <param name="startPoint">The start point.</param>
      /// <param name="endPoint">The end point.</param>
      /// <param name="gaugeLength">Length of the gauge.</param>
      /// <param name="stroke">The stroke.</param>
      /// <param name="operations">The operations.</param>
      protected virtual void DrawGauge(AnnContainerMapper mapper, LeadPointD startPoint, LeadPointD endPoint, LeadLengthD gaugeLength, AnnStroke stroke, AnnFixedStateOperations operations)
      {
         // Only the pixel Width of the converted gauge length is used, as each gauge line's
         // distance from the segment.
         gaugeLength = mapper.PixelsFromU(gaugeLength, operations);
         double gaugeLen = gaugeLength.Width;

         using (GraphicsPath graphicsPath = new GraphicsPath())
         {
            double angle = operations.Graphics.AngleFromAxis(startPoint, endPoint);

            // i takes -1 and then 1, turning the segment's angle by -90° and then +90°, so one
            // line is drawn on each side.
            for (int i = -1; i <= 1; i += 2)
            {
               double signum = i * Math.PI / 2;
               // Both ends shift by the same perpendicular offset, so each gauge line is parallel
               // to the segment and the same length.
               LeadPointD point1 = LeadPointD.Create(startPoint.X + (gaugeLen * Math.Cos(angle + signum)), startPoint.Y + (gaugeLen * Math.Sin(angle + signum)));
               LeadPointD point2 = LeadPointD.Create(endPoint.X + (gaugeLen * Math.Cos(angle + signum)), endPoint.Y + (gaugeLen * Math.Sin(angle + signum)));

               using (Pen pen = new Pen(ConvertToGdiPlusColor(stroke.Color), (float)stroke.Width))
               {
                  operations.Graphics.DrawLine(pen, point1, point2);
               }
            }
         }
      }

      /// <summary>Draws the length text.</summary>
      /// <param name="mapper">The mapper.</param>
      /// <param name="label">The label.</param>
      /// <param name="operations">The operations.</param>
      protected virtual void DrawLengthText(AnnContainerMapper mapper, AnnLabel label, AnnFixedStateOperations operations)
      {
         // The label font is scaled by the mapper, and the text is drawn with its top-left at
         // Position, with no layout rectangle and no wrapping.
         using (Font font = AnnRendererUtils.CreateFont(mapper.FontFromContainerCoordinates(label.Font)))
         using (Brush brush = AnnRendererUtils.CreateBrush(label.Foreground))
            operations.Graphics.DrawString(label.Text, font, brush, (float)label.Position.X, (float)label.Position.Y);
      }

      /// <summary>
      /// Render draws ticks only when this returns true and ShowTickMarks is set; being internal
      /// virtual, it can be overridden only within the assembly.
      /// </summary>
      internal virtual bool CanRenderTicks() { return true; }

      /// <summary>
      /// Sets the stroke's width in pixels.
      /// </summary>
      internal void ConfigureStroke(AnnStroke stroke, double thickness)
      {
         stroke.Width = thickness;
      }

      /// <summary>
      /// Draws the polyline, then for each segment the gauge and the tick marks, then the total
      /// length in the ruler's unit near the last point.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         // Must be set before the DrawTickMarks calls below, which read the object's styles
         // through this field.
         _annObject = annObject;
         // The polyline is drawn first, so gauges, ticks and text go on top of it.
         base.Render(mapper, annObject);
         AnnPolyRulerObject ruler = (AnnPolyRulerObject)annObject;
         AnnFixedStateOperations operations = new AnnFixedStateOperations(RenderingEngine.Context);
         // Gauge and ticks are one pixel thick, in the ruler's colour.
         AnnStroke stroke = new AnnStroke { Color = ruler.Stroke.Color };
         ConfigureStroke(stroke, 1);
         // These are pixel positions: the distances between them are later converted with
         // ULengthFromP.
         LeadPointD[] points = GetRenderPoints(mapper, annObject);
         double length = 0;
         // With fewer than two points, no segment is drawn and the length stays 0.
         for (int i = 1; i < points.Length; i++)
         {
            if (ruler.ShowGauge)
               DrawGauge(mapper, points[i - 1], points[i], ruler.GaugeLength, stroke, operations);
            if (ruler.ShowTickMarks && CanRenderTicks())
               DrawTickMarks(mapper, points[i - 1], points[i], ruler.TickMarksLength, ruler.MeasurementUnit, stroke, operations);
            // Segments are summed one by one, so the total is the path length, not the straight
            // distance from the first point to the last.
            length += operations.Graphics.Distance(points[i - 1], points[i]);
         }
         AnnLabel label;
         // No text is drawn unless the labels hold a RulerLength entry.
         if (ruler.Labels.TryGetValue("RulerLength", out label))
         {
            // Pixels go to the mapper's units, then to the ruler's MeasurementUnit; both unit
            // properties are cast to AnnLinearUnit.
            double units = new AnnUnitConverter((AnnLinearUnit)mapper.UnitsOfMeasure, (AnnLinearUnit)ruler.MeasurementUnit).Convert(mapper.ULengthFromP(LeadLengthD.Create(length, length), operations).Value);
            // Rounded to Precision digits and followed by the unit's abbreviation, which
            // UnitsAbbreviation must contain; this overwrites the object's own label text.
            label.Text = Math.Round(units, ruler.Precision) + " " + ruler.UnitsAbbreviation[ruler.MeasurementUnit];
            // The label's top-left corner is placed on the last point.
            label.Position = points[points.Length - 1];
            DrawLengthText(mapper, label, operations);
         }
      }
   }
}
