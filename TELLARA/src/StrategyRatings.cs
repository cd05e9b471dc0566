/*
 * A string-keyed vector of ratings of type T belonging to one owner strategy. It is built either
 * empty with a capacity or from a strategies set. Built from a set, it gets one entry per strategy
 * name holding default(T), 0.0 for double, so every strategy has a slot.
 */
using System;

namespace TELLARA {
#region Strategy Ratings

    public class StrategyRatings<T> : SKeyValueVector<T> {

    #region Data members

        private Strategy owner;
        /// <summary>
        /// Not set by any constructor or factory shown here, so it stays null until a caller
        /// assigns it.
        /// </summary>
        public Strategy Owner {
            get {
                return owner;
            }
            set {
                owner = value;
            }
        }

    #endregion

    #region Constructors/Destructors

        protected StrategyRatings()
            : base() {
        }
        protected StrategyRatings(int capacity)
            : base(capacity) {
        }
        protected StrategyRatings(StrategiesSet ss)
            : this(ss.Count) {
            foreach (StrategyInSet item in ss) {
                Add(item.Name, default(T));
            }
        }
        

        public static StrategyRatings<T> New(int capacity) {
            StrategyRatings<T> sratings = new StrategyRatings<T>(capacity);
            return sratings;
        }
        public static StrategyRatings<T> New(StrategiesSet ss) {
            return new StrategyRatings<T>(ss);
        }

    #endregion

    }

#endregion

}
