/*
 * Asks an action whether the flow should break.
 */
namespace Solrivex.Common.Flows
{
    public interface IBreakFlowAction
    {
        bool ShouldBreak();
    }
}
