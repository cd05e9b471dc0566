using System.Collections.Generic;

namespace TELLARA
{
    /// <summary>
    /// A SortedDictionary that also carries keyed comments; every constructor must create the
    /// comments map so AddComment never meets a null.
    /// </summary>
    public class CommentedSortedDictionary<TKey, TValue> : SortedDictionary<TKey, TValue>, ICommentable
    {

        private IDictionary<string, Comment> comments;
        public IDictionary<string, Comment> Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        public CommentedSortedDictionary()
            : base()
        {
            initializeComments();
        }

        public CommentedSortedDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
            initializeComments();
        }

        public CommentedSortedDictionary(IComparer<TKey> comparer)
            : base(comparer)
        {
            initializeComments();
        }

        public CommentedSortedDictionary(IDictionary<TKey, TValue> dictionary, IComparer<TKey> comparer)
            : base(dictionary, comparer)
        {
            initializeComments();
        }


        /// <summary>
        /// Get an instance of CommentedSortedDictionary with pre-specified comments capacity.
        /// This works assuming the default comparer for TKey since forcing the default
        /// is less obtrusive than forcing a specified comparer -- the comparer
        /// in the client code may be developed due to the nature of the dictionary keys.
        /// </summary>
        /// <param name="commentsCapacity">Capacity for pre-allocation. If not forced, arbitrary amount of 2 entries will be pre-allocated.</param>
        public CommentedSortedDictionary(int commentsCapacity)
            : this()
        {
            // This replaces the default-capacity map that this() already created, so only the
            // requested capacity remains.
            initializeComments(commentsCapacity);
        }


        /// <summary>
        /// Get an instance of CommentedSortedDictionary with the specified comparer
        /// and pre-specified comments capacity.
        /// </summary>
        /// <param name="commentsCapacity">Capacity for pre-allocation. If not forced, arbitrary amount of 2 entries will be pre-allocated.</param>
        public CommentedSortedDictionary(IComparer<TKey> comparer, int commentsCapacity)
            : this(comparer)
        {
            initializeComments(commentsCapacity);
        }


        private void initializeComments(int capacity)
        {
            this.Comments = new Dictionary<string, Comment>(capacity);
        }


        private void initializeComments()
        {
            initializeComments(2);
        }

        public void AddComment(Comment comment)
        {
            // A null key is passed on to CommentOperations, which decides what key an unkeyed
            // comment gets.
            AddComment(null, comment);
        }

        public void AddComment(string key, Comment comment)
        {
            CommentOperations.AddComment(Comments, key, comment);
        }

    }
}
