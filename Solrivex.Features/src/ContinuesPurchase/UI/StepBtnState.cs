/*
 * Names the states of a step button, each mapped by a Description attribute to a string label. The
 * states include transitions between gift and collected.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public enum StepBtnState
    {
        [Description("gift")]
        Gift, 
        
        [Description("collected")]
        Collected, 
        
        [Description("transition_to_collected")]
        TransitionToCollected, 
        
        [Description("transition_to_gift")]
        TransitionToGift, 
        
        [Description("dis")]
        Dis,
        
        [Description("up")]
        Up,
        
        [Description("hide")]
        Hide
    }
}
