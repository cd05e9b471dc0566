namespace TELLARA
{
	/// <summary>
	/// An immutable pair. IsSet needs both values to be non-null, so for value types the ordinary
	/// instance always counts as set.
	/// </summary>
	public class DataPair<T>
	{
		public static DataPair<T> GetNullInstance()
		{
			// A single shared instance per T, whose IsFirstSet and IsSecondSet are always false.
			return DataNullPair<T>.NullInstance;
		}


		private T firstValue;
		private T secondValue;

		public DataPair()
		{
			this.firstValue = default(T);
			this.secondValue = default(T);
		}
		public DataPair(T first, T second)
		{
			this.firstValue = first;
			this.secondValue = second;
		}
		public bool IsSet { get { return IsFirstSet && IsSecondSet; } }
		public virtual bool IsFirstSet { get { return (FirstValue != null) ? true : false; } }
		public virtual bool IsSecondSet { get { return (SecondValue != null) ? true : false; } }
		public T FirstValue { get { return firstValue; } }
		public T SecondValue { get { return secondValue; } }

		/// <summary>
		/// The class is used to provide a common "null" value for all types,
		/// via nested Singleton-like operation.
		/// It is nested private class implemented to have all the desired functionality
		/// exchangeably with a regular instance of the parent to which it belongs.
		/// </summary>
		private class DataNullPair<T1> : DataPair<T1>
		{
			/// <summary>
			/// The null pair holds default values, so callers must test IsSet before reading the
			/// values.
			/// </summary>
			public static DataPair<T1> NullInstance = new DataNullPair<T1>();
			public override bool IsFirstSet { get { return false; } }
			public override bool IsSecondSet { get { return false; } }
		}
	}
}
