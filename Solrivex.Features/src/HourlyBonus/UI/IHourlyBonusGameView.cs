/*
 * Exposes the text nodes and the reel-states node of the hourly bonus game, and a
 * TotalWin_win_up_Sync call whose marshal flag defaults to true.
 */
using Pulse.Scene;

namespace Solrivex.Features.HourlyBonus.UI
{
    public interface IHourlyBonusGameView
    {
        BitmapTextNode GReelsBonusText { get; }
        BitmapTextNode TierBonusText { get; }
        BitmapTextNode TotalwinText { get; }
        Node ReelsStates { get; }

        void TotalWin_win_up_Sync(bool marshal = true);
    }
}
