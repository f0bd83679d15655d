/*
 * Implements IFlowBuilder by handing every request to one inner FlowBuilder, which the constructor
 * builds from the data-integrity and command-line services. Each Get...Flow method returns the
 * inner builder's FlowDescription unchanged. Arguments such as the user-changed flag, contest id
 * or machine id are passed through exactly as received, so this class adds no flow logic of its
 * own.
 */
using Solrivex.Common.Dev;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Dev.TestSuite;
using MetroLog;

namespace Solrivex.Lobby.Flow
{
    public class AggregatedFlowBuilder : IFlowBuilder
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(AggregatedFlowBuilder));

        /// <summary>
        /// Every public method forwards to this instance. Because the field is protected, a derived
        /// class can read or reassign it, and the forwarding methods then use whatever builder it
        /// holds.
        /// </summary>
        protected IFlowBuilder _flowBuilder;

        public AggregatedFlowBuilder(IFlowBuilderOptionsManager flowBuilderOptionsManager, IDataIntegrity dataIntegrity, ICommandLineArgs commandLineArgs, ITestSuiteRunner testSuiteRunner)
        {
            // Created once per instance. What a flow contains is decided by this inner builder,
            // not by the forwarding methods below.
            _flowBuilder = new FlowBuilder(dataIntegrity, commandLineArgs);
        }

        public FlowDescription GetCommandFlow() => _flowBuilder.GetCommandFlow();

        public FlowDescription GetLoginFlow() => _flowBuilder.GetLoginFlow();

        public FlowDescription GetReloginFlow(bool userChanged) => _flowBuilder.GetReloginFlow(userChanged);

        public FlowDescription GetBackToLobbyFlow() => _flowBuilder.GetBackToLobbyFlow();

        public FlowDescription GetFastRestoreFlow() => _flowBuilder.GetFastRestoreFlow();

        public FlowDescription GetSyncRestoreFlow() => _flowBuilder.GetSyncRestoreFlow();

        public FlowDescription GetSettingsFlow() => _flowBuilder.GetSettingsFlow();

        public FlowDescription GetContestRewardFlow(long contestId) => _flowBuilder.GetContestRewardFlow(contestId);

        public FlowDescription GetContestsRewardFlow() => _flowBuilder.GetContestsRewardFlow();

        public FlowDescription GetProcessLinksOnRestoreFlow() => _flowBuilder.GetProcessLinksOnRestoreFlow();

        public FlowDescription GetRestartOnRestoreFlow() => _flowBuilder.GetRestartOnRestoreFlow();

        public FlowDescription GetRestartGameFlow(string machineId) => _flowBuilder.GetRestartGameFlow(machineId);

        public FlowDescription GetPaymentPageCloseFlow() => _flowBuilder.GetPaymentPageCloseFlow();
    }
}
