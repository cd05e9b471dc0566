/*
 * Reports the same fields as Strategy.RelevantData, but puts Ordinal instead of Numeral under "#".
 */
using System.Collections.Generic;

namespace TELLARA
{
	public partial class StrategyInSet : Strategy, IInSet
	{
      public override System.Collections.Generic.IDictionary<string, object> RelevantData()
      {
         IDictionary<string, object> result = new Dictionary<string, object>();
         result.Add("Name", Name);
         result.Add("#", Ordinal);
         result.Add("CID", CreationID);
         if (Comments.ContainsKey("0"))
            result.Add("Comment", Comments["0"]);
         return result;
      }


	}
}
