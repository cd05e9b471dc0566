/*
 * Wraps another pairwise comparator and multiplies its result by the criterion's weight, so one
 * object serves both the weighted and the unweighted comparator interfaces.
 */
using System;

namespace TELLARA.Electre1
{
	public class PWCF : IStrategiesPairwiseWeightedComparator<double>, IStrategiesPairwiseComparator<double>
	{
		private IStrategiesPairwiseComparator<Double> StrategiesPairwiseComparator;
		
		public CriteriaWeights CriteriaWeights;


		/// <summary>
		/// This overload leaves CriteriaWeights unset; the public field must be assigned before
		/// Compare, which indexes it.
		/// </summary>
		public PWCF (IStrategiesPairwiseComparator<Double> strategiesPairwiseComparator)
		{
			this.StrategiesPairwiseComparator = strategiesPairwiseComparator;
		}
		
		public PWCF (IStrategiesPairwiseComparator<Double> strategiesPairwiseComparator, CriteriaWeights CriteriaWeights)
		{
			this.StrategiesPairwiseComparator = strategiesPairwiseComparator;
			this.CriteriaWeights = CriteriaWeights;
		}
		 
		public double  Compare(string criterion, string strategy_i, string strategy_j)
		{
			return this.StrategiesPairwiseComparator.Compare(criterion, strategy_i, strategy_j) * this.CriteriaWeights[criterion];
		}


	}
}
