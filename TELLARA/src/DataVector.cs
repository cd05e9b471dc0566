/*
 * A commented list used as the base for data vectors. NewInitialized returns a vector already
 * holding capacity default entries, so indexes 0 to capacity-1 exist at once.
 */
using System.Collections.Generic;

namespace TELLARA
{
	public class DataVector<T> : CommentedList<T>, IDataVector<T>
	{
		protected DataVector() : base() { }
		protected DataVector(int capacity) : base(capacity) { }
		public DataVector(IEnumerable<T> collection) : base(collection) { }

		public static DataVector<T> NewInitialized(int capacity)
		{
			DataVector<T> result = new DataVector<T>(capacity);
			for (int i = 0; i < capacity; i++)
			{
				result.Add(default(T));
			}
			return result;
		}
	}
}
