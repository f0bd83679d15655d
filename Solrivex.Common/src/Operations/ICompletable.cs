/*
 * Exposes a single flag telling whether the object has completed.
 */
namespace Solrivex.Common.Operations
{
    public interface ICompletable
    {
        bool IsCompleted { get; }
    }
}
