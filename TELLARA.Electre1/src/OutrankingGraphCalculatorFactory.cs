/*
 * Creates OutrankingGraphCalculator instances; the empty one offers only a DecisionMatrix setter,
 * so matrices and thresholds can be given only through the four-argument overload.
 */
using System;

namespace  TELLARA.Electre1
{
	public class OutrankingGraphCalculatorFactory
	{
		public OutrankingGraphCalculatorFactory ()
		{
		}
		public OutrankingGraphCalculator GetOutrankingGraphCalculator()
		{
			return new OutrankingGraphCalculator();
		}
		public OutrankingGraphCalculator GetOutrankingGraphCalculator(DecisionMatrix<Double> decisionMatrix, SSMatrix<Double> ConcordanceIndicesMatrix, SSMatrix<Double> DiscordanceIndicesMatrix, DataPair<Double> ConcordanceDiscordanceThresholdPair)
		{
			return new OutrankingGraphCalculator(decisionMatrix, ConcordanceIndicesMatrix, DiscordanceIndicesMatrix, ConcordanceDiscordanceThresholdPair);
		}
	}
}
