/*
 * Reads one criterion's column of the decision matrix, a map from strategy name to numeric rating,
 * and checks each name against the strategies set. The constructor registers the criterion name as
 * a keyword, but Read walks every entry of the map it was given. Each key must name a strategy in
 * the set and each value must be a double. Any failure leaves GetResult returning null.
 */
using System.Collections.Generic;

namespace TELLARA.Readers {
#region Ratings by Criterion Reader

    public class RatingsByCriterionReader : TELLARAReaderBase {

    #region Data members

        private RatingsByCriterion<double> cRatings;
        private StrategiesSet ss;
        private string criterionName;

    #endregion

    #region Constructors

        public RatingsByCriterionReader(IDictionary<string, object> map, StrategiesSet ss, string criterionName)
            : base(map)
        {
            this.ss = ss;
            this.criterionName = criterionName;
            keyWords.Add(criterionName);
        }

    #endregion

    #region Reader Methods

        public override bool Read() {
            bool status = true;
            // Starts from an empty ratings vector sized for the set, so a strategy without an
            // entry stays missing.
            cRatings = RatingsByCriterion<double>.New(ss.Count);
            string s;
            bool fStrategyFound;
            string errorMsg;
            string s2;
            foreach (KeyValuePair<string, object> p in map) {
                s = p.Key;
                fStrategyFound = false;
                foreach (StrategyInSet strategy in ss) {
                    // Linear search for every key, with exact, case-sensitive name matching.
                    if (strategy.Name == s) {
                        fStrategyFound = true;
                        break;
                    }
                }
                if (!fStrategyFound) {
                    errorMsg = this.GetType().ToString() + ": Error: The Criterion '" + criterionName + "' in the Decision Matrix defines a rating for a nonexistent Strategy '" + s + "'.";
                    dealWithError(errorMsg);
                    status = false;
                }
                else if (!(p.Value is double)) {
                    s2 = this.GetType().ToString() + ": Error: The Criterion '" + criterionName + "' in the Decision Matrix has a misformed (non-numeric?) rating for  the Strategy '" + s + "'.";
                    dealWithError(s2);
                    status = false;
                }
                else {
                    cRatings[s] = (double)p.Value;
                }
            }
            // All entries are checked before the partial vector is discarded, so every bad name or
            // value is reported.
            if (!status) {
                cRatings = null;
            }
            return status;
        }

    #endregion

    #region Results Access

        public RatingsByCriterion<double> GetResult() {
            return cRatings;
        }

    #endregion

    }

#endregion

}
