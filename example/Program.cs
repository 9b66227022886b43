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
   static T Box<T>(double x, double y, string fill, bool selected = false) where T : AnnRectangleObject, new()
   {
      return new T { Rect = LeadRectD.Create(x, y, 1.6, 1), Fill = new AnnBrush { Color = fill }, Stroke = new AnnStroke { Color = "Black", Width = 2 }, IsSelected = selected };
   }

   static void Main(string[] args)
   {
      using (Bitmap bitmap = new Bitmap(800, 600))
      using (Graphics graphics = Graphics.FromImage(bitmap))
      {
         graphics.Clear(Color.White);
         AnnRenderingEngine engine = new AnnRenderingEngine { Context = graphics };
         engine.Renderers[typeof(AnnRectangleObject)] = new AnnRectangleObjectRenderer { LocationsThumbStyle = new AnnEllipseThumbStyle { Fill = new AnnBrush { Color = "White" }, Stroke = new AnnStroke { Color = "Blue", Width = 1 } } };
         engine.Renderers[typeof(AnnEncryptObject)] = new AnnEncryptObjectRenderer();
         engine.Renderers[typeof(AnnMediaObject)] = new AnnMediaObjectRenderer();
         engine.Renderers[typeof(AnnRubberStampObject)] = new AnnRubberStampObjectRenderer();
         engine.Renderers[typeof(AnnStickyNoteObject)] = new AnnStickyNoteObjectRenderer();
         AnnStickyNoteObject note = new AnnStickyNoteObject { Fill = new AnnBrush { Color = "Yellow" }, Stroke = new AnnStroke { Color = "Black", Width = 1 }, IsSelected = true };
         note.Points.Add(LeadPointD.Create(0.2, 1.5));
         List<AnnObject> objects = new List<AnnObject>
         {
            Box<AnnRectangleObject>(0.2, 0.2, "LightBlue", true),
            Box<AnnEncryptObject>(2.2, 0.2, "#C0C0C0"),
            Box<AnnMediaObject>(4.2, 0.2, "LightGreen"),
            Box<AnnRubberStampObject>(6.2, 0.2, "Orange"),
            note,
         };
         engine.Render(new AnnContainerMapper(100, 1), objects);
         bitmap.Save(args[0], ImageFormat.Png);
      }
      Console.WriteLine("Wrote " + args[0]);
   }
}
