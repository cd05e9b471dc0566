using System;
using System.Collections.Generic;

namespace TELLARA
{
	public class CCMatrix<T> : SKeySKeyValueMatrix<T>
	{
		public CCMatrix(int colsCriteria): base(colsCriteria, colsCriteria) { }

		public static new CCMatrix<T> New(int colsCriteria)
		{
			CCMatrix<T> matrix = new CCMatrix<T>(colsCriteria);
			return matrix;
			}

		/// <summary>
		/// Creates the square matrix with one empty row vector for each of the rowKeys keys
		/// </summary>
		/// <param name="rowKeys">The ordered row keys of the matrix. Its count is also used
		/// as the capacity of each row vector</param>
		public static CCMatrix<T> NewInitialized(ICollection<string> rowKeys)
		{
			CCMatrix<T> map = new CCMatrix<T>(rowKeys.Count);
			ISKeyValueVector<T> vec;
			foreach (string key in rowKeys)
				{
				// Each row gets its own vector; sharing one would make every row change together.
				vec = SKeyValueVector<T>.New(rowKeys.Count);
				map.Add(key, vec);
				}
			return map;
			}
		}
	}
