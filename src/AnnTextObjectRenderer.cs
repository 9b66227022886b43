using Leadtools.Annotations.Core;
using Leadtools;
using System;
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
      /// Backing fields start as flip true and fixed padding false.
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
         get { return _flipReverseText; }
         set { _flipReverseText = value; }
      }

      /// <summary>
      /// True when Padding is in pixels; false when it is in container units, scaled by the mapper.
      /// </summary>
      public bool FixedPadding
      {
         get { return _fixedPadding; }
         set { _fixedPadding = value; }
      }

      /// <summary>
      /// The format that lays the lines out, aligned as the object says.
      /// </summary>
      internal virtual StringFormat CreateStringFormat(AnnTextObject annTextObject)
      {
         return new StringFormat { Alignment = (StringAlignment)annTextObject.HorizontalAlignment };
      }

      /// <summary>
      /// Measures text in pixels for a given Graphics. The public overload below takes no graphics
      /// or mapper.
      /// </summary>
      internal virtual LeadSizeD GetTextSize(Graphics g, AnnContainerMapper mapper, string text, AnnFont textFont, AnnFixedStateOperations operations, LeadSizeD layoutArea, StringFormat format)
      {
         AnnFont annFont = mapper != null ? mapper.FontFromContainerCoordinates(textFont) : textFont;
         using (Font font = AnnRendererUtils.CreateFont(annFont))
         {
            SizeF size = g.MeasureString(text, font, new SizeF((float)layoutArea.Width, (float)layoutArea.Height), format);
            return LeadSizeD.Create(size.Width, size.Height);
         }
      }

      /// <summary>
      /// The height in pixels of the text in a font already scaled by the mapper.
      /// </summary>
      private int GetTextHeight(string text, AnnFont font, AnnRenderingEngine engine)
      {
         return (int)Math.Ceiling(GetTextSize(engine.Context, null, text, font, null, LeadSizeD.Create(float.MaxValue, float.MaxValue), null).Height);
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
         using (Bitmap bitmap = new Bitmap(1, 1))
         using (Graphics graphics = Graphics.FromImage(bitmap))
            return GetTextSize(graphics, null, text, annFont, null, layoutArea, null);
      }

      /// <summary>
      /// Builds a rotation about center for the given AnnTextRotate.
      /// </summary>
      private static LeadMatrix CreateRotateTransform(AnnTextRotate textRotate, LeadPointD center)
      {
         double angle = (int)textRotate * Math.PI / 180, cos = Math.Cos(angle), sin = Math.Sin(angle);
         return new LeadMatrix(cos, sin, -sin, cos, center.X - center.X * cos + center.Y * sin, center.Y - center.X * sin - center.Y * cos);
      }

      /// <summary>
      /// Places a measured text block inside bounds, using the alignment, padding and clip
      /// rectangle passed in. The block is no larger than layoutRect.
      /// </summary>
      private static LeadRectD GetAlignedTextRect(LeadSizeD textSize, LeadRectD bounds, AnnHorizontalAlignment horizontalAlignment, AnnVerticalAlignment verticalAlignment, AnnThickness padding, LeadRectD clipRect, LeadRectD layoutRect)
      {
         double width = Math.Min(textSize.Width, layoutRect.Width), height = Math.Min(textSize.Height, layoutRect.Height);
         // Left and top give 0, centre 1 and right and bottom 2 halves of the free room.
         double x = bounds.X + padding.Left + (bounds.Width - padding.Left - padding.Right - width) * (int)horizontalAlignment / 2;
         double y = bounds.Y + padding.Top + (bounds.Height - padding.Top - padding.Bottom - height) * (int)verticalAlignment / 2;
         double left = Math.Max(x, clipRect.X), top = Math.Max(y, clipRect.Y);
         return LeadRectD.Create(left, top, Math.Min(x + width, clipRect.Right) - left, Math.Min(y + height, clipRect.Bottom) - top);
      }

      /// <summary>
      /// Draws the rectangle, then the text wrapped, aligned and turned within its bounds.
      /// </summary>
      public override void Render(AnnContainerMapper mapper, AnnObject annObject)
      {
         base.Render(mapper, annObject);
         AnnTextObject textObject = (AnnTextObject)annObject;
         LeadPointD[] points = GetRenderPoints(mapper, annObject);
         LeadRectD bounds = AnnRendererUtils.GetBounds(points);
         LeadPointD center = LeadPointD.Create(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
         AnnTextRotate textRotate = textObject.TextRotate;
         bool sideways = textRotate == AnnTextRotate.Rotate90 || textRotate == AnnTextRotate.Rotate270;
         // Sideways text whose bounds run backwards would read upside down: turn it 180 more.
         if (sideways && FlipReverseText && points[0].X > points[1].X)
            textRotate = textRotate == AnnTextRotate.Rotate90 ? AnnTextRotate.Rotate270 : AnnTextRotate.Rotate90;
         // The box the text is laid out in: the bounds, turned about their centre when sideways.
         LeadRectD box = sideways ? LeadRectD.Create(center.X - bounds.Height / 2, center.Y - bounds.Width / 2, bounds.Height, bounds.Width) : bounds;
         double scale = FixedPadding ? 1 : mapper.LengthFromContainerCoordinates(1);
         AnnThickness padding = new AnnThickness { Left = textObject.Padding.Left * scale, Top = textObject.Padding.Top * scale, Right = textObject.Padding.Right * scale, Bottom = textObject.Padding.Bottom * scale };
         LeadRectD layoutRect = LeadRectD.Create(box.X + padding.Left, box.Y + padding.Top, box.Width - padding.Left - padding.Right, box.Height - padding.Top - padding.Bottom);
         AnnFont annFont = mapper.FontFromContainerCoordinates(textObject.Font);
         Graphics graphics = RenderingEngine.Context;
         using (StringFormat format = CreateStringFormat(textObject))
         using (Font font = AnnRendererUtils.CreateFont(annFont))
         using (Brush brush = AnnRendererUtils.CreateBrush(textObject.TextForeground))
         {
            string[] lines = (format.FormatFlags & StringFormatFlags.NoWrap) != 0 ? new[] { textObject.Text } : GetWrappedLines(textObject.Text, layoutRect, annFont, RenderingEngine, textObject, mapper);
            // The lines are wrapped already: GDI+ must not wrap them again.
            format.FormatFlags |= StringFormatFlags.NoWrap;
            string text = string.Join("\n", lines);
            LeadSizeD textSize = GetTextSize(graphics, mapper, text, textObject.Font, null, LeadSizeD.Create(layoutRect.Width, layoutRect.Height), format);
            LeadRectD textRect = GetAlignedTextRect(textSize, box, textObject.HorizontalAlignment, textObject.VerticalAlignment, padding, box, layoutRect);
            LeadMatrix matrix = CreateRotateTransform(textRotate, center);
            GraphicsState state = graphics.Save();
            graphics.MultiplyTransform(new Matrix((float)matrix.M11, (float)matrix.M12, (float)matrix.M21, (float)matrix.M22, (float)matrix.OffsetX, (float)matrix.OffsetY));
            graphics.DrawString(text, font, brush, AnnRendererUtils.ToRectangleF(textRect), format);
            graphics.Restore(state);
         }
      }

      /// <summary>
      /// Fills lines in place. The caller supplies the list to receive the wrapped text.
      /// </summary>
      private void SplitLinesByWord(string text, LeadRectD bounds, AnnFont font, AnnRenderingEngine engine, List<string> lines, AnnTextObject textObject, AnnContainerMapper mapper)
      {
         string line = string.Empty;
         foreach (string word in text.Split(' '))
         {
            string longer = line.Length == 0 ? word : line + " " + word;
            if (line.Length == 0 || GetTextWidth(longer, bounds, textObject, engine, mapper) <= bounds.Width)
               line = longer;
            else
            {
               lines.Add(line);
               line = word;
            }
            // A word wider than the bounds is split by character; its last piece goes on.
            if (GetTextWidth(line, bounds, textObject, engine, mapper) > bounds.Width)
            {
               SplitLinesByCharacter(line, bounds, font, engine, lines, textObject, mapper);
               line = lines[lines.Count - 1];
               lines.RemoveAt(lines.Count - 1);
            }
         }
         lines.Add(line);
      }

      private void SplitLinesByCharacter(string text, LeadRectD bounds, AnnFont font, AnnRenderingEngine engine, List<string> lines, AnnTextObject textObject, AnnContainerMapper mapper)
      {
         string line = string.Empty;
         foreach (char character in text)
         {
            if (line.Length > 0 && GetTextWidth(line + character, bounds, textObject, engine, mapper) > bounds.Width)
            {
               lines.Add(line);
               line = string.Empty;
            }
            line += character;
         }
         lines.Add(line);
      }

      private double GetTextWidth(string text, LeadRectD bounds, AnnTextObject textObject, AnnRenderingEngine engine, AnnContainerMapper mapper)
      {
         using (StringFormat format = CreateStringFormat(textObject))
            return GetTextSize(engine.Context, mapper, text, textObject.Font, null, LeadSizeD.Create(float.MaxValue, bounds.Height), format).Width;
      }

      /// <summary>
      /// The text's lines wrapped to the width of bounds, as many as fit its height (at least one).
      /// </summary>
      private string[] GetWrappedLines(string text, LeadRectD bounds, AnnFont font, AnnRenderingEngine engine, AnnTextObject textObject, AnnContainerMapper mapper)
      {
         List<string> lines = new List<string>();
         foreach (string paragraph in text.Split('\n'))
            SplitLinesByWord(paragraph, bounds, font, engine, lines, textObject, mapper);
         int lineHeight = GetTextHeight(lines[0], font, engine);
         int fit = lineHeight > 0 ? Math.Max(1, (int)(bounds.Height / lineHeight)) : lines.Count;
         return lines.GetRange(0, Math.Min(fit, lines.Count)).ToArray();
      }
   }
}
