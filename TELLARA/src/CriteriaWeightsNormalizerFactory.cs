/*
 * Creates criteria weight normalizers, either empty so the set can be assigned later, or already
 * bound to a given criteria set.
 */
namespace TELLARA
{
  public class CriteriaWeightsNormalizerFactory 
    {
      public CriteriaWeightsNormalizerFactory() : base() { }

      public CriteriaWeightsNormalizer GetCriteriaWeightsNormalizer()
      {
         return new CriteriaWeightsNormalizer();
      }

      public CriteriaWeightsNormalizer GetCriteriaWeightsNormalizer(CriteriaSet cs)
      {
         return new CriteriaWeightsNormalizer(cs);
      }

   }
}
