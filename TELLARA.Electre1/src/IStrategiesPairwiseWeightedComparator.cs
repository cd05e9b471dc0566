namespace TELLARA.Electre1
{
	/// <summary>
	/// A pairwise comparator whose result is scaled by the criterion weight.
	/// </summary>
	public interface IStrategiesPairwiseWeightedComparator<T> : IStrategiesPairwiseComparator<T>
	{
	}
}
