/*
 * Draws a rubber stamp as the filled and outlined polygon of its render points, by passing Render
 * on to the rectangle renderer.
 */
using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   public class AnnRubberStampObjectRenderer : AnnRectangleObjectRenderer
   {
      int transformCounter;

      public AnnRubberStampObjectRenderer()
      {
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         base.Render(mapper, annObject);
      }
   }
}
