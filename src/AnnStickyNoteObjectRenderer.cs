/*
 * Draws a sticky note as a 32-pixel square icon whose top-left corner is the object's first point
 * mapped to pixels, filled and outlined with the object's fill and stroke. Render goes through
 * RenderContent using a fixed-state wrapper of the engine's context. RenderSelection outlines a
 * square 3 pixels larger on every side.
 */
using Leadtools;
using Leadtools.Annotations.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering
{
   public class AnnStickyNoteObjectRenderer : AnnObjectRenderer
   {
      /// <summary>
      /// The icon's size in pixels, whatever the zoom.
      /// </summary>
      const float IconSize = 32;

      /// <summary>
      /// The icon's rectangle in pixels, its top-left corner at the object's first point.
      /// </summary>
      private static RectangleF GetIconRect(AnnContainerMapper mapper, AnnObject annObject)
      {
         // Needs at least one point; any later points are ignored.
         LeadPointD point = mapper.PointFromContainerCoordinates(annObject.Points[0]);
         return new RectangleF((float)point.X, (float)point.Y, IconSize, IconSize);
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         RenderContent(mapper, annObject, new AnnFixedStateOperations(RenderingEngine.Context));
      }

      public override void RenderSelection(AnnContainerMapper mapper, AnnObject annObject)
      {
         RectangleF rect = GetIconRect(mapper, annObject);
         // Grows the square 3 pixels on each side: 32 by 32 becomes 38 by 38, starting 3 pixels up
         // and to the left.
         rect.Inflate(3, 3);
         using (Pen pen = AnnRendererUtils.CreatePen(annObject.Stroke))
            RenderingEngine.Context.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
      }

      public override void RenderContent(AnnContainerMapper mapper, AnnObject annObject, AnnFixedStateOperations operations)
      {
         using (GraphicsPath path = new GraphicsPath())
         {
            path.AddRectangle(GetIconRect(mapper, annObject));
            // Draws on operations.Graphics rather than the engine context, so the caller's
            // operations decide the target.
            AnnRendererUtils.FillAndDraw(operations.Graphics, path, annObject.Fill, annObject.Stroke);
         }
      }

      public AnnStickyNoteObjectRenderer()
      {
      }
   }
}
