/*
 * Builds a flow action from its description and the flow context.
 */
namespace Solrivex.Common.Flows
{
    public interface IFlowActionBuilder
    {
        IFlowAction BuildAction(FlowActionDescription actionDescription, FlowContext flowContext);
    }
}
