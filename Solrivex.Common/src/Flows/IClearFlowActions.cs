/*
 * Asks whether flow actions should be cleared.
 */
namespace Solrivex.Common.Flows
{
    public interface IClearFlowActions
    {
        bool ShouldClearActions();
    }
}
