/*
 * Returns a graded preference: the rating of i minus the rating of j on a criterion, sign-flipped
 * for minimizing criteria and divided by that criterion's entry in Mdrc.
 */
using System;

namespace TELLARA.Electre1
{
	public class PCFF : IStrategiesPairwiseComparator<double>
	{
		public DecisionMatrix<Double> DecisionMatrix;
		
		public ISKeyValueVector<Double> Mdrc;
		
		public PCFF ()
		{
		}
		
		public PCFF (DecisionMatrix<Double> decisionMatrix, ISKeyValueVector<Double> mdrc)
		{
			this.DecisionMatrix = decisionMatrix;
			this.Mdrc = mdrc;
		}
		
		public double Compare(string criterion, string strategy_i, string strategy_j)
		{
			bool cm = this.DecisionMatrix.CriteriaSet.findByName (criterion).Maximizing;
			// Example: ratings 4 and 7 on a minimizing criterion with an Mdrc of 6 give (4 - 7) *
			// -1 / 6 = 0.5.
			int coefficient = ((cm == true) ? 1 : -1);
			
			double pref = this.DecisionMatrix [strategy_i] [criterion] - this.DecisionMatrix [strategy_j] [criterion];
				 pref *= coefficient;
				 pref /= this.Mdrc [criterion];
			
			return pref;
		}
		
	}
}
