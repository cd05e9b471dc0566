using System.Collections.Generic;

namespace TELLARA
{
	/// <summary>
	/// Objects that implement this interface contain comments associated with them
	/// </summary>
	public interface ICommentable
	{
		IDictionary<string, Comment> Comments { get; }
		void AddComment(Comment comment);
		/// <summary>
		/// The key overload lets a comment be stored under a chosen name in Comments.
		/// </summary>
		void AddComment(string key, Comment comment);
		}
	}
