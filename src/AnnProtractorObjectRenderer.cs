using System.Drawing.Drawing2D;
using Leadtools.Annotations.Core;
using System;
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

      private static double ComputeAngle(double angle1, double angle2, bool acute, AnnAngularUnit unit)
      {
         return 0;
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
            // The angle is converted to degrees first, then split below into whole 60s and a
            // remainder.
            double seconds = angle != 0.0 ? AnnUnitConverter.Convert(angle, AnnAngularUnit.Radian, AnnAngularUnit.Degree) : 0;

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
            // The dictionary must hold both Minute and Second entries.
            angleText = minutes + unitsAbbreviation[AnnAngularUnit.Minute] + Convert.ToDouble(roundString) + unitsAbbreviation[AnnAngularUnit.Second];
         }

         return angleText;
      }

      private int GetTextQuadrant(LeadPointD firstPoint, LeadPointD centerPoint, LeadPointD secondPoint, double angle1, double angle2, bool acute, AnnAngularUnit unit)
      {
         return 0;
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
         return default(LeadPointD);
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
      }

      /// <summary>Draws the angle text.</summary>
      /// <param name="mapper">The mapper.</param>
      /// <param name="label">The label.</param>
      /// <param name="operations">The operations.</param>
      public virtual void DrawAngleText(AnnContainerMapper mapper, AnnLabel label, AnnFixedStateOperations operations)
      {
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
      }
   }
}
