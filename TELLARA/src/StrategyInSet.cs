/*
 * A strategy placed in a set, whose Ordinal is its Numeral; StrategiesSetReader numbers strategies
 * from 1 in input order.
 */
using TELLARA;

namespace TELLARA
{
    public partial class StrategyInSet : Strategy, IInSet
    {
        public virtual int Ordinal
        {
            get
            {
                return Numeral;
            }
        }

        public StrategyInSet(string name)
            : base(name)
        {

        }

        public StrategyInSet(Strategy s)
            : base(s)
        {

        }
    }
}
