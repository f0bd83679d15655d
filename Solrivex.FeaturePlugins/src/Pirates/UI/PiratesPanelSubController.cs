/*
 * Keeps the Pirates event panel in sync with the feature manager and opens the event map flow when
 * the panel's button is clicked. OnInitialize wires the button, the manager's ProgressUpdate and
 * EndFeature events and the panel's OnUpdate, then draws once. UpdateView decides visibility and
 * the balance, while OnUpdate only refreshes the timer text. A click counts won battles, runs the
 * map flow, redraws and raises AfterClick with the counts from before and after the flow.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Network.Api.Pirates.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// Drives the event panel shared by the lobby and the slot: visibility, cannonballs, the timer,
    /// and opening the map. After the map closes it reports how many battles were won before and
    /// after.
    /// </summary>
    public class PiratesPanelSubController : OperationControllerBase<IOperation, Node>
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPiratesManager _featureManager;
        private readonly IPiratesClientEvents _featureClientEvents;

        /// <summary>
        /// Starts with an empty handler so Clicked can raise it with no subscribers.
        /// </summary>
        public event Action<int, int> AfterClick = (before, after) => { };

        public PiratesPanelSubController(Node view, IOperation operation, IFlowCoordinator flowCoordinator,
            IPiratesManager featureManager, IPiratesClientEvents featureClientEvents) : base(view, operation)
        {
            _flowCoordinator = flowCoordinator;
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        /// <summary>
        /// The view must implement IPiratesPanel; otherwise the cast throws InvalidCastException.
        /// </summary>
        public IPiratesPanel Panel => (IPiratesPanel)View;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => Panel.featureBtnClicked += act, act => Panel.featureBtnClicked -= act, Clicked);
            SetupActionEventHandler<bool>(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, _ => UpdateView());
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, () => View.Hidden = true);
            Panel.OnUpdate += OnUpdate;
            UpdateView();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // OnUpdate was attached directly rather than through SetupEventHandler, so it is
            // detached here by hand.
            Panel.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            if (!View.Hidden && _featureManager.ShowTimer)
                Panel.PanelTimer.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
        }

        public void UpdateView()
        {
            // Hidden when the feature is disabled, has no state, or TimeToEnd is zero or negative;
            // the balance is only written when the panel is visible.
            View.Hidden = !_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0;
            if (View.Hidden)
                return;
            Panel.SetBalance(_featureManager.State.CannonballsBalance.GetValueOrDefault());
        }

        /// <summary>
        /// Battles won on all maps.
        /// </summary>
        internal static int CompletedBattles(PiratesStateDTO state)
        {
            // A null state or null maps give 0, and maps without steps are skipped. For example,
            // maps with 5 and 3 won battles give 8.
            return state?.Maps?.Where(m => m.Steps != null)
                .SelectMany(m => m.Steps)
                .Count(s => s.BattleState?.Completed == true) ?? 0;
        }

        private async Task Clicked()
        {
            _featureClientEvents.IndicatorEvent(PiratesPanelEventValue.Clicked);
            var completedBefore = CompletedBattles(_featureManager.State);
            await _flowCoordinator.ExecuteFlow(new FlowDescription(PiratesConstants.Actions.HeadlineMap,
                new FlowActionDescription(PiratesConstants.Actions.HeadlineMap)));
            UpdateView();
            AfterClick(completedBefore, CompletedBattles(_featureManager.State));
        }
    }
}
