/*
 * Two-value outcome for a choice that can be confirmed or dismissed.
 */
namespace Solrivex.Common.Operations
{
    public enum OkCancelResult
    {
        Ok,
        Cancel
    }
}
