using System.Collections.Generic;

namespace TELLARA
{
    public class RatedStrategy<T, U> : StrategyInSet
    {

        public StrategyRatings<T> Ratings;

        public RatedStrategy(Strategy cis)
            : base(cis)
        {
        }

        /// <summary>
        /// Ratings must be assigned before calling, because the loop does not check for null.
        /// </summary>
        public override IDictionary<string, object> RelevantData()
        {
            IDictionary<string, object> data = new Dictionary<string, object>();
            data.Add("#", this.Ordinal);
            data.Add("CID", CreationID);
            if (Comments.Count > 0)
            {
                data.Add("Comment", Comments["0"]);
            }
            IDictionary<string, object> rates = new Dictionary<string, object>();
            rates.Add(Name, data);

            // add the column for each criterion
            var tmp = new Dictionary<string, object>();
            foreach (KeyValuePair<string, T> kvp in Ratings)
            {
                tmp.Add(kvp.Key, kvp.Value);
            }
            rates.Add("Ratings", tmp);
            return rates;
        }
    }
}
