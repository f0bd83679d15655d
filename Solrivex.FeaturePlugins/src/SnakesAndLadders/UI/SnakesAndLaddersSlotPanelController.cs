/*
 * Keeps the in-game event panel in step with the feature manager. Manager progress events and the
 * initial draw all go through UpdateView, which hides the panel when the event is not live and
 * otherwise writes the dice count and the progress bar. The view raises Updated every frame, and
 * OnUpdated refreshes the countdown from it. _shownDice remembers the last count drawn, so only a
 * rise plays the dice animation, and _minimized holds the collapse state that the arrow toggles.
 * The view and manager events are wired in OnInitialize together with their removals; the frame
 * event is wired by hand.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Features.Common;
using Solrivex.Machines;
using Pulse;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The event panel in a game: the rolls held, the progress to the next die, the time left.
    /// Dice won in spins play the panel's dice animation; a tap opens the board; the arrow
    /// collapses and expands the panel. It hides when the event is off or over.
    /// </summary>
    public class SnakesAndLaddersSlotPanelController : OperationControllerBase<GameOperation, SnakesAndLaddersSlotPanel>
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// -1 means nothing has been drawn yet, so the first draw only stores the count and does
        /// not animate.
        /// </summary>
        private int _shownDice = -1;
        private bool _minimized;

        public SnakesAndLaddersSlotPanelController(SnakesAndLaddersSlotPanel view, GameOperation operation,
            ISnakesAndLaddersManager featureManager, ISnakesAndLaddersClientEvents featureClientEvents,
            IFlowCoordinator flowCoordinator, IClientProperties clientProperties)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each handler is registered with its matching removal, unlike the frame event below,
            // which OnStop removes by hand.
            SetupEventHandler(act => View.featureBtnClicked += act, act => View.featureBtnClicked -= act, FeatureClicked);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, ArrowClicked);
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, OnProgress);
            SetupActionEventHandler(act => _featureManager.SpinProgressUpdate += act, act => _featureManager.SpinProgressUpdate -= act, OnProgress);
            // Ending the feature only hides the panel; the next UpdateView decides again from
            // IsEnabled.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, () => View.Hidden = true);
            View.Updated += OnUpdated;

            View.Modes_default();
            UpdateView();
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.Updated -= OnUpdated;
        }

        private void OnUpdated()
        {
            // Skipped while hidden, so a disabled or finished event does not format the timer
            // every frame.
            if (!View.Hidden)
                SnakesAndLaddersIcon.SetupTimer(View.TimerTxt, View.TimerStates, _featureManager.TimeToEnd, _clientProperties);
        }

        /// <summary>
        /// Live state with time left, on a machine that does not exclude features.
        /// </summary>
        public bool IsEnabled()
        {
            // All four must hold; for example, a live state with zero seconds left, or a machine
            // listed in SlotWithAllFeaturesDisabled, leaves the panel hidden.
            return _featureManager.Enabled && _featureManager.State != null
                   && _featureManager.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }

        /// <summary>
        /// Progress comes with spin replies off the game thread, so the panel is drawn on it.
        /// </summary>
        private void OnProgress() => ContextMarshaller.Marshal(View.Game, UpdateView);

        private void UpdateView()
        {
            View.Hidden = !IsEnabled();
            if (View.Hidden)
                return;

            var state = _featureManager.State;
            // A missing attempt count is drawn as 0.
            var dice = state.DiceAttempts ?? 0;
            View.DiceTxt.Text = dice.ToString();
            // The fill is progress over goal; a goal of zero or none gives an empty bar instead of
            // a division by zero.
            View.LevelIndicator.Numeric.Value = (float)(state.NextDiceGoal > 0 ? (state.NextDiceProgress ?? 0) / state.NextDiceGoal.Value : 0);
            // Example: shown 3, now 5 plays the animation; going from 5 down to 4 after a roll
            // only stores 4.
            if (_shownDice >= 0 && dice > _shownDice)
                View.diceController_diceController_anim();
            _shownDice = dice;
        }

        private Task FeatureClicked()
        {
            _featureClientEvents.IndicatorEvent(SnakesAndLaddersPanelEventValue.Clicked);
            return _flowCoordinator.ExecuteAction(SnakesAndLaddersConstants.Actions.HeadlineMap);
        }

        private void ArrowClicked()
        {
            // The panel starts expanded, so the first tap collapses it; the analytics event is
            // sent before the mode changes.
            _minimized = !_minimized;
            if (_minimized)
            {
                _featureClientEvents.IndicatorEvent(SnakesAndLaddersPanelEventValue.Collapsed);
                View.Modes_minimize();
            }
            else
            {
                _featureClientEvents.IndicatorEvent(SnakesAndLaddersPanelEventValue.Expanded);
                View.Modes_maximize();
            }
        }
    }
}
