/*
 * Gives callers short entry points that pair a flow from IFlowBuilder with a way of running it on
 * IFlowCoordinator. Most methods return the coordinator's task, so a caller can await the flow to
 * its end. The relogin method only starts its flow and returns nothing. The promotion method skips
 * the coordinator and runs a single built action directly. Closing the payment popup first tries
 * to queue its flow behind a running one and runs it immediately only if that is refused.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;

namespace Solrivex.Lobby.Flow
{
    public class FlowFacade : IFlowFacade
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IFlowBuilder _flowBuilder;
        private readonly IFlowActionBuilder _flowActionBuilder;

        public FlowFacade(IFlowCoordinator flowCoordinator, IFlowBuilder flowBuilder, IFlowActionBuilder flowActionBuilder)
        {
            _flowCoordinator = flowCoordinator;
            _flowActionBuilder = flowActionBuilder;
            _flowBuilder = flowBuilder;
        }

        public Task ExecuteSettings()
        {
            return _flowCoordinator.ExecuteFlow(_flowBuilder.GetSettingsFlow());
        }

        /// <summary>
        /// StartFlow gives no task back, so the caller cannot await the relogin flow's completion
        /// here, unlike the ExecuteFlow-based methods.
        /// </summary>
        public void StartReloginFlow(bool userChanged)
        {
            _flowCoordinator.StartFlow(_flowBuilder.GetReloginFlow(userChanged));
        }

        public Task RewardContest(long contestId)
        {
            return _flowCoordinator.ExecuteFlow(_flowBuilder.GetContestRewardFlow(contestId));
        }

        public Task RewardUnrewardedContests()
        {
            return _flowCoordinator.ExecuteFlow(_flowBuilder.GetContestsRewardFlow());
        }

        public Task ExecutePromotion(IExecutionEnvironment executionEnvironment)
        {
            // The action is built with a fresh FlowContext around a new "Promotion" description,
            // so it shares no context with any flow the coordinator is running.
            var action = _flowActionBuilder.BuildAction(new FlowActionDescription("StartPromotionAnimation"), new FlowContext(new FlowDescription("Promotion")));
            return action.Execute(executionEnvironment);
        }

        public Task RestartGame(string machineId)
        {
            return _flowCoordinator.ExecuteFlow(_flowBuilder.GetRestartGameFlow(machineId));
        }

        public Task ClosePaymentPopup()
        {
            var flow = _flowBuilder.GetPaymentPageCloseFlow();
            // When the coordinator accepts the flow to run after the current one, an
            // already-completed task is returned. Awaiting ClosePaymentPopup then does not wait
            // for the close flow itself.
            if (_flowCoordinator.ScheduleAfterRunningFlow(flow))
            {
                return Task.FromResult(VoidType.Value);
            }

            // Reached when scheduling was refused, for example because nothing was running; the
            // flow runs now and its task is returned.
            return _flowCoordinator.ExecuteFlow(flow);
        }
    }
}
