/*
 * A strategy in a set that also holds an evaluation of any type and an optional rank. RelevantData
 * lists the rank, then the evaluation's own fields when it supplies them, or else the evaluation
 * itself. After that come the ordinal, creation ID, name and the comment stored under key "0".
 */
using System;
using System.Collections.Generic;

namespace TELLARA
{
    public class EvaluatedStrategyInSet<E> : StrategyInSet
    {
       public EvaluatedStrategyInSet(Strategy sis) : base(sis) { }
        private E evaluation;
        private Nullable<int> rankOrder;

        public E Evaluation { get { return evaluation; } set { evaluation = value; } }
        public Nullable<int> RankOrder { get { return rankOrder; } set { rankOrder = value; } }


      public override System.Collections.Generic.IDictionary<string, object> RelevantData()
      {
         IDictionary<string, object> result = new Dictionary<string, object>();
         result.Add("Rank", this.RankOrder);
         // Dictionary.Add throws on a repeated key, so an evaluation that supplies a field named
         // Rank, #, CID or Name makes this method throw.
         if (this.Evaluation is IRelevantData)
         {
            IRelevantData rd = (IRelevantData)this.Evaluation;
            foreach (KeyValuePair<string, object> item in rd.RelevantData())
            {
               result.Add(item);
            }
         }
         else
         {
            result.Add("Rank Indicator", this.Evaluation);
         }
         result.Add("#", Ordinal);
         result.Add("CID", CreationID);
         result.Add("Name", Name);
         if (Comments.ContainsKey("0"))
            result.Add("Comment", Comments["0"]);
         return result;
      }
    }
}
