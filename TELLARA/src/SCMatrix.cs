using System;
using System.Collections.Generic;
using System.Linq;

namespace TELLARA
{
    /// <summary>
    /// JSON implementation of a matrix: Keys for both rows and columns are strings; i.e. the matrix[rowkey][colkey] describes a cell
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SCMatrix<T> : SKeySKeyValueMatrix<T>
    {

        /// <summary>
        /// Forwards to the base constructors; the factories below return this type, which the base
        /// factories cannot.
        /// </summary>
        public SCMatrix(int rowsStrategies) : base(rowsStrategies) {
        }
        public SCMatrix(int rowsStrategies, int colsCriteria) : base(rowsStrategies, colsCriteria) {
        }
        public static SCMatrix<T> New(int rowsStrategies, int colsCriteria) {
            var newElement = new SCMatrix<T>(rowsStrategies, colsCriteria);
            return newElement;
        }

        /// <summary>
        /// Same setup as the base NewInitialized, but the result is of type SCMatrix.
        /// </summary>
        public static SCMatrix<T> NewInitialized(ICollection<string> rowKeys, int cols) {
            var matrix = new SCMatrix<T>(rowKeys.Count, cols);
            ISKeyValueVector<T> newVector;
            foreach (string s in rowKeys) {
                newVector = SKeyValueVector<T>.New(cols);
                matrix.Add(s, newVector);
            }
            return matrix;
        }
    }
}
