/*
 * Holds a UFA task and computes a weighted total utility for each strategy in its decision matrix.
 * Evaluate runs fixed steps. It builds four auxiliary reference strategies and rates them from
 * each criterion's limits. It turns both the real and the auxiliary ratings into utility matrices
 * through each criterion's utility function, normalizes the criteria weights, then sums weighted
 * utilities per row. Results live in private fields, so the getters give meaningful data only
 * after Evaluate. The auxiliary strategies go through the same conversion and weights as the real
 * ones, so both sets of totals are computed the same way.
 */
using System;

using TELLARA;

namespace TELLARA.UFA
{
    public class UFAMethod : TELLARA.Task
    {
        /// <summary>
        /// Set by the JSON reader; none of the evaluation steps here read it.
        /// </summary>
        public string TaskName;
        public string TaskMethod;
        /// <summary>
        /// Source of criteria, strategies and ratings for every step; StrategiesCount and
        /// CriteriaCount read through it, so both throw NullReferenceException until it is set.
        /// </summary>
        public DecisionMatrix<double> DecisionMatrix;

        /// <summary>
        /// Names given to the four auxiliary strategies; they become the row keys of the auxiliary
        /// utility matrix and of its totals.
        /// </summary>
        private string ZeroRatingsStrategyName = "Zero Ratings Strategy";
        private string UnitRatingsStrategyName = "Unit Ratings Strategy";
        private string WorstRatingsStrategyName = "Worst Ratings Strategy";
        private string BestRatingsStrategyName = "Best Ratings Strategy";

        private CriteriaWeights criteriaWeights;
        /// <summary>
        /// One row per real strategy, one column per criterion, each cell the criterion's utility
        /// function applied to the rating.
        /// </summary>
        private UtilityMatrix<double> YSij; // "standard" utilities

        /// <summary>
        /// Weighted sum of each YSij row, keyed by strategy name.
        /// </summary>
        private StrategiesUtilities<double> USi; // total utilities

        private RatedStrategy<double, double> ZeroRatingsStrategy;
        private StrategyRatings<double> ZeroRatings;
        private RatedStrategy<double, double> UnitRatingsStrategy;
        private StrategyRatings<double> UnitRatings;
        private RatedStrategy<double, double> WorstRatingsStrategy;
        private StrategyRatings<double> WorstRatings;
        private RatedStrategy<double, double> BestRatingsStrategy;
        private StrategyRatings<double> BestRatings;
        /// <summary>
        /// Holds the four rated auxiliary strategies in the order zero, unit, worst, best;
        /// AYSijMatrix and AUSi hold their utilities and totals.
        /// </summary>
        private StrategiesSet AuxiliaryStrategies;
        private UtilityMatrix<double> AYSijMatrix;
        private StrategiesUtilities<double> AUSi;

        public int StrategiesCount
        {
            get
            {
                return this.DecisionMatrix.RowsStrategiesCount;
            }
        }

        public int CriteriaCount
        {
            get
            {
                return this.DecisionMatrix.ColsCriteriaCount;
            }
        }

        /// <summary>
        /// The order matters: ratings must be set before the auxiliary strategies are converted,
        /// and both the utility matrices and the weights must exist before summing.
        /// </summary>
        public void Evaluate()
        {
            initData();
            initValues();

            utilitiesMatrix();
            
            normalizedCriteriaWeights();
            
            strategiesUtilitiesVector();
        }

        /// <summary>
        /// Setup task's internal data structures.
        /// </summary>
        private void initData()
        {
            // Each call replaces the four strategies and the set with new objects, dropping any
            // ratings attached earlier.
            ZeroRatingsStrategy = new RatedStrategy<double, double>( new Strategy( ZeroRatingsStrategyName ) );
            UnitRatingsStrategy = new RatedStrategy<double, double>( new Strategy( UnitRatingsStrategyName ) );
            WorstRatingsStrategy = new RatedStrategy<double, double>( new Strategy( WorstRatingsStrategyName ) );
            BestRatingsStrategy = new RatedStrategy<double, double>( new Strategy( BestRatingsStrategyName ) );
            AuxiliaryStrategies = new StrategiesSet();
            AuxiliaryStrategies.addStrategy( ZeroRatingsStrategy );
            AuxiliaryStrategies.addStrategy( UnitRatingsStrategy );
            AuxiliaryStrategies.addStrategy( WorstRatingsStrategy );
            AuxiliaryStrategies.addStrategy( BestRatingsStrategy );
        }


