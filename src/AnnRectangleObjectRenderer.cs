using Leadtools.Annotations.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// This class renders AnnRectangle objects.
   /// </summary>
   public class AnnRectangleObjectRenderer : AnnObjectRenderer
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnRectangleObjectRenderer()
      { 
      }

      /// <summary>
      /// Draws the rectangle annotation. Stamp, text and encrypt renderers derive from this class.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         PointF[] points = AnnRendererUtils.ToPointF(GetRenderPoints(mapper, annObject));
         if (annObject.Fill != null)
            using (Brush brush = AnnRendererUtils.CreateBrush(annObject.Fill))
               RenderingEngine.Context.FillPolygon(brush, points);
         if (annObject.Stroke != null)
            using (Pen pen = AnnRendererUtils.CreatePen(annObject.Stroke))
               RenderingEngine.Context.DrawPolygon(pen, points);
      }
   }
}
