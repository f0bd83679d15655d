/*
 * Reports for the piggy part of XmasMagic: the tutorial start, and displayed or closed events for
 * the piggy and piggy info popups.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    public interface IXmasMagicPiggyClientEvents
    {
        void StartPiggyTutorial();

        void PiggyPopup(XmasMagicPiggyPopupEventValue value);

        void PiggyInfoPopup(XmasMagicPiggyInfoPopupEventValue value);
    }
}
