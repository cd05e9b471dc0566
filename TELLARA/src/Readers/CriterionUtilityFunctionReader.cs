/*
 * Reads a criterion's utility function map. A Type string selects piecewise linear or fractional
 * piecewise linear, and both need the criterion's worst and best values. The break points are then
 * handed to PiecewiseLinearUtilityFunctionReader. They come from a nested "Values" map when one
 * exists, otherwise from this map itself, and fNested records which case applied. The result
 * starts as the shared null utility function and is replaced only when the break-point reader
 * succeeds. An optional Comment or Note is then attached to whatever function is current.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers {

#region Criterion Utility Function Reader

    internal class CriterionUtilityFunctionReader : TELLARAReaderBase {

    #region Data members

        private CriterionInSet criterion;
        private IUtilityFunction<double, double> ufunction;

    #endregion

    #region Constructors

        public CriterionUtilityFunctionReader(IDictionary<string, object> map, CriterionInSet criterion)
            : base(map) {
            this.criterion = criterion;
        }

    #endregion

    #region Reader Methods

        public override bool Read() {
            bool status = true;
            string cName = criterion.Name;
            // Reset on every Read, so a skipped or failed read still returns the null function
            // rather than null.
            ufunction = UtilityFunctionNullInstance<double,double>.NullInstance;
            // Get the utility-function subtype
            keyWords.Clear();
            keyWords.Add("Type");  // for now, it could be the only possible one all along...
            bool fFractionalPWLinear = false;
            object o = getFirstValue();
            // With no Type entry, no break points are read and only the comment step below runs.
            if (o != null) {
                if (!(o is string)) {
                    status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Utility Function Type is not a string of characters. Cannot determine its implementation.");
                }
                else {
                    string ufType = (string)o;
                    // Trimmed and upper-cased before matching, so "pLinear" and " PiecewiseLinear
                    // " are accepted; inner spaces must match one of the listed forms exactly.
                    string ufru = ufType.Trim().ToUpper();
                    switch (ufru) {
                        case "PIECEWISELINEARUF":
                        case "PIECEWISELINEAR":
                        case "PIECEWISE LINEAR":
                        case "PLINEAR":
                            // Both worst and best must be set, since they fix where utility is
                            // zero and where it is one.
                            if (criterion.WorstBestValues.IsSet == false) {
                                status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Utility Function Type is declared Piecewise Linear but Worst Value and/or Best Value for this criterion has not been declared." +
                                                        Environment.NewLine +
                                                        "  The Worst (Basal) Value determines zero utility functional value, the Best (Ideal) Value determines unit utility functional value.");
                            }
                            break;
                        case "FPLINEAR":
                        case "FRACTIONALPIECEWISELINEAR":
                        case "FRACTIONAL PIECEWISE LINEAR":
                            if (criterion.WorstBestValues.IsSet == false) {
                                status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Utility Function Type is declared Fractional Piecewise Linear (fpLinear - ratings stated by fractions of Best-Worst range), but Worst Value and/or Best Value for this criterion has not been declared.");
                            }
                            else {
                                // Tells the break-point reader that ratings are given as fractions
                                // of the worst-best range.
                                fFractionalPWLinear = true;
                            }
                            break;
                        default:
                            status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Unknown Utility Function Type " + ufru + ". Cannot determine its implementation.");
                            break;
                    }
                    // Skipped after a type error, so a bad Type does not also produce break-point
                    // errors.
                    if (status) {  // now try to get the values (break points as a function of units)
                        keyWords.Clear();
                        keyWords.Add("Values");
                        bool fNested = false;
                        IDictionary<string, object> valuesMap = null;
                        object o2 = getFirstValue();
                        // Without a "Values" key, break points are looked up directly in the
                        // utility function map, and fNested is false.
                        if (o2 == null) {
                            valuesMap = map;
                            fNested = false;
                        }
                        else if (o2 is IDictionary<string, object>) {
                            valuesMap = (IDictionary<string, object>)o2;
                            fNested = true;
                        }
                        else {
                            status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Cannot find properly formed Utility Function Values declaration.");
                        }
                        PiecewiseLinearUtilityFunctionReader plufReader = new PiecewiseLinearUtilityFunctionReader(valuesMap, criterion, fFractionalPWLinear, fNested);
                        if (!plufReader.Read()) {
                            AppendErrorsFrom(plufReader);
                            status = false;
                        }
                        else {
                            ufunction = plufReader.GetResult();
                        }
                    }
                }
            }
            // Get the criterion's utility function comment...
            keyWords.Clear();
            keyWords.Add("Comment");
            keyWords.Add("Note");
            object o3 = getFirstValue();
            if (o3 is string) {
                string comment = (string)o3;
                // Keyed by the function's current comment count, for example "0" when it has no
                // comments yet.
                ufunction.AddComment(ufunction.Comments.Count.ToString(), new Comment(comment));
            }
            else if (o3 != null) {
                // o3 is not a comment, perhaps it is numeric - not allowed/expected.
                status = dealWithError(this.GetType().ToString() + ": Error: Criterion '" + cName + "': Utility Function Comment is not a string of characters.");
            }
            // Unlike the other readers, a failure does not clear the result, so GetResult still
            // returns the current function.
            return status;
        }

    #endregion

    #region Results Access

        public IUtilityFunction<double, double> GetResult() {
            return ufunction;
        }

    #endregion

    }

#endregion

}
