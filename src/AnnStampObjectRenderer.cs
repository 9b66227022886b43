using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Stamp renderer built on text rendering, so stamp text follows the text object rules.
   /// </summary>
   public class AnnStampObjectRenderer : AnnTextObjectRenderer 
   {
      int transformCounter;

      public AnnStampObjectRenderer()
      {
      }

      private LeadSizeD ScaleSize(LeadSizeD size, AnnContainerMapper mapper)
      {
         return default(LeadSizeD);
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
      }
   }
}
