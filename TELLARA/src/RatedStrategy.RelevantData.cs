using System.Collections.Generic;

namespace TELLARA
{
   /// <summary>
   /// Exports as { name : { Rank, Rank Indicator, #, CID, Comment? }, "Ratings" : { criterion :
   /// rating } }.
   /// </summary>
   public partial class RatedStrategy<R,E> : EvaluatedStrategyInSet<E>
   {
      public override System.Collections.Generic.IDictionary<string, object> RelevantData()
      {
         // The object relevant to this class' section in the final results
         IDictionary<string, object> result = new Dictionary<string, object>();
         result.Add("Rank", RankOrder);
         result.Add("Rank Indicator", Evaluation);
         result.Add("#", Ordinal);
         result.Add("CID", CreationID);
         if (Comments.ContainsKey("0"))
            result.Add("Comment", Comments["0"]);

         // All this must be wrapped in an object associated with strategy name in a name-keyed
         // enclosure. i.e. { "name" : { "Rank": int, ...}, "Ratings" }

         IDictionary<string, object> enclosure = new Dictionary<string,object>();
         enclosure.Add(this.Name, result);

         // Ratings
         IDictionary<string, object> evaluations = new Dictionary<string, object>();
         // Ratings must be set before export, or this loop throws.
         foreach (KeyValuePair<string, R> kvp in Ratings)
         {
            evaluations.Add(kvp.Key, kvp.Value);
         }

         // A strategy named "Ratings" would clash with this key.
         enclosure.Add("Ratings", evaluations);
         return enclosure;
      }

   }
}
