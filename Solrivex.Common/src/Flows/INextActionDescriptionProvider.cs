/*
 * Returns the description of the next flow action.
 */
namespace Solrivex.Common.Flows
{
    public interface INextActionDescriptionProvider
    {
        FlowActionDescription GetNextActionDescription();
    }
}
