/*
 * Lobby tile view that refreshes from the clover chase service on every Update, before the base
 * update. It hides when the feature is disabled or has no state. Otherwise it shows, writes the
 * remaining time and round number into both green and red text variants, and turns the timer and
 * ribbon red when less time is left than the configured minutes. It also sets the rainbow
 * progress. Clicking the info button logs the click and starts the info flow.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.BaseViews;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.ChiliChase.Services;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseIcon : CloverChaseInLobbyViewBase
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;
        private readonly IClientProperties _clientProperties;

        /// <summary>
        /// Reads the threshold from client properties, passing 60 as the fallback value.
        /// </summary>
        public int MinutesTillTheCampaignEnd => _clientProperties.Get("features.luckyCloverChase.minutesTillTheCampaignEnd", 60);


        public CloverChaseIcon(Node root, ICloverChaseService cloverChaseService, IFlowCoordinator flowCoordinator, ICloverChaseClientEvents cloverChaseClientEvents, IClientProperties clientProperties) : base(root)
        {
            _cloverChaseService = cloverChaseService;
            _flowCoordinator = flowCoordinator;
            _cloverChaseClientEvents = cloverChaseClientEvents;
            _clientProperties = clientProperties;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            UpdateCloverChase();
            base.Update(time, transformModel, customModels);
        }

        private void UpdateCloverChase()
        {
            if (!_cloverChaseService.Enabled)
            {
                // A disabled feature calls Modes_hide, while missing state below sends the "hide"
                // event instead.
                Modes_hide();
                return;
            }

            Modes.SendEventIfNeeded("show");
            var ts = _cloverChaseService.TimeToEnd;
            var state = _cloverChaseService.State;
            if (state == null)
            {
                Modes.SendEventIfNeeded("hide");
                return;
            }

            // Both color variants get the same text, so whichever state is active shows current
            // values.
            Timer_green.Text = TimeUtils.FormatFeatureTimer(ts, "");
            Timer_red.Text = TimeUtils.FormatFeatureTimer(ts, "");
            
            // A null round number is shown as 0.
            RoundGreenTxt.Text = NumberFormatter.Format(state.RoundNumber ?? 0, 2);
            RoundRedTxt.Text = NumberFormatter.Format(state.RoundNumber ?? 0, 2);
            
            // The cast truncates the minutes. With a threshold of 60, 59.9 minutes becomes 59 and
            // turns red, while 60.5 becomes 60 and stays green.
            if ((int) (ts.TotalMinutes) < MinutesTillTheCampaignEnd)
            {
                TimerStates.SendEventIfNeeded("red");
                Ribbon.SendEventIfNeeded("red");
            }
            else
            {
                TimerStates.SendEventIfNeeded("green");
                Ribbon.SendEventIfNeeded("green");
            }
            Rainbow.Numeric.SetValues(0, (float) state.GetProgressPercent(), 1);
           
        }

        protected override void OnInfoBtnClicked()
        {
            base.OnInfoBtnClicked();
            _cloverChaseClientEvents.LobbyIconClick();
            // The flow and its single action share the name "clover_chase_info".
            _flowCoordinator.StartFlow(new FlowDescription("clover_chase_info", new FlowActionDescription("clover_chase_info")));
        }
    }
}
