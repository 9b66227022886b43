using Leadtools.Annotations.Core;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   public class AnnTextStrikeoutObjectRenderer : AnnTextReviewObjectRenderer
   {
      /// <summary>
      /// Defaults are a thickness of 1 and a position of 50. The properties below always return 0.
      /// </summary>
      double _thickness = 1;
      double _position = 50;

      public AnnTextStrikeoutObjectRenderer()
      {
      }

      public double Thickness
      {
         get { return 0; }
         set { }
      }

      public double Position
      {
         get { return 0; }
         set { }
      }

      protected override void RenderShape(AnnContainerMapper mapper, AnnTextReviewObject annTextReviewObject, Graphics context, LeadRectD rect)
      {
      }
   }
}
