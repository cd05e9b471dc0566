using System.Collections.Generic;

namespace TELLARA
{
    /// <summary>
    /// A vector indexed by string keys; the rows of the matrices are of this type.
    /// </summary>
    public interface ISKeyValueVector<T> : IDictionary<string, T>
    {
    }
}
