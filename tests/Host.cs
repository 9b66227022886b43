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
}
