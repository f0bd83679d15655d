/*
 * Lists the dice tutorial steps, from None at 0 to HandPointer at 4 by enum order.
 */
namespace Solrivex.FeaturePlugins.Dice.UI.Tutorial {
    public enum DiceTutorialStep {
        None,

        Popup,

        YetiBrr,
        
        YetiWant,
        
        HandPointer
    }
}
