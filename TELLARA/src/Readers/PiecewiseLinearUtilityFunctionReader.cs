/*
 * Builds a piecewise linear utility function for one criterion from a map of rating keys to
 * utility values. Read anchors Zero and Unit at the criterion's worst and best values, and
 * reverses the ordering for minimizing criteria. GetResult returns the null utility function until
 * the first numeric point is added.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers
{
   internal class PiecewiseLinearUtilityFunctionReader : TELLARAReaderBase
   {
      private CriterionInSet criterion;
      private bool fractional;
      private bool ufValuesObject = false;
      private IUtilityFunction<double, double> uf;
      private PieceWiseLinearUF ufReal;

      public PiecewiseLinearUtilityFunctionReader(IDictionary<string, object> map, CriterionInSet criterion, bool fractional, bool ufValuesObject)
         : base(map)
      {
         this.criterion = criterion;
         this.fractional = fractional;
         this.ufValuesObject = ufValuesObject;
      }

      public override bool Read()
      {
          bool result = true;
          String critName = criterion.Name;
          bool reversed = !criterion.Maximizing;

          uf = UtilityFunctionNullInstance<double, double>.NullInstance;
          ufReal = new PieceWiseLinearUF(Comparer<double>.Default, reversed);
          ufReal.Zero = criterion.WorstBestValues.LowerValue.Value;
          ufReal.Unit = criterion.WorstBestValues.UpperValue.Value;

          string spotKey;
          object spotV;
          double spotD;
          double utility;
          double rel;


          foreach (KeyValuePair<string, object> kvp in map)
          {

              spotKey = kvp.Key;
              spotV = kvp.Value;

              // Keys are parsed with the invariant culture, so "2.5" reads the same on any
              // machine. Non-numeric keys are ignored unless ufValuesObject is set, which turns
              // them into errors.
              if (double.TryParse(spotKey, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out spotD))
              {

                  if (!(spotV is double))
                  {
                      String errorMessage = GetType().ToString()
                         + ": Error: Criterion '" + critName + "': criterion rating "
                         + spotKey + " is associated with a non-numeric Utility Function Value.";
                      // result takes the return value of dealWithError, and later valid entries do
                      // not restore it.
                      result = dealWithError(errorMessage);
                  }
                  else
                  {
                      utility = (double)spotV;
                      // Utilities above 1 are treated as percentages, so 80 becomes 0.8.
                      if (utility > 1.0)
                          utility = utility / 100.0;

                      rel = spotD;
                      // Fractional keys also accept percentages: with Zero 0 and Unit 200, key 25
                      // becomes 0.25 and then rating 50.
                      if (fractional)
                      {// Relative: Rel = Zero + (Unit-Zero)*Rel
                          if (spotD > 1.0) spotD = spotD / 100.0;
                          rel = ufReal.Zero + spotD * (ufReal.Unit - ufReal.Zero);
                      }
                      this.uf = ufReal;
                      // SortedDictionary.Add throws when the rating is already present, so keys
                      // such as "1" and "1.0" cannot both be added.
                      ufReal.Add(rel, utility);
                  }
              }
              else if (ufValuesObject)
              {
                  String errorMessage = GetType().ToString()
                     + ": Error: Criterion '" + critName + "': Utility Function - "
                     + "its Criterion Rating " + spotKey + " is not formed as a numeric value.";
                  result = dealWithError(errorMessage);
              }
          }//foreach

          // Defined is set on the built function only while result is still true.
          if (result)
          {
              ufReal.Defined = true;
          }
          return result;
      }

      public IUtilityFunction<double, double> GetResult()
      {
          return this.uf;
      }
   }
}
