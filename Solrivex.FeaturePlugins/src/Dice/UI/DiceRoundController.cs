/*
 * Drives the dice round-map popup: on initialize it reports the popup as displayed, wires the
 * close button and the manager's EndFeature event to complete the operation, lays out the round
 * nodes and shows the popup. Layout uses PreviousState when present, so OnStartAsync can then
 * animate the move from the old round to the current one and complete the operation itself.
 * Stopping waits for the hide transition, and OnStop reports the popup as closed.
 */
namespace Solrivex.FeaturePlugins.Dice.UI
{
    using System.Threading.Tasks;

    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Dice.BaseViews;
    using Solrivex.FeaturePlugins.Dice.ClientEvents;
    using Solrivex.FeaturePlugins.Dice.Services;
    using Solrivex.Network.Api.Icedice.Dto;

    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public class DiceRoundController : OperationControllerBase<DiceRoundOperation, DicePopupsroundMapPopupViewBase>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DicePopupController>();

        private readonly IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;

        public DiceRoundController(
            DicePopupsroundMapPopupViewBase view,
            DiceRoundOperation operation,
            IDiceManager featureManager,
            IDiceClientEvents featureClientEvents)
            : base(view, operation)
        {
            this._featureManager = featureManager;
            this._featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            this._featureClientEvents.PopupEvent(DicePopupName.RoundMap, DicePopupEventValue.Displayed);

            // Both handlers end in Operation.Complete, so the close button and the feature ending
            // share one exit path.
            this.SetupActionEventHandler(act => this.View.closeBtnClicked += act, act => this.View.closeBtnClicked -= act, this.CloseClicked);
            this.SetupActionEventHandler(act => this._featureManager.EndFeature += act, act => this._featureManager.EndFeature -= act, this.EndFeature);

            // Drawing the old state first lets TryToAnimateRounds transition from it; with no
            // previous state the current one is shown as is.
            var state = this.Operation.PreviousState ?? this.Operation.CurrentState;
            this.SetupRounds(state);

            this.View.Modes_popup_show();
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync();
            // Not awaited, so start finishes at once while the animation, which can complete the
            // operation, runs on its own.
            TaskEx.FireAndForget(this.TryToAnimateRounds(), Log);
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            await this.View.Modes.SendEventAndWait(this.View.PopupHideState).ConfigureAwait(false);
        }

        private async Task TryToAnimateRounds()
        {
            // With nothing to animate, the popup stays open until it is closed or the feature
            // ends.
            if (this.Operation.PreviousState == null)
            {
                return;
            }

            await GameTimer.Wait(500);

            // Node ids are formatted from the round number, the same scheme SetupRound uses; a
            // missing CurrentRound reads as 0.
            var passedRoundIndex = this.Operation.PreviousState.CurrentRound ?? 0;
            var passedRoundName = string.Format(this.View.RounndFormat, passedRoundIndex);
            var passedRoundNode = this.View.FindById(passedRoundName);
            await passedRoundNode.SendEventAndWait(this.View.RoundActiveToPassedState);

            var activeRoundIndex = this.Operation.CurrentState.CurrentRound ?? 0;

            // A next node is activated only when the passed round was not the last: with 3 rounds
            // and a previous CurrentRound of 3 this is skipped. The node activated is the one for
            // CurrentState.CurrentRound.
            if (passedRoundIndex < this.Operation.PreviousState.Rounds.Count)
            {
                var activeRoundName = string.Format(this.View.RounndFormat, activeRoundIndex);
                var activeRoundNode = this.View.FindById(activeRoundName);
                await activeRoundNode.SendEventAndWait(this.View.RoundDisToActiveState);
            }

            await GameTimer.Wait(2000);
            this.Operation.Complete();
        }

        private void SetupRounds(IceDiceStateDTO state)
        {
            if (state?.Rounds == null)
            {
                return;
            }

            // Node ids are built per round, so on a count mismatch the whole layout is skipped
            // rather than addressing nodes that do not match.
            if (state.Rounds.Count != this.View.Rounnd0Count)
            {
                Log.Error($"Server {state.Rounds.Count} rounds count do not equal to scene {this.View.Rounnd0Count} rounds count");
                return;
            }

            var currentRoundIndex = state.CurrentRound ?? 0;
            // Rounds are numbered from 1 to match node ids. Example: 3 rounds with CurrentRound 2
            // gives round 1 passed, 2 active and 3 disabled; with CurrentRound null, read as 0,
            // all are disabled.
            for (var roundIndex = 1; roundIndex <= state.Rounds.Count; roundIndex++)
            {
                this.SetupRound(roundIndex, currentRoundIndex, state);
            }
        }

        private void SetupRound(int roundIndex, int currentRoundIndex, IceDiceStateDTO state)
        {
            var roundName = string.Format(this.View.RounndFormat, roundIndex);
            var roundNode = this.View.FindById(roundName);
            if (currentRoundIndex > roundIndex)
            {
                roundNode.SendEventIfNeeded(this.View.RoundPassedState);
            }
            else if (currentRoundIndex == roundIndex)
            {
                roundNode.SendEventIfNeeded(this.View.RoundActiveState);
            }
            else
            {
                roundNode.SendEventIfNeeded(this.View.RoundDisState);
            }

            // The list is zero-based while round numbers start at 1. A null entry still gets its
            // node state but leaves its coin text unset.
            var round = state.Rounds[roundIndex - 1];
            if (round == null)
            {
                return;
            }

            // A missing prize is shown as 0 coins.
            var roundPrize = round.RoundPrize ?? 0;
            var coinsText = roundNode.FindById<BitmapTextNode>(this.View.CoinsTextName);
            coinsText.Text = NumberFormatter.FormatCoinsShort2RoundDown(roundPrize, 1000);
        }

        private void EndFeature() => this.Operation.Complete();

        public void CloseClicked() => this.Operation.Complete();

        protected override void OnStop()
        {
            this._featureClientEvents.PopupEvent(DicePopupName.RoundMap, DicePopupEventValue.Closed);

            base.OnStop();
        }
    }
}
