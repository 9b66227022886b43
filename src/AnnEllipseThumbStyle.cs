using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Represents a thumb that looks like an ellipse.
   /// </summary>
   public class AnnEllipseThumbStyle : AnnThumbStyle 
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnEllipseThumbStyle()
      {
      }

      /// <summary>
      /// Supplies a new ellipse thumb for copying.
      /// </summary>
      protected override AnnThumbStyle Create()
      {
         return new AnnEllipseThumbStyle();
      }

      /// <summary>
      /// Adds the ellipse inscribed in rect.
      /// </summary>
      protected override void AddPath(GraphicsPath path, LeadRectD rect)
      {
         path.AddEllipse(AnnRendererUtils.ToRectangleF(rect));
      }
   }
}
