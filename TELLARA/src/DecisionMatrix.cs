using System;
using System.Collections.Generic;
using System.Linq;

namespace TELLARA
{
    /// <summary>
    /// 
    /// <para> The DecisionMatrix is used to represent a decision problem table of 
    /// dimensions (strategies/rows x criteria/columns); each cell then represents
    /// the rating of a strategy by a criterion e.g.</para> 
    /// <code>RatingOf[Strategy1][Criterion2]</code>
    /// <para>The cell is of generic type with the meaning of  value = f( RatingOf[Strategy1][Criterion2]) 
    /// but may also be a list of ratings.</para>
    /// </summary>
    /// <typeparam name="T">Type of matrix cells</typeparam>
    public class DecisionMatrix<T> : SCMatrix<T>
    {
        #region additional get/set-ers and fields
        private StrategiesSet strategiesSet;
        public StrategiesSet StrategiesSet {
            get {
                return this.strategiesSet;
            }
        }
        private CriteriaSet criteriaSet;
        public CriteriaSet CriteriaSet {
            get {
                return this.criteriaSet;
            }
        }
        /// <summary>
        /// Counts come from the sets, not from the sizes given at construction; before the sets are
        /// assigned these getters throw NullReferenceException.
        /// </summary>
        public override int RowsStrategiesCount {
            get {
                return StrategiesSet.Count;
            }
        }
        public override int ColsCriteriaCount {
            get {
                return CriteriaSet.Count;
            }
        }
        /// <summary>
        /// Comparer&lt;T&gt;.Default needs T to be comparable, otherwise comparing throws; set
        /// T_Comparer to support other cell types.
        /// </summary>
        private IComparer<T> T_comparer = Comparer<T>.Default;
        public IComparer<T> T_Comparer {
            get { return T_comparer; }
            set { T_comparer = value; }
        }
        #endregion

        /// <summary>
        /// This constructor leaves both sets null, so the count overrides and the lookups fail on
        /// such an instance.
        /// </summary>
        protected DecisionMatrix(int rowsStrategies) : base(rowsStrategies) {
        }
        
        private DecisionMatrix(int rowsStrategies, int colsCriteria): base(rowsStrategies, colsCriteria) {
        }

        private DecisionMatrix(StrategiesSet strategiesSet, CriteriaSet criteriaSet) 
            : this(strategiesSet.Count, criteriaSet.Count)
        {
            this.strategiesSet = strategiesSet;
            this.criteriaSet = criteriaSet;
        }

        /// <summary>
        /// Rows are keyed by strategy name, so two strategies with the same name make Add throw
        /// ArgumentException; cells stay unset until filled in.
        /// </summary>
        public static DecisionMatrix<T> NewInitialized(StrategiesSet strategiesSet, CriteriaSet criteriaSet) {
            var matrix = new DecisionMatrix<T>(strategiesSet, criteriaSet);
            ISKeyValueVector<T> newVector;
            foreach (StrategyInSet strat in strategiesSet) {
                newVector = SKeyValueVector<T>.New(criteriaSet.Count);
                matrix.Add(strat.Name, newVector);
            }
            return matrix;
        }

#region getting attributes of strategies and criteria from the matrix
        /// <summary>
        /// The strategy's ratings are read from this matrix; StrategyRatings throws when the row or
        /// any criterion cell is missing.
        /// </summary>
        public RatedStrategy<T, double> RatedStrategy(string strat) {
            Strategy found = this.StrategiesSet.findByName(strat);
            var newStrategy = new RatedStrategy<T, double>(found);
            newStrategy.Ratings = StrategyRatings(strat);
            return newStrategy;
        }
        /// <summary>
        /// Extracts the strategies from the rating matrix like the original. <para />
        /// The «Ratings» property of the Strategy instance is set.
        /// </summary>
        /// <returns></returns>
        public StrategiesSet RatedStrategiesSet() {
            var newSet = new StrategiesSet();
            foreach (var strat in this.StrategiesSet) {
                newSet.Add(this.RatedStrategy(strat.Name));
            }
            return newSet;
        }

