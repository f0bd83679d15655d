/*
 * Processes a flow description that is passed in, returning nothing.
 */
namespace Solrivex.Common.Flows
{
    public interface IFlowInterceptor
    {
        void ProcessFlow(FlowDescription description);
    }
}
