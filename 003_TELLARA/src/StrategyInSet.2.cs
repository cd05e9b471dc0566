using System.Collections.Generic;

namespace TELLARA
{
	public class StrategyInSet : Strategy, IInSet
	{
       /// <summary>
       /// Ordinal is virtual so that subclasses can rank strategies differently from the creation
       /// numeral.
       /// </summary>
       public virtual int Ordinal { get { return Numeral; } }

      public StrategyInSet(string name) : base(name) { }
      public StrategyInSet(Strategy sis) : base(sis) { }

      /// <summary>
      /// This matches the base export except that "#" comes from Ordinal.
      /// </summary>
      public override System.Collections.Generic.IDictionary<string, object> RelevantData()
      {
         IDictionary<string, object> result = new Dictionary<string, object>();
         result.Add("Name", Name);
         result.Add("#", Ordinal);
         result.Add("CID", CreationID);
         if (Comments.Count > 0)
            result.Add("Comment", Comments["0"]);
         return result;
      }


	}
}
