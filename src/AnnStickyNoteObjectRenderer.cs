using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// Sticky note renderer. It overrides selection and content drawing separately from Render.
   /// </summary>
   public class AnnStickyNoteObjectRenderer : AnnObjectRenderer
   {
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
      }

      public override void RenderSelection(AnnContainerMapper mapper, AnnObject annObject)
      {
      }

      /// <summary>
      /// Content is drawn through operations, the fixed-state helpers.
      /// </summary>
      public override void RenderContent(AnnContainerMapper mapper, AnnObject annObject, AnnFixedStateOperations operations)
      {
      }

      public AnnStickyNoteObjectRenderer()
      {
      }
   }
}
