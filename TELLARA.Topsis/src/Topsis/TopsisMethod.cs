/*
 * Computes TOPSIS-style closeness scores for the strategies in DecisionMatrix and for four
 * auxiliary reference strategies: zero, unit, worst and best. Evaluate starts a chain in which
 * each private step first calls the one before it. InitData and InitValues build fresh matrices
 * and reference ratings. xijMatrix shifts and orients the values, NormalizedDecisionMatrix and
 * NormalizedCriteriaWeights scale them, and WeightedDecisionMatrix applies the weights. The chain
 * then takes the basal and ideal points, the Euclidean distances, and finally the fractional
 * distances. Every step shares its results through private fields, so DecisionMatrix must be
 * assigned before Evaluate, and the getters reflect only the latest Evaluate.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Topsis
{
    /// <summary>
    /// Ranks strategies by weighted Euclidean distance to a basal (worst) point and an ideal (best)
    /// point; auxiliary reference strategies run through the same pipeline.
    /// </summary>
    public class TopsisMethod : Task
    {
        /// <summary>
        /// These names become the Strategy names; the worst and best names are later used as row
        /// keys into AWijMatrix, so they must match the keys added in InitData.
        /// </summary>
        private readonly string BasalWeightedStrategyName = "Basal Weighted Strategy";
        private readonly string IdealWeightedStrategyName = "Ideal Weighted Strategy";
        private readonly string ZeroRatingsStrategyName = "Zero Ratings Strategy";
        private readonly string UnitRatingsStrategyName = "Unit Ratings Strategy";
        private readonly string WorstRatingsStrategyName = "Worst Ratings Strategy";
        private readonly string BestRatingsStrategyName = "Best Ratings Strategy";

        public string TaskName;
        public string TaskMethod;
        /// <summary>
        /// The only input to the calculation; StrategiesCount, CriteriaCount and every step read it
        /// directly.
        /// </summary>
        public DecisionMatrix<double> DecisionMatrix;

        /// <summary>
        /// Rebuilt by NormalizedCriteriaWeights and read in WeightedDecisionMatrix, which calls the
        /// former first so the weights are current.
        /// </summary>
        private CriteriaWeights criteriaWeights;
        /// <summary>
        /// Real-strategy matrices with rows keyed by strategy name and columns by criterion name:
        /// Xij holds shifted and oriented values, Rij normalized values, and Wij weighted values.
        /// </summary>
        private SKeySKeyValueMatrix<double> XijMatrix;
        private SKeySKeyValueMatrix<double> RijMatrix;
        private SKeySKeyValueMatrix<double> WijMatrix;

        /// <summary>
        /// Each RatedStrategy is paired with the ratings vector that InitValues later assigns to
        /// its Ratings.
        /// </summary>
        private RatedStrategy<double, double> ZeroRatingsStrategy;
        private StrategyRatings<double> ZeroRatings;
        private RatedStrategy<double, double> UnitRatingsStrategy;
        private StrategyRatings<double> UnitRatings;
        private RatedStrategy<double, double> WorstRatingsStrategy;
        private StrategyRatings<double> WorstRatings;
        private RatedStrategy<double, double> BestRatingsStrategy;
        private StrategyRatings<double> BestRatings;

        /// <summary>
        /// Mirrors the real pipeline for the four reference strategies so that they are expressed
        /// in the same weighted space.
        /// </summary>
        private StrategiesSet AuxiliaryStrategies;
        private SKeySKeyValueMatrix<double> AXijMatrix;
        private SKeySKeyValueMatrix<double> ARijMatrix;
        private SKeySKeyValueMatrix<double> AWijMatrix;

        /// <summary>
        /// Both counts read DecisionMatrix, so they must not be used before a matrix has been
        /// assigned.
        /// </summary>
        public int StrategiesCount { get { return DecisionMatrix.RowsStrategiesCount; } }
        public int CriteriaCount { get { return DecisionMatrix.ColsCriteriaCount; } }

        /// <summary>
        /// Each step calls the step before it, so this single call rebuilds every matrix and
        /// distance from the current DecisionMatrix.
        /// </summary>
        public void Evaluate()
        {
            // Each run goes through InitData, which creates new matrix and strategy objects, so
            // references taken from the getters before a later Evaluate keep the earlier values.
            FractionalBasalAndIdealDistance();
        }

        /// <summary>
        /// The matrices are keyed by strategy name, so duplicate names would collide on a single
        /// row.
        /// </summary>
        private void InitData()
        {
             // Row keys follow the order of DecisionMatrix.StrategiesSet; the list is sized by
             // StrategiesCount.
             ICollection<string> sStrategKeys = new List<string>(StrategiesCount);
            foreach (StrategyInSet si in DecisionMatrix.StrategiesSet)
                sStrategKeys.Add(si.Name);
            XijMatrix = SKeySKeyValueMatrix<double>.NewInitialized(sStrategKeys, this.CriteriaCount);
            RijMatrix = SKeySKeyValueMatrix<double>.NewInitialized(sStrategKeys, this.CriteriaCount);
            WijMatrix = SKeySKeyValueMatrix<double>.NewInitialized(sStrategKeys, this.CriteriaCount);

            // Six strategy objects are created, but only four join AuxiliaryStrategies; basal and
            // ideal stay out so they are never measured against themselves.
            this.ZeroRatingsStrategy = new RatedStrategy<double,double>(new Strategy(this.ZeroRatingsStrategyName));
            this.UnitRatingsStrategy = new RatedStrategy<double, double>(new Strategy(this.UnitRatingsStrategyName));
            this.WorstRatingsStrategy = new RatedStrategy<double, double>(new Strategy(this.WorstRatingsStrategyName));
            this.BestRatingsStrategy = new RatedStrategy<double, double>(new Strategy(this.BestRatingsStrategyName));
            this.BasalWeightedStrategy = new RatedStrategy<double, double>(new Strategy(this.BasalWeightedStrategyName));
            this.IdealWeightedStrategy = new RatedStrategy<double, double>(new Strategy(this.IdealWeightedStrategyName));
            
            this.AuxiliaryStrategies = new StrategiesSet();
            this.AuxiliaryStrategies.addStrategy(this.ZeroRatingsStrategy);
            this.AuxiliaryStrategies.addStrategy(this.UnitRatingsStrategy);
            this.AuxiliaryStrategies.addStrategy(this.WorstRatingsStrategy);
            this.AuxiliaryStrategies.addStrategy(this.BestRatingsStrategy);
            {
                // These keys must be the same names the loops later read from AuxiliaryStrategies,
                // because the A-matrices are indexed by those names.
                ICollection<string> sAuxStrategKeys = new List<string>();
                sAuxStrategKeys.Add(ZeroRatingsStrategy.Name);
                sAuxStrategKeys.Add(UnitRatingsStrategy.Name);
                sAuxStrategKeys.Add(WorstRatingsStrategy.Name);
                sAuxStrategKeys.Add(BestRatingsStrategy.Name);
                this.AXijMatrix = SKeySKeyValueMatrix<double>.NewInitialized(sAuxStrategKeys, this.CriteriaCount);
                this.ARijMatrix = SKeySKeyValueMatrix<double>.NewInitialized(sAuxStrategKeys, this.CriteriaCount);
                this.AWijMatrix = SKeySKeyValueMatrix<double>.NewInitialized(sAuxStrategKeys, this.CriteriaCount);
            }
        }

        /// <summary>
        /// Initializes internal data matrix value sets for "artificial" strategies.
        /// </summary>
        private void InitValues()
        {
            // Runs first so that the rated strategies exist before their Ratings are assigned at
            // the end of this method.
            InitData();

            // Sized by CriteriaCount and then filled by criterion name in the loop below.
            ZeroRatings = StrategyRatings<double>.New(CriteriaCount);
            UnitRatings = StrategyRatings<double>.New(CriteriaCount);
            WorstRatings =StrategyRatings<double>.New(CriteriaCount);
            BestRatings = StrategyRatings<double>.New(CriteriaCount);
            // The defaults follow the criterion direction. When maximizing, worst = column min and
            // best = column max. When minimizing, worst = max and best = min. Explicit WorstBest
            // or ZeroUnit bounds override the defaults.
            foreach (CriterionInSet critIn in DecisionMatrix.CriteriaSet)
            {
                string critKey = critIn.Name;
                RatingsByCriterion<double> critVec = DecisionMatrix.RatingsByCriterion(critKey);
                // Extremes are taken over the real strategies only, so the references adapt to the
                // data unless explicit bounds are given.
                double minCrit = TELLARAMath.findMinValue(critVec);
                double maxCrit = TELLARAMath.findMaxValue(critVec);

                if (critIn.Maximizing)
                {
                    // Best
                    double lower = minCrit, upper = maxCrit;
                    LowerUpperPair<double?> worstBest = critIn.WorstBestValues;
                    // The lower and upper bounds are checked separately, so one can be explicit
                    // while the other keeps its column default.
                    if (worstBest.IsLowerSet)
                        lower = (double) worstBest.LowerValue;
                    if (worstBest.IsUpperSet)
                        upper = (double) worstBest.UpperValue;
                    WorstRatings[critKey] = lower;
                    BestRatings[critKey] = upper;
                    // UnitZero
                    lower = 0.0;
                    upper = maxCrit;
                    LowerUpperPair<double?> zeroUnit = critIn.ZeroUnitValues;
                    if (zeroUnit.IsLowerSet)
                        lower = (double)zeroUnit.LowerValue;
                    if (zeroUnit.IsUpperSet) 
                        upper = (double)zeroUnit.UpperValue;
                    ZeroRatings[critKey] = lower;
                    UnitRatings[critKey] = upper;
                }
                else
                {
                    // Best
                    double lower = maxCrit, upper = minCrit;
                    LowerUpperPair<double?> worstBest = critIn.WorstBestValues;
                    if (worstBest.IsLowerSet) 
                        lower = (double)worstBest.LowerValue;
                    if (worstBest.IsUpperSet) 
                        upper = (double)worstBest.UpperValue;
                    WorstRatings[critKey] = lower;
                    BestRatings[critKey] = upper;
                    // UnitZero
                    lower = maxCrit;
                    upper = minCrit;
                    LowerUpperPair<double?> zeroUnit = critIn.ZeroUnitValues;
                    if (zeroUnit.IsLowerSet) 
                        lower = (double)zeroUnit.LowerValue;
                    if (zeroUnit.IsUpperSet)
                        upper = (double)zeroUnit.UpperValue;
                    ZeroRatings[critKey] = lower;
                    UnitRatings[critKey] = upper;
                }
            }
            // xijMatrix reads rsi.Ratings from these strategies, so the assignments must happen
            // before it runs.
            ZeroRatingsStrategy.Ratings = ZeroRatings;
            UnitRatingsStrategy.Ratings = UnitRatings;
            WorstRatingsStrategy.Ratings = WorstRatings;
            BestRatingsStrategy.Ratings = BestRatings;
        }

        /// <summary>
        /// Initializes values of matrix elements X(i,j)
        /// </summary>
        /// <returns></returns>
        private SKeySKeyValueMatrix<double> xijMatrix()
        {
            // Rebuilds every matrix and reference rating before filling, so no values from an
            // earlier run remain.
            InitValues();

            foreach (CriterionInSet critIn in DecisionMatrix.CriteriaSet)
            {
                string critKey = critIn.Name;
                RatingsByCriterion<double> critVec = DecisionMatrix.RatingsByCriterion(critKey);
                double zeroV = ZeroRatings[critKey];
                foreach (StrategyInSet stratIn in DecisionMatrix.StrategiesSet)
                {
                    string stratKey = stratIn.Name;
                    // Minimizing criteria are reversed so that a larger x is better in every
                    // column. Example: maximizing with zero 0 maps 5 to 5; minimizing with zero 9
                    // maps 2 to 7.
                    double xij = critVec[stratKey] - zeroV;
                    if (critIn.Minimizing)
                        xij = zeroV - critVec[stratKey];
                    XijMatrix[stratKey][critKey] = xij;
                }
                // Auxiliary strategies use the same zero shift so that they share the scale of the
                // real strategies.
                foreach (RatedStrategy<double,double> rsi in AuxiliaryStrategies)
                {
                    string stratKey = rsi.Name;
                    double xij = rsi.Ratings[critKey] - zeroV;
                    if (critIn.Minimizing)
                        xij = zeroV - rsi.Ratings[critKey];
                    AXijMatrix[stratKey][critKey] = xij;
                }
            }
            return XijMatrix;
        }

        private SKeySKeyValueMatrix<double> NormalizedDecisionMatrix()
        {
            // Must run first, because getCriterionSquare reads XijMatrix and the auxiliary rows
            // read AXijMatrix.
            xijMatrix();
            foreach (CriterionInSet critIn in DecisionMatrix.CriteriaSet)
            {
                string critKey = critIn.Name;
                // Vector normalization sums over the real strategies only, then the auxiliary
                // strategies are scaled by the same factor. If every x in a column is 0, the sum
                // is 0 and idK is infinite.
                double idK = 1.0 / Math.Sqrt(getCriterionSquare(critKey));

                foreach (StrategyInSet stratIn in DecisionMatrix.StrategiesSet)
                {
                    string stratKey = stratIn.Name;
                    // Example: a column with x values 3 and 4 has a square sum of 25, so idK is
                    // 0.2 and r becomes 0.6 and 0.8.
                    RijMatrix[stratKey][critKey] = idK * XijMatrix[stratKey][critKey];
                }
                // Only Name is needed here, so the auxiliary set is iterated as StrategyInSet.
                foreach (StrategyInSet stratIn in AuxiliaryStrategies)
                {
                    string stratKey = stratIn.Name;
                    ARijMatrix[stratKey][critKey] = idK * AXijMatrix[stratKey][critKey];
                }
            }            
            return RijMatrix;
        }

        /// <summary>
        /// Scales the weights to sum to 1. Example: weights 2 and 6 become 0.25 and 0.75. A weight
        /// sum of 0 gives NaN or infinity.
        /// </summary>
        private ISKeyValueVector<double> NormalizedCriteriaWeights()
        {
            CriteriaSet critSet = DecisionMatrix.CriteriaSet;
            criteriaWeights = CriteriaWeights.New(critSet.Count);
            // The weights come from the criteria definitions, not from the matrix cells, and are
            // rescaled on every Evaluate.
            double sumCriteria = 0.0;
            foreach (CriterionInSet crit in critSet)
            {
                sumCriteria += crit.Weight;
            }
            foreach (CriterionInSet crit in critSet)
            {
                string critKey = crit.Name;
                criteriaWeights[critKey] = crit.Weight / sumCriteria;
            }
            return criteriaWeights;
        }

        /// <summary>
        /// Initializes a weighted normalized decision matrix
        /// </summary>
        /// <returns>a weighted normalized decision matrix object</returns>
        private SKeySKeyValueMatrix<double> WeightedDecisionMatrix()
        {
            // Normalization runs before the weights are built; each of the two calls replaces its
            // own field.
            NormalizedDecisionMatrix();
            NormalizedCriteriaWeights();
             foreach (CriterionInSet critIn in DecisionMatrix.CriteriaSet)
            {
                string critKey = critIn.Name;
                double criteriaWeight = criteriaWeights[critKey];

                foreach (StrategyInSet stratIn in DecisionMatrix.StrategiesSet)
                {
                    string stratKey = stratIn.Name;
                    // Example: weight 0.25 and r 0.6 give w 0.15.
                    WijMatrix[stratKey][critKey] = criteriaWeight * RijMatrix[stratKey][critKey];
                }
                foreach (StrategyInSet stratIn in AuxiliaryStrategies)
                {
                    string stratKey = stratIn.Name;
                    AWijMatrix[stratKey][critKey] = criteriaWeight * ARijMatrix[stratKey][critKey];
                }
            }
            
            return WijMatrix;
        }

        /// <summary>
        /// Rebuilt on each run and copied cell by cell from the weighted worst and best auxiliary
        /// rows.
        /// </summary>
        private StrategyRatings<double> BasalStrategyWeightedRatings;

        private StrategyRatings<double> IdealStrategyWeightedRatings;
        
        private RatedStrategy<double, double> BasalWeightedStrategy;

        private RatedStrategy<double, double> IdealWeightedStrategy;

        /// <summary>
        /// The basal and ideal points are the weighted worst and best auxiliary rows, not
        /// recomputed from the real strategies.
        /// </summary>
        private void BasalAndIdealStrategy()
        {
            WeightedDecisionMatrix();
            // Sized by CriteriaCount and filled by criterion name.
            BasalStrategyWeightedRatings = StrategyRatings<double>.New(CriteriaCount);
            IdealStrategyWeightedRatings = StrategyRatings<double>.New(CriteriaCount);
            foreach (CriterionInSet critIn in DecisionMatrix.CriteriaSet)
            {
                string critKey = critIn.Name;
                BasalStrategyWeightedRatings[critKey] = AWijMatrix[WorstRatingsStrategyName][critKey]; 
                IdealStrategyWeightedRatings[critKey] = AWijMatrix[BestRatingsStrategyName][critKey];
            }
            // Also stored on the separate basal and ideal strategy objects so that callers can
            // reach them through the getters.
            BasalWeightedStrategy.Ratings = BasalStrategyWeightedRatings;
            IdealWeightedStrategy.Ratings = IdealStrategyWeightedRatings;
        }

        /// <summary>
        /// Null until Evaluate has run once, because InitData creates the object.
        /// </summary>
        public RatedStrategy<double,double> GetBasalWeightedStrategy()
        {
            return BasalWeightedStrategy;
        }
        
        public RatedStrategy<double,double> GetIdealWeightedStrategy()
        {
            return IdealWeightedStrategy;
        }

        private ISKeyValueVector<double> DistanceToBasal, DistanceToIdeal;

        /// <summary>
        /// Computes the Euclidean distance in the weighted space from each real strategy, and from
        /// each auxiliary strategy, to both reference points.
        /// </summary>
        private void DistanceToBasalAndIdeal()
        {
            BasalAndIdealStrategy();

            // Keyed by strategy name. Only rows of the real strategies are filled in this first
            // loop.
            this.DistanceToBasal = StrategyRatings<double>.New(StrategiesCount);
            this.DistanceToIdeal = StrategyRatings<double>.New(StrategiesCount);
            foreach (StrategyInSet strat in DecisionMatrix.StrategiesSet)
            {
                string stratKey = strat.Name;

                double DToBas = 0.0;
                double DToIde = 0.0;
                foreach (CriterionInSet crit in DecisionMatrix.CriteriaSet)
                {
                    string critKey = crit.Name;
                    // Example with two criteria: w = (0.15, 0.4), basal (0.05, 0.1) and ideal
                    // (0.2, 0.5) give dB = sqrt(0.1) ≈ 0.316 and dI = sqrt(0.0125) ≈ 0.112.
                    double critDToBas = WijMatrix[stratKey][critKey] - BasalStrategyWeightedRatings[critKey];
                    double critDToIde = WijMatrix[stratKey][critKey] - IdealStrategyWeightedRatings[critKey];
                    DToBas += critDToBas * critDToBas;
                    DToIde += critDToIde * critDToIde;
                }
                DistanceToBasal[stratKey] = Math.Sqrt(DToBas);
                DistanceToIdeal[stratKey] = Math.Sqrt(DToIde);
            }


            this.ADistanceToBasal = StrategyRatings<double>.New(StrategiesCount);
            this.ADistanceToIdeal = StrategyRatings<double>.New(StrategiesCount);
            // The worst auxiliary row equals the basal point and the best row equals the ideal
            // point, so the first has dB = 0 and the second has dI = 0.
            foreach (StrategyInSet strat in AuxiliaryStrategies)
            {
                string stratKey = strat.Name;

                double DToBas = 0.0;
                double DToIde = 0.0;
                foreach (CriterionInSet crit in DecisionMatrix.CriteriaSet)
                {
                    string critKey = crit.Name;
                    double critDToBas = AWijMatrix[stratKey][critKey] - BasalStrategyWeightedRatings[critKey];
                    double critDToIde = AWijMatrix[stratKey][critKey] - IdealStrategyWeightedRatings[critKey];
                    DToBas += critDToBas * critDToBas;
                    DToIde += critDToIde * critDToIde;
                }
                ADistanceToBasal[stratKey] = Math.Sqrt(DToBas);
                ADistanceToIdeal[stratKey] = Math.Sqrt(DToIde);
            }
        }

        /// <summary>
        /// The four distance getters return null before the first Evaluate and the latest computed
        /// vectors after it.
        /// </summary>
        public ISKeyValueVector<double> GetDistanceToBasal()
        {
            return this.DistanceToBasal;
        }

        public ISKeyValueVector<double> GetDistanceToIdeal()
        {
            return this.DistanceToIdeal;
        }

        private ISKeyValueVector<double> ADistanceToBasal, ADistanceToIdeal;

        public ISKeyValueVector<double> GetADistanceToBasal()
        {
            return this.ADistanceToBasal;
        }

        public ISKeyValueVector<double> GetADistanceToIdeal()
        {
            return this.ADistanceToIdeal;
        }

        private ISKeyValueVector<double> FractionalDistanceToBasal, FractionalDistanceToIdeal;

        private ISKeyValueVector<double> AFractionalDistanceToBasal, AFractionalDistanceToIdeal;

        /// <summary>
        /// Closeness to basal = dB/(dB+dI), and the two fractions of a strategy sum to 1. Example:
        /// dB = 3 and dI = 1 give 0.75 and 0.25. A strategy lying on both points gives 0/0, which
        /// is NaN.
        /// </summary>
        private void FractionalBasalAndIdealDistance()
        {
            DistanceToBasalAndIdeal();
            FractionalDistanceToBasal = StrategyRatings<double>.New(StrategiesCount);
            FractionalDistanceToIdeal = StrategyRatings<double>.New(StrategiesCount);
            foreach (StrategyInSet strat in DecisionMatrix.StrategiesSet)
            {
                string stratKey = strat.Name;
                // Both distances are non-negative, so each fraction lies between 0 and 1 whenever
                // the sum is not 0.
                double dist = DistanceToIdeal[stratKey] + DistanceToBasal[stratKey];
                FractionalDistanceToBasal[stratKey] = DistanceToBasal[stratKey] / dist;
                FractionalDistanceToIdeal[stratKey] = DistanceToIdeal[stratKey] / dist;
            }
            // The reference points are fixed at 0 for basal and 1 for ideal, matching their
            // fractional distance to basal.
            BasalWeightedStrategy.Evaluation = 0.0;
            IdealWeightedStrategy.Evaluation = 1.0;

            // With distinct reference points, the worst auxiliary strategy gets a basal fraction
            // of 0 and the best gets 1, which puts the zero and unit rows on the same scale as the
            // real strategies.
            AFractionalDistanceToBasal = StrategyRatings<double>.New(AuxiliaryStrategies.Count);
            AFractionalDistanceToIdeal = StrategyRatings<double>.New(AuxiliaryStrategies.Count);
            foreach (StrategyInSet strat in AuxiliaryStrategies)
            {
                string stratKey = strat.Name;
                double dist = ADistanceToIdeal[stratKey] + ADistanceToBasal[stratKey];
                AFractionalDistanceToBasal[stratKey] = ADistanceToBasal[stratKey] / dist;
                AFractionalDistanceToIdeal[stratKey] = ADistanceToIdeal[stratKey] / dist;
            }
        }

        /// <summary>
        /// Sorted in reverse, because a larger distance from the basal point ranks higher. Results
        /// are valid only after Evaluate.
        /// </summary>
        public SortedStrategies<double> GetStrategiesSortedByFractionalBasalDistance()
        {
            // The sorted collection's Add is passed as the callback, so Compile fills it from the
            // basal fractions; NumberIt must come after Compile because it is given the keys
            // Compile has added.
            SortedStrategies<double> sortedStrategies = SortedStrategies<double>.NewReversed();
            ProcessingDelegate act = sortedStrategies.Add;
            StrategiesSet strSet = DecisionMatrix.StrategiesSet;
            StrategiesSetEvaluation strEval = new StrategiesSetEvaluation(strSet, this.FractionalDistanceToBasal, act);
            strEval.Compile();
            StrategiesSetConsecutiveNumberer strNum = new StrategiesSetConsecutiveNumberer(sortedStrategies.Keys);
            strNum.NumberIt();
            return sortedStrategies;
        }

        /// <summary>
        /// Sorted ascending, because a smaller distance to the ideal point ranks higher.
        /// </summary>
        public SortedStrategies<double> GetStrategiesSortedByFractionalIdealDistance()
        {
            // Reads FractionalDistanceToIdeal, so it also depends on a previous Evaluate; the
            // callback and numbering order match the basal variant.
            SortedStrategies<double> sortedStrategies = SortedStrategies<double>.New();
            ProcessingDelegate act = sortedStrategies.Add;
            StrategiesSet strSet = DecisionMatrix.StrategiesSet;
            StrategiesSetEvaluation strEval = new StrategiesSetEvaluation(strSet, this.FractionalDistanceToIdeal, act);
            strEval.Compile();
            StrategiesSetConsecutiveNumberer strNum = new StrategiesSetConsecutiveNumberer(sortedStrategies.Keys);
            strNum.NumberIt();
            return sortedStrategies;
        }

        public ISKeyValueVector<double> GetFractionalBasalDistance()
        {
            return this.FractionalDistanceToBasal;
        }

        public ISKeyValueVector<double> GetFractionalIdealDistance()
        {
            return this.FractionalDistanceToIdeal;
        }

        /// <summary>
        /// Returned in set order, not sorted. The evaluations come from the auxiliary fractional
        /// distance to basal.
        /// </summary>
        public StrategiesSet GetAuxiliaryStrategiesEvaluatedByFractionalBasalDistance()
        {
            // Plain Add on a set is the callback, so the evaluations arrive without any ordering
            // or numbering.
            StrategiesSet auxSortedStrategies = new StrategiesSet();
            ProcessingDelegate act = auxSortedStrategies.Add;
            StrategiesSet auxSet = AuxiliaryStrategies;
            StrategiesSetEvaluation strEval = new StrategiesSetEvaluation(auxSet, this.AFractionalDistanceToBasal, act);
            strEval.Compile();
            return auxSortedStrategies;
        }

        /// <summary>
        /// The four reference getters return the objects from the latest InitData, whose Ratings
        /// are the unweighted reference values.
        /// </summary>
        public RatedStrategy<double, double> GetZeroRatingsStrategy()
        {
            return ZeroRatingsStrategy;
        }

        public RatedStrategy<double, double> GetUnitRatingsStrategy()
        {
            return UnitRatingsStrategy;
        }

        public RatedStrategy<double, double> GetWorstRatingsStrategy()
        {
            return WorstRatingsStrategy;
        }

        public RatedStrategy<double, double> GetBestRatingsStrategy()
        {
            return BestRatingsStrategy;
        }
        
        public StrategiesSet GetAuxiliaryStrategies()
        {
            return AuxiliaryStrategies;
        }

        // UTILITIES
        private double getCriterionSquare(string colCrit)
        {
            // The sum covers the real strategies only, because the auxiliary rows live in
            // AXijMatrix. Example: x values 3 and 4 give 25.
            ISKeyValueVector<double> critVec = XijMatrix.ColumnValues(colCrit);
            double sumSq = 0.0;
            foreach (StrategyInSet stratIn in DecisionMatrix.StrategiesSet)
            {
                string stratKey = stratIn.Name;
                sumSq += critVec[stratKey] * critVec[stratKey];
            }
            return sumSq;
        }
    }
}
