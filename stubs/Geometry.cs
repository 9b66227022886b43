// Stand-in for the outside core's geometry types: only the members that this project calls.
using System;

namespace Leadtools
{
   public struct LeadPointD
   {
      public double X { get; set; }
      public double Y { get; set; }
      public static LeadPointD Create(double x, double y) { return new LeadPointD { X = x, Y = y }; }
   }

   public struct LeadSizeD
   {
      public double Width { get; set; }
      public double Height { get; set; }
      public static LeadSizeD Create(double width, double height) { return new LeadSizeD { Width = width, Height = height }; }
   }

   public struct LeadRectD
   {
      public double X { get; set; }
      public double Y { get; set; }
      public double Width { get; set; }
      public double Height { get; set; }
      public double Right { get { return X + Width; } }
      public double Bottom { get { return Y + Height; } }
      public static LeadRectD Create(double x, double y, double width, double height) { return new LeadRectD { X = x, Y = y, Width = width, Height = height }; }
   }

   public struct LeadLengthD
   {
      public double Value { get; set; }
      public double Width { get; set; }
      public static LeadLengthD Create(double value, double width) { return new LeadLengthD { Value = value, Width = width }; }
   }

   public struct LeadMatrix
   {
      public LeadMatrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY) : this()
      {
         M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY;
      }

      public double M11 { get; }
      public double M12 { get; }
      public double M21 { get; }
      public double M22 { get; }
      public double OffsetX { get; }
      public double OffsetY { get; }
   }
}
