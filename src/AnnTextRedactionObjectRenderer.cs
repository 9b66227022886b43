/*
 * Covers each text rectangle with the object's fill brush as is, without the opacity the highlight
 * renderer applies.
 */
using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering
{
   public class AnnTextRedactionObjectRenderer : AnnTextReviewObjectRenderer
   {
      protected override void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect)
      {
         using (Brush brush = AnnRendererUtils.CreateBrush(annTextReviewObject.Fill))
            context.FillRectangle(brush, AnnRendererUtils.ToRectangleF(rect));
      }

      public AnnTextRedactionObjectRenderer()
      {
      }
   }
}
