/*
 * Shows a lobby scroll banner with spinner-winner task progress and a countdown timer, and opens
 * the feature's info flow when tapped. The constructor reads the progress display method from
 * client properties and gives it to a task view helper. OnInitialize draws the view once and
 * subscribes to the service's InfoUpdated, which redraws it on the game context. Every frame,
 * Update refreshes the timer and switches between marketing and progress modes. Page ties the view
 * to a scroll page, so CanBeUpdated can match an existing view to a new icon.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class SpinnerWinnerIcon : PopupsSweepstakesV2InLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;
        private readonly IClientProperties _clientProperties;

        private SpinnerWinnerTaskViewHelper _taskViewHelper;

        public SpinnerWinnerIcon(Node root,
            ISpinnerWinnerService spinnerWinnerService,
            IFlowCoordinator flowCoordinator,
            ISpinnerWinnerClientEvents spinnerWinnerClientEvents,
            IClientProperties clientProperties)
            : base(root)
        {
            _spinnerWinnerService = spinnerWinnerService;
            _flowCoordinator = flowCoordinator;
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
            _clientProperties = clientProperties;

            // The property holds the description of an enum value, which is turned back into the
            // enum on the next line; when the property is absent, CountDownFromGoal's description
            // is used.
            var progressTypeStr = clientProperties.Get("spinnerWinner.progressShowMethod", SpinnerWinnerProgressShowMethod.CountDownFromGoal.GetDescription());
            var progressType = progressTypeStr.GetValueFromDescription<SpinnerWinnerProgressShowMethod>();
            _taskViewHelper = new SpinnerWinnerTaskViewHelper(this, progressType);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The first draw is marshaled onto Game's context, as every later redraw from
            // InfoUpdated is.
            ContextMarshaller.MarshalAsync(Game, async () => await UpdateView());

            // Removing the handler before adding it keeps a single subscription even if
            // OnInitialize runs more than once.
            _spinnerWinnerService.InfoUpdated -= InfoUpdated;
            _spinnerWinnerService.InfoUpdated += InfoUpdated;
        }

        private void InfoUpdated()
        {
            ContextMarshaller.MarshalAsync(Game, async () => await UpdateView());
        }

        private async Task UpdateView()
        {
            await _taskViewHelper.SetupTasksProgress(_spinnerWinnerService.State, false);
        }

        protected override void OnDeinitialize()
        {
            // Unsubscribing stops service updates from redrawing a view that has been
            // deinitialized.
            _spinnerWinnerService.InfoUpdated -= InfoUpdated;
            base.OnDeinitialize();
        }

        public int Page { get; set;  }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Only another SpinnerWinnerIcon on the same page number counts as a match.
            return updateCandidate is SpinnerWinnerIcon && ((SpinnerWinnerIcon)updateCandidate).Page == Page;
        }

        /// <summary>
        /// Nothing is copied from the candidate; a reused view stays current through InfoUpdated
        /// and the per-frame Update.
        /// </summary>
        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            UpdateTimer();
            var tasks = _spinnerWinnerService.State?.Tasks;
            // Marketing mode is used when State or Tasks is null or no task has Progress above
            // zero. For example, progresses 0 and 0 give marketing mode, while 0 and 3 give
            // progress mode.
            if (tasks == null || !tasks.Any(t => t.Progress > 0))
            {
                base.Modes_show_marketing_Sync(false);
            }
            else
            {
                base.Modes_show_Sync(false);
            }
        }

        /// <summary>
        /// The threshold compares whole minutes with spinnerWinner.flashingTimerMinutes, which
        /// defaults to 60. At 59m59s, 59 &lt; 60, so the timer blinks; at exactly 60m it is
        /// regular. The view must have timerTxt and timerStates nodes.
        /// </summary>
        public static void SetupSpinnerWinnerTimer(Node view, TimeSpan timeToEnd, IClientProperties clientProperties)
        {
            view.FindById<TextRendererNode>("timerTxt").Text = TimeUtils.FormatFeatureTimer(timeToEnd);

            if ((int)timeToEnd.TotalMinutes < clientProperties.Get("spinnerWinner.flashingTimerMinutes", 60))
            {
                view.FindById("timerStates").SendEventIfNeeded("timer_blink");
            }
            else
            {
                view.FindById("timerStates").SendEventIfNeeded("timer_regular");
            }
        }

        private void UpdateTimer()
        {
            var timeToEnd = _spinnerWinnerService.TimeToEnd;
            SetupSpinnerWinnerTimer(this, timeToEnd, _clientProperties);
        }

        /// <summary>
        /// The panel, banner and info buttons each report a banner click and then start the same
        /// "spinnerWinner.info" action.
        /// </summary>
        protected override void OnpanelBtnClicked()
        {
            base.OnpanelBtnClicked();

            _spinnerWinnerClientEvents.BannerClicked();
            _flowCoordinator.StartAction("spinnerWinner.info");
        }

        protected override void OnbannerBtnClicked()
        {
            base.OnbannerBtnClicked();

            _spinnerWinnerClientEvents.BannerClicked();
            _flowCoordinator.StartAction("spinnerWinner.info");
        }

        protected override void OninfoBtnClicked()
        {
            base.OninfoBtnClicked();

            _spinnerWinnerClientEvents.BannerClicked();
            _flowCoordinator.StartAction("spinnerWinner.info");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The task view helper is disposed after the base view.
            _taskViewHelper.Dispose();
        }
    }
}