        /// <summary>
        /// Copies one row in criteria-set order; columns in the matrix that are not in the
        /// CriteriaSet are left out.
        /// </summary>
        public StrategyRatings<T> StrategyRatings (string strat) {
            StrategyRatings<T> collector = StrategyRatings<T>.New(this.ColsCriteriaCount);
            ISKeyValueVector<T> raw = this.RowValues(strat);

            // An empty copy means either a missing row or a row with no cells; both are reported
            // the same way.
            if (raw.Count == 0) {
                throw new KeyNotFoundException(this.GetType().ToString() + ": Error: The Strategy '" + strat + "' has no ratings in the Decision Matrix.");
            }

            CriteriaSet cs = this.CriteriaSet;
            string critName;
            foreach (CriterionInSet critInSet in cs) {
                critName = critInSet.Name;
                try {
                    collector[critName] = raw[critName];
                } catch (KeyNotFoundException ex) {
                    throw new KeyNotFoundException(this.GetType().ToString() + ": Error: The Strategy '" + strat + "' has no rating by Criterion '" + critName, ex);
                }
            }

            // The owner is checked only after the cells have been copied, so a row key missing
            // from the set fails here, last.
            collector.Owner = this.StrategiesSet.findByName(strat);
            if (collector.Owner == null) {
                throw new KeyNotFoundException(this.GetType().ToString() + ": Error: The Strategy '" + strat + "' is not listed in Strategy Set.");
            }
            return collector;
        }

        public RatingCriterion<T> CriterialRatings(string crit) {
            Criterion origCriterion = this.CriteriaSet.findByName(crit);
            var newCriterion = new RatingCriterion<T>(origCriterion);
            newCriterion.Ratings = RatingsByCriterion(crit);
            return newCriterion;
        }

        /// <summary>
        /// Mirror of StrategyRatings for one column: every strategy in the set must have a cell, or
        /// it throws.
        /// </summary>
        public RatingsByCriterion<T> RatingsByCriterion(string crit) {
            var collector = RatingsByCriterion<T>.New(this.RowsStrategiesCount);
            ISKeyValueVector<T> raw = this.ColumnValues(crit);

            // ColumnValues drops rows without this column, so an empty result means no strategy is
            // rated by it.
            if (raw.Count == 0) {
                throw new KeyNotFoundException(this.GetType().ToString() + ": Error: The Criterion '" + crit + "' rates nothing in the Decision Matrix.");
            }

            StrategiesSet ss = this.StrategiesSet;
            string stratName;
            foreach (StrategyInSet strat in ss) {
                stratName = strat.Name;
                try {
                    collector[stratName] = raw[stratName];
                } catch (KeyNotFoundException ex) {
                    throw new KeyNotFoundException(this.GetType().ToString() + ": Error: The Strategy '" + stratName + "' has no rating by Criterion '" + crit, ex);
                }
            }

            collector.Owner = this.CriteriaSet.findByName(crit);
            if (collector.Owner == null) {
                throw new KeyNotFoundException(this.GetType().ToString() + ": Error: The Criterion '" + crit + "' is not listed in Criteria Set.");
            }
            return collector;
        }

        #endregion

