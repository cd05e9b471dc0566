/*
 * Reads a criterion's worst (basal) and best (ideal) values from its map into a
 * LowerUpperPair<double?>, with worst as lower and best as upper. Each side is optional and stays
 * null when absent. A value that is present but not a number is an error. The pair is built only
 * when neither side is malformed; otherwise GetResult keeps the shared null instance.
 */
using System.Collections.Generic;

namespace TELLARA.Readers {
#region Criterion Worst (aka Basal) & Best (aka Ideal) Values Pair Reader

    public class CriterionWorstBestPairReader : TELLARAReaderBase {

    #region Data members

        private CriterionInSet criterion;
        private LowerUpperPair<double?> wbp;

    #endregion

    #region Constructors

        public CriterionWorstBestPairReader(IDictionary<string, object> map, CriterionInSet criterion)
            : base(map) {
            this.criterion = criterion;
        }

    #endregion

    #region Reader methods

        public override bool Read() {
            bool status = true;
            string cName = criterion.Name;
            // Reset on every Read, so a failed read returns the null instance and never a pair
            // from an earlier call.
            wbp = LowerUpperPair<double?>.GetNullInstance();
            keyWords.Clear();
            keyWords.Add("Basal");
            keyWords.Add("Basal Value");
            keyWords.Add("Worst");
            keyWords.Add("Worst Value");
            double? lower = null;
            // "Basal" is also a zero-value keyword in CriterionZeroUnitPairReader, so one Basal
            // entry feeds the lower side of both pairs.
            object o = getFirstValue();  // single element found
            if (o != null) {
                if (!(o is double?)) {
                    string msg = this.GetType().ToString() + ": Error: Criterion '" + cName + "': Worst Value is not a number but it must be a number.";
                    dealWithError(msg);
                    status = false;
                }
                else {
                    lower = (double?)o;
                }
            }
            keyWords.Clear();
            keyWords.Add("Ideal");
            keyWords.Add("Ideal Value");
            keyWords.Add("Best");
            keyWords.Add("Best Value");
            double? upper = null;
            object o2 = getFirstValue();  // single element found
            if (o2 != null) {
                if (!(o2 is double?)) {
                    string msg = this.GetType().ToString() + ": Error: Criterion '" + cName + "': Best Value is not a number but it must be a number.";
                    dealWithError(msg);
                    status = false;
                }
                else {
                    upper = (double?)o2;
                }
            }
            if (status) {
                // Built even when one or both sides are null, with status true; IsSet is then
                // false.
                wbp = new LowerUpperPair<double?>(lower, upper);
            }
            return status;
        }

        public LowerUpperPair<double?> GetResult() {
            return wbp;
        }

    #endregion
    }

#endregion

}
