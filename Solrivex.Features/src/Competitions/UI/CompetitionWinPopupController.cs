/*
 * Fills in and runs the competition win popup. OnInitializeAsync logs the display, wires the
 * collect button and may show a sharing checkbox. It then picks one popup state from the first
 * positive reward kind in UpdatedUser, checked in this order: balance, free spins, VIP points,
 * daily bonus spins. Collect plays a coin animation for balance rewards, shares if the box is
 * checked and completes the operation. OnStop resumes balance updates on every stop.
 * CompetitionWinPopupOperation sets Reward, and the code reads it without null checks.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.Competitions.ClientEvents;
using Solrivex.Features.Common;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Game;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Services;
using Pulse;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionWinPopupController : OperationControllerBase<CompetitionWinPopupOperation, CompetitionWinPopupView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICompetitionClientEvents _competitionClientEvents;
        private readonly IVipManager _vipManager;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IAuthorizationHolder _authorizationHolder;


        public CompetitionWinPopupController(CompetitionWinPopupView view, CompetitionWinPopupOperation operation,
            IBalanceUpdater balanceUpdater,
            ICompetitionClientEvents competitionClientEvents, IVipManager vipManager, ILobbyArenaHolder lobbyArenaHolder,
            IAppSettings appSettings, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager)
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _competitionClientEvents = competitionClientEvents;
            _vipManager = vipManager;
            _lobbyArenaHolder = lobbyArenaHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _authorizationHolder = authorizationHolder;
        }

        public CompetitionRewardResultDTO Reward { get; set; }

        protected override async Task OnInitializeAsync()
        {
            _competitionClientEvents.WinPopup(CompetitionWinPopupEventValue.Displayed);
            
            SetupEventHandler(act => View.CollectBtnClicked += act,
                              act => View.CollectBtnClicked -= act, CollectBtnClicked);

            // The checkbox appears only when sharing is enabled, the session is not standalone and
            // a gift id exists, because sharing later sends CompetitionGift.Id.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && Reward.CompetitionGift?.Id != null)
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            
            // A null balance delta counts as zero. The lifted comparisons in the later branches
            // are false for null values, so a missing count never selects its state. If no reward
            // kind is positive, no state is synced.
            var balanceReward = Reward.UpdatedUser.BalanceDelta ?? 0;
            if (balanceReward > 0)
            {
                var usdReward = Reward.UpdatedUser.UsdDelta ?? 0;
                var benefits = await _vipManager.GetBenefits().ConfigureAwait(false);
                // The PrizeBonus benefit acts as a multiplier on the base win, as the division
                // below and the 100 * (percent - 1) text show.
                var percent = benefits.GetBenefit(VipBenefit.PrizeBonus);
                
                // A USD delta below 1e-7 counts as none, so only the coin amount is shown.
                if (usdReward < 1e-7)
                {
                    View.WinText.Text = NumberFormatter.Format(balanceReward);
                    View.WinPopupStates_win_coins_Sync(true);
                }
                else
                {
                    // A multiplier within 1e-7 of 1 means there is no tier bonus, and that formula
                    // state is synced with false.
                    if (Math.Abs(percent - 1) < 1e-7)
                    {
                        View.FormulaStates_formula_no_tier_bonus_Sync(false);
                    }
                    
                    View.WinText.Text = NumberFormatter.Format(balanceReward);
                    View.WinMoneyText.Text = NumberFormatter.Format(balanceReward);
                    // Example: a balance of 12000 at multiplier 1.2 gives initialWin 10000, shown
                    // short, and tier bonus text 20.
                    var initialWin = Math.Round(balanceReward / percent);
                    View.WinCoinsText.Text = NumberFormatter.FormatCoinsShort(initialWin);
                    View.TierBonusText.Text = NumberFormatter.Format(100 * (percent - 1));

                    // Above 1e-6, the money text switches to dollars and the rate is coins per
                    // dollar, for example 10000 / 5 = 2000. Between 1e-7 and 1e-6, the coin text
                    // stays and the rate is hidden.
                    if (usdReward > 1e-6)
                    {
                        View.WinMoneyText.Text = NumberFormatter.FormatMoney(usdReward);
                        var rate = initialWin / usdReward;
                        View.UsdRateText.Text = NumberFormatter.Format(Math.Round(rate));
                    }
                    else
                    {
                        View.UsdRateText.Hidden = true;
                    }

                    View.WinPopupStates_win_coins_formula_Sync(true);
                }
            }
            else if (Reward.UpdatedUser.FreeSpinCount > 0)
            {
                View.WinFSText.Text = NumberFormatter.Format(Reward.UpdatedUser.FreeSpinCount ?? 0);

                // The machine is looked up by its id as a string. If no machine is found, the slot
                // name text stays as it was.
                Machine machine = _lobbyArenaHolder.GetMachineById(Reward.UpdatedUser.MachineId.ToString());
                if (machine != null)
                {
                    View.SlotNameText.Text = machine.Title.ToUpper();
                }

                View.WinPopupStates_win_fs_Sync(true);
            }
            else if (Reward.UpdatedUser.VipPointsDelta > 0)
            {
                View.WinLPText.Text = NumberFormatter.Format(Reward.UpdatedUser.VipPointsDelta ?? 0);
                View.WinPopupStates_win_lp_Sync(true);
            }
            else if (Reward.UpdatedUser.DailyBonusSpinsDelta > 0)
            {
                View.WinFSText.Text = NumberFormatter.Format(Reward.UpdatedUser.DailyBonusSpinsDelta ?? 0);
                // Rounds 2 and 3 have their own states. Any other round, null included, shows the
                // bw state.
                switch (Reward.UpdatedUser.DailyBonusRound)
                {
                    case 2:
                        View.WinPopupStates_win_mw_Sync(true);
                        break;
                    case 3:
                        View.WinPopupStates_win_ew_Sync(true);
                        break;
                    default:
                        View.WinPopupStates_win_bw_Sync(true);
                        break;
                }
            }
        }

        private async Task CollectBtnClicked()
        {
            _competitionClientEvents.WinPopup(CompetitionWinPopupEventValue.Collected);
            
            // The coin animation starts from the collect button, and the wait lets it play before
            // sharing or closing. Rewards without a balance delta skip both.
            if (Reward.UpdatedUser.BalanceDelta > 0)
            {
                _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter(), CoinType.Spiral);
                await GameTimer.Wait(800).ConfigureAwait(false);
            }

            if (View.SharingChecked)
            {
                _appSettings.Sharing = true;
                // The share is awaited before Complete, so the popup stays open until sharing
                // returns.
                await _sharingManager.ShareSolrivexChallange(Reward.CompetitionGift.Id).ConfigureAwait(false);
            }
            
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // This runs on every stop, including back-key closes that never reach
            // CollectBtnClicked.
            _balanceUpdater.ResumeUpdate(true);
        }
    }
}
