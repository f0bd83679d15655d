/*
 * Level-up popup view that fills the reward texts, switches scene states for the no-multiplier and
 * higher-bet cases, and exposes the sharing checkbox and collect button to the controller.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class LevelUpPopup : PopupsLevelUpPopupLevelUpViewBase
    {
        public LevelUpPopup(Pulse.Scene.Node root) : base(root)
        {
        }

        public ScrollNode ScrollNode { get; private set; }

        public bool SharingChecked => _shareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // The controller calls this after ConfigureAwait(false), so the checkbox change is
            // handed to Game.MarshalAsync rather than applied in place.
            Game.MarshalAsync(() =>
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
                _shareChb.Down = sharingDefault;
            });
        }

        public Vector2D GetCollectPosition()
        {
            return _collectBtn.GetNodeCenter();
        }

        public void SetLevel(LevelConfigDTO levelConfig, double benefit)
        {
            _coinsText.Text = NumberFormatter.Format(levelConfig.BalanceBonus);
            _levelText.Text = NumberFormatter.Format(levelConfig.LevelNumber);
            // Base bonus is the total divided by the multiplier, and the VIP text is the extra
            // percent. For example, BalanceBonus 1500 with benefit 1.5 shows 1000 and 50.
            _levelUpBonusText.Text = NumberFormatter.Format(System.Math.Round(levelConfig.BalanceBonus / benefit));
            _vIPBonusText.Text = NumberFormatter.Format((benefit - 1) * 100);

            // A multiplier within 0.000001 of 1 counts as no VIP bonus and switches to the
            // no-multiplier state.
            if (System.Math.Abs(benefit - 1) < 0.000001)
                WinStates_win_no_mult_Sync();
        }

        public void SetLoyaltyPoints(double contributionPoints)
        {
            _loyaltyPointsText.Text = NumberFormatter.Format(contributionPoints);
        }

        public void ClickCollectButton()
        {
            _collectBtn.DoClick();
        }

        public void SetHigherBetAvailable(bool isAvailable)
        {
            // The scene state machine gets "maxBet" when higher bets are available, otherwise
            // "default".
            SceneRoot.StateMachine.SendEvent(new ParamEvent<string>(isAvailable ? "maxBet" : "default"));
        }
    }
}
