using Leadtools.Annotations.Core;
using Leadtools;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Class for rendering text annotation objects.
   /// </summary>
   public class AnnTextObjectRenderer : AnnRectangleObjectRenderer
   {
      /// <summary>
      /// Backing fields start as flip true and fixed padding false. The properties below do not
      /// read them.
      /// </summary>
      private bool _flipReverseText = true;
      private bool _fixedPadding = false;

      public AnnTextObjectRenderer()
         : base()
      {
      }

      /// <summary>
      /// True to flip the text if it is rendered backwards. This only applies to Rotate Left (Text up) and Rotate right (text Down)
      /// </summary>
      public virtual bool FlipReverseText
      {
         // The getter always returns true, whatever was set.
         get { return true; }
         set { }
      }

      public bool FixedPadding
      {
         // The getter always returns true, whatever was set.
         get { return true; }
         set { }
      }

      internal virtual StringFormat CreateStringFormat(AnnTextObject annTextObject)
      {
         return null;
      }

      /// <summary>
      /// Measures text in pixels for a given Graphics. The public overload below takes no graphics
      /// or mapper.
      /// </summary>
      internal virtual LeadSizeD GetTextSize(Graphics g, AnnContainerMapper mapper, string text, AnnFont textFont, AnnFixedStateOperations operations, LeadSizeD layoutArea, StringFormat format)
      {
         return default(LeadSizeD);
      }

      private int GetTextHeight(string text, AnnFont font, AnnRenderingEngine engine)
      {
         return 0;
      }
      /// <summary>
      /// Calculates the text size that will be needed to draw the text.
      /// </summary>
      /// <param name="text">The text to be drawn.</param>
      /// <param name="annFont">The font.</param>
      /// <param name="layoutArea">The area that the text is to be contained in.</param>
      /// <returns>The size that the text with the specified parameters will occupy if it is drawn.</returns>
      public virtual LeadSizeD GetTextSize(string text, AnnFont annFont, LeadSizeD layoutArea)
      {
         return default(LeadSizeD);
      }

      /// <summary>
      /// Builds a rotation about center for the given AnnTextRotate.
      /// </summary>
      private static LeadMatrix CreateRotateTransform(AnnTextRotate textRotate, LeadPointD center)
      {
         return default(LeadMatrix);
      }

      /// <summary>
      /// Places a measured text block inside bounds, using the alignment, padding and clip
      /// rectangle passed in.
      /// </summary>
      private static LeadRectD GetAlignedTextRect(LeadSizeD textSize, LeadRectD bounds, AnnHorizontalAlignment horizontalAlignment, AnnVerticalAlignment verticalAlignment, AnnThickness padding, LeadRectD clipRect, LeadRectD layoutRect)
      {
         return default(LeadRectD);
      }

      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
      }

      /// <summary>
      /// Fills lines in place. The caller supplies the list to receive the wrapped text.
      /// </summary>
      private void SplitLinesByWord(string text, LeadRectD bounds, AnnFont font, AnnRenderingEngine engine, List<string> lines, AnnTextObject textObject, AnnContainerMapper mapper)
      {
      }

      private void SplitLinesByCharacter(string text, LeadRectD bounds, AnnFont font, AnnRenderingEngine engine, List<string> lines, AnnTextObject textObject, AnnContainerMapper mapper)
      {
      }

      private double GetTextWidth(string text, LeadRectD bounds, AnnTextObject textObject, AnnRenderingEngine engine, AnnContainerMapper mapper)
      {
         return 0;
      }

      private string[] GetWrappedLines(string text, LeadRectD bounds, AnnFont font, AnnRenderingEngine engine, AnnTextObject textObject, AnnContainerMapper mapper)
      {
         return null;
      }
   }
}
