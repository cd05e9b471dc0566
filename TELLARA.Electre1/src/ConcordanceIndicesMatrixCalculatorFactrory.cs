/*
 * Builds ConcordanceIndicesMatrixCalculator instances, either empty for later setup or with the
 * decision matrix, weighted comparator and criteria weights that Calculate reads.
 */
using System;

namespace TELLARA.Electre1
{
	public class ConcordanceIndicesMatrixCalculatorFactrory
	{
		public ConcordanceIndicesMatrixCalculatorFactrory ()
		{
		}

		/// <summary>
		/// Only the three-argument overload supplies criteria weights, because the calculator
		/// exposes no setter for them.
		/// </summary>
		public ConcordanceIndicesMatrixCalculator GetPairwisePreferenceLevelsCalculator()
		{
			return new ConcordanceIndicesMatrixCalculator();
		}

		public ConcordanceIndicesMatrixCalculator GetPairwisePreferenceLevelsCalculator(DecisionMatrix<Double> decisionMatrix, IStrategiesPairwiseWeightedComparator<double> strategiesPairwiseWeightedComparator, CriteriaWeights criteriaWeights)
		{
			return new ConcordanceIndicesMatrixCalculator(decisionMatrix, strategiesPairwiseWeightedComparator, criteriaWeights);
		}
	}
}
