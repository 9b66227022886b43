// Stand-in for the outside core's units: linear units by a table per inch, angular units per degree.
namespace Leadtools.Annotations.Core
{
   public enum AnnUnit { Inch, Millimeter, Centimeter, Point }

   public enum AnnLinearUnit { Inch, Millimeter, Centimeter, Point }

   public enum AnnAngularUnit { Degree, Radian, Grad, Minute, Second, Dms }

   public class AnnUnitConverter
   {
      static readonly double[] PerInch = { 1, 25.4, 2.54, 72 };
      static readonly double[] PerDegree = { 1, System.Math.PI / 180, 400.0 / 360, 60, 3600 };
      readonly AnnLinearUnit _from, _to;

      public AnnUnitConverter(AnnLinearUnit from, AnnLinearUnit to) { _from = from; _to = to; }

      public double Convert(double value) { return value * PerInch[(int)_to] / PerInch[(int)_from]; }

      public static double Convert(double value, AnnAngularUnit from, AnnAngularUnit to) { return value * PerDegree[(int)to] / PerDegree[(int)from]; }
   }
}