        /// <summary>
        /// Input data:
        /// <item>DM</item>
        /// Set Zero-, Unit-, Worst- and BestRatingsStrategy rating values from
        /// Criteria worst-best values and zero-unit reference points; 
        /// in cases where the unit point is not set, the best value is used.
        /// </summary>
        private void initValues() {
            // initData runs again here, even though Evaluate already called it, so the ratings
            // below are always attached to freshly built strategies.
            initData();

            // One rating slot per criterion, keyed by criterion name.
            ZeroRatings = StrategyRatings<double>.New( CriteriaCount );
            UnitRatings = StrategyRatings<double>.New( CriteriaCount );
            WorstRatings = StrategyRatings<double>.New( CriteriaCount );
            BestRatings = StrategyRatings<double>.New( CriteriaCount );
            string colKey;
            foreach( CriterionInSet c in this.DecisionMatrix.CriteriaSet )
            {
                colKey = c.Name;

                this.DecisionMatrix.RatingsByCriterion( colKey );
                // For a maximizing criterion the zero point defaults to 0.0; for a minimizing one
                // it defaults to the worst value. In both cases the unit point defaults to the
                // best value. Example: worst 10, best 50 and no reference points set gives zero 0
                // and unit 50 when maximizing, but zero 10 and unit 50 when minimizing.
                if( c.Maximizing )
                {
                    LowerUpperPair<double?> wb = c.WorstBestValues;
                    // Casting a null worst or best value throws InvalidOperationException, so both
                    // must be present for every criterion.
                    double wv = (double)wb.LowerValue;
                    double bv = (double)wb.UpperValue;
                    WorstRatings[colKey] = wv;
                    BestRatings[colKey] = bv;
                    double z = 0.0;
                    double u = bv;
                    LowerUpperPair<double?> zu = c.ZeroUnitValues;
                    // A reference point that is set overrides its default independently of the
                    // other one.
                    if( zu.IsLowerSet )
                    {
                        z = (double)zu.LowerValue;
                    }
                    if( zu.IsUpperSet )
                    {
                        u =  (double)zu.UpperValue ;
                    }
                    ZeroRatings[colKey] = z;
                    UnitRatings[colKey] = u;
                }
                else
                {
                    LowerUpperPair<double?> wb = c.WorstBestValues;
                    double wv = (double)wb.LowerValue;
                    double bv = (double)wb.UpperValue;
                    WorstRatings[colKey] = wv;
                    BestRatings[colKey] = bv;
                    double z = wv;
                    double u = bv;
                    LowerUpperPair<double?> zu = c.ZeroUnitValues;
                    if ( zu.IsLowerSet )
                    {
                        z = (double)zu.LowerValue ;
                    }
                    if( zu.IsUpperSet )
                    {
                        u = (double)zu.UpperValue ;
                    }
                    ZeroRatings[colKey] = z;
                    UnitRatings[colKey] = u;
                }
            }
            // Attaching the ratings here lets utilitiesMatrix convert the auxiliary strategies
            // like ordinary rated strategies.
            ZeroRatingsStrategy.Ratings = ZeroRatings;
            UnitRatingsStrategy.Ratings = UnitRatings;
            WorstRatingsStrategy.Ratings = WorstRatings;
            BestRatingsStrategy.Ratings = BestRatings;
        }

