/*
 * Creates DiscordanceIndicesMatrixCalculator instances, either empty, to be filled through its
 * DecisionMatrix and strategiesPairwiseComparator properties before Calculate, or with both
 * supplied up front.
 */
using System;

namespace TELLARA.Electre1
{
	public class DiscordanceIndicesMatrixCalculatorFactory
	{
		public DiscordanceIndicesMatrixCalculatorFactory ()
		{
		}
		
		public DiscordanceIndicesMatrixCalculator GetDiscordanceIndicesMatrixCalculator()
		{
			return new DiscordanceIndicesMatrixCalculator();
		}

		public DiscordanceIndicesMatrixCalculator GetDiscordanceIndicesMatrixCalculator(DecisionMatrix<Double> decisionMatrix, IStrategiesPairwiseComparator<Double> strategiesPairwiseComparator)
		{
			return new DiscordanceIndicesMatrixCalculator(decisionMatrix, strategiesPairwiseComparator);
		}
	}
}
