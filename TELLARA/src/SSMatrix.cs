/*
 * A square matrix keyed by strategy name on its rows. The public NewInitialized adds one row under
 * each strategy's name, each row sized to the strategy count, so three strategies give three rows
 * of capacity three. The private key-list overload does the same from given names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELLARA
{
   public class SSMatrix<T> : SKeySKeyValueMatrix<T>
   {
      private SSMatrix(int rowsStrategies) : base(rowsStrategies, rowsStrategies) {}
            
      private static SSMatrix<T> New(int rowsStrategies)
      {
         SSMatrix<T> result = new SSMatrix<T>(rowsStrategies);
         return result;
      }

      public static SSMatrix<T> NewInitialized(StrategiesSet strategiesSet)
      {
          SSMatrix<T> result = new SSMatrix<T>(strategiesSet.Count);
          foreach (StrategyInSet s in strategiesSet)
          {
              string rowKey = s.Name;
              ISKeyValueVector<T> row = SKeyValueVector<T>.New(strategiesSet.Count);
              result.Add(rowKey, row);
          }
          return result;
      }

      private static SSMatrix<T> NewInitialized(ICollection<string> rowKeys)
      {
          SSMatrix<T> result = new SSMatrix<T>(rowKeys.Count);
          foreach (string key in rowKeys)
          {
              ISKeyValueVector<T> row = SKeyValueVector<T>.New(rowKeys.Count);
              result.Add(key, row);
          }
          return result;
      }
   }
}
