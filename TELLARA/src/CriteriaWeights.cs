/*
 * A string-keyed vector of criterion weights. Outside code gets instances through New, since both
 * constructors are protected.
 */
namespace TELLARA
{
   public class CriteriaWeights : SKeyValueVector<double>
   { 
      protected CriteriaWeights() : base() { }
      protected CriteriaWeights(int capacity) : base(capacity) { }

      public static CriteriaWeights New(int capacity)
      {
         CriteriaWeights result = new CriteriaWeights(capacity);
         return result;
      }
   }
}
