/*
 * Runs the popup that lets the player pick a bet tier for the progressive jackpot before playing.
 * OnInitialize logs the display, wires the view's buttons to click handlers and fills the level
 * text. For each of Grand, Major and Minor it then either shows the total stake of the first
 * qualifying bet or locks that button and shows the tier's minimum qualifying bet. Each click logs
 * an event, may switch SlotSession to a chosen bet, then completes the operation. UpdateJackpots
 * runs on every view update to refresh jackpot values until OnStop detaches it.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Features.ProgressiveJackpot.Services;
using Solrivex.Features.ProgressiveJackpot.UI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Shared.Utils;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.ProgressiveJackpot
{
    public class PickProgressiveJackpotBetController : OperationControllerBase<PickProgressiveJackpotBetPopupOperation, PickProgressiveJackpotBetView>
    {
        private readonly IProgressiveJackpotService _progressiveJackpotService;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        public PickProgressiveJackpotBetController(PickProgressiveJackpotBetView view, PickProgressiveJackpotBetPopupOperation operation, IProgressiveJackpotService progressiveJackpotService, IProgressiveJackpotClientEvents progressiveJackpotClientEvents) : base(view, operation)
        {
            _progressiveJackpotService = progressiveJackpotService;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        /// <summary>
        /// Supplies the bet list, line count and current bet for every lookup here. OnInitialize
        /// and the handlers dereference it, so it must be assigned before initialisation.
        /// </summary>
        public SlotSession SlotSession { get; set; }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.Displayed);
            
            // The five buttons map one-to-one to handlers: Minor, Major and Grand go through
            // SetBet, and play-without-jackpot uses the low bet from GetUnqualifyingBet.
            SetupActionEventHandler(a => View.CloseBtnClicked += a, a => View.CloseBtnClicked -= a, CloseClicked);
            SetupActionEventHandler(a => View.MinorBetBtnClicked += a, a => View.MinorBetBtnClicked -= a, MinorClicked);
            SetupActionEventHandler(a => View.MajorBetBtnClicked += a, a => View.MajorBetBtnClicked -= a, MajorClicked);
            SetupActionEventHandler(a => View.GrandBetBtnClicked += a, a => View.GrandBetBtnClicked -= a, GrandClicked);
            SetupActionEventHandler(a => View.PlayWithoutJackpotBtnClicked += a, a => View.PlayWithoutJackpotBtnClicked -= a, WithoutBetClicked);

            // Raised from the view's per-frame Update and detached in OnStop.
            View.Updated += UpdateJackpots;

            var jackpotInfo = _progressiveJackpotService.Info?.JackPotInfo;
            if (jackpotInfo != null)
            {
                // JackpotLevel.Text serves as a format template: any {0} and {1} placeholders
                // receive the minimum and maximum level with two decimals, and a null level prints
                // as 0.
                View.JackpotLevel.Text = string.Format(View.JackpotLevel.Text, NumberFormatter.Format(jackpotInfo.MinLevel ?? 0, 2), NumberFormatter.Format(jackpotInfo.MaxLevel ?? 0, 2));
            }
            else
            {
                // Without jackpot info the operation is completed here, but the tier setup below
                // still runs.
                Operation.Complete(VoidType.Value);
            }

            InternalBet internalBet;
            // Worked example: with 20 lines and per-line bets 0.1, 0.5 and 1 (totals 2, 10 and
            // 20), a Grand minimum of 10 picks 0.5, so the button shows the total 10 with two
            // decimals.
            if (TryGetQualifyingBet(JackpotType.Grand, out internalBet))
            {
                View.GrandBetBtnBetText.Text = NumberFormatter.Format(internalBet.Bet * SlotSession.CurrentLine, 2);
            }
            else
            {
                // No bet in the list reaches this tier's minimum, so the button is disabled, shows
                // the minimum it would need and plays its lock state.
                View.GrandBetBtn.IsTouchable = false;
                View.GrandBetBtnBetText.Text = NumberFormatter.Format(_progressiveJackpotService.GetJackpotInfo(JackpotType.Grand).MinQualifBet ?? 0, 2);
                View.LockGrand_lock_show_Sync(true);
            }

            if (TryGetQualifyingBet(JackpotType.Major, out internalBet))
            {
                View.MajorBetBtnBetText.Text = NumberFormatter.Format(internalBet.Bet * SlotSession.CurrentLine, 2);
            }
            else
            {
                View.MajorBetBtn.IsTouchable = false;
                View.MajorBetBtnBetText.Text = NumberFormatter.Format(_progressiveJackpotService.GetJackpotInfo(JackpotType.Major).MinQualifBet ?? 0, 2);
                View.LockMajor_lock_show_Sync(true);
            }

            if (TryGetQualifyingBet(JackpotType.Minor, out internalBet))
            {
                View.MinorBetBtnBetText.Text = NumberFormatter.Format(internalBet.Bet * SlotSession.CurrentLine, 2);
            }
            else
            {
                View.MinorBetBtn.IsTouchable = false;
                View.MinorBetBtnBetText.Text = NumberFormatter.Format(_progressiveJackpotService.GetJackpotInfo(JackpotType.Minor).MinQualifBet ?? 0, 2);
                View.LockMinor_lock_show_Sync(true);
            }

            // The helper falls back to the current bet, so this text is filled whenever jackpot
            // info with a jackpot list exists.
            if (GetUnqualifyingBet(out internalBet ))
            {
                View.PlayWithoutJackpotBtnBetText.Text = NumberFormatter.Format(internalBet.Bet * SlotSession.CurrentLine, 2);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.Updated -= UpdateJackpots;
        }

        /// <summary>
        /// Pushes current jackpot values into the view on every update through the service's
        /// SetupJackpots, the same routine the panel controller calls.
        /// </summary>
        private void UpdateJackpots()
        {
            _progressiveJackpotService.SetupJackpots(View);
        }

        private void WithoutBetClicked()
        {
            _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.NoJackpot);

            // Switches to the low, non-qualifying bet when one is found; the popup completes
            // either way.
            InternalBet internalBet;
            if (GetUnqualifyingBet(out internalBet))
            {
                SlotSession.SetBet(internalBet);
            }

            Operation.Complete(VoidType.Value);
        }

        private void GrandClicked()
        {
            _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.Grand);
            SetBet(JackpotType.Grand);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Applies the first qualifying bet for the tier; if none qualifies, the current bet is
        /// left unchanged.
        /// </summary>
        private void SetBet(JackpotType jackpotType)
        {
            InternalBet internalBet;
            if (TryGetQualifyingBet(jackpotType, out internalBet))
            {
                SlotSession.SetBet(internalBet);
            }
        }

        /// <summary>
        /// Finds the first bet, in MachinesInfo.Bets order, whose total stake (per-line bet times
        /// CurrentLine) is at least the tier's MinQualifBet. A tier with no minimum never
        /// qualifies. Completes the operation and returns false when there is no jackpot info.
        /// </summary>
        private bool TryGetQualifyingBet(JackpotType jackpotType, out InternalBet internalBet)
        {
            var jackpotInfo = _progressiveJackpotService?.Info?.JackPotInfo;
            if (jackpotInfo == null)
            {
                Operation.Complete(VoidType.Value);
                internalBet = null;
                return false;
            }
            // Tiers are matched by the enum value's description against the jackpot Name; First
            // throws if no entry matches, so the info must list every tier asked for.
            var typedJackpot = jackpotInfo.JackPots.First(jp => jp.Name == jackpotType.GetDescription());

            internalBet = SlotSession.MachinesInfo.Bets.FirstOrDefault(bet =>
            {
                var curBetSumm = bet.Bet * SlotSession.CurrentLine;
                var minSum = typedJackpot.MinQualifBet;

                // A null minimum makes the lifted comparison false, and HasValue states that case
                // explicitly.
                return curBetSumm >= minSum && minSum.HasValue;
            });

            if (internalBet == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the first bet whose total stake is at or below the smallest MinQualifBet across
        /// all jackpots. Example: minimums 2, 10 and 20 with 20 lines pick a per-line bet of 0.1
        /// (total 2). When no bet fits it falls back to the current bet, so it returns true
        /// whenever a jackpot list exists.
        /// </summary>
        private bool GetUnqualifyingBet(out InternalBet internalBet)
        {
            var jackpotInfo = _progressiveJackpotService?.Info?.JackPotInfo;
            if (jackpotInfo?.JackPots == null)
            {
                Operation.Complete(VoidType.Value);
                internalBet = null;
                return false;
            }

            internalBet = SlotSession.MachinesInfo.Bets.FirstOrDefault(bet =>
            {
                var curBetSumm = bet.Bet * SlotSession.CurrentLine;
                // Min over nullable values skips nulls and yields null only when every minimum is
                // null, which rejects every bet. The minimum is recomputed for each bet.
                var minSum = jackpotInfo.JackPots.Min(jp => jp.MinQualifBet);

                return curBetSumm <= minSum && minSum.HasValue;
            });

            if (internalBet == null)
            {
                internalBet = SlotSession.CurrentBet;
            }

            return true;
        }

        private void MajorClicked()
        {
            _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.Major);
            SetBet(JackpotType.Major);
            Operation.Complete(VoidType.Value);
        }

        private void MinorClicked()
        {
            _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.Minor);
            SetBet(JackpotType.Minor);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Logs the close and completes without changing the bet.
        /// </summary>
        private void CloseClicked()
        {
            _progressiveJackpotClientEvents.PickBetPopup(JackpotBetPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
