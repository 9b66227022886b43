using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Represents a thumb in the shape of a rectangle.
   /// </summary>
   public class AnnRectangleThumbStyle : AnnThumbStyle 
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnRectangleThumbStyle()
      {
      }

      /// <summary>
      /// Supplies a new rectangle thumb for copying.
      /// </summary>
      protected override AnnThumbStyle Create()
      {
         return new AnnRectangleThumbStyle();
      }

      /// <summary>
      /// Adds the rectangle outline of the thumb within rect.
      /// </summary>
      protected override void AddPath(GraphicsPath path, LeadRectD rect)
      {
         path.AddRectangle(AnnRendererUtils.ToRectangleF(rect));
      }
   }
}
