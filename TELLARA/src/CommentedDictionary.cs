/*
 * A Dictionary that also carries a separate string-keyed table of Comment objects, kept apart from
 * its key/value entries. Every constructor passes its arguments to the matching Dictionary
 * constructor and then creates the comment table, so Comments is non-null after construction
 * unless the setter replaces it. Adding a comment goes through CommentOperations.AddComment on
 * this table.
 */
using System.Collections.Generic;

namespace TELLARA
{
    public class CommentedDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ICommentable
    {
        /// <summary>
        /// Comments are keyed by string whatever TKey is, so they never mix with the dictionary's
        /// own entries.
        /// </summary>
        private IDictionary<string, Comment> comments;

        public IDictionary<string, Comment> Comments
        {
            get { return comments; }
            set { this.comments = value; }
        }

        public CommentedDictionary()
            : base()
        {
            initializeComments();
        }

        public CommentedDictionary(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
            initializeComments();
        }

        public CommentedDictionary(IEqualityComparer<TKey> comparer)
            : base(comparer)
        {
            initializeComments();
        }

        public CommentedDictionary(int capacity)
            : base(capacity)
        {
            initializeComments();
        }

        /// <summary>
        /// Sizes the entry table and the comment table separately; every other constructor gives
        /// the comment table an initial capacity of 2.
        /// </summary>
        public CommentedDictionary(int capacity, int commentsCapacity)
            : base(capacity)
        {
            initializeComments(commentsCapacity);
        }

        public CommentedDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
            : base(dictionary, comparer)
        {
            initializeComments();
        }

        public CommentedDictionary(int capacity, IEqualityComparer<TKey> comparer)
            : base(capacity, comparer)
        {
            initializeComments();
        }

        /// <summary>
        /// Used when deserializing: the base restores the entries, but the comment table is created
        /// empty rather than read from info.
        /// </summary>
        protected CommentedDictionary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            initializeComments();
        }

        private void initializeComments(int capacity)
        {
            Comments = new Dictionary<string, Comment>(capacity);
        }

        private void initializeComments() {
            initializeComments(2);
        }

        public void AddComment(Comment comment)
        {
            // The null key is passed on as is; what it turns into is decided by
            // CommentOperations.AddComment.
            AddComment(null, comment);
        }

        public void AddComment(string key, Comment comment)
        {
            CommentOperations.AddComment(Comments, key, comment);
        }
    }
}
