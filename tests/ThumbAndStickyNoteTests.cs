/*
 * Checks thumb styles (how they draw, clone and hit-test) and the sticky note icon. DrawWithThumb
 * renders a 100-pixel square from (20, 20) whose thumbs appear only when it is selected, and the
 * tests read pixel colours from the result.
 */
using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Rendering;
using Xunit;

public class ThumbAndStickyNoteTests
{
   static Bitmap DrawWithThumb(AnnThumbStyle thumb, bool selected)
   {
      AnnRectangleObject rect = new AnnRectangleObject { Rect = LeadRectD.Create(0.2, 0.2, 1, 1), Stroke = new AnnStroke { Color = "Black", Width = 1 }, IsSelected = selected };
      return Host.Draw(new AnnRectangleObjectRenderer { LocationsThumbStyle = thumb }, rect);
   }

   [Fact]
   public void ThumbsAreDrawnAtEachPointOfASelectedObject()
   {
      // Square thumbs are centred on the corners (20, 20) and (120, 120) and reach at least 4
      // pixels out from each. The point (27, 27) lies inside the square, clear of both the border
      // and the thumbs.
      Bitmap bitmap = DrawWithThumb(new AnnRectangleThumbStyle { Fill = new AnnBrush { Color = "Blue" } }, true);
      Assert.Equal(Color.Blue.ToArgb(), bitmap.At(16, 16));
      Assert.Equal(Color.Blue.ToArgb(), bitmap.At(124, 116));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(27, 27));
      // An ellipse thumb leaves the corner of its bounds at (16, 16) white but fills (20, 16),
      // directly above the corner.
      bitmap = DrawWithThumb(new AnnEllipseThumbStyle { Fill = new AnnBrush { Color = "Blue" } }, true);
      Assert.Equal(Color.White.ToArgb(), bitmap.At(16, 16));
      Assert.Equal(Color.Blue.ToArgb(), bitmap.At(20, 16));
      Assert.Equal(Color.White.ToArgb(), DrawWithThumb(new AnnRectangleThumbStyle { Fill = new AnnBrush { Color = "Blue" } }, false).At(16, 16));
      Assert.Equal(Color.White.ToArgb(), DrawWithThumb(new AnnRectangleThumbStyle { Fill = new AnnBrush { Color = "Blue" }, IsVisible = false }, true).At(16, 16));
   }

   [Fact]
   public void CloneIsOfTheSameTypeWithTheSameLook()
   {
      AnnBrush fill = new AnnBrush { Color = "Red" };
      // Assert.Same below shows that the clone shares the Fill instance and does not copy it.
      AnnThumbStyle clone = new AnnEllipseThumbStyle { Size = LeadSizeD.Create(7, 5), Fill = fill, IsVisible = false }.Clone();
      Assert.IsType<AnnEllipseThumbStyle>(clone);
      Assert.Equal(5, clone.Size.Height);
      Assert.Same(fill, clone.Fill);
      Assert.False(clone.IsVisible);
      Assert.IsType<AnnRectangleThumbStyle>(new AnnRectangleThumbStyle().Clone());
   }

   [Fact]
   public void HitTestTakesHalfTheSizePlusTheBuffer()
   {
      AnnThumbStyle thumb = new AnnRectangleThumbStyle();
      LeadPointD location = LeadPointD.Create(100, 100);
      // An offset of 4 pixels on each axis falls within half the default size, while 8 does not
      // until a buffer of 4 is added.
      Assert.True(thumb.HitTest(location, LeadPointD.Create(104, 96), 0));
      Assert.False(thumb.HitTest(location, LeadPointD.Create(108, 100), 0));
      Assert.True(thumb.HitTest(location, LeadPointD.Create(108, 100), 4));
      location = LeadPointD.Create(1, 1);
      // The same 0.04-unit offset hits through one mapper and misses through the other, so reach
      // is judged after mapping to pixels.
      Assert.True(thumb.RenderHitTest(location, LeadPointD.Create(1.04, 1), 0, new AnnContainerMapper(100, 1)));
      Assert.False(thumb.RenderHitTest(location, LeadPointD.Create(1.04, 1), 0, new AnnContainerMapper(100, 2)));
   }

   [Fact]
   public void StickyNoteIconKeepsItsPixelSizeAndIsOutlinedWhenSelected()
   {
      AnnStickyNoteObject note = new AnnStickyNoteObject { Fill = new AnnBrush { Color = "Yellow" }, Stroke = new AnnStroke { Color = "Black", Width = 1 } };
      note.Points.Add(LeadPointD.Create(0.5, 0.5));
      // The icon is anchored at (50, 50) and is yellow up to x 80 but not at 84. At zoom 2 the
      // anchor moves to 100 and the yellow still ends 30 pixels later, at 130, so the icon does
      // not grow with the zoom.
      Bitmap bitmap = Host.Draw(new AnnStickyNoteObjectRenderer(), note);
      Assert.Equal(Color.Yellow.ToArgb(), bitmap.At(80, 60));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(84, 60));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(47, 60));
      bitmap = Host.Draw(new AnnStickyNoteObjectRenderer(), note, 2);
      Assert.Equal(Color.Yellow.ToArgb(), bitmap.At(130, 110));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(134, 110));
      // Selecting the note outlines the icon in black just outside its left edge, at x 47.
      note.IsSelected = true;
      Assert.Equal(Color.Black.ToArgb(), Host.Draw(new AnnStickyNoteObjectRenderer(), note).At(47, 60));
   }
}
