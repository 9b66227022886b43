using System.Drawing;
using Leadtools.Annotations.Core;

// Does the host's part: renders one object through the engine on a white bitmap,
// with container units in inches at 100 pixels an inch.
static class Host
{
   public static Bitmap Draw(IAnnObjectRenderer renderer, AnnObject annObject, double zoom = 1, bool runMode = false)
   {
      Bitmap bitmap = new Bitmap(200, 200);
      using (Graphics graphics = Graphics.FromImage(bitmap))
      {
         graphics.Clear(Color.White);
         AnnRenderingEngine engine = new AnnRenderingEngine { Context = graphics, RunMode = runMode };
         engine.Renderers[annObject.GetType()] = renderer;
         engine.Render(new AnnContainerMapper(100, zoom), new[] { annObject });
      }
      return bitmap;
   }

   public static int At(this Bitmap bitmap, int x, int y)
   {
      return bitmap.GetPixel(x, y).ToArgb();
   }

   // True when a pixel of the region is dark, as text is.
   public static bool Ink(this Bitmap bitmap, int x, int y, int width, int height)
   {
      for (int i = x; i < x + width; i++)
         for (int j = y; j < y + height; j++)
            if (bitmap.GetPixel(i, j).GetBrightness() < 0.5f)
               return true;
      return false;
   }
}
