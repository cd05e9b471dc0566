/*
 * A named strategy carrying a creation ID from a static counter shared by all strategies. A named
 * one takes the next counter value as both its numeral and its creation ID. One built from a data
 * piece takes only a fresh creation ID, and a copy keeps its source's ID.
 */
using System;
using System.Collections.Generic;

namespace TELLARA
{
	public class Strategy : DataPieceAdapter, IStrategy
	{
      protected static int BaseCounter = 0; //initial value...
		public int CreationID;
      public Strategy(String name)
      {
          Numeral = BaseCounter = BaseCounter + 1;
			 CreationID = BaseCounter;
          Name = name;
      }
      public Strategy(DataPieceAdapter dpa)
         : base(dpa)
      {
          CreationID = BaseCounter = BaseCounter + 1;
      }
      public Strategy(Strategy s)
         : base(s)
      {
         CreationID = s.CreationID;
      }

      public virtual System.Collections.Generic.IDictionary<string, object> RelevantData()
      {
         IDictionary<string, object> result = new Dictionary<string, object>();
         result.Add("Name", Name);
         result.Add("#", Numeral);
         result.Add("CID", CreationID);
         if (Comments.ContainsKey("0"))
            result.Add("Comment", Comments["0"]);
         return result;
      }

   }
}
