using Leadtools.Annotations.Core;
using System.Drawing.Drawing2D;

namespace Leadtools.Annotations.Rendering 
{
   /// <summary>
   /// Represents a generic class which models a thumb style on which resizing, rotating, etc.. work.
   /// </summary>
   public abstract class AnnThumbStyle : IAnnThumbStyle
   {
      /// <summary>
      /// Set through Renderer. It stays null until assigned.
      /// </summary>
      IAnnObjectRenderer _renderer;

      LeadSizeD _size;

      /// <summary>
      /// Fill and Stroke start null, so only Size and IsVisible have defaults.
      /// </summary>
      AnnBrush _fill;
      AnnStroke _stroke;

      bool _isVisible;

      /// <summary>
      /// Creates a copy of this AnnThumbStyle object. Called from <see cref="AnnThumbStyle.Clone"/> to create a new
      /// object of the same type.
      /// </summary>
      /// <returns>A copy of this AnnThumbStyle.</returns>
      protected abstract AnnThumbStyle Create();

      /// <summary>
      /// The function that adds the path that makes up the thumb to the graphics object.
      /// </summary>
      /// <param name="path">The path object to add to.</param>
      /// <param name="rect">The boundary rectangle of the thumb.</param>
      protected abstract void AddPath(GraphicsPath path, LeadRectD rect);

      /// <summary>
      /// The renderer that is currently being used to display the thumb.
      /// </summary>
      public IAnnObjectRenderer Renderer
      {
         get { return _renderer; }
         set { _renderer = value; }
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      protected AnnThumbStyle()
      {
         // The default thumb is 10 by 10 pixels and visible.
         _size = LeadSizeD.Create(10, 10);
         _isVisible = true;
      }

      /// <summary>
      /// Creates a copy of this AnnThumbStyle.
      /// </summary>
      /// <returns>A copy of this AnnThumbStyle.</returns>
      public AnnThumbStyle Clone()
      {
         AnnThumbStyle thumb = Create();
         thumb.Size = _size;
         thumb.Fill = _fill;
         thumb.Stroke = _stroke;
         thumb.IsVisible = _isVisible;
         return thumb;
      }

      /// <summary>
      /// The size of the thumb (in pixels).
      /// </summary>
      public LeadSizeD Size
      {
         get { return _size; }
         set { _size = value; }
      }

      /// <summary>
      /// The fill that will be used to fill the thumb.
      /// </summary>
      public AnnBrush Fill
      {
         get { return _fill; }
         set { _fill = value; }
      }

      /// <summary>
      /// The stroke that will be used to draw the outline of the thumb.
      /// </summary>
      public AnnStroke Stroke
      {
         get { return _stroke; }
         set { _stroke = value; }
      }

      /// <summary>
      /// True if the thumb is visible, false if it is not.
      /// </summary>
      public bool IsVisible
      {
         get { return _isVisible; }
         set { _isVisible = value; }
      }

      private LeadSizeD ScaleSize(LeadSizeD size, AnnContainerMapper mapper)
      {
         LeadLengthD length = mapper.ULengthFromP(LeadLengthD.Create(size.Width, size.Height), null);
         return LeadSizeD.Create(length.Value, length.Width);
      }

      private static bool HitTest(LeadPointD location, LeadPointD testPoint, double hitTestBuffer, LeadSizeD size)
      {
         return System.Math.Abs(testPoint.X - location.X) <= size.Width / 2 + hitTestBuffer && System.Math.Abs(testPoint.Y - location.Y) <= size.Height / 2 + hitTestBuffer;
      }

      /// <summary>
      /// Hit test that takes a mapper, so the thumb size can be scaled before testing.
      /// </summary>
      public virtual bool RenderHitTest(LeadPointD location, LeadPointD testPoint, double hitTestBuffer, AnnContainerMapper mapper)
      {
         return HitTest(location, testPoint, hitTestBuffer, ScaleSize(_size, mapper));
      }

      /// <summary>
      /// Examines whether a point lays inside the thumb or around it according to a hit test buffer.
      /// </summary>
      /// <param name="location">The center of the thumb in logical units.</param>
      /// <param name="testPoint">The point to test.</param>
      /// <param name="hitTestBuffer">The hit test buffer in logical units.</param>
      /// <returns>True if the point is inside the thumb, false otherwise.</returns>
      public virtual bool HitTest(LeadPointD location, LeadPointD testPoint, double hitTestBuffer)
      {
         return HitTest(location, testPoint, hitTestBuffer, _size);
      }

      /// <summary>
      /// The rendering function for the thumb.
      /// </summary>
      /// <param name="renderer">The renderer to use to draw the thumb.</param>
      /// <param name="mapper">The container mapper to use for mapping.</param>
      /// <param name="location">The location where the center of the thumb will be drawn.</param>
      /// <param name="operations">if you implement fixed-based states please use this and all fixed-based functions, otherwise pass null</param>
      public virtual void Render(IAnnObjectRenderer renderer, AnnContainerMapper mapper, LeadPointD location, AnnFixedStateOperations operations)
      {
         if (!_isVisible)
            return;
         LeadPointD center = mapper.PointFromContainerCoordinates(location);
         using (GraphicsPath path = new GraphicsPath())
         {
            AddPath(path, LeadRectD.Create(center.X - _size.Width / 2, center.Y - _size.Height / 2, _size.Width, _size.Height));
            AnnRendererUtils.FillAndDraw(renderer.RenderingEngine.Context, path, _fill, _stroke);
         }
      }
   }
}
