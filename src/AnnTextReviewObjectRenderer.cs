/*
 * Base for renderers of text-review marks, which cover a list of rectangles stored in container
 * coordinates. GetRenderRects maps each rectangle through the mapper. RenderContent passes each
 * mapped rectangle to the subclass's RenderShape, and Render calls it with a fixed-state wrapper
 * of the engine's context. RenderSelection outlines the same rectangles in the object's stroke.
 */
using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering
{
   public abstract class AnnTextReviewObjectRenderer : AnnObjectRenderer
   {
      /// <summary>
      /// Receives one rectangle already mapped to pixels, together with the Graphics to draw on.
      /// </summary>
      protected abstract void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect);

      protected AnnTextReviewObjectRenderer()
      {
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         RenderContent(mapper, annObject, new AnnFixedStateOperations(RenderingEngine.Context));
      }

      /// <summary>
      /// Outlines each rectangle with the object's stroke.
      /// </summary>
      public override void RenderSelection(AnnContainerMapper mapper, AnnObject annObject)
      {
         using (Pen pen = AnnRendererUtils.CreatePen(annObject.Stroke))
            foreach (LeadRectD rect in GetRenderRects(mapper, annObject))
               RenderingEngine.Context.DrawRectangle(pen, (float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
      }

      public override void RenderContent(AnnContainerMapper mapper, AnnObject annObject, AnnFixedStateOperations operations)
      {
         foreach (LeadRectD rect in GetRenderRects(mapper, annObject))
            RenderShape(mapper, (AnnTextReviewObject)annObject, operations.Graphics, rect);
      }

      private static LeadRectD[] GetRenderRects(AnnContainerMapper mapper, AnnObject annObject)
      {
         // An empty Rects list gives no rectangles, so nothing is drawn or outlined.
         return ((AnnTextReviewObject)annObject).Rects.ConvertAll(mapper.RectFromContainerCoordinates).ToArray();
      }
   }
}
