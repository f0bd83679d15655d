/*
 * Returns the description of the last flow action.
 */
namespace Solrivex.Common.Flows
{
    public interface ILastActionDescriptionProvider
    {
        FlowActionDescription GetLastActionDescription();
    }
}
