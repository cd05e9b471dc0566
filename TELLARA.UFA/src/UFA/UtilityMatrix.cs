/*
 * Matrix of values keyed first by row name, then by column name. NewInitialized creates a new
 * vector, sized for the given column count, for each given row key, so cells can then be assigned
 * by key.
 */
using System.Collections.Generic;

namespace TELLARA.UFA
{
    public class UtilityMatrix<U> : SCMatrix<U>
    {
        public UtilityMatrix( int rowsStrategies ) : base( rowsStrategies )
        {
        }

        public UtilityMatrix( int rowsStrategies, int colsCriteria ) : base( rowsStrategies, colsCriteria )
        {
        }

        public static UtilityMatrix<U> New( int rowsStrategies, int colsCriteria )
        {
            UtilityMatrix<U> um = new UtilityMatrix<U>( rowsStrategies, colsCriteria );
            return um;
        }

        public static UtilityMatrix<U> NewInitialized( ICollection <string> rowKeys, int cols )
        {
            UtilityMatrix<U> um = new UtilityMatrix<U>( rowKeys.Count, cols );
            ISKeyValueVector<U> v;
            foreach( string s in rowKeys )
            {
                v = SKeyValueVector<U>.New( cols );
                um.Add( s, v );
            }
            return um;
        }
    }
}
