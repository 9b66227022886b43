using Leadtools.Annotations.Core;
using Leadtools;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Draws the custom Rollup notes
   /// </summary>
   public class AnnTextRollupObjectRenderer : AnnNoteObjectRenderer
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      public AnnTextRollupObjectRenderer()
      {
      }

      /// <summary>
      /// Overrides the text layout format used by the note renderer.
      /// </summary>
      internal override StringFormat CreateStringFormat(AnnTextObject annTextObject)
      {
         return null;
      }

      /// <summary>
      /// Points used to place the rollup note, replacing the base ones.
      /// </summary>
      public override LeadPointD[] GetRenderPoints(AnnContainerMapper mapper, AnnObject annObject)
      {
         return null;
      }
   }
}
