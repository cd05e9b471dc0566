/*
 * A criterion placed in a set: Ordinal exposes Numeral as its position, and RelevantData reports
 * that ordinal under "#" alongside the same fields as Criterion.
 */
using System.Collections.Generic;


namespace TELLARA
{
    public class CriterionInSet : Criterion, IInSet
    {
        public virtual int Ordinal
        {
            get
            {
                return Numeral;
            }
        }

        public CriterionInSet(string name)
            : base(name)
        {

        }

        /// <summary>
        /// Goes through the Criterion copy constructor, so c keeps its CreationID, weight,
        /// direction and bounds.
        /// </summary>
        public CriterionInSet(Criterion c)
            : base(c)
        {
        }

        public override IDictionary<string, object> RelevantData()
        {
            IDictionary<string, object> altData = new Dictionary<string, object>();
            altData.Add("Name", Name);
            altData.Add("Weight", Weight);
            altData.Add("Maximizing", Maximizing);
            altData.Add("#", this.Ordinal);
            altData.Add("CID", CreationID);
            if (Comments.ContainsKey("0"))
            {
                altData.Add("Comment", Comments["0"]);
            }
            return altData;
        }
    }
}
