/*
 * Reads a criterion's zero and unit values into a LowerUpperPair<double?>, with zero as lower and
 * unit as upper. Each value is optional and stays null when absent. A value that is present but
 * not a number is an error, and on any error GetResult keeps the shared null instance.
 */
using System.Collections.Generic;

namespace TELLARA.Readers {
#region Criterion Zero (aka Basal) & Unit (aka Ideal) value(s) Pair Reader

    public class CriterionZeroUnitPairReader : TELLARAReaderBase {
        private CriterionInSet criterion;
        private LowerUpperPair<double?> zup;

        public CriterionZeroUnitPairReader(IDictionary<string, object> map, CriterionInSet criterion)
            : base(map) {
            this.criterion = criterion;
        }

        public override bool Read() {
            bool status = true;
            string cName = criterion.Name;
            zup = LowerUpperPair<double?>.GetNullInstance();
            keyWords.Clear();
            // "Basal" is accepted here and in the worst/best reader, so a single Basal entry sets
            // the lower side of both pairs.
            keyWords.Add("Basal");
            keyWords.Add("Basal Value");
            keyWords.Add("Zero");
            keyWords.Add("Zero Value");
            double? lower = null;
            object o = getFirstValue();  // single element found
            if (o != null) {
                if (!(o is double?)) {
                    string msg = this.GetType().ToString() + ": Error: Criterion '" + cName  + "': Zero Value is not a number but it must be a number.";
                    dealWithError(msg);
                    status = false;
                }
                else {
                    lower = (double?)o;
                }
            }
            keyWords.Clear();
            // Unit has no "Ideal" or "Best" synonyms, so those keys reach only the worst/best
            // pair.
            keyWords.Add("Unit");
            keyWords.Add("Unit Value");
            double? upper = null;
            object o2 = getFirstValue();  // single element found
            if (o2 != null) {
                if (!(o2 is double?)) {
                    string msg = this.GetType().ToString() + ": Error: Criterion '" + cName + "': Unit Value is not a number but it must be a number.";
                    dealWithError(msg);
                    status = false;
                }
                else {
                    upper = (double?)o2;
                }
            }
            if (status) {
                // Built whenever no value was malformed, even if both are absent; IsSet is then
                // false and CriterionReader's direction checks skip this pair.
                zup = new LowerUpperPair<double?>(lower, upper);
            }
            return status;
        }

        public LowerUpperPair<double?> GetResult() {
            return zup;
        }

    }

#endregion

}
