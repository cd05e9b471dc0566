/*
 * Computes the discordance matrix: for each ordered pair of strategies, it takes the largest
 * rating gap on criteria where the comparator scores i below j and divides it by the largest
 * rating gap over all criteria. Calculate rebuilds three matrices on every call. It keeps the two
 * intermediate ones in fields so GetLatestMDRD and GetLatestMDR can return them afterwards. Before
 * the first Calculate, both of those return null.
 */
using System;

namespace TELLARA.Electre1
{
	public class DiscordanceIndicesMatrixCalculator
	{
		private DecisionMatrix<double> dm;
		private IStrategiesPairwiseComparator<double> spc;
		private SSMatrix<double> MDRD; //MaxDifferenceRatingsDiscordance
		private SSMatrix<double> MDR; //MaxDifferenceRatings
		private SSMatrix<double> DIM;

		public DecisionMatrix<double> DecisionMatrix {
			get{ return this.dm; }
			set{ this.dm = value; }
		}

		public IStrategiesPairwiseComparator<double> strategiesPairwiseComparator {
			get{ return this.spc; }
			set{ this.spc = value; }
		}

		public DiscordanceIndicesMatrixCalculator ()
		{
		}

		public DiscordanceIndicesMatrixCalculator(DecisionMatrix<double> decisionMatrix, IStrategiesPairwiseComparator<double> strategiesPairwiseComparator)
		{
			this.DecisionMatrix = decisionMatrix;
			this.spc = strategiesPairwiseComparator;
		}

		public SSMatrix<double> Calculate ()
		{
			StrategiesSet si = this.DecisionMatrix.StrategiesSet;
			CriteriaSet ci = this.DecisionMatrix.CriteriaSet;

			this.MDRD = SSMatrix<double>.NewInitialized (si);
			this.MDR = SSMatrix<double>.NewInitialized (si);
			this.DIM = SSMatrix<double>.NewInitialized (si);
			
			double MAX_i_j_k;
			double MAX_i_j_R;
			double val;
			double DIM_i_j;
			foreach (StrategyInSet si_i in si) {

				foreach (StrategyInSet si_j in si) {
					MAX_i_j_k = 0;
					MAX_i_j_R = 0;

					//finding the MAX (s_i - s_j) by k
					foreach (CriterionInSet ci_k in ci) {
						// Only criteria on which the comparator returns a negative value count
						// toward discordance; with PCF, that is when CompareRatings is negative.
						if(this.spc.Compare(ci_k.Name, si_i.Name, si_j.Name) < 0){
							val = this.DecisionMatrix[si_i.Name][ci_k.Name] - this.DecisionMatrix[si_j.Name][ci_k.Name];
							if(MAX_i_j_k < Math.Abs(val))
								MAX_i_j_k = Math.Abs(val);
						}

						//finding the MAX (s_i - s_j) by k for all k
						val = this.DecisionMatrix[si_i.Name][ci_k.Name] - this.DecisionMatrix[si_j.Name][ci_k.Name];
						if(MAX_i_j_R < Math.Abs(val))
							MAX_i_j_R = Math.Abs(val);
					}
					

					this.MDRD[si_i.Name][si_j.Name] = MAX_i_j_k;
					this.MDR[si_i.Name][si_j.Name] = MAX_i_j_R;

					DIM_i_j = 0;
					// If no criterion counts, the index stays 0, which also avoids 0/0 when i and
					// j rate identically, including the diagonal. Example: a gap of 3 on a counted
					// criterion and a largest overall gap of 5 give 0.6.
					if(MAX_i_j_k > 0 ){
						DIM_i_j = MAX_i_j_k / MAX_i_j_R;
					}
					this.DIM[si_i.Name][si_j.Name] = DIM_i_j;
					
				}
			}
			
			return this.DIM;
		}
		
		public SSMatrix<double> GetLatestMDRD ()
		{
			return this.MDRD;
		}

		public SSMatrix<double> GetLatestMDR ()
		{
			return this.MDR;
		}

	}
}
