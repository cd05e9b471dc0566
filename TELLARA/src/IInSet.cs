/*
 * Internal contract for set members that expose a read-only integer ordinal.
 */
namespace TELLARA
{
    internal interface IInSet
    {
        int Ordinal { get; }
    }
}
