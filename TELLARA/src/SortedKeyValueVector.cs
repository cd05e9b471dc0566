namespace TELLARA {
#region Sorted Key-Value Vector

    /// <summary>
    /// Defines a vector of elements that can also be used as a sorted dictionary.
    /// </summary>
    public class SortedKeyValueVector<T> : CommentedSortedDictionary<string, T>, ISKeyValueVector<T> {

    #region Constructors

        /// <summary>
        /// Protected: instances are made only through derived types.
        /// </summary>
        protected SortedKeyValueVector()
            : base() {
        }

    #endregion

    }

#endregion

}
