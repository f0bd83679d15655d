/*
 * Reporting contract: indicator events take a panel value, and popup events pair a popup name with
 * a value.
 */
namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.ClientEvents
{
    public interface IFreeSpinsLevelUpClientEvents
    {
        void IndicatorEvent(FreeSpinsLevelUpPanelEventValue eventName);
        void PopupEvent(FreeSpinsLevelUpPopupName name, FreeSpinsLevelUpPopupEventValue eventValue);
    }
}
