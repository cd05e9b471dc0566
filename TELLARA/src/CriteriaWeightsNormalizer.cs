/*
 * Converts the weights in a criteria set into fractions of their total, keyed by criterion name.
 * Normalize needs the set assigned first, through the constructor or the property. It reads the
 * set twice: once to sum the weights and once to divide each by that sum.
 */
using System;
using System.Linq;

namespace TELLARA
{
   /// <summary>
   /// Decorator pattern normalizes the CriteriaWeights inside a CriteriaSet
   /// </summary>
   public class CriteriaWeightsNormalizer
   {
       private CriteriaSet cs;
       public CriteriaSet CriteriaSet
       {
           get { return this.cs; }
           set { this.cs = value; }
       }

       public CriteriaWeightsNormalizer()
           : base()
       {
       }

       public CriteriaWeightsNormalizer(CriteriaSet cs)
       {
           CriteriaSet = cs;
       }

       public CriteriaWeights Normalize()
       {
           CriteriaWeights result = CriteriaWeights.New(cs.Count);

           double normFactor = 0.0;
           foreach (CriterionInSet c in this.cs)
           {
               normFactor += c.Weight;
           }

			  string name;
           foreach (CriterionInSet c in this.cs)
           {
					 name = c.Name;
					 // Weights 2, 3 and 5 sum to 10 and give 0.2, 0.3 and 0.5.
					 result[name] = c.Weight / normFactor;
           }

           return result;
       }



   }
}
