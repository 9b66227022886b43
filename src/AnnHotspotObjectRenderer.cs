using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// This class renders AnnHotspotObject objects as rectangles, hidden in run mode.
   /// </summary>
   public class AnnHotspotObjectRenderer : AnnRectangleObjectRenderer
   {
      /// <summary>
      /// False: hotspots are not drawn in run mode.
      /// </summary>
      public override bool ShowAtRunMode
      {
         get { return false; }
      }
   }
}
