/*
 * Assigns rank orders 1, 2, 3 and so on to evaluated strategies in the order the held list
 * enumerates them. The list is kept by reference, so the ranks follow whatever order it has when
 * NumberIt runs.
 */
using System.Collections.Generic;

namespace TELLARA {
#region StrategiesSetConsecutiveNumberer

    public class StrategiesSetConsecutiveNumberer {

    #region Data members

        private IList<EvaluatedStrategyInSet<double>> numberedStrategiesSet;

    #endregion

    #region Constructors

        public StrategiesSetConsecutiveNumberer(IList<EvaluatedStrategyInSet<double>> ess) {
            numberedStrategiesSet = ess;
        }

    #endregion

        public void NumberIt() {
            int i = 0;
            foreach (EvaluatedStrategyInSet<double> ess in numberedStrategiesSet) {
                ess.RankOrder = ++i;
            }
        }
    }

#endregion

}
