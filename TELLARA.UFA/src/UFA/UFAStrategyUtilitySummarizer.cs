/*
 * Computes each strategy's total utility as the sum, over the criteria weights, of its utility for
 * that criterion times the weight. Both the matrix and the weights must be set before Summarize.
 * The matrix can be swapped between calls to reuse the same weights.
 */
using System;


namespace TELLARA.UFA
{
    internal class UFAStrategyUtilitySummarizer
    {
        private UtilityMatrix<double> um;
        private CriteriaWeights cw;

        public UtilityMatrix<double> UtilityMatrix
        {
            set
            {
                um = value;
            }
            get
            {
                return um;
            }
        }

        public CriteriaWeights CriteriaWeights
        {
            set
            {
                cw = value;
            }
            get
            {
                return cw;
            }
        }


        public UFAStrategyUtilitySummarizer()
        {
        }

        public UFAStrategyUtilitySummarizer( UtilityMatrix<double> um, CriteriaWeights cw )
        {
            this.UtilityMatrix = um;
            this.CriteriaWeights = cw;
        }

        public StrategiesUtilities<double> Summarize()
        {
            StrategiesUtilities<double> su = StrategiesUtilities<double>.New( um.Count );
            string rowKey;
            string colKey;
            double weight;
            double ut;
            foreach( var kv in um )
            {
                rowKey = kv.Key;
                // Each row starts from zero, so the total is only the weighted terms below.
                su[rowKey] = 0.0;
                foreach( var w in cw )
                {
                    colKey = w.Key;
                    // Every weight key must exist in each row, since the lookup is by criterion
                    // name.
                    ut = kv.Value[colKey];
                    weight = w.Value;
                    // Example: utilities 0.5 and 1.0 with weights 0.6 and 0.4 give 0.3 + 0.4 =
                    // 0.7.
                    su[rowKey] = su[rowKey] + ( ut * weight );
                }
            }
            return su;
        }
    }
}
