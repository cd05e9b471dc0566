namespace TELLARA
{
    /// <summary>
    /// Marks an ordered vector of data pieces.
    /// </summary>
    public interface IDataVector<T>
    {
    }
}