        public string HasAllRatings() {
            CriteriaSet criteria = this.CriteriaSet;
            StrategiesSet strategies = this.StrategiesSet;
            string fail = string.Empty;
            string stratName, critName;
            foreach (StrategyInSet strat in strategies) {
                stratName = strat.Name;
                try {
                        // The lookup is done only for its KeyNotFoundException; the value is never
                        // used.
                        var garbageMustBeAssigned = this[stratName];
                    } catch (KeyNotFoundException) {
                        fail += stratName + "/* ; ";
                        continue;
                    }
                foreach (CriterionInSet crit in criteria) {
                    critName = crit.Name;
                    try {
                        var gM = this[stratName][critName];
                    } catch (KeyNotFoundException) {
                        fail += stratName + "/" + critName + " ; ";
                    }
                }
            }
            return fail;
        }
        #region Rating comparisons
        /// <summary>
        /// <para>Makes a comperison of the ratings of two strategies in terms of a specific criterion.
        /// The result is -1, 0 or 1 depending on whether the rating of strategy_i is less, equal or greater than
        /// the rating of strategy_j. The «GE»,«GT»,«EQ»,«LE»,«LT», and «NE» methods are defined on top of this comparison.</para>
        /// <para>This works when T is a value type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>-1, 0 or 1 depending on whether the rating of strategy_i is less, equal or greater than the rating of strategy_j</returns>
        public int CompareRatings(string criterion, string strategy_i, string strategy_j) {
            // Throws NullReferenceException if the criterion is not in the set, and
            // KeyNotFoundException if either cell is missing.
            bool mxims = this.CriteriaSet.findByName(criterion).Maximizing;
            T i = this[strategy_i][criterion];
            T j = this[strategy_j][criterion];
            IComparer<T> comparator = this.T_Comparer;
            // For minimized criteria the order is flipped, so a positive result always means
            // strategy_i is better, for example cost 3 against cost 5 gives a positive result.
            if (!mxims) {
                comparator = new ReversedComparer<T>(comparator);
            }
            // Ordinary comparers return any sign, not only -1, 0 or 1, so callers should test the
            // sign only.
            int result = comparator.Compare(i, j);
            return result;
        }
        /// <summary>
        /// <para>The rating performance of a strategy in comparison to another strategy in terms of a criterion: Greater-Than</para>
        /// <para>based on the method CompareRatings</para>
        /// <para>This works when T is a valid type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>true or false on whether rating of strategy_i is greater than the rating of strategy_j</returns>

        public bool GT(string criterion, string strategy_i, string strategy_j) {
            int res = this.CompareRatings(criterion, strategy_i, strategy_j);
            return (res > 0);
        }
        /// <summary>
        /// <para>The rating performance of a strategy in comparison to another strategy in terms of a criterion: Greater-than-or-Equal</para>
        /// <para>based on the method CompareRatings</para>
        /// <para>This works when T is a valid type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>true or false on whether rating of strategy_i is greater than or equal to the rating of strategy_j</returns>
        public bool GE (string criterion, string strategy_i, string strategy_j) {
            int res = this.CompareRatings(criterion, strategy_i, strategy_j);
            return (res >= 0);
        }
        /// <summary>
        /// <para>The rating performance of a strategy in comparison to another strategy in terms of a criterion: Equal</para>
        /// <para>based on the method CompareRatings</para>
        /// <para>This works when T is a valid type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>true or false on whether rating of strategy_i is equal to the rating of strategy_j</returns>
        public bool EQ (string criterion, string strategy_i, string strategy_j) {
            int res = this.CompareRatings(criterion, strategy_i, strategy_j);
            return (res == 0);
        }
        /// <summary>
        /// <para>The rating performance of a strategy in comparison to another strategy in terms of a criterion: Less-than-or-Equal</para>
        /// <para>based on the method CompareRatings</para>
        /// <para>This works when T is a valid type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>true or false on whether rating of strategy_i is less than or equal to the rating of strategy_j</returns>
        public bool LE (string criterion, string strategy_i, string strategy_j) {
            int res = this.CompareRatings(criterion, strategy_i, strategy_j);
            return (res <= 0);
        }
        /// <summary>
        /// <para>The rating performance of a strategy in comparison to another strategy in terms of a criterion: Less-Than</para>
        /// <para>based on the method CompareRatings</para>
        /// <para>This works when T is a valid type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>true or false on whether rating of strategy_i is less than the rating of strategy_j</returns>
        public bool LT (string criterion, string strategy_i, string strategy_j) {
            int res = this.CompareRatings(criterion, strategy_i, strategy_j);
            return (res < 0);
        }
        /// <summary>
        /// <para>The rating performance of a strategy in comparison to another strategy in terms of a criterion: Not-Equal</para>
        /// <para>based on the method CompareRatings</para>
        /// <para>This works when T is a valid type</para>
        /// </summary>
        /// <param name="criterion">through the use of which criterion are the strategies to be rated</param>
        /// <param name="strategy_i">evaluate how strategy_i qperforms ...</param>
        /// <param name="strategy_j">... in comparison to strategy_j</param>
        /// <returns>true or false on whether rating of strategy_i is not equal to the rating of strategy_j</returns>
        public bool NE (string criterion, string strategy_i, string strategy_j) {
            int res = this.CompareRatings(criterion, strategy_i, strategy_j);
            return (res != 0);
        }
        #endregion
    }
}
