using System.Collections.Generic;
using System.Linq;

namespace TELLARA {
#region CommentOperations

    /// <summary>
    /// Implements operations on ICommentable objects.
    /// </summary>
    public static class CommentOperations {

        /// <summary>
        ///  Key to a dictionary... it might contain a number, but we need an unused key, so call this function.
        /// </summary>
        public static string GenerateKey(IDictionary<string, Comment> d, string origKey) {
            // With no key given, the current count is used as the base key.
            string key = origKey;
            if (key == null)
                key = d.Count.ToString();
            int i = 0;
            string ip = string.Empty;
            // Appends ".1", ".2", ... until free; e.g. with "0" and "0.1" present, key "0" yields
            // "0.2".
            while (d.ContainsKey(key + ip))
                ip = "." + (++i).ToString();
            return key + ip;
        }
        /// <summary>
        ///  Adds a comment under an unused key derived from the given one.
        /// </summary>
        public static void AddComment(IDictionary<string, Comment> d, string origKey, Comment note) {
            string key = GenerateKey(d, origKey);
            d.Add(key, note);
        }

    }

#endregion

}
