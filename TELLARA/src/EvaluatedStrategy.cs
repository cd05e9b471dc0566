using System;
using System.Collections.Generic;

namespace TELLARA {
#region Evaluated Strategy

    /// <summary>
    /// Strategy with an attached final evaluation value.
    /// </summary>
    public class EvaluatedStrategy : Strategy {

    #region Data members

        private double evaluation;

    #endregion

    #region Constructors

        public EvaluatedStrategy(EvaluatedStrategy sis)
            : base(sis) {
        }

    #endregion

    #region Properties

        public double Evaluation {
            get { return evaluation; }
            set { evaluation = value; }
        }

    #endregion

    #region Overrides of base

        /// <summary>
        /// Builds the report entry; only the comment stored under key "0" is reported, and only
        /// when there is one.
        /// </summary>
        public override IDictionary<string, object> RelevantData() {
            IDictionary<string, object> d = new Dictionary<string, Object>();
            d.Add("Rating", Evaluation);
            d.Add("Name", Name);
            if (Comments.ContainsKey("0")) {
                d.Add("Comment", Comments["0"]);
            }
            return d;
        }

    #endregion

    }

#endregion

}
