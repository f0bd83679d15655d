using Solrivex.Common.Network;

namespace SlotTestEngine
{
    using System;
    using System.Threading.Tasks;

    using Solrivex.Common.Flows;

    /// <summary>
    /// Only ExecutePromotion and ClosePaymentPopup succeed; settings, relogin, restart and
    /// contest reward flows throw.
    /// </summary>
    public class TestFlowFacade : IFlowFacade
    {
        public Task ExecuteSettings()
        {
            throw new NotImplementedException();
        }

        public void StartReloginFlow(bool userChanged)
        {
            throw new NotImplementedException();
        }

        public Task RewardContest(long contestId)
        {
            throw new NotImplementedException();
        }

        public Task RewardUnrewardedContests()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Completes at once without running any promotion, so flows that await it continue.
        /// </summary>
        public Task ExecutePromotion(IExecutionEnvironment executionEnvironment)
        {
            return Task.FromResult(0);
        }

        public Task RestartGame(string machineId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// No flow follows a payment popup here, so closing it completes at once.
        /// </summary>
        public Task ClosePaymentPopup()
        {
            return Task.FromResult(0);
        }
    }
}
