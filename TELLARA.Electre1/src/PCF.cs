/*
 * Maps the decision matrix's CompareRatings result to 1 when it is zero or positive and to -1 when
 * it is negative, so a tie counts the same as a win.
 */
using System;

namespace TELLARA.Electre1
{
	public class PCF : IStrategiesPairwiseComparator<double>
	{
		public DecisionMatrix<Double> DecisionMatrix;
		
		public PCF ()
		{
		}
		public PCF(DecisionMatrix<double> decisionMatrix){
			this.DecisionMatrix = decisionMatrix;
		}
		public double Compare(string criterion, string strategy_i, string strategy_j)
		{
			int c = this.DecisionMatrix.CompareRatings(criterion, strategy_i, strategy_j);
			
			if(c >= 0){
				return 1;
			}
			
			return -1;
		}

	}	
}
