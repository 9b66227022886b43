/*
 * Highlights each text rectangle by filling it with the object's fill colour, made translucent by
 * the object's opacity.
 */
using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering
{
   public class AnnTextHiliteObjectRenderer : AnnTextReviewObjectRenderer
   {
      public AnnTextHiliteObjectRenderer()
      {
      }

      private void FillRect(Graphics graphics, Brush brush, LeadRectD rect, float opacity)
      {
         // The brush is cast to SolidBrush, so the fill must create a solid brush; opacity 0.5
         // gives alpha (int)127.5, which is 127.
         using (Brush seeThrough = new SolidBrush(Color.FromArgb((int)(opacity * 255), ((SolidBrush)brush).Color)))
            graphics.FillRectangle(seeThrough, AnnRendererUtils.ToRectangleF(rect));
      }

      protected override void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect)
      {
         using (Brush brush = AnnRendererUtils.CreateBrush(annTextReviewObject.Fill))
            FillRect(context, brush, rect, (float)annTextReviewObject.Opacity);
      }
   }
}
