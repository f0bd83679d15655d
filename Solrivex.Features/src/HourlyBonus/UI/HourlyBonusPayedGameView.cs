/*
 * Paid hourly bonus game view. It exposes the generated base view's texts, reel states node and
 * win-up animation through IHourlyBonusGameView, so shared code can drive this view.
 */
using Solrivex.BaseViews.Bonus;
using Pulse.Scene;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusPayedGameView : BonusGReelsBonusDoubleViewBase, IHourlyBonusGameView
    {
        public HourlyBonusPayedGameView(Node root) : base(root)
        {
        }

        BitmapTextNode IHourlyBonusGameView.GReelsBonusText => GReelsBonusText;
        BitmapTextNode IHourlyBonusGameView.TierBonusText => TierBonusText;
        BitmapTextNode IHourlyBonusGameView.TotalwinText => TotalwinText;
        Node IHourlyBonusGameView.ReelsStates => ReelsStates;

        void IHourlyBonusGameView.TotalWin_win_up_Sync(bool marshal) => TotalWin_win_up_Sync(marshal);
    }
}
