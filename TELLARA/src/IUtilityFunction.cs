namespace TELLARA
{
	public interface IUtilityFunction<U, R>: ICommentable
	{
		 /// <param name="rating">The argument must be an element of the rating type domain</param>
		 /// <returns>a value of U</returns>
		U ValueAt(R rating);

		/// <param name="fractRating">An element in the unit interval universe (between 0 an 1)</param>
		U ValueAtFraction(double fractRating);
		bool Defined {get; set;}
		}

	}
