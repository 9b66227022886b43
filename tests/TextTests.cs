/*
 * Checks text layout and drawing for the text-based annotations: wrapping, alignment with padding,
 * sideways text, measuring, pointer lines, stamps, notes and rollups. Each test builds an object
 * with Text, draws it through Host.Draw, and inspects single pixels with At or rectangular areas
 * with Ink.
 */
using System.Drawing;
using System.Linq;
using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Rendering;
using Xunit;

public class TextTests
{
   /// <summary>
   /// Rect is in container units. At the scale used here 0.1 becomes 10 pixels, so a width of 0.6
   /// gives a box from x 10 to 70.
   /// </summary>
   static T Text<T>(string text, double x, double y, double width, double height) where T : AnnTextObject, new()
   {
      return new T { Rect = LeadRectD.Create(x, y, width, height), Text = text };
   }

   [Fact]
   public void TextIsDrawnInItsForegroundAndWrappedByWordThenByCharacter()
   {
      Bitmap bitmap = Host.Draw(new AnnTextObjectRenderer(), new AnnTextObject { Rect = LeadRectD.Create(0.1, 0.1, 1, 1), Text = "Text", TextForeground = new AnnBrush { Color = "Blue" } });
      // The search covers a 20 by 20 block from (10, 10), where the first glyph starts.
      Assert.Contains(Color.Blue.ToArgb(), Enumerable.Range(10, 20).SelectMany(x => Enumerable.Range(10, 20).Select(y => bitmap.At(x, y))));
      // "aaa" fits on one line in the 60-pixel width, so the band from y 32 stays empty. "aaa bbb"
      // breaks at the space and moves "bbb" into that band, which leaves x 50 to 70 of the first
      // line bare. A twelve-letter word with no space is broken between characters and also
      // reaches the second band.
      Assert.False(Host.Draw(new AnnTextObjectRenderer(), Text<AnnTextObject>("aaa", 0.1, 0.1, 0.6, 1)).Ink(10, 32, 60, 10));
      bitmap = Host.Draw(new AnnTextObjectRenderer(), Text<AnnTextObject>("aaa bbb", 0.1, 0.1, 0.6, 1));
      Assert.True(bitmap.Ink(10, 32, 60, 10));
      Assert.False(bitmap.Ink(50, 10, 20, 20));
      Assert.True(Host.Draw(new AnnTextObjectRenderer(), Text<AnnTextObject>("aaaaaaaaaaaa", 0.1, 0.1, 0.6, 1)).Ink(10, 32, 60, 10));
   }

   [Fact]
   public void AlignmentKeepsThePaddingScaledUnlessFixed()
   {
      // The box spans x 10 to 190. A right padding of 0.3 is scaled to 30 pixels, so the
      // right-aligned glyph ends near 160 and nothing is drawn from 160 to 190.
      AnnTextObject text = Text<AnnTextObject>("a", 0.1, 0.1, 1.8, 0.5);
      text.HorizontalAlignment = AnnHorizontalAlignment.Right;
      text.Padding = new AnnThickness { Right = 0.3 };
      Bitmap bitmap = Host.Draw(new AnnTextObjectRenderer(), text);
      Assert.True(bitmap.Ink(130, 10, 30, 50));
      Assert.False(bitmap.Ink(160, 10, 30, 50));
      // FixedPadding stops the padding from being scaled, so the glyph moves up against the right
      // edge, inside x 170 to 190.
      bitmap = Host.Draw(new AnnTextObjectRenderer { FixedPadding = true }, text);
      Assert.True(bitmap.Ink(170, 10, 20, 50));
   }

   [Fact]
   public void SidewaysTextRunningBackwardsIsFlippedUnlessTurnedOff()
   {
      AnnTextObject text = new AnnTextObject { Text = "abc", TextRotate = AnnTextRotate.Rotate90 };
      // The first point lies at the right, so the points run backwards across the box (x 20 to
      // 180, y 20 to 100). The flip puts the text in the lower left, and turning it off leaves it
      // in the upper right.
      text.Points.AddRange(new[] { LeadPointD.Create(1.8, 0.2), LeadPointD.Create(0.2, 0.2), LeadPointD.Create(0.2, 1), LeadPointD.Create(1.8, 1) });
      Bitmap bitmap = Host.Draw(new AnnTextObjectRenderer(), text);
      Assert.True(bitmap.Ink(20, 60, 20, 40));
      Assert.False(bitmap.Ink(160, 20, 20, 40));
      bitmap = Host.Draw(new AnnTextObjectRenderer { FlipReverseText = false }, text);
      Assert.True(bitmap.Ink(160, 20, 20, 40));
      Assert.False(bitmap.Ink(20, 60, 20, 40));
   }

