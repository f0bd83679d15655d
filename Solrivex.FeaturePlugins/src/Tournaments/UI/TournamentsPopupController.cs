/*
 * Runs the tournament leaderboard popup from the manager's held state. OnInitializeAsync reports
 * the display, wires the close and info buttons, the progress button and five gift boxes, all of
 * which collect rounds, and draws standings and bars when a state is held. OnStartAsync then
 * collects rounds already reached and plays the first-visit tutorial. Collection is guarded by
 * _collecting and disables the buttons, so repeated clicks during the server call and the reward
 * animations do nothing. Rounds past the fifth are still collected but have no bar or gift
 * animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.Network.Api.Tournament.Dto;
using MetroLog;
using Pulse;


namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    /// <summary>
    /// The tournament leaderboard popup: the standings with the player's pinned row, the progress
    /// toward the personal rounds, whose reached gifts are collected here, and the tutorial on the
    /// first visit.
    /// </summary>
    public class TournamentsPopupController : OperationControllerBase<TournamentsPopupOperation, TournamentsPopupView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsPopupController>();

        /// <summary>
        /// The view has five bars and gifts; rounds at index 5 or later are skipped when drawing
        /// and animating.
        /// </summary>
        private const int ProgressSegmentsCount = 5;
        private const int ProgressAnimationDuration = 500;

        private readonly ITournamentsManager _featureManager;
        private readonly ITournamentsClientEvents _clientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IStoredProperties _storedProperties;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Set for the whole collection sequence and reset in the finally block.
        /// </summary>
        private bool _collecting;

        public TournamentsPopupController(TournamentsPopupView view, TournamentsPopupOperation operation,
            ITournamentsManager featureManager, ITournamentsClientEvents clientEvents, IViewFactory viewFactory,
            IStoredProperties storedProperties, IClientProperties clientProperties)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _clientEvents = clientEvents;
            _viewFactory = viewFactory;
            _storedProperties = storedProperties;
            _clientProperties = clientProperties;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            _clientEvents.PopupEvent(TournamentsPopupName.MainPopup, TournamentsPopupEventValue.Displayed);

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.ProgressView.progressBtnClicked += act, act => View.ProgressView.progressBtnClicked -= act, CollectReachedRounds);
            SetupEventHandler(act => View.ProgressView.giftBox_0giftBoxBtnClicked += act, act => View.ProgressView.giftBox_0giftBoxBtnClicked -= act, CollectReachedRounds);
            SetupEventHandler(act => View.ProgressView.giftBox_1giftBoxBtnClicked += act, act => View.ProgressView.giftBox_1giftBoxBtnClicked -= act, CollectReachedRounds);
            SetupEventHandler(act => View.ProgressView.giftBox_2giftBoxBtnClicked += act, act => View.ProgressView.giftBox_2giftBoxBtnClicked -= act, CollectReachedRounds);
            SetupEventHandler(act => View.ProgressView.giftBox_3giftBoxBtnClicked += act, act => View.ProgressView.giftBox_3giftBoxBtnClicked -= act, CollectReachedRounds);
            SetupEventHandler(act => View.ProgressView.giftBox_4giftBoxBtnClicked += act, act => View.ProgressView.giftBox_4giftBoxBtnClicked -= act, CollectReachedRounds);

            // Without a held state nothing is drawn, but the popup still opens.
            var state = _featureManager.State;
            if (state != null)
            {
                SetupStandings(state);
                ShowProgress(state.Personal);
            }
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            // Collection comes first, so the tutorial waits until every reward popup has closed.
            await CollectReachedRounds().ConfigureAwait(false);
            await StartTutorialIfNeeded().ConfigureAwait(false);
        }

        public Task CloseClicked()
        {
            // A second close click neither reports the close again nor completes the operation
            // twice.
            if (Operation.IsCompleted)
                return Task.CompletedTask;

            _clientEvents.PopupEvent(TournamentsPopupName.MainPopup, TournamentsPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private Task InfoClicked()
        {
            _clientEvents.PopupEvent(TournamentsPopupName.MainPopup, TournamentsPopupEventValue.Click);
            return Operation.Context.StartChildOperation<TournamentsInfoOperation>();
        }

        /// <summary>
        /// One row per opponent in place order; the player's own row is the one at the player's
        /// place, and a copy of it is pinned over the list.
        /// </summary>
        private void SetupStandings(TournamentDto state)
        {
            // Null opponents become an empty list, and unplaced users sort last. Example: places
            // 3, none and 1 give the order 1, 3, none.
            var users = (state.Opponents ?? new List<TournamentUserDto>()).OrderBy(u => u.Place ?? int.MaxValue).ToList();
            // Matched only when the player's place is set. The first opponent at that place
            // becomes the player's row.
            var player = users.FirstOrDefault(u => state.Place != null && u.Place == state.Place);

            var items = new List<ITournamentsItemView>();
            foreach (var user in users)
            {
                // Compared by reference, so exactly that one row gets the player view.
                ITournamentsItemView item = user == player
                    ? _viewFactory.CreateView<TournamentsPlayerItemView>()
                    : _viewFactory.CreateView<TournamentsItemView>();
                FillItem(item, user);
                items.Add(item);
            }

            // An empty list leaves the scroll and the pinned row as they were.
            if (items.Count == 0)
                return;

            View.SetupItemScroll(items);
            if (player != null)
            {
                // A separate view is created because the scroll already owns the player's row
                // instance.
                var pinned = _viewFactory.CreateView<TournamentsPlayerItemView>();
                FillItem(pinned, player);
                View.SetupPlayerItem(pinned);
            }
        }

        private static void FillItem(ITournamentsItemView item, TournamentUserDto user)
        {
            // Missing place or name shows empty text, and missing cups shows 0. The VIP state is
            // set only for a positive tier.
            item.PlaceText.Text = user.Place?.ToString() ?? string.Empty;
            item.PlayerName.Text = user.Name ?? string.Empty;
            item.ItemAmount.Text = NumberFormatter.FormatCoinsShort2RoundDown(user.Cups ?? 0);
            item.AvatarHolderState();
            if (user.Tier > 0)
            {
                item.VipShowState();
            }
        }

        /// <summary>
        /// Fills each round's bar with the share of its own goal that the cup balance covers.
        /// </summary>
        private void ShowProgress(TournamentPersonalStateDto personal)
        {
            var rounds = personal?.PersonalRounds;
            if (rounds == null)
                return;

            // The balance is read before marshalling; the bars themselves are set on the game
            // context.
            var cups = personal.BalanceCups ?? 0;
            ContextMarshaller.Marshal(View.Game, () =>
            {
                for (var i = 0; i < Math.Min(rounds.Count, ProgressSegmentsCount); i++)
                {
                    var bar = View.ProgressView.FindById<Pulse.Scene.ProgressBarNode>($"progressBar_{i}");
                    if (bar != null)
                        bar.Numeric.Value = GetRoundProgress(rounds[i], cups);
                }
            });
        }

        /// <summary>
        /// The cups within this round's own part of the summed goal, as a fraction of that part:
        /// with goal 20 and summed goal 30, a balance of 15 gives 0.25.
        /// </summary>
        public static float GetRoundProgress(TournamentPersonalRoundDto round, long cups)
        {
            var goal = round.Goal ?? 0;
            var sumGoal = round.SumGoal ?? 0;
            // A round without its own goal is all or nothing, full once cups reach its summed
            // goal.
            if (goal <= 0)
                return cups >= sumGoal ? 1f : 0f;

            var inRound = cups - (sumGoal - goal);
            // With goal 20 and summed goal 30, a balance of 5 clamps to 0 and a balance of 35
            // clamps to 1.
            return (float)Math.Max(0d, Math.Min(1d, (double)inRound / goal));
        }

        /// <summary>
        /// Collects every reached but unrewarded round, shows a reward popup per round and plays
        /// its gift; once every round is rewarded and the server allows it, the next cycle starts.
        /// </summary>
        private async Task CollectReachedRounds()
        {
            var personal = _featureManager.State?.Personal;
            if (_collecting || personal?.PersonalRounds == null)
                return;

            var cups = personal.BalanceCups ?? 0;
            // A round counts as reached when it is unrewarded and its summed goal is covered. With
            // summed goals 10, 30 and 60, 35 cups, and the first rewarded, only the second
            // qualifies.
            if (!personal.PersonalRounds.Any(r => r.Rewarded != true && (r.SumGoal ?? 0) <= cups))
                return;

            _collecting = true;
            try
            {
                View.ChangeButtonsStates(false);
                PersonalRewardDto reward;
                // The spinner section is passed MaxServerTimeWithoutSpinner and is disposed right
                // after the call.
                using (Operation.Context.ViewContext.SpinningSection(_featureManager.MaxServerTimeWithoutSpinner))
                {
                    reward = await _featureManager.CollectPersonalReward().ConfigureAwait(false);
                }

                // A failed request returns null, which skips the loop but still reaches the cycle
                // check and the redraw.
                foreach (var roundReward in reward?.PersonalRounds ?? new List<TournamentPersonalRoundRewardDto>())
                {
                    // Looked up by step in the rounds read before collecting. A reward with no
                    // matching round still shows its popup, without animation.
                    var index = personal.PersonalRounds.FindIndex(r => r.Step == roundReward.Round?.Step);
                    if (index >= 0 && index < ProgressSegmentsCount)
                    {
                        // The bar fills, then the gift plays, then the reward popup is awaited,
                        // one round at a time.
                        await View.AnimateProgressBar(index, 0f, 1f, ProgressAnimationDuration).ConfigureAwait(false);
                        await View.AnimateGift(index, ProgressAnimationDuration).ConfigureAwait(false);
                    }

                    await Operation.Context.StartChildOperation<TournamentsPersonalRewardOperation>(roundReward).ConfigureAwait(false);
                }

                // Read again because the collection replaced the held state.
                var state = _featureManager.State;
                if (state?.Personal?.CanStartNewCycle == true &&
                    state.Personal.PersonalRounds?.All(r => r.Rewarded == true) == true)
                {
                    // A new cycle starts only when the server allows it and every round is
                    // rewarded; the progress view is then reset.
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
                    await View.ProgressView.ResetToDefault().ConfigureAwait(false);
                }

                // The bars are redrawn from the newest state whether or not a cycle started.
                ShowProgress(_featureManager.State?.Personal);
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown; the finally block still re-enables the
                // buttons.
                Log.Error("CollectReachedRounds failed", e);
            }
            finally
            {
                View.ChangeButtonsStates(true);
                _collecting = false;
            }
        }

        /// <summary>
        /// The tutorial plays once, on the first visit, while the client property allows it.
        /// </summary>
        private async Task StartTutorialIfNeeded()
        {
            // Skipped when the tutorial is disabled, the shown marker exists, or no player row is
            // pinned. In the last case the marker is not saved, so a later visit can still play
            // it.
            if (!_clientProperties.Get(TournamentsConstants.ClientProperties.Tutorial.Enabled, false) ||
                _storedProperties.GetClientProperty<string>(TournamentsConstants.StoredProperties.TutorialShown) != null ||
                View.PlayerItemView == null)
                return;

            // The marker is saved before playing, so an interrupted tutorial is not shown again.
            await _storedProperties.SavePropertySafe(TournamentsConstants.StoredProperties.TutorialShown, "true").ConfigureAwait(false);
            _clientEvents.PopupEvent(TournamentsPopupName.TutorialInfo, TournamentsPopupEventValue.Displayed);

            var playerForTutorial = _viewFactory.CreateView<TournamentsPlayerItemView>();
            // Filled only when an opponent sits at the player's place; otherwise the tutorial row
            // stays unfilled.
            var player = _featureManager.State?.Opponents?.FirstOrDefault(u => u.Place == _featureManager.State.Place);
            if (player != null)
                FillItem(playerForTutorial, player);
            View.SetupPlayerForTutorial(playerForTutorial);
            View.SetupProgressViewForTutorial(_viewFactory.CreateView<TournamentsProgressView>());

            // The tutorial, then the info child operation with the current state, then the second
            // tutorial step, each awaited in turn.
            await View.StartTutorial().ConfigureAwait(false);
            await Operation.Context.StartChildOperation<TournamentsTutorialInfoOperation>(_featureManager.State).ConfigureAwait(false);
            await View.ProcessToTutorial2().ConfigureAwait(false);
        }
    }
}
