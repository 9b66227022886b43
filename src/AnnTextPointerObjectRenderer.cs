using Leadtools.Annotations.Core;
using Leadtools;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Text pointer renderer built on the text renderer.
   /// </summary>
   public class AnnTextPointerObjectRenderer : AnnTextObjectRenderer 
   {
      public AnnTextPointerObjectRenderer()
      {
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
      }
   }
}
