using Leadtools.Annotations.Core;
using System;
using System.Drawing;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// Helpers shared by the renderers.
   /// </summary>
   internal static class AnnRendererUtils
   {
      /// <summary>
      /// Rounds to four decimals, dropping floating-point noise.
      /// </summary>
      public static double Round(double value)
      {
         return Math.Round(value, 4);
      }

      /// <summary>
      /// A pen of the stroke's colour and width in pixels.
      /// </summary>
      public static Pen CreatePen(AnnStroke stroke)
      {
         return new Pen(AnnObjectRenderer.ConvertToGdiPlusColor(stroke.Color), (float)stroke.Width);
      }

      /// <summary>
      /// A solid brush of the brush's colour.
      /// </summary>
      public static Brush CreateBrush(AnnBrush brush)
      {
         return new SolidBrush(AnnObjectRenderer.ConvertToGdiPlusColor(brush.Color));
      }

      /// <summary>
      /// The points as GDI+ points.
      /// </summary>
      public static PointF[] ToPointF(LeadPointD[] points)
      {
         return Array.ConvertAll(points, point => new PointF((float)point.X, (float)point.Y));
      }
   }
}
