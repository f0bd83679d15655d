/*
 * Client event contract for spin royale that reports panel indicator events with three values:
 * Collapsed 0, Expanded 1 and Clicked 2.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.SpinRoyale.ClientEvents
{
    public interface ISpinRoyaleClientEvents
    {
        void IndicatorEvent(SpinRoyalePanelEventValue eventName);
    }
    
    public enum SpinRoyalePanelEventValue
    {
        [Description("collapsed")]
        Collapsed = 0,
        [Description("expanded")]
        Expanded,
        [Description("clicked")]
        Clicked
    }
}
