using Leadtools.Annotations.Core;
using System.Drawing;

namespace Leadtools.Annotations.Rendering
{
   /// <summary>
   /// Base class of the renderers: draws on the engine's Context and renders the selection thumbs.
   /// </summary>
   public abstract class AnnObjectRenderer : IAnnObjectRenderer
   {
      IAnnThumbStyle _locationsThumbStyle;

      /// <summary>
      /// The engine whose Context the object is drawn on.
      /// </summary>
      public AnnRenderingEngine RenderingEngine { get; set; }

      /// <summary>
      /// The thumb drawn at each point of a selected object. Setting it makes this its renderer.
      /// </summary>
      public IAnnThumbStyle LocationsThumbStyle
      {
         get { return _locationsThumbStyle; }
         set
         {
            _locationsThumbStyle = value;
            if (value != null)
               value.Renderer = this;
         }
      }

      /// <summary>
      /// True when the object is drawn in run mode.
      /// </summary>
      public virtual bool ShowAtRunMode
      {
         get { return true; }
      }

      /// <summary>
      /// Draws the object.
      /// </summary>
      public abstract void Render(AnnContainerMapper mapper, AnnObject annObject);

      /// <summary>
      /// Draws the locations thumb at each point of the object.
      /// </summary>
      public virtual void RenderSelection(AnnContainerMapper mapper, AnnObject annObject)
      {
         if (_locationsThumbStyle != null)
            foreach (LeadPointD point in annObject.Points)
               _locationsThumbStyle.Render(this, mapper, point, null);
      }

      /// <summary>
      /// Draws the object through the fixed-state operations. Renderers that use them override it.
      /// </summary>
      public virtual void RenderContent(AnnContainerMapper mapper, AnnObject annObject, AnnFixedStateOperations operations)
      {
      }

      /// <summary>
      /// The object's points in pixels.
      /// </summary>
      public virtual LeadPointD[] GetRenderPoints(AnnContainerMapper mapper, AnnObject annObject)
      {
         return mapper.PointsFromContainerCoordinates(annObject.Points.ToArray());
      }

      /// <summary>
      /// Turns an HTML colour name or #RRGGBB into a GDI+ colour.
      /// </summary>
      public static Color ConvertToGdiPlusColor(string color)
      {
         return ColorTranslator.FromHtml(color);
      }
   }
}
