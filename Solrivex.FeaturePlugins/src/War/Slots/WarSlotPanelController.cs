/*
 * Drives the war panel during a game. On initialize it subscribes to the manager's spade progress
 * and to the panel's arrow and feature buttons, each with its matching removal. It also hooks the
 * view's per-frame update, which OnStop removes. Each frame it hides or restores the panel for
 * free spins and bonus games and rewrites the card count and the timer.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.FeaturePlugins.War.UI;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.War.Slots
{
    /// <summary>
    /// The war panel in a game: it shows the cards won and the time left, plays the collect
    /// animation for spades won in spins, collapses and expands, steps aside during free spins and
    /// bonus games, and opens the game screen from its button.
    /// </summary>
    public class WarSlotPanelController : OperationControllerBase<GameOperation, WarSlotPanel>
    {
        private readonly IWarManager _featureManager;
        private readonly IWarClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public WarSlotPanelController(WarSlotPanel view, GameOperation operation, IWarManager featureManager,
            IWarClientEvents featureClientEvents, IFlowCoordinator flowCoordinator) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler<double>(act => _featureManager.SpinProgressUpdate += act, act => _featureManager.SpinProgressUpdate -= act, SpadesReceived);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, CollapseRestoreClicked);
            SetupEventHandler(act => View.featureBtnClicked += act, act => View.featureBtnClicked -= act, FeatureClicked);
            View.OnUpdate += OnUpdate;
        }

        protected override void OnStop()
        {
            base.OnStop();
            // View.OnUpdate was added directly in OnInitialize, not through the setup helpers, so
            // it is removed here by hand.
            View.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            var inFeature = Operation.IsFreeSpinsOrBonus();
            // The IsHidden check in both branches makes the hide and show transitions fire once
            // per change of game mode, not on every frame.
            if (inFeature && !View.IsHidden)
                View.HideOnFsOrBonus();
            else if (!inFeature && View.IsHidden)
                View.ShowAfterFsOrBonus();

            // WarCards.Won counts distinct cards by suit and rank, so a repeated card counts once,
            // and a missing state shows 0.
            View.CardsTxt.Text = WarCards.Won(_featureManager.State).Count.ToString();
            View.TimerTxt.Text = _featureManager.TimeToEnd.FormatFeatureTimer();
        }

        private void SpadesReceived(double added)
        {
            // The added amount is not used; every spade gain plays the same button animation.
            View.btnAnim_anim();
        }

        private Task FeatureClicked()
        {
            if (!IsEnabled())
                return Task.CompletedTask;
            _featureClientEvents.IndicatorEvent(WarPanelEventValue.Clicked);
            return _flowCoordinator.ExecuteAction(WarConstants.Actions.HeadlineMap);
        }

        private void CollapseRestoreClicked()
        {
            // The flag flips before the transition so that HideOnFsOrBonus later picks the
            // matching minimized or maximized bonus mode.
            View.IsMinimized = !View.IsMinimized;
            if (View.IsMinimized)
            {
                _featureClientEvents.IndicatorEvent(WarPanelEventValue.Collapsed);
                View.Modes_minimize();
            }
            else
            {
                _featureClientEvents.IndicatorEvent(WarPanelEventValue.Expanded);
                View.Modes_maximize();
            }
        }

        /// <summary>
        /// Live state with time left, on a machine that does not exclude features.
        /// </summary>
        private bool IsEnabled()
        {
            // TimeToEnd is zero when the state has no deadline, so such a state also leaves the
            // button doing nothing.
            return _featureManager.Enabled && _featureManager.State != null
                   && _featureManager.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }
    }
}
