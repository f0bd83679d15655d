/*
 * Analytics contract for a headline piggy bank's tutorial, popup and info popup. Every method
 * takes an eventType string first, and the two enums each hold displayed and closed.
 */
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.ClientEvents
{
    public enum HeadlinePiggyPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,
    }

    public enum HeadlinePiggyInfoPopupEventValue
    {
        [Description("displayed")]
        Displayed,

        [Description("closed")]
        Closed,
    }

    public interface IHeadlinePiggyClientEvents
    {
        void StartPiggyTutorial(string eventType);
        void PiggyPopup(string eventType, HeadlinePiggyPopupEventValue value);
        void PiggyInfoPopup(string eventType, HeadlinePiggyInfoPopupEventValue value);
    }
}
