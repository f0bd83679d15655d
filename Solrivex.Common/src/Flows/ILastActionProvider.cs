/*
 * Returns the last flow action as an IFlowAction.
 */
namespace Solrivex.Common.Flows
{
    public interface ILastActionProvider
    {
        IFlowAction GetLastAction(); 
    }
}
