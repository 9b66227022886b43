using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// This class renders AnnEncryptObject objects.
   /// </summary>
   public class AnnEncryptObjectRenderer : AnnRectangleObjectRenderer 
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnEncryptObjectRenderer()
      {
      }

      /// <summary>
      /// Renders encrypt objects through the rectangle renderer base.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         base.Render(mapper, annObject);
      }
   }
}
