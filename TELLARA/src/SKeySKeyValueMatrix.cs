using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace TELLARA
{
    /// <summary>
    /// Two dimensional arrays are called matrix<br />
    /// The intersection cells of row and column keys hold the table values<br />
    /// Each row is a SKeyValueVector, i.e. a vector indexed with keys of type string, implemented as ISKeyValueVector&lt;T>.
    /// </summary>
    /// <typeparam name="T">Value type</typeparam>
    public class SKeySKeyValueMatrix<T> : SKeyValueVector<ISKeyValueVector<T>>
    {
#region additional properties and get/setters

        private int rowsStrategiesCount;
        public virtual int RowsStrategiesCount {
            get { return rowsStrategiesCount; }
        }
        private int colsCriteriaCount;
        public virtual int ColsCriteriaCount
        {
            get { return colsCriteriaCount; }
        }
#endregion

        /// <summary>
        /// Stores the expected row count; rows themselves are added later with Add.
        /// </summary>
        public SKeySKeyValueMatrix(int rowsStrategies)
            : base(rowsStrategies)
        {
            rowsStrategiesCount = rowsStrategies;
        }

        public SKeySKeyValueMatrix(int rowsStrategies, int colsCriteria)
            : this(rowsStrategies)
        {
            colsCriteriaCount = colsCriteria;
        }

        public static SKeySKeyValueMatrix<T> New(int rowsStrategies, int colsCriteria) {
            SKeySKeyValueMatrix<T> newElement = new SKeySKeyValueMatrix<T>(rowsStrategies, colsCriteria);
            return newElement;
        }

        /// <summary>
        /// Initializes the matrix before any ratings exist to facilitate fill-up procedures
        /// </summary>
        /// <param name="rowKeys">keys of the rows</param>
        /// <param name="cols">number of columns</param>
        /// <returns></returns>
        public static SKeySKeyValueMatrix<T> NewInitialized(ICollection<string> rowKeys, int cols)
        {
            var matrix = new SKeySKeyValueMatrix<T>(rowKeys.Count, cols);
            ISKeyValueVector<T> newVector;
            foreach (string strat in rowKeys)
            {
                newVector = SKeyValueVector<T>.New(cols);
                matrix.Add(strat, newVector);
            }
            return matrix;
        }

#region Additional methods for accessing table cells

        /// <summary>
        /// <para> Getter </para> 
        /// <para> Wrapper for matrix[row][col], wich extracts a named cell from the Matrix
        /// Table implementation is effective only when access rows first then, subsequently, the columns in that row.<br />
        /// Other, than row-wise access may result in significantly slower accesses </para>
        /// </summary>
        /// <param name="row">name of the row</param>
        /// <param name="col">name of the column</param>
        /// <returns>single table cell</returns>
        public T getElement(string row, string col)
        {
            // Throws KeyNotFoundException when either the row or the column key is absent.
            T result = this[row][col];
            return result;
        }
        /// <summary>
        /// <para>Setter </para>
        /// <para> Wrapper for matrix[row][col] = value, sets the Matrix table at row and column to value.<br />
        /// Table implementation is effective only when access rows first then, subsequently, the columns in that row.<br />
        /// Other, than row-wise access may result in significantly slower accesses </para>
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="value"></param>
        public void setElement(string row, string col, T value)
        {
            // The row must exist; a missing column key is added to that row instead of throwing.
            this[row][col] = value;
        }

        /// <summary>
        /// Extracts a SKeyValueVector with named cells (key) from a specified row of a Matrix
        /// </summary>
        /// <param name="row">Name of the row to extract</param>
        /// <returns>A dictionary of kay/value pairs of key-names and values</returns>
        public ISKeyValueVector<T> RowValues(string row) {
            // Returns a copy, so changes to the result do not reach the matrix; the vector is
            // sized by ColsCriteriaCount.
            ISKeyValueVector<T> res = SKeyValueVector<T>.New(ColsCriteriaCount);
            try {
                foreach (KeyValuePair<string, T> kvp in this[row]) {
                    res[kvp.Key] = kvp.Value;
                }
            } catch (KeyNotFoundException) {
                return res;
            }
            return res;
        }

        /// <summary>
        /// Extracts a SKeyValueVector with named cells (key) from a specified column of a Matrix
        /// </summary>
        /// <param name="col">Name of the column to extract</param>
        /// <returns>A dictionary of kay/value pairs of key-names and values</returns>
        public ISKeyValueVector<T> ColumnValues(string col) {
            // Rows that lack this column are skipped silently, so the result can have fewer
            // entries than the matrix has rows.
            var res = SKeyValueVector<T>.New(Count);
            foreach (KeyValuePair<string, ISKeyValueVector<T>> kvp in this) {
                try {
                    res[kvp.Key] = this[kvp.Key][col];
                } catch (KeyNotFoundException) {
                }
            }
            return res;
        }
#endregion

    }
}
