/*
 * Models a decision criterion: a named, numbered data piece with a weight, a direction (maximize
 * or minimize), optional worst/best and zero/unit bound pairs, and a utility function. Direction
 * is derived from the bound pairs when either is set, with worst/best taking priority over
 * zero/unit, and falls back to a stored flag otherwise. Setting the direction is refused once a
 * pair is set. A static counter gives each new criterion a CreationID, and RelevantData flattens
 * the main fields into a label-keyed dictionary for output.
 */
using System;
using System.Collections.Generic;

namespace TELLARA
{
    public class Criterion : DataPieceAdapter, ICriterion, IDataPiece, IRelevantData
    {
        /// <summary>
        /// Shared by all Criterion instances; the name and DataPieceAdapter constructors increment
        /// it, the copy constructor does not.
        /// </summary>
        protected static int BaseCounter;
        public int CreationID;


        static Criterion() {
BaseCounter = 0;
        }

        /// <summary>
        /// Flag (reversible)  that encodes whether the criterion is to be maximized, if <code>false</code> is to be minimized.
        /// <para>All criteria shall default to maximizing if not conflicting with any other constraints.</para>
        /// </summary>
        /// <value>
        ///   <c>true</c> if maximizing; otherwise, <c>false</c>.
        /// </value>
        public bool Maximizing
        {
            get
            {
                // Worst/best is checked first, so when both pairs are set the zero/unit pair has
                // no effect. Example: worst 2, best 10 gives true; worst 10, best 2 gives false.
                if (WorstBestValues.IsSet)
                {
                    var s = this.WorstBestValues.UpperValue;
                    var f = this.WorstBestValues.LowerValue;
                    // Equal bounds or a null bound give false, since a lifted comparison with null
                    // is false; for example worst 5, best 5 reads as minimizing.
                    return s > f && s.HasValue && f.HasValue;
                }
                else if (ZeroUnitValues.IsSet)
                {
                    var s = this.ZeroUnitValues.UpperValue;
                    var f = this.ZeroUnitValues.LowerValue;
                    return s > f && s.HasValue && f.HasValue;
                }
                else
                {
                    return maximizing;
                }
            }
            set
            {
                // The stored flag is only consulted while neither pair is set, so writes are
                // accepted only then.
                if (!WorstBestValues.IsSet && !ZeroUnitValues.IsSet)
                {
                    this.maximizing = value;
                }
                else
                {
                    throw new InvalidOperationException(GetType().ToString() + "Criterion's Worst-Best and/or Zero-Unit values pair is set, cannot set maximizing/minimizing property for criteria.");
                }
            }
        }

        public bool Minimizing
        {
            get
            {
                // Minimizing is the exact inverse, so it inherits both the derivation and the
                // exception of Maximizing.
                return !this.Maximizing;
            }
            set
            {
                this.Maximizing = !value;
            }
        }

        private LowerUpperPair<double?> zeroUnitValues;
        public LowerUpperPair<double?> ZeroUnitValues {
            get { return zeroUnitValues; }
            set { zeroUnitValues = value; }
        }

        /// <summary>
        /// Throws when the pair reports its lower bound unset, instead of returning null; a set
        /// bound is still typed nullable.
        /// </summary>
        public double? ZeroValue {
            get {
                if (!ZeroUnitValues.IsLowerSet) {
                    throw new InvalidOperationException(GetType().ToString() + "Criterion's Zero Values is not set.");
                }
                return ZeroUnitValues.LowerValue;
            }
        }

        public double? UnitValue {
            get {
                if (!ZeroUnitValues.IsUpperSet) {
                    throw new InvalidOperationException(GetType().ToString() + "Criterion's Unit Values is not set.");
                }
                return ZeroUnitValues.UpperValue;
            }
        }

        private LowerUpperPair<double?> worstBestValues;
        public LowerUpperPair<double?> WorstBestValues
        {
            get { return worstBestValues; }
            set { worstBestValues = value; }
        }

        /// <summary>
        /// Worst is the lower value and best the upper, which is why Maximizing reads best above
        /// worst as maximizing.
        /// </summary>
        public double? WorstValue
        {
            get
            {
                if (!WorstBestValues.IsLowerSet)
                {
                    throw new InvalidOperationException(GetType().ToString() + "Criterion's Worst Values is not set.");
                }
                return WorstBestValues.LowerValue;
            }
        }

        public double? BestValue
        {
            get
            {
                if (!WorstBestValues.IsUpperSet)
                {
                    throw new InvalidOperationException(GetType().ToString() + "Criterion's Best Values is not set.");
                }
                return WorstBestValues.UpperValue;
            }
        }

        private double weight;
        public double Weight {
            get { return weight; }
            set { weight = value; }
        }

        private IUtilityFunction<double, double> utilityFunction;
        public IUtilityFunction<double, double> UtilityFunction {
            get { return utilityFunction; }
            set { utilityFunction = value; }
        }

        /// <summary>
        /// Starts as maximizing; consulted only when both bound pairs are unset.
        /// </summary>
        private bool maximizing = true;


        public Criterion(string name) : base(name)
        {
            // Numeral and CreationID both take the incremented counter, so the first criterion
            // built this way gets 1 for both.
            Criterion.BaseCounter++;
            this.Numeral = Criterion.BaseCounter;
            this.CreationID = Criterion.BaseCounter;
            // Both pairs start as the null instance rather than null, so Maximizing and the value
            // getters can query them without a null check.
            WorstBestValues = LowerUpperPair<double?>.GetNullInstance();
            ZeroUnitValues = LowerUpperPair<double?>.GetNullInstance();
        }

        public Criterion(DataPieceAdapter dpa)
            : base(dpa)
        {
            // Unlike the name constructor, Numeral stays as copied by the adapter base; only
            // CreationID takes a new counter value.
            CreationID = ++Criterion.BaseCounter;
            WorstBestValues = LowerUpperPair<double?>.GetNullInstance();
            ZeroUnitValues = LowerUpperPair<double?>.GetNullInstance();
        }

        /// <summary>
        /// A copy keeps CreationID, Numeral, the weight, the direction, both bound pairs and the
        /// utility function.
        /// </summary>
        public Criterion(Criterion c) : base(c)
        {
            // Reuses the source's CreationID without touching the counter, so a copy and its
            // source share an ID.
            this.CreationID = c.CreationID;
            WorstBestValues = c.WorstBestValues;
            ZeroUnitValues = c.ZeroUnitValues;
            Weight = c.Weight;
            // Copies the raw field rather than Maximizing, so the fallback flag survives even
            // while the pairs decide the direction.
            maximizing = c.maximizing;
            UtilityFunction = c.UtilityFunction;
        }

        /// <summary>
        /// "#" holds Numeral, and only the comment stored under key "0" is included.
        /// </summary>
        public virtual IDictionary<string, object> RelevantData()
        {
            IDictionary<string, object> altData = new Dictionary<string, object>();
            altData.Add("Name", Name);
            altData.Add("Weight", Weight);
            altData.Add("Maximizing", Maximizing);
            altData.Add("#", Numeral);
            altData.Add("CID", CreationID);
            if (Comments.ContainsKey("0"))
            {
                altData.Add("Comment", Comments["0"]);
            }
            return altData;
        }
    }
}
