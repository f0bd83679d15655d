/*
 * Declares tracking for the XP booster popup's display, close and per-type button clicks.
 */
namespace Solrivex.Features.DoubleXP.ClientEvents
{
    public interface IExperienceBoosterClientEvents
    {
        void TrackPopupDisplayed();
        void TrackPopupClosed();
        void TrackGetMoreClick(XpBoosterType type);
        void TrackActivateClick(XpBoosterType type);
    }
}
