namespace TELLARA
{
    /// <summary>
    /// Marks a criterion.
    /// </summary>
    public interface ICriterion
    {
    }
}
