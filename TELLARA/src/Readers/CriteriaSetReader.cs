/*
 * Reads the "Criteria" entry of a parsed map into a CriteriaSet. Read expects that entry to be a
 * list. It hands each element that is a map to a CriterionReader, numbers it by its 1-based
 * position and adds it to the set. Errors from each sub-reader are copied in through
 * AppendErrorsFrom. Any error makes GetResult return null, so callers must check Read's result
 * first.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers {

#region Criteria Set Reader

    /// <summary>
    /// Reads in and attempts to construct a valid Criteria Set.
    /// </summary>
    public class CriteriaSetReader : TELLARAReaderBase {

    #region Data members

        private CriteriaSet criteriaSet;

    #endregion

    #region Constructors

        public CriteriaSetReader(IDictionary<string, object> map)
            : base(map) {
            keyWords.Add("Criteria");
        }

    #endregion

    #region Reader Methods

        public override bool Read() {
            object o = getFirstValue();
            bool status = true;
            // A missing or misspelled keyword also yields a non-list value here, so one message
            // covers all three cases, and Read returns whatever dealWithError returns.
            if (!(o is IList<object>)) {
                string msg2 = this.GetType().ToString() + ": Error: CRITERIA is not an array of objects;" + Environment.NewLine +
                              "-or-  CRITERIA keyword is missing  -or-  CRITERIA keyword is misspelled.";
                return dealWithError(msg2);
            }
            IList<object> criteria = (IList<object>)o;
            // Counts every element, malformed ones included, so numerals follow input position: if
            // the second element fails, the third still gets numeral 3.
            int numeral = 0;
            criteriaSet = new CriteriaSet();
            foreach (object crit in criteria) {
                numeral++;
                if (crit is IDictionary<string, object>) {
                    IDictionary<string, object> critContents = (IDictionary<string, object>)crit;
                    CriterionReader critReader = new CriterionReader(critContents);
                    if (!critReader.Read()) {
                        AppendErrorsFrom(critReader);
                        status = false;
                    }
                    // CriterionReader sets its result to null on any failure, so a failed
                    // criterion also reaches this branch and adds a second, more general message.
                    CriterionInSet cis = critReader.GetResult();
                    if (cis == null) {
                        string msg1 = this.GetType().ToString() + ": Error: Criterion # " + numeral + " has some not properly specified items.";
                        dealWithError(msg1);
                        status = false;
                    }
                    else {
                        cis.Numeral = numeral;
                        criteriaSet.addCriterion(cis);
                    }
                }
                else {
                    string msg = this.GetType().ToString() + ": Error: Criterion # " + numeral + " is not a properly formed object.";
                    dealWithError(msg);
                    status = false;
                }
            }
            // Reading goes on past errors so that all of them are reported, but a partly filled
            // set is thrown away.
            if (!status) {
                criteriaSet = null;
            }
            return status;
        }

    #endregion

    #region Results Access

        public CriteriaSet GetResult() {
            return criteriaSet;
        }

    #endregion

    }

#endregion

}
