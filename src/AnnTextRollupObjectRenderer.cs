/*
 * Draws rollup notes through the note renderer. The text is kept unwrapped and trimmed with an
 * ellipsis, and a collapsed note is cut down to a strip one text height tall.
 */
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

      internal override StringFormat CreateStringFormat(AnnTextObject annTextObject)
      {
         StringFormat format = base.CreateStringFormat(annTextObject);
         // NoWrap makes the text renderer skip its own word wrapping and draw the text whole; the
         // ellipsis trims whatever does not fit.
         format.FormatFlags |= StringFormatFlags.NoWrap;
         format.Trimming = StringTrimming.EllipsisCharacter;
         return format;
      }

      public override LeadPointD[] GetRenderPoints(AnnContainerMapper mapper, AnnObject annObject)
      {
         LeadPointD[] points = base.GetRenderPoints(mapper, annObject);
         AnnTextRollupObject rollup = (AnnTextRollupObject)annObject;
         // When collapsed, points 2 and 3 are moved to point 0's Y plus the text height, measured
         // in the mapper-scaled font with no wrapping and an unlimited layout area.
         if (rollup.Expanded)
            return points;
         // Collapsed: the top strip, one text line high.
         using (StringFormat format = CreateStringFormat(rollup))
            points[2].Y = points[3].Y = points[0].Y + GetTextSize(RenderingEngine.Context, mapper, rollup.Text, rollup.Font, null, LeadSizeD.Create(float.MaxValue, float.MaxValue), format).Height;
         return points;
      }
   }
}
