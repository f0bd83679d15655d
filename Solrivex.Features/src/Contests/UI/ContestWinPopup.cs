/*
 * Congratulations view for a finished contest. It fills the rank, contest name, prize texts and
 * bonus percentage from a contest history record. It picks scene states for the no-multiplier case
 * and for records with or without a contest type. It raises Updated after each Update call, so a
 * listener holding the view can follow its updates.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.SkipAutoSpins;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Vector2D = Pulse.Vector2D;

namespace Solrivex.Features.Contests.UI
{
    public class ContestWinPopup : PopupsCongratulationsPopupViewBase, IPopupViewTimer
    {
        public event Action Updated;
        public ProgressBarNode ProgressButton => Btn_progress;

        public ContestWinPopup(Node root) : base(root)
        {
        }

        public bool SharingChecked => _shareChb.Down;

        /// <summary>
        /// This runs on the game context: the checkbox is first sent the up event, and then Down is
        /// set to the given default.
        /// </summary>
        public void ShowSharingCheckbox(bool sharingDefault)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
                _shareChb.Down = sharingDefault;
            });
        }

        public Vector2D CollectPosition => _greatBtn.GetNodeCenter();

        /// <summary>
        /// Percent is a multiplier. For example, with percent 1.25 the bonus text shows 25, and a
        /// balance prize of 1,250,000 gives 1,000,000 base coins; with a reward of 50, the rate
        /// shown is 20,000.
        /// </summary>
        public void SetContestResult(UserContestHistoryDTO contestResult, double percent)
        {
            _rank.Text = NumberFormatter.Format(contestResult.Place);
            _contest.Text = contestResult.ContestName;
            _tierBonusText.Text = NumberFormatter.Format(100 * (percent - 1));
            double usdAmount = contestResult.Reward.GetValueOrDefault();
            _usdWinText.Text = NumberFormatter.FormatMoney(usdAmount);
            double balanceAmount = contestResult.BalancePrize.GetValueOrDefault();
            _prizePack.Text = NumberFormatter.Format(balanceAmount);
            double normalCoins = balanceAmount / percent;
            _coinsWinText.Text = NumberFormatter.FormatCoinsShort(normalCoins, false);
            double usdRate = normalCoins / usdAmount;
            _usdRateText.Text = NumberFormatter.Format(Math.Round(usdRate));

            // A multiplier within 1e-7 of 1 counts as no bonus and switches the win state to the
            // variant without a multiplier.
            if (Math.Abs(percent - 1) < 0.0000001)
            {
                WinStates_win_no_mult_Sync();
            }

            if (contestResult.Type != null)
            {
                if (contestResult.TeamConfig != null)
                {
                    _teamName.Text = contestResult.TeamConfig.Name;
                }

                Root_coins_pack_group();
            }
            else
            {
                Root_coins_pack();
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            Updated?.Invoke();
        }
    }
}
