/*
 * Holds the strategy's keyed ratings, which its exported data copies under "Ratings", and builds
 * it from an existing strategy.
 */
using System.Collections.Generic;

namespace TELLARA
{
    public partial class RatedStrategy<R, E> : EvaluatedStrategyInSet<E>
    {

        public StrategyRatings<R> Ratings;

        public RatedStrategy(Strategy cis)
            : base(cis)
        {
        }
    }
}
