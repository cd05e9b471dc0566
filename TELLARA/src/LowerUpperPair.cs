/*
 * Holds a lower and an upper value, stored as the first and second values of DataPair<T>, and
 * reports whether each side is set by testing it against null. GetNullInstance hands out one
 * shared pair that readers use as a starting result until they build a real pair.
 */
namespace TELLARA {
#region class LowerUpperPair<T>

    public class LowerUpperPair<T> : DataPair<T> {

    #region Inner Classes

        private class LowerUpperNullPair<T1> : LowerUpperPair<T1> {
            /// <summary>
            /// A single shared pair built from default(T1) on both sides; for double? both sides
            /// are null, so IsSet on it is false.
            /// </summary>
            public static LowerUpperPair<T1> NullInstance = new LowerUpperPair<T1>(default(T1), default(T1));
            public override bool IsLowerSet {
                get {
                    return false;
                }
            }
            public override bool IsUpperSet {
                get {
                    return false;
                }
            }
        }

    #endregion

    #region Initialization Methods

        public static LowerUpperPair<T> GetNullInstance() {
            return LowerUpperNullPair<T>.NullInstance;
        }

    #endregion

    #region Constructors

        public LowerUpperPair()
            : base() {
        }
        public LowerUpperPair(T lower, T upper)
            : base(lower, upper) {
        }

    #endregion

    #region Properties

        /// <summary>
        /// True only when both sides are set, so a double? pair with only a worst value gives false
        /// and direction checks skip it.
        /// </summary>
        public bool IsSet {
            get {
                return (IsLowerSet && IsUpperSet);
            }
        }
        public virtual bool IsLowerSet {
            get {
                return (LowerValue != null);
            }
        }
        public virtual bool IsUpperSet {
            get {
                return (UpperValue != null);
            }
        }

        public T LowerValue {
            get { return FirstValue; }
        }
        public T UpperValue {
            get { return SecondValue; }
        }

    #endregion

    }

#endregion

}
