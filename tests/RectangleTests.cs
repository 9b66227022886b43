/*
 * Checks the rectangle renderer and the renderers of types built on rectangles by drawing one 1
 * inch square through Host and reading single pixels. At Host's 100 pixels an inch, the square at
 * (0.2, 0.2) inch covers pixels 20 to 120 on each axis. Its centre (70, 70) shows the fill, points
 * with x or y at 20 or 120 lie on the 3 pixel red outline, and (130, 70) is outside. Colours are
 * compared as ARGB integers, so colours parsed from HTML names or #FF0000 match the Color
 * constants.
 */
using System.Drawing;
using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Rendering;
using Xunit;

public class RectangleTests
{
   static T Box<T>(string fill) where T : AnnRectangleObject, new()
   {
      return new T { Rect = LeadRectD.Create(0.2, 0.2, 1, 1), Fill = fill == null ? null : new AnnBrush { Color = fill }, Stroke = new AnnStroke { Color = "#FF0000", Width = 3 } };
   }

   [Fact]
   public void RectangleIsFilledAndOutlined()
   {
      Bitmap bitmap = Host.Draw(new AnnRectangleObjectRenderer(), Box<AnnRectangleObject>("Blue"));
      Assert.Equal(Color.Blue.ToArgb(), bitmap.At(70, 70));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(20, 70));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(130, 70));
   }

   [Fact]
   public void RectangleWithoutFillIsOnlyOutlined()
   {
      // With no fill the centre keeps the bitmap's white background, while the right edge at x 120
      // is still outlined.
      Bitmap bitmap = Host.Draw(new AnnRectangleObjectRenderer(), Box<AnnRectangleObject>(null));
      Assert.Equal(Color.White.ToArgb(), bitmap.At(70, 70));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(120, 70));
   }

   [Fact]
   public void EncryptDrawsAsRectangle()
   {
      // Top edge at y 20 for the encrypt object; the rubber stamp test below checks the bottom
      // edge at y 120.
      Bitmap bitmap = Host.Draw(new AnnEncryptObjectRenderer(), Box<AnnEncryptObject>("Green"));
      Assert.Equal(Color.Green.ToArgb(), bitmap.At(70, 70));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 20));
   }

   [Fact]
   public void RubberStampDrawsAsRectangle()
   {
      Bitmap bitmap = Host.Draw(new AnnRubberStampObjectRenderer(), Box<AnnRubberStampObject>("Yellow"));
      Assert.Equal(Color.Yellow.ToArgb(), bitmap.At(70, 70));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(70, 120));
   }

   [Fact]
   public void HotspotIsHiddenInRunModeAndMediaShown()
   {
      // Outside run mode the engine draws the hotspot like any rectangle.
      Assert.Equal(Color.Blue.ToArgb(), Host.Draw(new AnnHotspotObjectRenderer(), Box<AnnHotspotObject>("Blue")).At(70, 70));
      // In run mode the engine skips a renderer whose ShowAtRunMode is false, which the hotspot
      // renderer returns, so the centre stays white.
      Assert.Equal(Color.White.ToArgb(), Host.Draw(new AnnHotspotObjectRenderer(), Box<AnnHotspotObject>("Blue"), runMode: true).At(70, 70));
      // AnnMediaObject derives from AnnHotspotObject, but the engine looks renderers up by exact
      // type, and the media renderer's fill is expected even in run mode.
      Assert.Equal(Color.Blue.ToArgb(), Host.Draw(new AnnMediaObjectRenderer(), Box<AnnMediaObject>("Blue"), runMode: true).At(70, 70));
   }
}
