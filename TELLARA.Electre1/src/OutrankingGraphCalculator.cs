/*
 * Turns the concordance and discordance matrices into a 0/1 outranking matrix. A cell is 1 when
 * i's concordance over j reaches the concordance threshold and its discordance stays within the
 * discordance threshold.
 */
namespace TELLARA.Electre1
{
	public class OutrankingGraphCalculator
	{
		private DecisionMatrix<double> dm;
		private SSMatrix<double> ConcordanceIndicesMatrix;
		private SSMatrix<double> DiscordanceIndicesMatrix;
		private double ConcordanceThreshold;
		private double DiscordanceThreshold;
		
		public DecisionMatrix<double> DecisionMatrix {
			get{ return this.dm; }
			set{ this.dm = value; }
		}
		
		public OutrankingGraphCalculator ()
		{
		}
		public OutrankingGraphCalculator(DecisionMatrix<double> decisionMatrix, SSMatrix<double> concordanceIndicesMatrix, SSMatrix<double> discordanceIndicesMatrix, DataPair<double> ConcordanceDiscordanceThresholdPair)
		{
			this.DecisionMatrix = decisionMatrix;
			this.ConcordanceIndicesMatrix = concordanceIndicesMatrix;
			// The pair's first value is the concordance threshold and its second value is the
			// discordance threshold.
			this.ConcordanceThreshold = ConcordanceDiscordanceThresholdPair.FirstValue;
			this.DiscordanceIndicesMatrix = discordanceIndicesMatrix;
			this.DiscordanceThreshold = ConcordanceDiscordanceThresholdPair.SecondValue;
		}
		
		public SSMatrix<double> Calculate ()
		{
			StrategiesSet si = this.DecisionMatrix.StrategiesSet;
			SSMatrix<double> OutrankingGraph = SSMatrix<double>.NewInitialized(si);
			
			double val;
			foreach (StrategyInSet si_i in si) {
				
				foreach (StrategyInSet si_j in si) {
					val = 0;
					// Both bounds are inclusive. Example: with thresholds 0.7 and 0.3, concordance
					// 0.7 with discordance 0.3 gives 1, while discordance 0.31 gives 0. Diagonal
					// cells go through the same test.
					if(	this.ConcordanceIndicesMatrix[si_i.Name][si_j.Name] >= this.ConcordanceThreshold
					   && this.DiscordanceIndicesMatrix[si_i.Name][si_j.Name] <= this.DiscordanceThreshold
					   ){
						val = 1;
					}
					
					OutrankingGraph[si_i.Name][si_j.Name] =  val;
				}
			}
			
			return OutrankingGraph;
		}
	}
}
