/*
 * A do-nothing utility function shared through the static NullInstance. It returns default(U) for
 * any rating, reports itself as undefined and as a null instance, and ignores writes to those
 * flags and every added comment. The sealed class and private constructor leave the static
 * constructor as the only place it is built.
 */
using System.Collections.Generic;

namespace TELLARA
{
    public sealed class UtilityFunctionNullInstance<U, R> : IUtilityFunction<U, R>, ICommentable
    {
        public static UtilityFunctionNullInstance<U, R> NullInstance;
        static UtilityFunctionNullInstance() {
        NullInstance = new UtilityFunctionNullInstance<U, R>();
            NullInstance = new UtilityFunctionNullInstance<U, R>();
                }

        private UtilityFunctionNullInstance()
        {
            // Comments has no setter and AddComment never stores anything, so the table stays
            // empty through this class's own members.
            comments = new Dictionary<string, Comment>(0);
        }

        public U ValueAt(R rating)
        {
            // For numeric U this is zero, for example 0.0 for double.
            return default(U);
        }

        public U ValueAtFraction(double fractRating)
        {
            return default(U);
        }

        public bool Defined
        {
            get
            {
                return false;
            }
            set
            {
                // never has the property set
            }
        }

        public bool IsNullInstance
        {
            get
            {
                return true;
            }
            set
            {
                // ignore setting the value
            }
        }

        private IDictionary<string, Comment> comments;
        public IDictionary<string, Comment> Comments
        {
            get
            {
                return comments;
            }
        }

        public void AddComment(Comment comment)
        {
            // ignore commenting a NullInstance
        }

        public void AddComment(string key, Comment comment)
        {
            // ignore commenting a NullInstance
        }
    }
}
