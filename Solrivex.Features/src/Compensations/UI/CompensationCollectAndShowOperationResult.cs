/*
 * Result object that tells callers whether a compensation was collected.
 */
namespace Solrivex.Features.Compensations.UI
{
    public class CompensationCollectAndShowOperationResult
    {
        public bool CompensationWasCollected { get; set; }
    }
}
