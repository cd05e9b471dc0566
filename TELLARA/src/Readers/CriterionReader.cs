/*
 * Builds one CriterionInSet from a criterion's map. It reads, in order, the name, an optional
 * comment, the weight, the worst/best pair, the zero/unit pair, an optional type and an optional
 * utility function. keyWords is cleared and refilled before each getFirstValue call, so each
 * lookup sees only that step's synonyms. The pair readers work on the same map and the partly
 * built criterion, and the utility function reader relies on WorstBestValues having been stored
 * first. An error sets the result to null, but reading continues so that every error is reported.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers {

#region Criterion Reader

    /// <summary>
    /// Reads in and attempts to construct a Criterion.
    /// </summary>
    public class CriterionReader : TELLARAReaderBase {

    #region Data members

        private CriterionInSet criterion;

    #endregion

    #region Constructors

        public CriterionReader(IDictionary<string, object> map)
            : base(map) {
        }

    #endregion

    #region Reader Methods

        public override bool Read() {
            bool status = true;
            // Get the Criterion's Name
            keyWords.Clear();
            keyWords.Add("Name");
            object o = getFirstValue();
            if (!(o is string)) {
                dealWithError(this.GetType().ToString() + ": Error: Criterion name is not a string of characters.");
                // No criterion can be built without a name, so Read returns at once; the field
                // stays unassigned and GetResult gives null.
                return false;
            }
            string cName = (string)o;
            criterion = new CriterionInSet(cName);
            // Get the Criterion's Comment...
            keyWords.Clear();
            keyWords.Add("Comment");
            keyWords.Add("Note");
            object o1 = getFirstValue();
            if (o1 is string) {
                string comment = (string)o1;
                // Keyed by the criterion's current comment count, so the first comment gets key
                // "0".
                criterion.AddComment(criterion.Comments.Count.ToString(), new Comment(comment));
            }
            else if (o1 != null) {
                // o1 is not a comment, perhaps it is numeric - not allowed/expected.
                status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion comment is not a string of characters.");
            }
            // Get the weight of the Criterion
            keyWords.Clear();
            keyWords.Add("Weight");
            object o2 = getFirstValue();
            double weight;
            // A missing Weight also gives a non-double here and reports this same error; Weight is
            // then left unassigned.
            if (!(o2 is double)) {
                status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion weight is not a numeric value.");
            }
            else {
                weight = (double)o2;
                criterion.Weight = weight;
            }
            /* Get the worst-best pair... */
            LowerUpperPair<double?> wbPair = LowerUpperPair<double?>.GetNullInstance();
            // Reads from this reader's own map; if it fails, wbPair stays the null instance, whose
            // IsSet is false, so the direction checks below ignore it.
            CriterionWorstBestPairReader critWB = new CriterionWorstBestPairReader(map, criterion);
            if (!critWB.Read()) {
                AppendErrorsFrom(critWB);
                status = false;
            }
            else {
                wbPair = critWB.GetResult();
                criterion.WorstBestValues = wbPair;
            }
            /* Get the basal-unit pair... */
            LowerUpperPair<double?> buPair = LowerUpperPair<double?>.GetNullInstance();
            // Same pattern as the worst/best pair, and buPair stays the null instance on failure.
            CriterionZeroUnitPairReader critBU = new CriterionZeroUnitPairReader(map, criterion);
            if (!critBU.Read()) {
                AppendErrorsFrom(critBU);
                status = false;
            }
            else {
                buPair = critBU.GetResult();
                criterion.ZeroUnitValues = buPair;
            }
            // Determine the most plausible guess for minimization/maximization. If lower bound < upper bound: maximization, else minimization.
            bool guessMax = criterion.Maximizing; //default;
            // Each guess starts from the criterion's current Maximizing and is replaced only by a
            // set pair: worst 10 and best 2 give 10 < 2 false, so minimizing.
            bool guessMax2 = criterion.Maximizing;
            if (wbPair.IsSet) {
                double? lower = wbPair.LowerValue;
                double? upper = wbPair.UpperValue;
                guessMax = (lower < upper);
            }
            if (buPair.IsSet) {
                double? lower2 = buPair.LowerValue;
                double? upper2 = buPair.UpperValue;
                guessMax2 = (lower2 < upper2);
            }
            // With one pair set and the other unset, the unset guess keeps the default and can
            // still disagree. Example: worst 0 and best 5 give true, while the zero/unit guess
            // stays at the default.
            if (guessMax != guessMax2) {
                status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "' The Worst/Best values pair and Zero/Unit values pair are not declared conformably.");
            }
            /* Determine type: mini(mazing) or maxi(mazing) */
            keyWords.Clear();
            keyWords.Add("Type");
            bool maximizing = criterion.Maximizing;
            bool t_specified = false;
            object o3 = getFirstValue();
            if (o3 != null) {
                if (!(o3 is string)) {
                    status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion type is not a string of characters.");
                }
                else {
                    string t = (string)o3;
                    // Only the first three trimmed characters count, and case is ignored, so
                    // "Maximizing", "MAX" and " min " all match; a string shorter than three
                    // characters is compared whole and fails.
                    string tPrefix = t.Trim().Length >= 3 ? t.Trim().Substring(0, 3) : t.Trim();
                    if (tPrefix.ToUpper() == "min".ToUpper()) {
                        maximizing = false;
                        t_specified = true;
                    }
                    else if (tPrefix.ToUpper() == "max".ToUpper()) {
                        maximizing = true;
                        t_specified = true;
                    }
                    else {
                        // improper value
                        status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion type must be \"min\"imizing or \"max\"imizing.");
                    }
                }
            }
            // The stated type is checked only against the pairs that are set; without a Type entry
            // no check runs.
            if (t_specified) {
                if (wbPair.IsSet && maximizing != guessMax) {
                    status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion type max/min and Criterion's Worst/Best values are not declared conformably.");
                }
                if (buPair.IsSet && maximizing != guessMax2) {
                    status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion type max/min and Criterion's Zero/Unit values are not declared conformably.");
                }
            }
            // With neither pair set, the type decides the direction.
            if (!wbPair.IsSet && !buPair.IsSet) {
                // When either pair is set, Maximizing is not assigned here at all; the guesses and
                // the type then serve only as consistency checks.
                criterion.Maximizing = maximizing;
            }
            /* Utility function...! */
            keyWords.Clear();
            // Five spellings are accepted for the same entry.
            keyWords.Add("Utility Function");
            keyWords.Add("UtilityFunction");
            keyWords.Add("Utility");
            keyWords.Add("Util");
            keyWords.Add("UF");
            object o4 = getFirstValue();
            if (o4 != null) {
                if (!(o4 is IDictionary<string, object>)) {
                    status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Criterion Utility Function is not a properly formed object. Cannot determine Utility Function implementation.");
                }
                else {
                    IDictionary<string, object> uf = (IDictionary<string, object>)o4;
                    // Starts from the shared null utility function; the criterion's
                    // UtilityFunction is assigned only when the sub-reader succeeds.
                    IUtilityFunction<double, double> ufunction = UtilityFunctionNullInstance<double, double>.NullInstance;
                    // Gets the nested map uf, not this map, plus the criterion, whose
                    // WorstBestValues was set above if that pair read succeeded.
                    CriterionUtilityFunctionReader critUF = new CriterionUtilityFunctionReader(uf, criterion);
                    if (!critUF.Read()) {
                        AppendErrorsFrom(critUF);
                        status = false;
                    }
                    else {
                        ufunction = critUF.GetResult();
                        criterion.UtilityFunction = ufunction;
                    }
                }
            }
            // Any error anywhere above discards the criterion, so GetResult returns null.
            if (!status) {
                criterion = null;
            }
            return status;
        }

    #endregion

    #region Results Access

        public CriterionInSet GetResult() {
            return criterion;
        }

    #endregion
    }

#endregion

}
