/*
 * A list of criteria with add and remove, plus linear lookups by Name or Numeral that return the
 * first match, or null when nothing matches.
 */
using System.Collections.Generic;

namespace TELLARA
{
   public class CriteriaSet : DataVector<CriterionInSet>
   {
      public void addCriterion(CriterionInSet cr) { base.Add(cr); }
      public void removeCriterion(CriterionInSet cr) { base.Remove(cr); }
      public CriterionInSet findByName(string name)
      {
         foreach (CriterionInSet c in this)
         {
            if (c.Name == name) return c;
         }
         return null;
      }

      public CriterionInSet findByNumber(int num)
      {
         foreach (CriterionInSet c in this)
         {
            if (c.Numeral == num) return c;
         }
         return null;
      }
   }
}
