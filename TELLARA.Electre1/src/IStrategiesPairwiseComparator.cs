/*
 * Contract for scoring strategy i against strategy j on one named criterion.
 */
namespace TELLARA.Electre1
{
	public interface IStrategiesPairwiseComparator<T>
	{
		T Compare(string criterion, string strategy_i, string strategy_j);
	}
}
