using Leadtools.Annotations.Core;
using System.Drawing;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// This class renders AnnPolylineObject objects.
   /// </summary>
   public class AnnPolylineObjectRenderer : AnnObjectRenderer
   {
      /// <summary>
      /// Draws the lines through the render points with the object's stroke.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         using (Pen pen = AnnRendererUtils.CreatePen(annObject.Stroke))
            RenderingEngine.Context.DrawLines(pen, AnnRendererUtils.ToPointF(GetRenderPoints(mapper, annObject)));
      }
   }
}
