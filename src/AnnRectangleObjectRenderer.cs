/*
 * Fills and outlines the closed polygon through an object's render points, using the object's fill
 * and stroke.
 */
using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// This class renders AnnRectangle objects.
   /// </summary>
   public class AnnRectangleObjectRenderer : AnnObjectRenderer
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnRectangleObjectRenderer()
      { 
      }

      /// <summary>
      /// Subclasses that call base.Render get this filled polygon first and draw over it.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         using (GraphicsPath path = new GraphicsPath())
         {
            path.AddPolygon(AnnRendererUtils.ToPointF(GetRenderPoints(mapper, annObject)));
            AnnRendererUtils.FillAndDraw(RenderingEngine.Context, path, annObject.Fill, annObject.Stroke);
         }
      }
   }
}
