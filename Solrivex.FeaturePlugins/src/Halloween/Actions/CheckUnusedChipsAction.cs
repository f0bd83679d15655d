/*
 * Decides at the end of a flow whether to chain the Halloween map action. It reads map progress
 * and uncollected progress from the manager's state. If collecting would cross enough whole steps
 * or reach the grand prize, it records a halloween.map description, which GetNextActionDescription
 * returns; otherwise that stays null.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Network.Api.Cashinvegas.Dto;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Actions
{
    [FlowAction("halloween.check_unused_chips")]
    public class CheckUnusedChipsAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IHalloweenManager _halloweenManager;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Stays null unless Execute decided the map should follow; it is only exposed through
        /// GetNextActionDescription.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public CheckUnusedChipsAction(IHalloweenManager halloweenManager, IClientProperties clientProperties)
        {
            _halloweenManager = halloweenManager;
            _clientProperties = clientProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_halloweenManager.Enabled)
            {
                return;
            }

            var state = _halloweenManager.State;
            if (state == null)
            {
                return;
            }

            double uncollectedProgress = state.UncollectedProgress ?? 0;
            double progress = state.MapProgress ?? 0;
            double progressWithUncollected = progress + uncollectedProgress;

            // Threshold of whole steps comes from client properties and defaults to 2 when unset.
            int unrewardedSteps = _clientProperties.Get("halloween.unrewardedSteps", 2);

            int index = state.MapIndex ?? 0;

            // Counts whole step boundaries crossed by adding uncollected progress; for example
            // progress 3.4 plus 1.8 uncollected gives floor(5.2) - floor(3.4) = 5 - 3 = 2, which
            // meets the default threshold of 2.
            bool stepWillBeReached = (Math.Floor(progressWithUncollected) - Math.Floor(progress)) >= unrewardedSteps;
            // The grand prize check applies only when the map index is 2, with combined progress
            // of 11 or more.
            bool grandPrizeWillBeReached = index == 2 && progressWithUncollected >= 11d;

            if (stepWillBeReached || grandPrizeWillBeReached)
            {
                _nextActionDescription = new FlowActionDescription("halloween.map");
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }
    }
}
