/*
 * Draws a text annotation with a pointer: the text renderer draws the box and its text, then a
 * line runs from the box to the pointer position.
 */
using Leadtools.Annotations.Core;
using Leadtools;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   public class AnnTextPointerObjectRenderer : AnnTextObjectRenderer 
   {
      public AnnTextPointerObjectRenderer()
      {
      }

      /// <summary>
      /// Draws the text box, then a line from the box's nearest border point to the pointer.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         base.Render(mapper, annObject);
         LeadRectD bounds = AnnRendererUtils.GetBounds(GetRenderPoints(mapper, annObject));
         LeadPointD pointer = mapper.PointFromContainerCoordinates(((AnnTextPointerObject)annObject).PointerPosition);
         // Clamping the pointer into the bounds gives the box's nearest point: with bounds 0 to
         // 100 by 0 to 50, pointer (150, 20) gives (100, 20), and a pointer inside the box gives a
         // zero-length line.
         LeadPointD border = LeadPointD.Create(Math.Max(bounds.X, Math.Min(pointer.X, bounds.Right)), Math.Max(bounds.Y, Math.Min(pointer.Y, bounds.Bottom)));
         using (Pen pen = AnnRendererUtils.CreatePen(annObject.Stroke))
            RenderingEngine.Context.DrawLine(pen, border, pointer);
      }
   }
}
