using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// Base class for highlight, strikeout, underline and redaction. A subclass only supplies
   /// RenderShape for each rectangle.
   /// </summary>
   public abstract class AnnTextReviewObjectRenderer : AnnObjectRenderer
   {
      /// <summary>
      /// Called per rectangle with the Graphics to draw on.
      /// </summary>
      protected abstract void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect);

      protected AnnTextReviewObjectRenderer()
      {
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
      }

      public override void RenderSelection(AnnContainerMapper mapper, AnnObject annObject)
      {
      }

      public override void RenderContent(AnnContainerMapper mapper, AnnObject annObject, AnnFixedStateOperations operations)
      {
      }

      /// <summary>
      /// The rectangles each mark covers. A single object may span several rectangles, such as
      /// multiple text lines.
      /// </summary>
      private static LeadRectD[] GetRenderRects(AnnContainerMapper mapper, AnnObject annObject)
      {
         return null;
      }
   }
}
