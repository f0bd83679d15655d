/*
 * Returns the next flow action to run.
 */
namespace Solrivex.Common.Flows
{
    public interface INextActionProvider
    {
        IFlowAction GetNextAction();
    }
}
