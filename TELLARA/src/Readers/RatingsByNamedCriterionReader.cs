/*
 * Reads one decision matrix column: a criterion name paired with a map of ratings per strategy.
 * Read looks the criterion up in the criteria set and hands the map, with the strategy set, to a
 * RatingsByCriterionReader. On failure it copies that reader's errors. It then tags any resulting
 * ratings with the criterion as their owner.
 */
using System.Collections.Generic;

namespace TELLARA.Readers
{
    public class RatingsByNamedCriterionReader : TELLARAReaderBase
    {
        private RatingsByCriterion<double> cRatings;
        private StrategiesSet ss;
        private CriteriaSet cs;
        private KeyValuePair<string, object> criterionNameAndRatings;

        public RatingsByNamedCriterionReader(StrategiesSet ss, CriteriaSet cs, KeyValuePair<string, object> criterionNameAndRatings)
        {
            this.ss = ss;
            this.cs = cs;
            this.criterionNameAndRatings = criterionNameAndRatings;
        }

        public override bool Read()
        {
            string critName = criterionNameAndRatings.Key;
            bool result = true;
            CriterionInSet criterion = null;
            // When names repeat, the loop keeps the last criterion with a matching name.
            foreach (CriterionInSet cri in cs)
            {
                if (cri.Name == critName)
                {
                    criterion = cri;
                }
            }

            // An unknown criterion is reported but reading continues, so its ratings are still
            // parsed and left with a null owner.
            if (criterion == null)
            {
                string errorMessage = GetType().ToString() + ": Error: The Criterion '" + critName + "' referred in the Decision Matrix is not defined in Criteria set.";
                dealWithError(errorMessage);
                result = false;
            }

            object value = criterionNameAndRatings.Value;
            // A value that is not a string-keyed map stops reading here. Read returns whatever
            // dealWithError returns and leaves cRatings unchanged.
            if (!(value is IDictionary<string, object>))
            {
                string errorMessage = GetType().ToString() + ": Error: The Criterion '" + critName + "' ratings in the Decision Matrix is not a Strategy keyed object.";
                return dealWithError(errorMessage);
            }

            IDictionary<string, object> critValues = (IDictionary<string, object>)value;

            RatingsByCriterionReader rbcr = new RatingsByCriterionReader(critValues, ss, critName);
            if (!rbcr.Read())
            {
                AppendErrorsFrom(rbcr);
                result = false;
            }
            cRatings = rbcr.GetResult();
            if (cRatings != null)
            {
                cRatings.Owner = criterion;
            }
            return result;
        }

        public RatingsByCriterion<double> GetResult()
        {
            return cRatings;
        }

    }
}
