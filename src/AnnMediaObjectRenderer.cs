using Leadtools.Annotations.Core;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// This class renders AnnMediaObject objects.
   /// </summary>
   public class AnnMediaObjectRenderer : AnnHotspotObjectRenderer
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnMediaObjectRenderer()
      {
      }

      /// <summary>
      /// This should return true if the renderer want to be shown in Run mode.
      /// </summary>
      /// <value>True, if renderer should be shown in run mode; otherwise false.</value>
      public override bool ShowAtRunMode
      {
         // Always true, so media objects are drawn in run mode.
         get { return true; }
      }
   }
}