        private void utilitiesMatrix()
        {
            UtilityMatrixConvertorFactory ucf = new UtilityMatrixConvertorFactory();
            // The same decision matrix is passed both times, so the real and auxiliary rows go
            // through identical utility functions.
            UFAUtilityMatrixConvertor uc = ucf.GetUFAUtilityMatrixConvertor( this.DecisionMatrix, this.DecisionMatrix.RatedStrategiesSet() );
            YSij = uc.ConvertToUtilities();
            uc = ucf.GetUFAUtilityMatrixConvertor( this.DecisionMatrix, AuxiliaryStrategies );
            AYSijMatrix = uc.ConvertToUtilities();
        }

        private void normalizedCriteriaWeights()
        {
            CriteriaWeightsNormalizerFactory cwf = new CriteriaWeightsNormalizerFactory();

            CriteriaSet cs = DecisionMatrix.CriteriaSet;
            CriteriaWeightsNormalizer cwn = cwf.GetCriteriaWeightsNormalizer( cs );
            // Weights come from the criteria set, not from the ratings, and are later matched to
            // utility columns by criterion name.
            criteriaWeights = cwn.Normalize();
        }

        private void strategiesUtilitiesVector()
        {
            StrategyUtilitySummarizerFactory sf = new StrategyUtilitySummarizerFactory();
            UFAStrategyUtilitySummarizer sut = sf.GetUFAStrategyUtilitySummarizer( YSij, criteriaWeights );
            USi = sut.Summarize();
            // Reusing the summarizer keeps the normalized weights and only swaps the matrix, so
            // the auxiliary totals use the same weights as USi.
            sut.UtilityMatrix = AYSijMatrix;
            AUSi = sut.Summarize();
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// <returns>
        /// StrategiesSet with external UFA evaluations set
        /// and enumerated accordingly to attained 
        /// UFA total utilities in descending order.
        /// </returns>
        /// </summary>
        public SortedStrategies<double> GetStrategiesSortedByTotalUtility()
        {
            // A reversed sorted collection, so strategies come out in descending order of total
            // utility.
            SortedStrategies<double> ss = SortedStrategies<double>.NewReversed();
            // The evaluation receives ss.Add as its processing delegate; this is the only way
            // strategies reach ss.
            ProcessingDelegate pd = ss.Add;
            StrategiesSet s = DecisionMatrix.StrategiesSet;
            StrategiesSetEvaluation sse = new StrategiesSetEvaluation( s, USi, pd );
            sse.Compile();
            // Numbers the strategies in the order of ss.Keys after they have been sorted.
            StrategiesSetConsecutiveNumberer ssn = new StrategiesSetConsecutiveNumberer( ss.Keys );
            ssn.NumberIt();
            return ss;
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// <returns>
        /// StrategiesSet with external UFA evaluations set
        /// </returns>
        /// </summary>
        public StrategiesSet GetAuxiliaryStrategiesEvaluatedByTotalUtility()
        {
            StrategiesSet ss = new StrategiesSet();
            ProcessingDelegate pd = ss.Add;
            StrategiesSet s = AuxiliaryStrategies;
            // Uses AUSi, so it depends on Evaluate having run; the result set is filled in the
            // order Compile adds to it, without sorting.
            StrategiesSetEvaluation sse = new StrategiesSetEvaluation( s, AUSi, pd );
            sse.Compile();
            return ss;
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// </summary>
        public RatedStrategy<double, double> GetZeroRatingsStrategy()
        {
            return ZeroRatingsStrategy;
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// </summary>
        public RatedStrategy<double, double> GetUnitRatingsStrategy()
        {
            return UnitRatingsStrategy;
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// </summary>
        public RatedStrategy<double, double> GetWorstRatingsStrategy()
        {
            return WorstRatingsStrategy;
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// </summary>
        public RatedStrategy<double, double> GetBestRatingsStrategy()
        {
            return BestRatingsStrategy;
        }

        /// <summary>
        /// Main method:
        /// Obliged to be used after strategiesUtilitiesVector calculations have been made.
        /// </summary>
        public StrategiesSet GetAuxiliaryStrategies()
        {
            return AuxiliaryStrategies;
        }
    }
}
