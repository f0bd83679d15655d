/*
 * Names the flow it continues instead of, and flags a flow breakpoint.
 */
namespace Solrivex.Common.Flows
{
    public interface IContinuesFlowProvider
    {
        string ContinueInsteadOf { get; }
        bool IsFlowBreakpoint { get; }
    }
}
