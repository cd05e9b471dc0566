/*
 * A utility function built from sorted (rating, utility) points, interpolating linearly between
 * neighbouring points. Before the first point the curve runs from 0 at Zero, and after the last
 * point it runs up to 1 at Unit. All ordering goes through the key comparer, so a reversed
 * comparer makes lower ratings count as better.
 */
using System;
using System.Collections.Generic;

namespace TELLARA
{
   public class PieceWiseLinearUF : CommentedSortedDictionary<double, double>, IUtilityFunction<double, double>
   {
      private bool defined;
      /// <summary>
      /// Defined indicates whether this UF is properly defined (true) or its properties are defaults.
      /// Convenient for Criteria which have otherwise not-well-defined UFs.
      /// </summary>
      public bool Defined
      {
         get { return defined; }
         set { defined = value; }
      }

      private double zero;
      /// <summary>
      /// Value considered zero on the X axis.
      /// </summary>
      public double Zero
      {
          get { return zero; }
          set { zero = value; }
      }

      private double unit;

      public double Unit
      {
          get { return unit; }
          set { unit = value; }
      }
      public PieceWiseLinearUF(IComparer<double> comparer)
         : base(comparer)
      {
         defined = false;
      }

      public PieceWiseLinearUF(IComparer<double> comparer, bool reverse)
         : base(ReversibleComparer<double>.New(comparer, reverse))
      {
         defined = false;
      }

      public double ValueAt(double rating)
      {
          double result = 0.0;

          IEnumerator<KeyValuePair<double, double>> points = GetEnumerator();
          // With no points, every rating is worth 0.0.
          if (!points.MoveNext()) { return result; }

          KeyValuePair<double, double> first = points.Current;
          double xr = first.Key;
          double fxr = first.Value;

          if (Comparer.Compare(rating, xr) == 0)
              return fxr;
          // Example: Zero 0, first point (10, 0.5) and rating 4 give 0.5*4/10 = 0.2. A first
          // utility of 0, or a first point lying at Zero, returns early instead of dividing.
          if (Comparer.Compare(rating, xr) < 0)
          {
              if (fxr == 0.0)
                  return 0.0;
              if (xr == Zero)
                  return fxr;
              result = (fxr * (rating - Zero) / (xr - Zero));
              return result;
          }
          else
          {
              double xr1 = xr;
              double fxr1 = fxr;

              while (points.MoveNext())
              {
                  KeyValuePair<double, double> next = points.Current;

                  double xr2 = next.Key;
                  double fxr2 = next.Value;
                  // Between is inclusive, so a rating that falls on a point gets exactly that
                  // point's utility. Points (10, 0.5) and (20, 0.9) with rating 15 give 0.5 +
                  // 0.4*5/10 = 0.7.
                  if (Between(rating, xr1, xr2))
                  {
                      result = fxr1 + (fxr2 - fxr1) * (rating - xr1) / (xr2 - xr1);
                      return result;
                  }

                  xr1 = xr2;
                  fxr1 = fxr2;

              }//while()
              if (Comparer.Compare(rating, xr1) == 0) return fxr1;
              // Past the last point: last point (20, 0.9), Unit 40 and rating 30 give 0.9 +
              // 0.1*10/20 = 0.95.
              if (Comparer.Compare(rating, xr1) > 0)
              {
                  if (fxr1 == 1.0) return 1.0;
                  if (xr1 == Unit) return fxr1;
                  result = fxr1 + (1.0 - fxr1) * (rating - xr1) / (Unit - xr1);
                  return result;
              }

          }

          throw new System.ApplicationException(this.GetType().ToString() + ": ValueAt(): Error: Execution has fallen through to inaccessible end-of-method.");
      }

      /// <summary>
      /// With Zero 0 and Unit 50, a fraction of 0.2 evaluates the curve at rating 10.
      /// </summary>
      public double ValueAtFraction(double relRating)
      {
          return ValueAt(Zero + relRating * (Unit - Zero));
      }


      private bool Between(double value, double limit1, double limit2)
      {
         if(Comparer.Compare(value, limit1) >= 0
            && Comparer.Compare(value, limit2) <= 0) return true;
         return false;
      }


   }//class PieceWiseLinearUF



}
