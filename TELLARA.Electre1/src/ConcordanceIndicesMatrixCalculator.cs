namespace TELLARA.Electre1
{
	/// <summary>
	/// Concordance index: the sum of the weights of the criteria on which i is at least as good
	/// as j, for each ordered pair.
	/// </summary>
	public class ConcordanceIndicesMatrixCalculator
	{
		private DecisionMatrix<double> dm;
		private IStrategiesPairwiseWeightedComparator<double> spwc;
		private CriteriaWeights criteriaWeights;

		public DecisionMatrix<double> DecisionMatrix {
			get{ return this.dm; }
			set{ this.dm = value; }
		}

		public IStrategiesPairwiseWeightedComparator<double> StrategiesPairwiseWeightedComparator {
			get{ return this.spwc; }
			set{ this.spwc = value; }
		}

		public ConcordanceIndicesMatrixCalculator ()
		{
		}
		public ConcordanceIndicesMatrixCalculator(DecisionMatrix<double> decisionMatrix, IStrategiesPairwiseWeightedComparator<double> strategiesPairwiseWeightedComparator, CriteriaWeights criteriaWeights)
		{
			this.DecisionMatrix = decisionMatrix;
			this.StrategiesPairwiseWeightedComparator = strategiesPairwiseWeightedComparator;
			this.criteriaWeights = criteriaWeights;
		}
		
		public SSMatrix<double> Calculate ()
		{
			StrategiesSet si = this.DecisionMatrix.StrategiesSet;
			CriteriaSet ci = this.DecisionMatrix.CriteriaSet;
			
			SSMatrix<double> ConcordanceIndicesMatrix = SSMatrix<double>.NewInitialized(si);

			double val;
			double ccSum;
			foreach (StrategyInSet si_i in si) {
				
				foreach (StrategyInSet si_j in si) {
					ccSum = 0;
					foreach (CriterionInSet ci_c in ci) {
						val = this.StrategiesPairwiseWeightedComparator.Compare(ci_c.Name, si_i.Name, si_j.Name);
						
						// A criterion adds its weight when i is at least as good as j. Example: with
						// weights 0.5, 0.3 and 0.2, winning the first, tying the second and losing
						// the third gives 0.8.
						if(val >= 0){ //0 is only indifference, -1.n*wc and -1 not comparable
							ccSum += this.criteriaWeights[ci_c.Name];
						}
					}
					
					ConcordanceIndicesMatrix[si_i.Name][si_j.Name] = ccSum;
				}
			}

			return ConcordanceIndicesMatrix;
		}
	}
}
