/*
 * Checks how the text review marks (highlight, redaction, strikeout and underline) draw their
 * rectangles, by rendering each mark with its renderer through Host.Draw and reading pixel colours
 * from the bitmap. Marks builds the shared two-rectangle object that each test starts from. Points
 * at y 65 lie in the gap between the rectangles and must stay white.
 */
using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Rendering;
using Xunit;

// Each mark covers two rectangles: pixels 20 to 120 across, 20 to 50 and 80 to 110 down.
public class TextReviewTests
{
   /// <summary>
   /// Builds a mark of the requested type with the given fill and a red stroke 1 wide. Strikeout,
   /// underline and the selection outline are expected in that red.
   /// </summary>
   static T Marks<T>(string fill) where T : AnnTextReviewObject, new()
   {
      T marks = new T { Fill = new AnnBrush { Color = fill }, Stroke = new AnnStroke { Color = "Red", Width = 1 } };
      marks.Rects.Add(LeadRectD.Create(0.2, 0.2, 1, 0.3));
      marks.Rects.Add(LeadRectD.Create(0.2, 0.8, 1, 0.3));
      return marks;
   }

   [Fact]
   public void HighlightFillsEachRectangleAtTheOpacity()
   {
      AnnTextHiliteObject marks = Marks<AnnTextHiliteObject>("Blue");
      // Half-opaque blue over white keeps blue at 255 and pulls red to about 255 × 0.5 ≈ 128,
      // which falls inside the 120 to 135 range below.
      marks.Opacity = 0.5;
      Bitmap bitmap = Host.Draw(new AnnTextHiliteObjectRenderer(), marks);
      Assert.InRange(bitmap.GetPixel(70, 35).R, 120, 135);
      Assert.InRange(bitmap.GetPixel(70, 95).R, 120, 135);
      Assert.Equal(255, bitmap.GetPixel(70, 95).B);
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 65));
   }

   [Fact]
   public void RedactionFillsEachRectangleAndSelectionOutlinesThem()
   {
      AnnTextRedactionObject marks = Marks<AnnTextRedactionObject>("Black");
      Bitmap bitmap = Host.Draw(new AnnTextRedactionObjectRenderer(), marks);
      Assert.Equal(Color.Black.ToArgb(), bitmap.At(70, 35));
      Assert.Equal(Color.Black.ToArgb(), bitmap.At(70, 95));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 65));
      // Selecting the mark adds an outline in the stroke colour along the rectangle edges at x 20
      // and x 120.
      marks.IsSelected = true;
      bitmap = Host.Draw(new AnnTextRedactionObjectRenderer(), marks);
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(20, 35));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(120, 95));
   }

   [Fact]
   public void StrikeoutLiesAtPositionPercentOfTheHeight()
   {
      // With the default position the 3-pixel line crosses y 35, the vertical middle of the 20 to
      // 50 rectangle, and leaves y 26 white.
      AnnTextStrikeoutObjectRenderer renderer = new AnnTextStrikeoutObjectRenderer { Thickness = 3 };
      Bitmap bitmap = Host.Draw(renderer, Marks<AnnTextStrikeoutObject>("Black"));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 35));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 95));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 26));
      renderer.Position = 20;
      bitmap = Host.Draw(renderer, Marks<AnnTextStrikeoutObject>("Black"));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 26));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 86));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 35));
   }

   [Fact]
   public void UnderlineLiesAlongTheBottomEdge()
   {
      // The 4-pixel line straddles the bottom edge at y 50, so both 49 and 51 are red. The second
      // rectangle's edge at 110 gives 109, while 45 and 35 above it stay white.
      Bitmap bitmap = Host.Draw(new AnnTextUnderlineObjectRenderer { Thickness = 4 }, Marks<AnnTextUnderlineObject>("Black"));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 49));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 51));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 109));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 35));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 45));
   }
}
