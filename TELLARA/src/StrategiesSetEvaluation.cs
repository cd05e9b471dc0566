/*
 * Turns a name-to-score vector into EvaluatedStrategyInSet objects. For each entry in
 * strategyRankings, in iteration order, Compile looks up the strategy by name in the source set
 * and wraps it with the score as its Evaluation. It then passes the result to the processing
 * delegate, which decides where the result goes.
 */
using System.Collections.Generic;

namespace TELLARA {
#region StrategiesSetEvaluation

    public class StrategiesSetEvaluation {

    #region Data members

        private StrategiesSet sourceSS;
        private ISKeyValueVector<double> strategyRankings;
        private ProcessingDelegate Process;

    #endregion

    #region Constructors

        public StrategiesSetEvaluation(StrategiesSet sourceSS, ISKeyValueVector<double> strategyRankings, ProcessingDelegate ProcessIt) {
            this.sourceSS = sourceSS;
            this.strategyRankings = strategyRankings;
            this.Process = ProcessIt;
        }

    #endregion

        public void Compile() {
            foreach (KeyValuePair<string, double> sr in strategyRankings) {
                StrategyInSet ss = sourceSS.findByName(sr.Key);
                EvaluatedStrategyInSet<double> ess = new EvaluatedStrategyInSet<double>(ss);
                ess.Evaluation = sr.Value;
                // Called once per ranking entry, so the delegate receives a new object each time.
                Process(ess);
            }
        }
    }

#endregion

}
