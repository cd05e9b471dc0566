/*
 * Reads the task's method name under any of five keywords, then checks it against a
 * caller-supplied list of accepted names. Read must succeed before ValidateResult, which uses the
 * stored name and, on a mismatch, lists every proposition in its message.
 */
using System;
using System.Collections.Generic;

namespace TELLARA.Readers {

#region Task Method Reader

    public class TaskMethodReader : TELLARAReaderBase, IReaderResultValidatable<IList<string>> {

    #region Data members

        private string taskMethod;

    #endregion


    #region Constructors

        public TaskMethodReader(IDictionary<string, object> map)
            : base(map) {
            keyWords.Add("Method");
            keyWords.Add("TELLARAMethod");
            keyWords.Add("MCDMMethod");
            keyWords.Add("MOOMethod");
            keyWords.Add("MCOMethod");
        }

    #endregion

    #region Reader Methods

        public override bool Read() {
            object o = getFirstValue();
            if (!(o is string)) {
                string msg = this.GetType().ToString() + ": Error: METHOD name is not a string of characters;" + Environment.NewLine +
                        "-or-  METHOD keyword is missing  -or-  METHOD keyword is misspelled.";
                // Cleared on failure, so GetResult returns null after a failed Read.
                taskMethod = null;
                return dealWithError(msg);
            }
            taskMethod = (string)o;
            return true;
        }

        /// <summary>
        /// Requires a successful Read, because taskMethod is null after a failed one. The read name
        /// is trimmed and upper-cased, but each proposition is only upper-cased, so a proposition
        /// with surrounding spaces never matches. An empty list always fails.
        /// </summary>
        public bool ValidateResult(IList<string> propositions) {
            // Is it one of the proposed methods? Otherwise, protest...
            string expectedMOO = string.Empty;
            foreach (string m in propositions) {
                if (taskMethod.Trim().ToUpper() == m.ToUpper()) {
                    // It is recognized...
                    return true;
                }
                // Names are gathered only until a match is found, so the list is complete exactly
                // when nothing matches, which is the only time it is used.
                expectedMOO += "'" + m + "'; ";
            }
            string errorMsg = this.GetType().ToString() + ": Error: TELLARA Method name is not one of the expected:" + Environment.NewLine +
                              expectedMOO + Environment.NewLine + "  It is but must not be '" + taskMethod + "'.";
            dealWithError(errorMsg);
            return false;
        }

        public string GetResult() {
            return taskMethod;
        }

    #endregion
    }

#endregion

}
