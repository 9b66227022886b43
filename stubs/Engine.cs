// Stand-in for the host annotation engine: the container mapper, the fixed-state operations
// and the render loop that calls one renderer per object type.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Leadtools.Annotations.Core
{
   public interface IAnnObjectRenderer
   {
      AnnRenderingEngine RenderingEngine { get; set; }
      bool ShowAtRunMode { get; }
      void Render(AnnContainerMapper mapper, AnnObject annObject);
      void RenderSelection(AnnContainerMapper mapper, AnnObject annObject);
   }

   public interface IAnnThumbStyle
   {
      IAnnObjectRenderer Renderer { get; set; }
      void Render(IAnnObjectRenderer renderer, AnnContainerMapper mapper, LeadPointD location, AnnFixedStateOperations operations);
   }

   public class AnnContainerMapper
   {
      public AnnContainerMapper(double dpi, double zoom) { Dpi = dpi; Zoom = zoom; }

      public double Dpi { get; }
      public double Zoom { get; }
      public AnnUnit UnitsOfMeasure { get; }

      // Pixels per container unit.
      double Scale { get { return new AnnUnitConverter((AnnLinearUnit)UnitsOfMeasure, AnnLinearUnit.Inch).Convert(1) * Dpi * Zoom; } }

      public double LengthFromContainerCoordinates(double length) { return length * Scale; }
      public AnnFont FontFromContainerCoordinates(AnnFont font) { return new AnnFont { FontFamilyName = font.FontFamilyName, FontSize = font.FontSize * Zoom }; }
      public LeadPointD PointFromContainerCoordinates(LeadPointD point) { return LeadPointD.Create(point.X * Scale, point.Y * Scale); }
      public LeadRectD RectFromContainerCoordinates(LeadRectD rect) { return LeadRectD.Create(rect.X * Scale, rect.Y * Scale, rect.Width * Scale, rect.Height * Scale); }
      public LeadPointD[] PointsFromContainerCoordinates(LeadPointD[] points) { return Array.ConvertAll(points, PointFromContainerCoordinates); }
      public LeadLengthD PixelsFromU(LeadLengthD length, AnnFixedStateOperations operations) { return LeadLengthD.Create(length.Value * Scale, length.Width * Scale); }
      public LeadLengthD ULengthFromP(LeadLengthD length, AnnFixedStateOperations operations) { return LeadLengthD.Create(length.Value / Scale, length.Width / Scale); }
   }

   public class AnnFixedStateOperations
   {
      public AnnFixedStateOperations(Graphics graphics) { Graphics = graphics; }

      public Graphics Graphics { get; }
   }

   public static class AnnGraphicsExtensions
   {
      public static void DrawLine(this Graphics graphics, Pen pen, LeadPointD point1, LeadPointD point2) { graphics.DrawLine(pen, (float)point1.X, (float)point1.Y, (float)point2.X, (float)point2.Y); }
      public static double Distance(this Graphics graphics, LeadPointD point1, LeadPointD point2) { return Math.Sqrt(Math.Pow(point2.X - point1.X, 2) + Math.Pow(point2.Y - point1.Y, 2)); }
      public static double AngleFromAxis(this Graphics graphics, LeadPointD point1, LeadPointD point2) { return Math.Atan2(point2.Y - point1.Y, point2.X - point1.X); }
   }

   public class AnnRenderingEngine
   {
      public Graphics Context { get; set; }
      public Dictionary<Type, IAnnObjectRenderer> Renderers { get; } = new Dictionary<Type, IAnnObjectRenderer>();
      public bool RunMode { get; set; }

      public void Render(AnnContainerMapper mapper, IEnumerable<AnnObject> objects)
      {
         foreach (AnnObject annObject in objects)
         {
            IAnnObjectRenderer renderer;
            if (!Renderers.TryGetValue(annObject.GetType(), out renderer) || (RunMode && !renderer.ShowAtRunMode))
               continue;
            renderer.RenderingEngine = this;
            renderer.Render(mapper, annObject);
            if (annObject.IsSelected)
               renderer.RenderSelection(mapper, annObject);
         }
      }
   }
}
