/*
 * Builds one annotation of each kind the renderers cover, registers a renderer for each concrete
 * type with the engine, and renders them all onto an 800 by 600 white bitmap that is saved as PNG.
 * Objects are placed in container inches through two helpers, Box for rectangle-based objects and
 * Marks for text-review objects. They are then collected in one list whose order is the drawing
 * order, so later entries paint over earlier ones. The engine picks a renderer by each object's
 * exact runtime type, so a type with no entry of its own is skipped even when a base type has one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Leadtools;
using Leadtools.Annotations.Core;
using Leadtools.Annotations.Rendering;

// Does the host's part: one object of each kind, rendered through the engine to the PNG named
// by the argument. Container units are inches at 100 pixels an inch.
static class Program
{
   /// <summary>
   /// Every box is 1.6 by 1 inch, which the 100 pixel-per-inch mapper turns into 160 by 100 pixels.
   /// Setting Rect stores the four corners as the object's points. A null fill name leaves Fill
   /// itself null, and the stroke is always black and 2 wide.
   /// </summary>
   static T Box<T>(double x, double y, string fill, bool selected = false) where T : AnnRectangleObject, new()
   {
      return new T { Rect = LeadRectD.Create(x, y, 1.6, 1), Fill = fill == null ? null : new AnnBrush { Color = fill }, Stroke = new AnnStroke { Color = "Black", Width = 2 }, IsSelected = selected };
   }

   /// <summary>
   /// Places two bars in one column at x: a 1.6 inch bar at y 4.7 and a 1.1 inch bar at y 5.1, each
   /// 0.25 inch high. At 100 pixels an inch they are 160 and 110 by 25 pixels, with 15 pixels
   /// between them. The marks are held in Rects, not in Points, and every object built here gets
   /// opacity 0.5 and a red stroke 1 wide.
   /// </summary>
   static T Marks<T>(double x, string fill, bool selected) where T : AnnTextReviewObject, new()
   {
      T marks = new T { Fill = fill == null ? null : new AnnBrush { Color = fill }, Stroke = new AnnStroke { Color = "Red", Width = 1 }, Opacity = 0.5, IsSelected = selected };
      marks.Rects.Add(LeadRectD.Create(x, 4.7, 1.6, 0.25));
      marks.Rects.Add(LeadRectD.Create(x, 5.1, 1.1, 0.25));
      return marks;
   }

   /// <summary>
   /// args[0] must name the output file; with no argument, reading it at the save throws
   /// IndexOutOfRangeException, after all the drawing is done.
   /// </summary>
   static void Main(string[] args)
   {
      // 800 by 600 pixels is 8 by 6 inches at the mapper's 100 pixels an inch. The layout below
      // fills it with columns at x 0.2, 2.2, 4.2 and 6.2 and rows from y 0.2 down to 5.35.
      using (Bitmap bitmap = new Bitmap(800, 600))
      using (Graphics graphics = Graphics.FromImage(bitmap))
      {
         graphics.Clear(Color.White);
         // The renderers draw on this Context; the engine assigns itself to each renderer's
         // RenderingEngine just before calling it, so none is set here.
         AnnRenderingEngine engine = new AnnRenderingEngine { Context = graphics };
         // Of the renderers built here only this one is given a locations thumb style, and the
         // setter also makes this renderer the style's Renderer.
         engine.Renderers[typeof(AnnRectangleObject)] = new AnnRectangleObjectRenderer { LocationsThumbStyle = new AnnEllipseThumbStyle { Fill = new AnnBrush { Color = "White" }, Stroke = new AnnStroke { Color = "Blue", Width = 1 } } };
         // AnnEncryptObject derives from AnnRectangleObject but would be skipped without an entry
         // under its own type.
         engine.Renderers[typeof(AnnEncryptObject)] = new AnnEncryptObjectRenderer();
         // AnnMediaObject derives from AnnHotspotObject but is looked up under its own type, so it
         // is drawn by the media renderer, not the hotspot one.
         engine.Renderers[typeof(AnnMediaObject)] = new AnnMediaObjectRenderer();
         engine.Renderers[typeof(AnnRubberStampObject)] = new AnnRubberStampObjectRenderer();
         engine.Renderers[typeof(AnnStickyNoteObject)] = new AnnStickyNoteObjectRenderer();
         // The sticky note has no rectangle; a single point at (0.2, 1.5) inches, pixel (20, 150),
         // places it, and it is marked selected.
         AnnStickyNoteObject stickyNote = new AnnStickyNoteObject { Fill = new AnnBrush { Color = "Yellow" }, Stroke = new AnnStroke { Color = "Black", Width = 1 }, IsSelected = true };
         stickyNote.Points.Add(LeadPointD.Create(0.2, 1.5));
         engine.Renderers[typeof(AnnTextObject)] = new AnnTextObjectRenderer();
         engine.Renderers[typeof(AnnTextPointerObject)] = new AnnTextPointerObjectRenderer();
         engine.Renderers[typeof(AnnStampObject)] = new AnnStampObjectRenderer();
         engine.Renderers[typeof(AnnNoteObject)] = new AnnNoteObjectRenderer();
         engine.Renderers[typeof(AnnTextRollupObject)] = new AnnTextRollupObjectRenderer();
         // Text objects take their frame from Box, 160 by 100 pixels with a white fill here; font,
         // padding and alignment keep the object's defaults.
         AnnTextObject wrapped = Box<AnnTextObject>(2.2, 1.5, "White");
         wrapped.Text = "A text wrapped by word inside its bounds";
         AnnTextObject rotated = Box<AnnTextObject>(4.2, 1.5, "White");
         rotated.Text = "Turned 90";
         // The enum value of TextRotate is the angle in degrees, here 90.
         rotated.TextRotate = AnnTextRotate.Rotate90;
         AnnTextPointerObject pointer = Box<AnnTextPointerObject>(6.2, 1.5, "LightYellow");
         pointer.Text = "Pointer";
         // The pointer's tip is at (7.6, 2.9) inches, pixel (760, 290), below and inside the right
         // end of the box, which spans 620 to 780 across and 150 to 250 down.
         pointer.PointerPosition = LeadPointD.Create(7.6, 2.9);
         // No fill name is given, so the stamp's Fill is null.
         AnnStampObject stamp = Box<AnnStampObject>(0.2, 3.2, null);
         stamp.Text = "Stamp";
         // A 40 by 40 pixel picture; the Graphics below paints a red disc filling it and is
         // disposed before the engine renders.
         stamp.Picture = new Bitmap(40, 40);
         using (Graphics picture = Graphics.FromImage(stamp.Picture))
            picture.FillEllipse(Brushes.Red, 0, 0, 40, 40);
         AnnNoteObject note = Box<AnnNoteObject>(2.2, 3.2, "LightYellow");
         note.Text = "A note";
         // Expanded is left at its default, false.
         AnnTextRollupObject rollup = Box<AnnTextRollupObject>(4.2, 3.2, "Wheat");
         rollup.Text = "A collapsed rollup keeps one line";
         engine.Renderers[typeof(AnnTextHiliteObject)] = new AnnTextHiliteObjectRenderer();
         engine.Renderers[typeof(AnnTextRedactionObject)] = new AnnTextRedactionObjectRenderer();
         engine.Renderers[typeof(AnnTextStrikeoutObject)] = new AnnTextStrikeoutObjectRenderer { Thickness = 2 };
         engine.Renderers[typeof(AnnTextUnderlineObject)] = new AnnTextUnderlineObjectRenderer { Thickness = 2 };
         engine.Renderers[typeof(AnnPolyRulerObject)] = new AnnPolyRulerObjectRenderer();
         engine.Renderers[typeof(AnnProtractorObject)] = new AnnProtractorObjectRenderer();
         // Ticks every 2 mm over a container in inches; every fourth tick long (interval style 6).
         AnnPolyRulerObject ruler = new AnnPolyRulerObject { Stroke = new AnnStroke { Color = "Blue", Width = 2 }, MeasurementUnit = AnnUnit.Millimeter, TickMarksLength = LeadLengthD.Create(8, 2 / 25.4), GaugeLength = LeadLengthD.Create(0.12, 0.12) };
         // The ruler's constructor adds one style per enum value, all off by default, so index 4,
         // TickMarkInterval6, is the only one switched on here.
         ruler.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].StyleIsOff = false;
         ruler.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].CustomDistance = 5;
         ruler.HLStyles[(int)AnnPolyRulerObject.AnnPolyRulerObjectHLStyle.TickMarkInterval6].CustomTickFactor = 0.5;
         // Three points make two segments, pixel (430, 370) to (530, 440) to (610, 370). The first
         // is sqrt(1 + 0.49) = 1.221 inch, 31.0 mm, and the second is sqrt(0.64 + 0.49) = 1.063
         // inch, 27.0 mm.
         ruler.Points.AddRange(new[] { LeadPointD.Create(4.3, 3.7), LeadPointD.Create(5.3, 4.4), LeadPointD.Create(6.1, 3.7) });
         // As in RulerTests, with gauge and ticks off the protractor shows only its two arms, the
         // arc and the angle label.
         AnnProtractorObject protractor = new AnnProtractorObject { Stroke = new AnnStroke { Color = "DarkGreen", Width = 2 }, ShowGauge = false, ShowTickMarks = false };
         // The arms meet at the middle point (6.6, 4.4). One runs 1.2 inch right to (7.8, 4.4),
         // and the other goes to (7.2, 3.4), 0.6 right and 1 up, so the angle is atan(1 / 0.6),
         // about 59 degrees. Acute keeps its default, true.
         protractor.Points.AddRange(new[] { LeadPointD.Create(7.8, 4.4), LeadPointD.Create(6.6, 4.4), LeadPointD.Create(7.2, 3.4) });
         // The ruler crosses the rollup box, which spans 4.2 to 5.8 by 3.2 to 4.2 inches, and
         // comes later in the list, so it is painted over that box.
         List<AnnObject> objects = new List<AnnObject>
         {
            Box<AnnRectangleObject>(0.2, 0.2, "LightBlue", true),
            Box<AnnEncryptObject>(2.2, 0.2, "#C0C0C0"),
            Box<AnnMediaObject>(4.2, 0.2, "LightGreen"),
            Box<AnnRubberStampObject>(6.2, 0.2, "Orange"),
            stickyNote,
            wrapped,
            rotated,
            pointer,
            stamp,
            note,
            rollup,
            ruler,
            protractor,
            Marks<AnnTextHiliteObject>(0.2, "Yellow", true),
            Marks<AnnTextRedactionObject>(2.2, "Black", false),
            Marks<AnnTextStrikeoutObject>(4.2, null, false),
            Marks<AnnTextUnderlineObject>(6.2, null, false),
         };
         // Dpi 100 and zoom 1 give 100 pixels per container inch, the scale the layout above
         // assumes.
         engine.Render(new AnnContainerMapper(100, 1), objects);
         bitmap.Save(args[0], ImageFormat.Png);
      }
      Console.WriteLine("Wrote " + args[0]);
   }
}
