/*
 * Shortcuts for common flows: settings, relogin, contest rewards by id or for all unrewarded
 * contests, promotion, game restart by machine id, and closing the payment popup.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Flows
{
    public interface IFlowFacade
    {
        Task ExecuteSettings();

        void StartReloginFlow(bool userChanged);

        Task RewardContest(long contestId);
        Task RewardUnrewardedContests();
        Task ExecutePromotion(IExecutionEnvironment executionEnvironment);
        Task RestartGame(string machineId);

        Task ClosePaymentPopup();
    }
}
