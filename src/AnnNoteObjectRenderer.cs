namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// This class renders AnnNoteObject objects through the text renderer.
   /// </summary>
   public class AnnNoteObjectRenderer : AnnTextObjectRenderer
   {
   }
}
