/*
 * Extends a list with a map of comments keyed by string; every constructor creates that map, and
 * both AddComment overloads pass it to CommentOperations to store a comment.
 */
using System.Collections.Generic;

namespace TELLARA
{
	/// <summary>
	/// A List that also carries keyed comments, allocated at construction with room for one entry.
	/// </summary>
	public class CommentedList<T>: List<T>, ICommentable
	{
		private IDictionary<string, Comment> comments;
		public IDictionary<string, Comment> Comments 
		{ 
			get { return comments; } 
			// The setter may replace the map that the constructors created, and AddComment then
			// uses the new one.
			set { comments = value; }
		}

		public CommentedList()
			: base()
		{
			initializeComments();
		}

		public CommentedList(IEnumerable<T> collection)
			: base(collection)
		{
			initializeComments();
		}

		public CommentedList(int capacity)
			: base(capacity)
		{
			initializeComments();
		}

		private void initializeComments()
		{
			this.Comments = new Dictionary<string, Comment>(1);
		}


		public void AddComment(Comment comment)
		{
			AddComment(null, comment);
		}

		public void AddComment(string key, Comment comment)
		{
         CommentOperations.AddComment(Comments, key,comment);
		}

	}
}
