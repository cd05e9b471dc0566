/*
 * A SortedList of evaluated strategies whose keys are the strategies themselves and whose values
 * are all null. Order comes from a comparer on Evaluation, with ties broken by name. The factory
 * methods choose the default comparer or a supplied one, either of them optionally wrapped in
 * ReversedComparer. RelevantDataList walks the list in sorted order and collects each strategy's
 * RelevantData, and RelevantData wraps that list under a name chosen by the caller.
 */
using System;
using System.Collections.Generic;

namespace TELLARA {
#region Sorted Strategies

    public class SortedStrategies<E> : SortedList<EvaluatedStrategyInSet<E>, object>, INamedRelevantData, IListOfRelevantData {

    #region Comparers

        public class SortedStrategiesComparer<T1> : IComparer<EvaluatedStrategyInSet<T1>> {
            private IComparer<T1> comparer;
            public SortedStrategiesComparer(IComparer<T1> comparer) {
                this.comparer = comparer;
            }
            public int Compare(EvaluatedStrategyInSet<T1> s1, EvaluatedStrategyInSet<T1> s2) {
                // Ties fall back to names compared in reverse (s2 against s1), so with equal
                // evaluations "B" sorts before "A".
                int tempResult = comparer.Compare(s1.Evaluation, s2.Evaluation);
                // Tie breaker: strategy name-wise comparison (not the expected name comparer, but diff name order: 
                // follows order, for example, of: 3,2,1  1st {x3}:3 1st{x2}:2 1st{x1}:1  2nd{x3}:3 2nd{x2}:2  3rd{x3}:3)
                if (tempResult == 0)
                    tempResult = string.Compare(s2.Name, s1.Name);
                return tempResult;
            }
        }
        private class SortedStrategiesDefaultComparer<T1> : IComparer<EvaluatedStrategyInSet<T1>> {
            public int Compare(EvaluatedStrategyInSet<T1> s1, EvaluatedStrategyInSet<T1> s2) {
           	    int tempResult;

                // Nulls sort first. A null against a non-null gives int.MinValue + 1 instead of
                // MinValue, which stays in range if negated.
                if (s1 == null)
                    tempResult = (s2 == null) ? 0 : int.MinValue + 1;
                else if (s2 == null)
                    tempResult = int.MaxValue;
                else {
                    T1 v1 = s1.Evaluation;
                    T1 v2 = s2.Evaluation;
                    // Comparer<T1>.Default orders by the evaluation type's own comparison, so for
                    // double larger ratings sort later.
                    IComparer<T1> comp = System.Collections.Generic.Comparer<T1>.Default;
                    tempResult = comp.Compare(v1, v2);
                }


                // Tie breaker: strategy name-wise comparison (not the expected name comparer, but diff name order: 
                // follows order, for example, of: 3,2,1  1st {x3}:3 1st{x2}:2 1st{x1}:1  2nd{x3}:3 2nd{x2}:2  3rd{x3}:3)
                if (tempResult == 0)
                    tempResult = string.Compare(s2.Name, s1.Name);
                return tempResult;
            }
        }

    #endregion

    #region Constructors / Initialization methods

        private SortedStrategies()
            : this(new SortedStrategiesDefaultComparer<E>()) {
        }
        private SortedStrategies(IComparer<EvaluatedStrategyInSet<E>> comparer) : base(comparer) {
        }

        public static SortedStrategies<E> New() {
            return new SortedStrategies<E>();
        }
        public static SortedStrategies<E> New(IComparer<EvaluatedStrategyInSet<E>> comparer) {
            return new SortedStrategies<E>(comparer);
        }


        public static SortedStrategies<E> NewReversed() {

            // Reverses the whole default order, including the name tie-break and the placement of
            // nulls.
            ReversedComparer<EvaluatedStrategyInSet<E>> reversedComparer = new ReversedComparer<EvaluatedStrategyInSet<E>>(new SortedStrategiesDefaultComparer<E>());

            return SortedStrategies<E>.New(reversedComparer);
        }
        public static SortedStrategies<E> NewReversed(IComparer<EvaluatedStrategyInSet<E>> comparer) {
            return SortedStrategies<E>.New(new ReversedComparer<EvaluatedStrategyInSet<E>>(comparer));
        }

        public static SortedStrategies<E> New(bool reversed) {
            if (reversed)
                return SortedStrategies<E>.NewReversed();
            else
                return SortedStrategies<E>.New();
        }
        public static SortedStrategies<E> New(bool reversed, IComparer<EvaluatedStrategyInSet<E>> comparer) {
            if (reversed)
                return SortedStrategies<E>.NewReversed(comparer);
            else
                return SortedStrategies<E>.New(comparer);
        }

        /// <summary>
        /// SortedList rejects a key the comparer calls equal, so a second strategy with the same
        /// evaluation and name makes Add throw ArgumentException.
        /// </summary>
        public void Add(EvaluatedStrategyInSet<E> evStrat) {
            base.Add(evStrat, null);
        }

    #endregion

    #region Relevant Data methods

        /// <summary>
        /// Follows the comparer's order, so a reversed list reports the highest evaluation first
        /// when E is double.
        /// </summary>
        public virtual IList<Object> RelevantDataList() {
            IList<Object> result = new List<Object>();
            foreach (KeyValuePair<EvaluatedStrategyInSet<E>, object> kvp in this) {
                result.Add(kvp.Key.RelevantData());
            }
            return result;
        }

        public virtual IDictionary<string, object> RelevantData(string dataName) {
            IDictionary<string, object> reportedData = new Dictionary<string, object>();
            reportedData.Add(dataName, RelevantDataList());
            return reportedData;
        }

    #endregion

    }

#endregion
}