   [Fact]
   public void LongerTextMeasuresWider()
   {
      AnnFont font = new AnnFont { FontFamilyName = "DejaVu Sans", FontSize = 12 };
      AnnTextObjectRenderer renderer = new AnnTextObjectRenderer();
      LeadSizeD area = LeadSizeD.Create(1000, 1000);
      // The 1000 by 1000 area leaves room for both strings, so only their lengths set the widths
      // being compared.
      Assert.True(renderer.GetTextSize("abcd", font, area).Width > renderer.GetTextSize("ab", font, area).Width);
   }

   [Fact]
   public void PointerLineRunsFromTheNearestBorderPoint()
   {
      // The box spans (20, 20) to (80, 60) and the pointer sits at (150, 150). The nearest border
      // point is the corner (80, 60), so at x 115 the line is at 60 + 35 × 90 / 70 = 105. The
      // point (115, 60) would only be hit by a horizontal line.
      AnnTextPointerObject pointer = Text<AnnTextPointerObject>("", 0.2, 0.2, 0.6, 0.4);
      pointer.Stroke = new AnnStroke { Color = "Red", Width = 3 };
      pointer.PointerPosition = LeadPointD.Create(1.5, 1.5);
      Bitmap bitmap = Host.Draw(new AnnTextPointerObjectRenderer(), pointer);
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(115, 105));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(115, 60));
   }

   [Fact]
   public void StampPictureIsCentredAndScaledWithTheZoom()
   {
      // The box spans 10 to 90, so a 20-pixel picture centred in it covers 40 to 60 and leaves x
      // 65 white. At zoom 2 the centre moves to 100 and the picture grows to cover 80 to 120,
      // which includes x 115.
      AnnStampObject stamp = Text<AnnStampObject>("", 0.1, 0.1, 0.8, 0.8);
      stamp.Picture = new Bitmap(20, 20);
      using (Graphics graphics = Graphics.FromImage(stamp.Picture))
         graphics.Clear(Color.Red);
      Assert.Equal(Color.Red.ToArgb(), Host.Draw(new AnnStampObjectRenderer(), stamp).At(50, 50));
      Assert.Equal(Color.White.ToArgb(), Host.Draw(new AnnStampObjectRenderer(), stamp).At(65, 50));
      Assert.Equal(Color.Red.ToArgb(), Host.Draw(new AnnStampObjectRenderer(), stamp, 2).At(115, 100));
   }

   [Fact]
   public void NoteDrawsTextAndCollapsedRollupOnlyItsTopLine()
   {
      Assert.True(Host.Draw(new AnnNoteObjectRenderer(), Text<AnnNoteObject>("Note", 0.1, 0.1, 1, 1)).Ink(10, 10, 60, 20));
      // The rollup box runs from y 10 to 110. Collapsed, it shows only the first text line, with
      // no fill below it and no ink from y 32.
      AnnTextRollupObject rollup = Text<AnnTextRollupObject>("aaa bbb ccc ddd eee fff", 0.1, 0.1, 0.6, 1);
      rollup.Fill = new AnnBrush { Color = "Lime" };
      Bitmap bitmap = Host.Draw(new AnnTextRollupObjectRenderer(), rollup);
      Assert.True(bitmap.Ink(10, 10, 60, 20));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(40, 60));
      Assert.False(bitmap.Ink(10, 32, 60, 40));
      // Expanding the rollup draws its fill over the whole box, including (40, 90).
      rollup.Expanded = true;
      Assert.Equal(Color.Lime.ToArgb(), Host.Draw(new AnnTextRollupObjectRenderer(), rollup).At(40, 90));
   }
}
