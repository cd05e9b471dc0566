/*
 * Validates a criterion's worst-best pair, given as a two-element list, and converts it into a
 * lower-upper pair of nullable doubles. Each element must be a number or null, and two equal
 * numbers are rejected. On any failure the result becomes LowerUpperPair's null instance, so after
 * Read, GetResult never returns an unassigned field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TELLARA.Readers
{
   public class WorstBestPairRetriever : TELLARAReaderBase
   {
      private string criterionName;

      private LowerUpperPair<Double?> wbPair;

      public WorstBestPairRetriever(IList<object> array, string criterionName)
         : base(array)
      {
         this.criterionName = criterionName;
      }

      public override bool Read()
      {
          bool result = true;

          // A null list is reported as the pair not being an array.
          if (this.array == null)
          {
              string errorMessage = (GetType().ToString()
                 + ": Error: The Criterion '" + this.criterionName
                 + "': Worst-Best Pair of Values is not an array of objects.");
              dealWithError(errorMessage);
              result = false;
          }
          else
          {
              // Exactly two entries are required: index 0 is the worst value and index 1 the best.
              if (this.array.Count != 2)
              {
                  string errorMessage = GetType().ToString() + ": Error: The Criterion '" + this.criterionName + "': Worst-Best Pair of Values is not but must be an array of two numbers.";
                  dealWithError(errorMessage);
                  result = false;
              }
              else
              {
                  Object lower = array[0];
                  Object upper = array[1];
                  // `&!` is a non-short-circuit AND with a negated right side, so this reads "not
                  // a double and not null". A boxed double passes the double? test, but a boxed
                  // int such as 5 does not. Both elements are checked, so both errors can be
                  // reported together.
                  if (!(lower is double?) &! (lower == null))
                  {
                      string errorMessage = GetType().ToString() + ": Error: The Criterion '" + this.criterionName + "': Worst-Best Pair of Values: the Worst Value must be a number or null.";
                      dealWithError(errorMessage);
                      result = false;
                  }
                  if (!(upper is double?) &! (upper == null))
                  {
                      string errorMessage = GetType().ToString() + ": Error: The Criterion '" + this.criterionName + "': Worst-Best Pair of Values: the Best Value must be a number or null.";
                      dealWithError(errorMessage);
                      result = false;
                  }

                  if (result)
                  {
                      // Both are numbers: [0, 100] is stored as it stands, and [5, 5] is rejected.
                      if (lower is double? && upper is double?)
                      {
                          double? lowerNull = (double?)lower;
                          double? upperNull = (double?)upper;

                          if (lowerNull == upperNull)
                          {
                              string errorMessage = GetType().ToString()
                                 + ": Error: The Criterion '" + this.criterionName
                                 + "': Worst-Best Pair of Values: [ " + lowerNull
                                 + " , " + upperNull + " ] " + Environment.NewLine
                                 + "the Worst Value must not be equal to the Best Value, or both must be null.";
                              dealWithError(errorMessage);
                              result = false;
                          }
                          else
                          {
                              // Worst goes to the lower slot and best to the upper, whatever their
                              // numeric order, so [100, 0] is kept as (100, 0).
                              this.wbPair = new LowerUpperPair<double?>(lowerNull, upperNull);
                          }
                      }
                      else
                      {
                          // At least one side is null here: [null, 100] becomes (null, 100), and
                          // [null, null] is accepted too.
                          double? lowerNull;
                          if (!(lower is double?))
                          {
                              lowerNull = null;
                          }
                          else
                          {
                              lowerNull = (double?)lower;
                          }

                          double? upperNull;
                          if (!(upper is double?))
                          {
                              upperNull = null;
                          }
                          else
                          {
                              upperNull = (double?)upper;
                          }

                          this.wbPair = new LowerUpperPair<double?>(lowerNull, upperNull);
                      }
                  }

              }
          }
                    
          // This covers every failure above, including equal values, where no pair was built.
          if(!result)
          {
              this.wbPair = LowerUpperPair<double?>.GetNullInstance();
          }
         return result;
      }

      public LowerUpperPair<double?> GetResult()
      {
         return wbPair;
      }
   }
}
