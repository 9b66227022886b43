using Leadtools.Annotations.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   public class AnnTextStrikeoutObjectRenderer : AnnTextReviewObjectRenderer
   {
      /// <summary>
      /// Defaults are a thickness of 1 and a position of 50.
      /// </summary>
      double _thickness = 1;
      double _position = 50;

      public AnnTextStrikeoutObjectRenderer()
      {
      }

      /// <summary>
      /// The line's thickness in pixels.
      /// </summary>
      public double Thickness
      {
         get { return _thickness; }
         set { _thickness = value; }
      }

      /// <summary>
      /// Where the line lies, in percent of the rectangle's height from its top.
      /// </summary>
      public double Position
      {
         get { return _position; }
         set { _position = value; }
      }

      protected override void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect)
      {
         float y = (float)(rect.Y + rect.Height * _position / 100);
         using (Pen pen = new Pen(ConvertToGdiPlusColor(annTextReviewObject.Stroke.Color), (float)_thickness))
            context.DrawLine(pen, (float)rect.X, y, (float)rect.Right, y);
      }
   }
}
