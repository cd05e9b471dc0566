namespace TELLARA
{
    /// <summary>
    /// Marks a strategy.
    /// </summary>
    public interface IStrategy
    {
    }
}
