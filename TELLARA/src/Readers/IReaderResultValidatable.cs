namespace TELLARA.Readers
{
	/// <summary>
	/// Interface for readers that can validate their result.
	/// </summary>
	internal interface IReaderResultValidatable<T>
	{
		/// <summary>
		/// Validates the result.
		/// </summary>
		/// <returns>True if it is valid, false otherwise</returns>
		bool ValidateResult(T propositions);
		}
	}
