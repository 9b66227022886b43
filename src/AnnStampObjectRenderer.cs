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

      /// <summary>
      /// The picture's size in pixels at the mapper's zoom.
      /// </summary>
      private LeadSizeD ScaleSize(LeadSizeD size, AnnContainerMapper mapper)
      {
         return LeadSizeD.Create(size.Width * mapper.Zoom, size.Height * mapper.Zoom);
      }

      /// <summary>
      /// Draws the picture centred in the bounds, then the text through the text renderer.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         System.Drawing.Image picture = ((AnnStampObject)annObject).Picture;
         if (picture != null)
         {
            LeadRectD bounds = AnnRendererUtils.GetBounds(GetRenderPoints(mapper, annObject));
            LeadSizeD size = ScaleSize(LeadSizeD.Create(picture.Width, picture.Height), mapper);
            RenderingEngine.Context.DrawImage(picture, (float)(bounds.X + (bounds.Width - size.Width) / 2), (float)(bounds.Y + (bounds.Height - size.Height) / 2), (float)size.Width, (float)size.Height);
         }
         base.Render(mapper, annObject);
      }
   }
}
