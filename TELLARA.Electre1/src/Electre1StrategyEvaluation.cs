/*
 * Holds per-strategy tallies of outranking outcomes: how many strategies it outranks, is outranked
 * by, cannot compare with, and is indifferent to. RelevantData exposes these tallies as a labelled
 * dictionary. The nested comparers order evaluations by one tally or by all four.
 */
using System.Collections.Generic;

namespace TELLARA.Electre1
{
	public class Electre1StrategyEvaluation : IRelevantData
	{
		public int Outranks;
		public int OutrankedBys;
		public int Incomparables;
		public int Indifferences;

		private Electre1StrategyEvaluation ()
		{
		}

		/// <summary>
		/// New leaves the fields at their int default of 0, so it yields the same counts as
		/// NewInitialized.
		/// </summary>
		public static Electre1StrategyEvaluation New ()
		{ //factory method hiding the constructor
			return new Electre1StrategyEvaluation ();
		}

		public static Electre1StrategyEvaluation NewInitialized ()
		{ //factory method hiding the constructor
			Electre1StrategyEvaluation ese = new Electre1StrategyEvaluation ();

			ese.Outranks = 0;
			ese.OutrankedBys = 0;
			ese.Incomparables = 0;
			ese.Indifferences = 0;

			return ese;
		}

		/// <summary>
		/// Keys are display labels, not field names; for example, OutrankedBys appears under
		/// "Outranked by's". A fresh dictionary is built on each call.
		/// </summary>
		public virtual IDictionary<string, object> RelevantData()
		{
			IDictionary<string, object> relevantData = new Dictionary<string, object> ();
			relevantData.Add("Outranks", Outranks);
			relevantData.Add("Outranked by's", OutrankedBys);
			relevantData.Add("Incomparables", Incomparables);
			relevantData.Add("Indifferences", Indifferences);
			return relevantData;
		}

		public class OutranksComparer: IComparer<Electre1StrategyEvaluation>
		{
			public int Compare(Electre1StrategyEvaluation ese1, Electre1StrategyEvaluation ese2){
				Comparer<int> c = Comparer<int>.Default;
				return c.Compare(ese1.Outranks, ese2.Outranks);
			}
		}

		public class OutrankedByComparer: IComparer<Electre1StrategyEvaluation>
		{
			public int Compare(Electre1StrategyEvaluation ese1, Electre1StrategyEvaluation ese2){
				Comparer<int> c = Comparer<int>.Default;
				return c.Compare(ese1.OutrankedBys, ese2.OutrankedBys);
			}
		}

		public class IncomparableComparer: IComparer<Electre1StrategyEvaluation>
		{
			public int Compare(Electre1StrategyEvaluation ese1, Electre1StrategyEvaluation ese2){
				Comparer<int> c = Comparer<int>.Default;
				return c.Compare(ese1.Incomparables, ese2.Incomparables);
			}
		}

		public class IndifferentComparer: IComparer<Electre1StrategyEvaluation>
		{
			public int Compare(Electre1StrategyEvaluation ese1, Electre1StrategyEvaluation ese2){
				Comparer<int> c = Comparer<int>.Default;
				return c.Compare(ese1.Indifferences, ese2.Indifferences);
			}
		}

		/// <summary>
		/// Orders by Outranks ascending, then by OutrankedBys descending through the negated
		/// compare, then by Indifferences, then by Incomparables. Example: (3 outranks, 1
		/// outranked-by) sorts after (3, 2), because -Compare(1, 2) gives 1.
		/// </summary>
		public class All4Comparer: IComparer<Electre1StrategyEvaluation>
		{
			public int Compare(Electre1StrategyEvaluation ese1, Electre1StrategyEvaluation ese2){

				Comparer<int> c = Comparer<int>.Default;
				int comparison = c.Compare(ese1.Outranks, ese2.Outranks);
				if (comparison == 0)
					comparison = - c.Compare(ese1.OutrankedBys, ese2.OutrankedBys);
				if (comparison == 0)
					comparison = c.Compare(ese1.Indifferences, ese2.Indifferences);
				if (comparison == 0)
					comparison = c.Compare(ese1.Incomparables, ese2.Incomparables);
			
				return comparison;
			}
		}
	}
}
