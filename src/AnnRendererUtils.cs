using Leadtools.Annotations.Core;
using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Drawing2D;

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
      /// Fills the path with the brush and outlines it with the stroke, each when set.
      /// </summary>
      public static void FillAndDraw(Graphics graphics, GraphicsPath path, AnnBrush fill, AnnStroke stroke)
      {
         if (fill != null)
            using (Brush brush = CreateBrush(fill))
               graphics.FillPath(brush, path);
         if (stroke != null)
            using (Pen pen = CreatePen(stroke))
               graphics.DrawPath(pen, path);
      }

      /// <summary>
      /// A GDI+ font of the family and size in points.
      /// </summary>
      public static Font CreateFont(AnnFont font)
      {
         return new Font(font.FontFamilyName, (float)font.FontSize);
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
      /// The smallest rectangle that holds the points.
      /// </summary>
      public static LeadRectD GetBounds(LeadPointD[] points)
      {
         double left = points.Min(point => point.X), top = points.Min(point => point.Y);
         return LeadRectD.Create(left, top, points.Max(point => point.X) - left, points.Max(point => point.Y) - top);
      }

      /// <summary>
      /// The points as GDI+ points.
      /// </summary>
      public static PointF[] ToPointF(LeadPointD[] points)
      {
         return Array.ConvertAll(points, point => new PointF((float)point.X, (float)point.Y));
      }

      /// <summary>
      /// The rectangle as a GDI+ rectangle.
      /// </summary>
      public static RectangleF ToRectangleF(LeadRectD rect)
      {
         return new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
      }
   }
}
