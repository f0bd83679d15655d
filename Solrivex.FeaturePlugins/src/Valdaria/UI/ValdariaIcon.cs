/*
 * Keeps the Valdaria lobby banner in step with the manager on every frame. It hides itself when
 * the feature is disabled or has no state. Otherwise it shows the countdown, a draws indicator, a
 * blinking timer near the end and the round progress bar. Clicking the banner starts the
 * open_valdaria_action flow.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.ValdaRia.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaIcon : ValdariaInLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private readonly IValdariaManager _valdariaManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;

        public int FlashingTimerMinutes => _clientProperties.Get("features.valdaria.flashingTimerMinutes", 60);

        public ValdariaIcon(Node root, IValdariaManager valdariaManager, IFlowCoordinator flowCoordinator, 
            IClientProperties clientProperties)
            : base(root)
        {
            _valdariaManager = valdariaManager;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Feature state is applied before base.Update runs in the same frame.
            UpdateValdaria();
            base.Update(time, transformModel, customModels);
        }

        private void UpdateValdaria()
        {
            var state = _valdariaManager.State;
            // A disabled feature or absent state hides the banner and skips every text and
            // progress update below.
            if (!_valdariaManager.Enabled || state == null)
            {
                Modes.SendEventIfNeeded("hide");
                return;
            }

            Modes.SendEventIfNeeded("show");
            var timeToEnd = _valdariaManager.TimeToEnd;
            _turboTimer.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "Valdaria");

            // The indicator appears only for a positive draw count; null or 0 hides it.
            if (state.Draws != null && state.Draws > 0)
            {
                IndicatorTxt.Text = NumberFormatter.Format(state.Draws.Value);
                // static_indicator is entered only when neither it nor show_indicator is active,
                // so a running show state is not replaced on each frame.
                if (!Indicator.StateMachine.AnyActiveState("static_indicator")
                    && !Indicator.StateMachine.AnyActiveState("show_indicator"))
                {
                    indicator_static_indicator();
                }
            }
            else
            {
                Indicator.SendEventIfNeeded("hide_indicator");
            }

            // The cast truncates toward zero, so with the default of 60, either 59.9 minutes or a
            // negative time selects timer_blink.
            if ((int)timeToEnd.TotalMinutes < FlashingTimerMinutes)
            {
                TimerStates.SendEventIfNeeded("timer_blink");
            }
            else
            {
                TimerStates.SendEventIfNeeded("timer_regular");
            }

            // Expects RelativeRoundProgress to hold a value whenever state is present; it is
            // passed as the middle argument between the literals 0 and 1.
            ValdariaProgress.Numeric.SetValues(0, (float)_valdariaManager.State.RelativeRoundProgress.Value, 1);
        }

        protected override void OnokBtnClicked()
        {
            base.OnokBtnClicked();
            // Base click handling runs first, then the flow is started by its action name.
            _flowCoordinator.StartFlow(new FlowDescription("open_valdaria_action", new FlowActionDescription("open_valdaria_action")));
        }

        /// <summary>
        /// Any other Valdaria icon counts as interchangeable with this one; UpdateFrom copies
        /// nothing, since every icon reads the shared manager.
        /// </summary>
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is ValdariaIcon;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}
