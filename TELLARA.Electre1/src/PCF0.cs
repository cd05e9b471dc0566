using System;

namespace TELLARA.Electre1
{
	/// <summary>
	/// Three-way comparator returning 1, 0 or -1, so a tie is told apart from a win.
	/// </summary>
	public class PCF0 : IStrategiesPairwiseComparator<double>
	{
		public DecisionMatrix<Double> DecisionMatrix;

		public PCF0 ()
		{
		}
		public PCF0(DecisionMatrix<double> decisionMatrix){
			this.DecisionMatrix = decisionMatrix;
		}

		public double Compare(string criterion, string strategy_i, string strategy_j)
		{
			int c = this.DecisionMatrix.CompareRatings(criterion, strategy_i, strategy_j);
						
			if(c > 0)
				return 1;
			
			if(c == 0)
				return 0;
			
			return -1;
		}

	}
}
