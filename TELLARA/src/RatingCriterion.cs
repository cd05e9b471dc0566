/*
 * A criterion in a set that also carries its ratings across strategies. RelevantData nests the
 * criterion's fields under its name and adds the ratings, keyed by strategy, under "Ratings".
 */
using System.Collections.Generic;

namespace TELLARA
{
    public class RatingCriterion<T> : CriterionInSet {

        public RatingsByCriterion<T> Ratings;

        public RatingCriterion(Criterion cis) : base(cis) {
        }

        public override IDictionary<string, object> RelevantData() {
            IDictionary<string, object> data = new Dictionary<string, object>();
            data.Add("Weight", Weight);
            data.Add("Maximizing", Maximizing);
            data.Add("#", this.Ordinal);
            data.Add("CID", CreationID);
            if (Comments.ContainsKey("0")) {
                data.Add("Comment", Comments["0"]);
            }
            IDictionary<string, object> rates = new Dictionary<string, object>();
            rates.Add(Name, data);

            // add the column for each strategy
            var tmp = new Dictionary<string, object>();
            // The constructor leaves Ratings unassigned, so it must be set before this runs. A
            // criterion named "Ratings" would make the later Add throw on the duplicate key.
            foreach (KeyValuePair<string, T> kvp in Ratings) {
                tmp.Add(kvp.Key, kvp.Value);
            }
            rates.Add("Ratings", tmp);
            return rates;
        }
    }
}
