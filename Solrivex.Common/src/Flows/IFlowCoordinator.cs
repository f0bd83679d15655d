/*
 * Starts flows from descriptions without returning a task, or runs them to an awaitable
 * FlowContext. It also reports running, popup and lobby state and schedules flows after a running
 * one.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Flows
{
    public interface IFlowCoordinator
    {
        void StartFlow(FlowDescription flowDescription);

        Task<FlowContext> ExecuteFlow(FlowDescription flowDescription);

        bool HasRunningFlows { get; }

        bool ScheduleAfterRunningFlow(FlowDescription flowDescription);
        bool HasPopupFlows();
        bool LobbyIsActive { get; }
    }
}
