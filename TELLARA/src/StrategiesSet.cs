/*
 * A list of strategies with add and remove, plus linear lookups by Name or Numeral that return the
 * first match, or null when nothing matches.
 */
using System.Collections.Generic;

namespace TELLARA
{
   public class StrategiesSet : DataVector<StrategyInSet>
   {
      public void addStrategy(StrategyInSet st) { base.Add(st); }
      public void removeStrategy(StrategyInSet st) { base.Remove(st); }
      public StrategyInSet findByName(string name)
      {
         foreach (StrategyInSet c in this)
         {
            if (c.Name == name) return c;
         }
         return null;
      }

      public StrategyInSet findByNumber(int num)
      {
         foreach (StrategyInSet c in this)
         {
            if (c.Numeral == num) return c;
         }
         return null;
      }
   }
}
