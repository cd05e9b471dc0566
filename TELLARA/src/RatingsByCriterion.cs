/*
 * Stores ratings of type T keyed by strategy name, together with an assignable owning criterion;
 * static New factories build instances either empty or prefilled.
 */
using System;

namespace TELLARA
{
	public class RatingsByCriterion<T> : SKeyValueVector<T>
	{
		Criterion owner;

		public Criterion Owner
		{
			get { return owner; }
			set { owner = value; }
			}


		protected RatingsByCriterion() : base() { }
		protected RatingsByCriterion(int capacity) : base(capacity) { }

		protected RatingsByCriterion(StrategiesSet ss) : this(ss.Count)
		{
			// Pre-fills one entry per strategy with default(T), for example 0.0 for double.
			foreach (StrategyInSet sIS in ss)
				Add(sIS.Name, default(T));
			}

		public static new RatingsByCriterion<T> New(int capacity)
		{
			RatingsByCriterion<T> rBC = new RatingsByCriterion<T>(capacity);
			return rBC;
			}

		public static new RatingsByCriterion<T> New(StrategiesSet ss)
		{
			return new RatingsByCriterion<T>(ss);
			}
		}
	}
