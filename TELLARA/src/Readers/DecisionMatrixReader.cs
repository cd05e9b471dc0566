     /*
      * Turns the value found under the "Decision matrix" keyword into a double-valued decision
      * matrix over the given strategies and criteria. Read requires that value to be a map. It
      * hands each criterion entry to a RatingsByNamedCriterionReader and copies the per-strategy
      * ratings into the matrix, which GetResult returns.
      */
     using System;
     using System.Collections.Generic;

namespace TELLARA.Readers
{
        public class DecisionMatrixReader : TELLARAReaderBase
	{
		DecisionMatrix<double> decisionMatrix;

		StrategiesSet ss;
		CriteriaSet cs;

		public DecisionMatrixReader(IDictionary<string, object> map, StrategiesSet ss, CriteriaSet cs) : base(map)
		{
			this.ss = ss;
			this.cs = cs;

			keyWords.Add("Decision matrix");
			}

		override public bool Read()
		{
			object dmObj = getFirstValue();
			bool valid = true;
			string report;

			if (!(dmObj is IDictionary<string,object>))
			{
				report = this.GetType().ToString() + ": Error: DECISION MATRIX is not an object;" +
				Environment.NewLine + "-or-  DECISION MATRIX keyword is missing  " +
				"-or-  DECISION MATRIX keyword is misspelled.";
				return dealWithError(report);
				}

			DecisionMatrix<double> dm = DecisionMatrix<double>.NewInitialized(ss, cs);
			IDictionary<string, object> dmMap = (IDictionary<string, object>)dmObj;

			foreach (KeyValuePair<string, object> pair in dmMap)
			{
					string criterionName = pair.Key;
					RatingsByNamedCriterionReader rNCReader =
						new RatingsByNamedCriterionReader(ss, cs, pair);

					// A failing criterion marks the read invalid without stopping the loop, so
					// errors from every criterion are gathered.
					if (!rNCReader.Read())
					{
						AppendErrorsFrom(rNCReader);
						valid = false;
						}

					RatingsByCriterion<double> rbData = rNCReader.GetResult();

					// Ratings are still copied after a failed sub-read, provided a result was
					// returned.
					if (rbData != null)
						foreach (KeyValuePair<string, double> p in rbData)
						{
						string strategyName = p.Key;

						// The outer key is the strategy and the inner key is the criterion:
						// strategy A rated 7 under cost sets dm[A][cost] to 7.
						dm[strategyName][criterionName] = p.Value;
						}
					}  //  end foreach (KeyValuePair<string, object> pair in dmMap)

			decisionMatrix = dm;

			if (dm == null)
			{
				report = this.GetType().ToString() + ": Error: Fatal error: " +
					"The Decision Matrix could not be created";
				return dealWithError(report);
				}

			// Completeness is checked only when every criterion parsed, so missing-rating errors
			// are not reported on top of parse errors.
			if (valid)
			{
				string strategyCriterionList = dm.HasAllRatings();

				if (!(strategyCriterionList == string.Empty))
				{
					report = this.GetType().ToString() + ": Error: There is no rating for " +
							"this Strategy/Criterion pair: " +
							strategyCriterionList + " in the Decision Matrix.";
					return dealWithError(report);
					}
				}   //  end if (valid)

			return valid;
			}   //  end Read()

		public DecisionMatrix<double> GetResult()
		{
			return decisionMatrix;
			}
		} //end class
}    //  end namespace TELLARA.Readers
