/*
 * Drives the campaign panel in a game from the spinner-winner service. OnInitialize builds a task
 * view helper with the configured progress show method and wires the info button, the arrow
 * button, and the service's InfoUpdated and ChallengeEnded events. It also subscribes to the
 * panel's per-frame Updated event and draws once without animation. Service updates redraw with
 * animation on the game context, and every frame while the panel is visible refreshes the timer.
 * OnStop removes the frame handler and disposes the helper, which it null-checks.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.Machines;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// The campaign panel in a game: the three tasks with their numbers, redrawn with their
    /// animation when a spin moves them, and the time left. Info opens the campaign's info
    /// screen; the arrow collapses and expands the panel. It hides while there is no campaign.
    /// </summary>
    public class SpinnerWinnerSlotPanelController : OperationControllerBase<GameOperation, SpinnerWinnerSlotPanel>
    {
        /// <summary>
        /// The panel's digit scenes are named after the panel's scene.
        /// </summary>
        private const string DigitScenePrefix = "sweepstakes_v2_";

        private readonly ISpinnerWinnerService _spinnerWinnerService;
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        private SpinnerWinnerTaskViewHelper _taskViewHelper;
        /// <summary>
        /// Toggled by the arrow button. It starts false while the panel starts in its default mode,
        /// so the first click minimizes.
        /// </summary>
        private bool _minimized;

        public SpinnerWinnerSlotPanelController(SpinnerWinnerSlotPanel view, GameOperation operation,
            ISpinnerWinnerService spinnerWinnerService, ISpinnerWinnerClientEvents spinnerWinnerClientEvents,
            IFlowCoordinator flowCoordinator, IClientProperties clientProperties)
            : base(view, operation)
        {
            _spinnerWinnerService = spinnerWinnerService;
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The show method is stored as a description string. It defaults to the
            // CountDownFromGoal description and is mapped back to the enum value.
            var progressType = _clientProperties.Get(SpinnerWinnerConstants.ClientProperties.ProgressShowMethod,
                SpinnerWinnerProgressShowMethod.CountDownFromGoal.GetDescription()).GetValueFromDescription<SpinnerWinnerProgressShowMethod>();
            // With this prefix, digit scenes load as "sweepstakes_v2_n7.scene" or
            // "sweepstakes_v2_done.scene".
            _taskViewHelper = new SpinnerWinnerTaskViewHelper(View, progressType, DigitScenePrefix);

            SetupActionEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            // Service updates are redrawn on the View.Game context and animate changed numbers,
            // unlike the first draw in OnInitialize.
            SetupActionEventHandler(act => _spinnerWinnerService.InfoUpdated += act, act => _spinnerWinnerService.InfoUpdated -= act,
                () => ContextMarshaller.Marshal(View.Game, () => UpdateView(true)));
            // Ending only hides the panel. The next InfoUpdated runs UpdateView, which decides
            // visibility again.
            SetupActionEventHandler(act => _spinnerWinnerService.ChallengeEnded += act, act => _spinnerWinnerService.ChallengeEnded -= act, () => View.Hidden = true);
            // Subscribed directly rather than through SetupActionEventHandler, so OnStop has to
            // remove it by hand.
            View.Updated += OnUpdated;

            View.Modes_default();
            // First draw without animation. It may hide the panel straight away when there is no
            // running campaign.
            UpdateView(false);
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.Updated -= OnUpdated;
            _taskViewHelper?.Dispose();
        }

        private void OnUpdated()
        {
            // The remaining time is read every frame, but only while the panel is shown.
            if (!View.Hidden)
                SpinnerWinnerIcon.SetupSpinnerWinnerTimer(View, _spinnerWinnerService.TimeToEnd, _clientProperties);
        }

        private void UpdateView(bool animate)
        {
            var state = _spinnerWinnerService.State;
            // Hidden when the service is disabled, there is no state or task list, or no time is
            // left. For example, 0.4 seconds left keeps the panel visible, while zero or negative
            // hides it.
            View.Hidden = !_spinnerWinnerService.Enabled || state?.Tasks == null || _spinnerWinnerService.TimeToEnd.TotalSeconds <= 0;
            if (!View.Hidden)
                _taskViewHelper.SetupTasksProgress(state, animate);
        }

        private void InfoClicked()
        {
            // The click is reported before the info action starts.
            _spinnerWinnerClientEvents.PanelClicked();
            _flowCoordinator.StartAction(SpinnerWinnerConstants.Actions.Info);
        }

        private void ArrowClicked()
        {
            _minimized = !_minimized;
            // Each mode pairs with its own arrow state: minimize uses arrowBtn_up, and maximize
            // uses arrowBtn_up2.
            if (_minimized)
            {
                View.Modes_minimize();
                View.arrowBtn_up();
            }
            else
            {
                View.Modes_maximize();
                View.arrowBtn_up2();
            }
        }
    }
}
