/*
 * A comparer whose direction can be switched after construction through Reverse. When reversed, it
 * negates the base comparer's result, handling the extreme values the same way as
 * ReversedComparer.
 */
using System.Collections.Generic;
using TELLARA;

namespace TELLARA
{
    public class ReversibleComparer<T> : IComparer<T>
    {
        private IComparer<T> baseComparer;

        private bool reverse;
        public bool Reverse {
            get { return reverse; }
            set { reverse = value; }
        }

        public ReversibleComparer(IComparer<T> baseComparer, bool reverse)
        {
            this.reverse = reverse;
            this.baseComparer = baseComparer;
        }

        /// <summary>
        /// Returns a fixed-direction comparer, not a ReversibleComparer, so the result cannot be
        /// flipped later; with reverse false the base comparer itself comes back.
        /// </summary>
        public static IComparer<T> New(IComparer<T> baseComparer, bool reverse)
        {
            if (reverse)
            {
                return new ReversedComparer<T>(baseComparer);
            }
            else
            {
                return baseComparer;
            }
        }

        public int Compare(T s1, T s2)
        {
            int res = baseComparer.Compare(s1, s2);
            if (reverse)
            {
                // int.MinValue has no positive counterpart, so the two extremes are swapped rather
                // than negated.
                if (res == int.MinValue)
                {
                    res = int.MaxValue;
                }
                else if (res == int.MaxValue)
                {
                    res = int.MinValue;
                }
                else
                {
                    res = -res;
                }
            }
            return res;
        }
    }
}
