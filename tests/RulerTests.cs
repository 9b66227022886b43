/*
 * Checks the poly-ruler and protractor renderers by drawing through Host at 100 pixels an inch and
 * scanning pixel rows and regions for the stroke colour or dark label ink. It also checks the text
 * the renderers write into the objects' labels. The ruler tests read the red columns along one row
 * near the line to find tick positions. The protractor tests look for ink on either side of the
 * vertex to tell which angle was drawn. The last test calls GetAngleText directly, with no
 * drawing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Rendering;
using Xunit;

public class RulerTests
{
   // A ruler in millimetres from pixel (10, 100) to (190, 100), ticks 6 pixels long each side every
   // 0.2 inch (20 pixels), so from the end point back: 170, 150, ... 30.
   static AnnPolyRulerObject Ruler()
   {
      AnnPolyRulerObject ruler = new AnnPolyRulerObject { Stroke = new AnnStroke { Color = "Red", Width = 1 }, MeasurementUnit = AnnUnit.Millimeter, TickMarksLength = LeadLengthD.Create(6, 0.2), ShowGauge = false };
      // The line runs 1.8 inch, 180 pixels, which is 1.8 × 25.4 = 45.72 mm, the length the label
      // is expected to show with the default precision of 2.
      ruler.Points.AddRange(new[] { LeadPointD.Create(0.1, 1), LeadPointD.Create(1.9, 1) });
      return ruler;
   }

   /// <summary>
   /// Counts only pixels exactly red; anti-aliased pixels of other shades are not listed.
   /// </summary>
   static int[] RedColumns(Bitmap bitmap, int y)
   {
      return Enumerable.Range(0, 200).Where(x => bitmap.At(x, y) == Color.Red.ToArgb()).ToArray();
   }

   [Fact]
   public void RulerDrawsTicksOneSpacingApartGaugeAndLengthLabel()
   {
      AnnPolyRulerObject ruler = Ruler();
      Bitmap bitmap = Host.Draw(new AnnPolyRulerObjectRenderer(), ruler);
      // Row 95 is 5 pixels above the line, within the 6 pixel half-length of every tick, and the
      // gauge is off.
      Assert.Equal(new[] { 30, 50, 70, 90, 110, 130, 150, 170 }, RedColumns(bitmap, 95));
      // (100, 100) lies on the line itself.
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(100, 100));
      Assert.Equal("45.72 mm", ruler.Labels["RulerLength"].Text);
      // The label's dark text is expected in the 10 by 15 pixel region starting at the end point
      // (190, 100).
      Assert.True(bitmap.Ink(190, 100, 10, 15));
      ruler.ShowGauge = true;
      ruler.ShowTickMarks = false;
      bitmap = Host.Draw(new AnnPolyRulerObjectRenderer(), ruler);
      // The default GaugeLength is 0.05 inch, 5 pixels, and the gauge is expected at rows 95 and
      // 105, 5 pixels either side of the line.
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(100, 95));
      Assert.Equal(Color.Red.ToArgb(), bitmap.At(100, 105));
      // Row 97 lies between those gauge rows, so with ticks off no red is expected anywhere on it.
      Assert.Empty(RedColumns(bitmap, 97));
   }

   [Fact]
   public void CustomIntervalStyleShortensTheTicksBetweenItsFullOnes()
   {
      AnnPolyRulerObject ruler = Ruler();
      AnnHLStyle style = ruler.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6];
      style.StyleIsOff = false;
      style.CustomDistance = 4;
      style.CustomTickFactor = 0.5;
      // With distance 4 and factor 0.5, only the ticks at 70 and 130 are expected full-length,
      // every third tick counted from the start point at 10. The others still reach row 98, 2
      // pixels off the line, but not row 95.
      Bitmap bitmap = Host.Draw(new AnnPolyRulerObjectRenderer(), ruler);
      Assert.Equal(new[] { 30, 50, 70, 90, 110, 130, 150, 170 }, RedColumns(bitmap, 98));
      Assert.Equal(new[] { 70, 130 }, RedColumns(bitmap, 95));
   }

   static AnnProtractorObject Protractor(bool acute)
   {
      AnnProtractorObject protractor = new AnnProtractorObject { Stroke = new AnnStroke { Color = "Black", Width = 1 }, ShowGauge = false, ShowTickMarks = false, Acute = acute };
      // The arms meet at the middle point, pixel (50, 100): one runs right to (150, 100) and the
      // other straight up to (50, 0). That is a right angle, read as 90° on the acute side and
      // 270° on the other. ArcRadius defaults to 0.3 inch, 30 pixels.
      protractor.Points.AddRange(new[] { LeadPointD.Create(1.5, 1), LeadPointD.Create(0.5, 1), LeadPointD.Create(0.5, 0) });
      return protractor;
   }

   [Fact]
   public void ProtractorDrawsArmsArcAndAngleOnTheAcuteOrReflexSide()
   {
      AnnProtractorObject protractor = Protractor(true);
      Bitmap bitmap = Host.Draw(new AnnProtractorObjectRenderer(), protractor);
      Assert.Equal("90°", protractor.Labels["ProtractorAngle"].Text);
      // (120, 100) lies on the horizontal arm.
      Assert.Equal(Color.Black.ToArgb(), bitmap.At(120, 100));
      // At 45 degrees inside the angle the 30 pixel arc passes (50 + 21.2, 100 − 21.2) = (71.2,
      // 78.8), in this region. Its mirror at 225 degrees, (28.8, 121.2), falls in the region at
      // (27, 119), which must stay clear.
      Assert.True(bitmap.Ink(70, 77, 3, 4));
      Assert.False(bitmap.Ink(27, 119, 4, 4));
      // The angle text is expected up and to the right of the vertex, inside the angle, and not
      // down and to the left.
      Assert.True(bitmap.Ink(74, 55, 30, 22));
      Assert.False(bitmap.Ink(5, 124, 22, 12));
      protractor = Protractor(false);
      bitmap = Host.Draw(new AnnProtractorObjectRenderer(), protractor);
      Assert.Equal("270°", protractor.Labels["ProtractorAngle"].Text);
      // On the reflex side the arc and the text move to the opposite regions.
      Assert.True(bitmap.Ink(27, 119, 4, 4));
      Assert.False(bitmap.Ink(70, 77, 3, 4));
      Assert.True(bitmap.Ink(5, 124, 22, 12));
   }

   [Fact]
   public void AngleTextForDmsAndForAUnitItDoesNotFormat()
   {
      // Only the abbreviations table is taken from a protractor; nothing is drawn in this test.
      Dictionary<AnnAngularUnit, string> abbreviations = new AnnProtractorObject().AngularUnitsAbbreviation;
      AnnProtractorObjectRenderer renderer = new AnnProtractorObjectRenderer();
      // π/2 radians is 90 degrees, written with zero minutes and zero seconds.
      Assert.Equal("90°0'0\"", renderer.GetAngleText(System.Math.PI / 2, 0, AnnAngularUnit.Dms, abbreviations));
      // The angle is 45 + 30/60 + 15.5/3600 = 45.504306 degrees, given in radians. The seconds are
      // expected back as 15.5 even though the second argument is 0.
      Assert.Equal("45°30'15.5\"", renderer.GetAngleText((45 + 30 / 60.0 + 15.5 / 3600) * System.Math.PI / 180, 0, AnnAngularUnit.Dms, abbreviations));
      // Minute has an abbreviation in the table, yet the text for it is expected empty.
      Assert.Equal(string.Empty, renderer.GetAngleText(1, 0, AnnAngularUnit.Minute, abbreviations));
   }
}
