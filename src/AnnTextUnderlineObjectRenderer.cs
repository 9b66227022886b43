using Leadtools.Annotations.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   public class AnnTextUnderlineObjectRenderer : AnnTextReviewObjectRenderer
   {
      /// <summary>
      /// Defaults are a thickness of 1 and a position of 50.
      /// </summary>
      double _thickness = 1;
      double _position = 50;

      public AnnTextUnderlineObjectRenderer()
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
      /// The percent of the line's thickness that lies inside the rectangle, above its bottom edge: at 50
      /// the line is centred on the bottom edge.
      /// </summary>
      public double Position
      {
         get { return _position; }
         set { _position = value; }
      }

      protected override void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect)
      {
         float y = (float)(rect.Bottom + _thickness * (50 - _position) / 100);
         using (Pen pen = new Pen(ConvertToGdiPlusColor(annTextReviewObject.Stroke.Color), (float)_thickness))
            context.DrawLine(pen, (float)rect.X, y, (float)rect.Right, y);
      }
   }
}
