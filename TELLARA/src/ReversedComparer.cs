/*
 * Wraps a comparer and inverts the sign of each result, so sorting with it orders items in
 * reverse.
 */
using System.Collections.Generic;

namespace TELLARA
{
    public class ReversedComparer<T> : IComparer<T> 
    {

        private IComparer<T> origComparer;

        public ReversedComparer(IComparer<T> origComparer)
        {
            this.origComparer = origComparer;
        }

        public int Compare(T s1, T s2)
        {
            int res = origComparer.Compare(s1, s2);
            // Negating int.MinValue overflows back to int.MinValue, so the extremes are swapped
            // explicitly; -5 becomes 5, and MinValue becomes MaxValue.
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
            return res;
        }
    }
}
