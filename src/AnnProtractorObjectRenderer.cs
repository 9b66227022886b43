using System.Drawing.Drawing2D;
using Leadtools.Annotations.Core;
using System;
using System.Drawing;
using System.Text;
using System.Collections.Generic;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// Class used to render a protractor object type.
   /// </summary>
   public class AnnProtractorObjectRenderer : AnnPolyRulerObjectRenderer
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnProtractorObjectRenderer()
      {
      }

      /// <summary>
      /// The turn from the first arm's direction to the second's (both in radians) in unit:
      /// the smaller one when acute, else the reflex one; positive when it runs clockwise.
      /// </summary>
      private static double ComputeAngle(double angle1, double angle2, bool acute, AnnAngularUnit unit)
      {
         double turn = Math.IEEERemainder(angle2 - angle1, 2 * Math.PI);
         if (!acute)
            turn -= Math.Sign(turn) * 2 * Math.PI;
         return AnnUnitConverter.Convert(turn, AnnAngularUnit.Radian, unit);
      }

      /// <summary>
      /// The direction in radians of the bisector of the arms whose directions are given in unit.
      /// </summary>
      private static double GetBisector(double angle1, double angle2, bool acute, AnnAngularUnit unit)
      {
         double first = AnnUnitConverter.Convert(angle1, unit, AnnAngularUnit.Radian);
         return first + ComputeAngle(first, AnnUnitConverter.Convert(angle2, unit, AnnAngularUnit.Radian), acute, AnnAngularUnit.Radian) / 2;
      }

      /// <summary>Gets the angle text.</summary>
      /// <param name="angle">The angle.</param>
      /// <param name="precision">The precision.</param>
      /// <param name="unit">The unit.</param>
      /// <param name="unitsAbbreviation">The units abbreviation.</param>
      /// <returns>Angle as a string</returns>
      public virtual string GetAngleText(double angle, double precision, AnnAngularUnit unit, Dictionary<AnnAngularUnit, string> unitsAbbreviation)
      {
         // Stays empty for any unit other than Degree, Radian, Grad or Dms.
         string angleText = string.Empty;
         if (unit == AnnAngularUnit.Degree || unit == AnnAngularUnit.Radian || unit == AnnAngularUnit.Grad)
         {
            // The input angle is in radians. Zero skips conversion and stays zero.
            double value = angle != 0.0 ? AnnUnitConverter.Convert(angle, AnnAngularUnit.Radian, unit) : 0;

            int decimalPlaces = 0;
            // A precision of 0 means two decimals and 1 means one decimal. Any other value rounds
            // to a whole number.
            switch (precision)
            {
               case 0:
                  {
                     decimalPlaces = 2;
                     break;
                  }

               case 1:
                  {
                     decimalPlaces = 1;
                     break;
                  }

               default:
                  {
                     decimalPlaces = 0;
                     break;
                  }
            }
            // Formatting and then parsing back drops trailing zeros. For example, 45.00 becomes 45
            // before the abbreviation is appended.
            string roundString = value.ToString("f" + decimalPlaces);
            // unitsAbbreviation must contain the chosen unit. A missing key throws
            // KeyNotFoundException.
            angleText = Convert.ToDouble(roundString) + unitsAbbreviation[unit];
         }

         if (unit == AnnAngularUnit.Dms)
         {
            // The angle is converted to seconds rounded to one decimal, then split below into
            // whole degrees, whole minutes and the seconds left.
            double seconds = angle != 0.0 ? Math.Round(AnnUnitConverter.Convert(angle, AnnAngularUnit.Radian, AnnAngularUnit.Second), 1) : 0;
            double degrees = Math.Floor(seconds / 3600.0);
            seconds -= degrees * 3600.0;

            double minutes = 0;
            // Below 60 the minutes stay 0. For example, 135.4 gives 2 minutes and 15.4 seconds.
            if (seconds >= 60)
            {
               // get the minutes
               minutes = Math.Floor(seconds / 60.0);

               // remove the minutes from the total seconds
               seconds -= minutes * 60.0;
            }
            string roundString = seconds.ToString("f1");
            // The dictionary must hold Degree, Minute and Second entries.
            angleText = degrees + unitsAbbreviation[AnnAngularUnit.Degree] + minutes + unitsAbbreviation[AnnAngularUnit.Minute] + Convert.ToDouble(roundString) + unitsAbbreviation[AnnAngularUnit.Second];
         }

         return angleText;
      }

      /// <summary>
      /// The quadrant the bisector points into: 0 right and down, 1 left and down, 2 left and up,
      /// 3 right and up.
      /// </summary>
      private int GetTextQuadrant(LeadPointD firstPoint, LeadPointD centerPoint, LeadPointD secondPoint, double angle1, double angle2, bool acute, AnnAngularUnit unit)
      {
         double bisector = GetBisector(angle1, angle2, acute, unit);
         if (Math.Cos(bisector) >= 0)
            return Math.Sin(bisector) >= 0 ? 0 : 3;
         return Math.Sin(bisector) >= 0 ? 1 : 2;
      }

      /// <summary>Gets the start point for the text.</summary>
      /// <param name="size">The size of the text.</param>
      /// <param name="firstPoint">The first point.</param>
      /// <param name="centerPoint">The center point.</param>
      /// <param name="secondPoint">The second point.</param>
      /// <param name="angle1">The angle1.</param>
      /// <param name="angle2">The angle2.</param>
      /// <param name="acute">If true, the angle is acute.</param>
      /// <param name="arcRadius">The arc radius.</param>
      /// <param name="unit">The unit.</param>
      /// <returns>A <see cref="LeadPointD"/> that is at the center of where the text will be rendered, meaning that it should be translated by half its size (width and height) before rendering.</returns>
      public LeadPointD GetPoint(LeadSizeD size, LeadPointD firstPoint, LeadPointD centerPoint, LeadPointD secondPoint, double angle1, double angle2, bool acute, double arcRadius, AnnAngularUnit unit)
      {
         // The text touches the arc on its bisector with the corner nearest the centre.
         double bisector = GetBisector(angle1, angle2, acute, unit);
         int quadrant = GetTextQuadrant(firstPoint, centerPoint, secondPoint, angle1, angle2, acute, unit);
         return LeadPointD.Create(centerPoint.X + arcRadius * Math.Cos(bisector) + (quadrant == 0 || quadrant == 3 ? 1 : -1) * size.Width / 2, centerPoint.Y + arcRadius * Math.Sin(bisector) + (quadrant < 2 ? 1 : -1) * size.Height / 2);
      }

      /// <summary>Draws the arc.</summary>
      /// <param name="mapper">The mapper.</param>
      /// <param name="center">The center.</param>
      /// <param name="startAngle">The start angle.</param>
      /// <param name="sweepAngle">The sweep angle.</param>
      /// <param name="radius">The radius.</param>
      /// <param name="stroke">The stroke.</param>
      /// <param name="operations">The operations.</param>
      protected virtual void DrawArc(AnnContainerMapper mapper, LeadPointD center, double startAngle, double sweepAngle, LeadLengthD radius, AnnStroke stroke, AnnFixedStateOperations operations)
      {
         double pixels = mapper.PixelsFromU(radius, operations).Value;
         using (Pen pen = AnnRendererUtils.CreatePen(stroke))
            operations.Graphics.DrawArc(pen, (float)(center.X - pixels), (float)(center.Y - pixels), (float)(2 * pixels), (float)(2 * pixels), (float)startAngle, (float)sweepAngle);
      }

      /// <summary>Draws the angle text.</summary>
      /// <param name="mapper">The mapper.</param>
      /// <param name="label">The label.</param>
      /// <param name="operations">The operations.</param>
      public virtual void DrawAngleText(AnnContainerMapper mapper, AnnLabel label, AnnFixedStateOperations operations)
      {
         DrawLengthText(mapper, label, operations);
      }

      /// <summary>
      /// Draws the arms through the ruler, the arc between them and the angle text beside it.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         base.Render(mapper, annObject);
         AnnProtractorObject protractor = (AnnProtractorObject)annObject;
         AnnFixedStateOperations operations = new AnnFixedStateOperations(RenderingEngine.Context);
         LeadPointD[] points = GetRenderPoints(mapper, annObject);
         double angle1 = operations.Graphics.AngleFromAxis(points[1], points[0]), angle2 = operations.Graphics.AngleFromAxis(points[1], points[2]);
         DrawArc(mapper, points[1], AnnUnitConverter.Convert(angle1, AnnAngularUnit.Radian, AnnAngularUnit.Degree), ComputeAngle(angle1, angle2, protractor.Acute, AnnAngularUnit.Degree), protractor.ArcRadius, protractor.Stroke, operations);
         AnnLabel label = protractor.Labels["ProtractorAngle"];
         label.Text = GetAngleText(Math.Abs(ComputeAngle(angle1, angle2, protractor.Acute, AnnAngularUnit.Radian)), protractor.AnglePrecision, protractor.AngularUnit, protractor.AngularUnitsAbbreviation);
         SizeF size;
         using (Font font = AnnRendererUtils.CreateFont(mapper.FontFromContainerCoordinates(label.Font)))
            size = operations.Graphics.MeasureString(label.Text, font);
         LeadPointD center = GetPoint(LeadSizeD.Create(size.Width, size.Height), points[0], points[1], points[2], angle1, angle2, protractor.Acute, mapper.PixelsFromU(protractor.ArcRadius, operations).Value, AnnAngularUnit.Radian);
         label.Position = LeadPointD.Create(center.X - size.Width / 2, center.Y - size.Height / 2);
         DrawAngleText(mapper, label, operations);
      }
   }
}
