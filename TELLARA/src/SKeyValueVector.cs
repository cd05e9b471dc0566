/*
 * A string-keyed dictionary with comments that can flatten itself for output. The constructors are
 * protected, so instances come from the static factories; NewInitialized fills each given key with
 * default(T). RelevantData renumbers entries 1..n in enumeration order and replaces values that
 * provide RelevantData with their flattened form. The named overload wraps that result under a key
 * the caller chooses.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELLARA
{
    /// <summary>
    /// Vector with keys of type string; the Dictionary&lt;string,T> adds Comments<br />
    /// Vector is a Dictionary&lt;string,T> with Comment&lt;string,Comment> and a constructor SKeyValueVector.New();
    /// It is also extended with RelevantData() to support Excel output.
    /// </summary>
    /// <typeparam name="T">value </typeparam>
    public class SKeyValueVector<T>
        : CommentedDictionary<string, T>,
            ISKeyValueVector<T>,
            IDictionary<string, T>,
            ICommentable,
            IRelevantData,
            INamedRelevantData
    {
        protected SKeyValueVector()
            : base()
        {
        }
        protected SKeyValueVector(int capacity)
            : base(capacity)
        {
        }

        public static SKeyValueVector<T> New(int capacity)
        {
            var newElement = new SKeyValueVector<T>(capacity);
            return newElement;
        }

        public static SKeyValueVector<T> NewInitialized(ICollection<string> Keys)
        {
            SKeyValueVector<T> collector = new SKeyValueVector<T>(Keys.Count);
            foreach (string key in Keys)
            {
                // Add throws on a duplicate key, so a key collection with repeats fails partway.
                collector.Add(key, default(T));
            }
            return collector;
        }

        public virtual IDictionary<string, object> RelevantData()
        {
            int n = this.Count;
            IDictionary<string, object> colector = new Dictionary<string, object>(n);
            int i = 0;
            foreach (KeyValuePair<string, T> kvp in this)
            {
                // The original keys are dropped: the first entry enumerated becomes "1", the
                // second "2", and so on.
                i++;
                object o;
                // Nested vectors such as matrix rows implement IRelevantData themselves, so they
                // are flattened recursively.
                if (kvp.Value is IRelevantData)
                {
                    o = ((IRelevantData)kvp.Value).RelevantData();
                } else {
                    o = kvp.Value;
                }
                colector.Add(i.ToString().Trim(), o);
            }
            // Only the comment stored under key "0" is written.
            if (this.Comments.ContainsKey("0"))
            {
                // The "Comment" key cannot collide with the numeric keys generated above.
                colector.Add("Comment", this.Comments["0"]);
            }

            return colector;
        }

        public virtual IDictionary<string, object> RelevantData(string dataName)
        {
            IDictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(dataName, RelevantData());
            return dictionary;
        }
    }
}
