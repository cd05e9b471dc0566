/*
 * Turns each rated strategy in a set into a row of utilities by applying every criterion's utility
 * function to the strategy's rating for that criterion. The decision matrix supplies only the
 * criteria and their functions; the ratings come from the strategies themselves. That is why the
 * same class converts both real and auxiliary strategies.
 */
using System.Collections.Generic;

namespace TELLARA.UFA
{
    public class UFAUtilityMatrixConvertor
    {
        private DecisionMatrix<double> decisionMatrix;
        private StrategiesSet strategiesSet;

        public DecisionMatrix<double> DecisionMatrix
        {
            set
            {
                decisionMatrix = value;
            }
            get
            {
                return decisionMatrix;
            }
        }

        public StrategiesSet StrategiesSet
        {
            set
            {
                strategiesSet = value;
            }
            get
            {
                return strategiesSet;
            }
        }


        public UFAUtilityMatrixConvertor()
        {
        }

        public UFAUtilityMatrixConvertor( DecisionMatrix<double> dm, StrategiesSet ss )
        {
            decisionMatrix = dm;
            strategiesSet = ss;
        }

        public UtilityMatrix<double> ConvertToUtilities()
        {
            // Row keys are strategy names, so the matrix has one pre-created row per strategy
            // before any cell is filled.
            ICollection<string> rowKeys = new List<string>( strategiesSet.Count );
            foreach( StrategyInSet s in strategiesSet )
            {
                rowKeys.Add( s.Name );
            }

            int cols = decisionMatrix.ColsCriteriaCount;
            UtilityMatrix<double> um = UtilityMatrix<double>.NewInitialized( rowKeys, cols );

            string rowKey;
            string colKey;
            IUtilityFunction <double, double> uf;
            double rat;
            double m;
            // Every element of the set must be a RatedStrategy<double, double>, since the foreach
            // cast throws InvalidCastException otherwise. Each strategy's ratings must hold a
            // value under every criterion name.
            foreach( RatedStrategy<double, double> s in strategiesSet ) 
            {
                rowKey = s.Name;
                foreach( CriterionInSet c in decisionMatrix.CriteriaSet )
                {
                    colKey = c.Name;
                    uf = c.UtilityFunction;
                    rat = s.Ratings[colKey];
                    m = uf.ValueAt( rat );
                    um[rowKey][colKey] = m;
                }
            }
            return um;
        }
    }

}
