/*
 * Flow action "turbo_win_collect". When the held turbo win info exists and its state is
 * ShowResult, it shows the timer-end popup and then refreshes the lobby scroll. In any other case
 * it does nothing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.TurboWin.Actions
{
    [FlowAction("turbo_win_collect")]
    public class CollectTurboWinAction : IFlowAction
    {
        private readonly TurboWinHolder _turboWinHolder;

        public CollectTurboWinAction(TurboWinHolder turboWinHolder)
        {
            _turboWinHolder = turboWinHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_turboWinHolder.TurboWinInfo?.Value != null
                && _turboWinHolder.TurboWinInfo.Value.State == TurboWinState.ShowResult.GetDescription())
            {

                await environment.Context.StartOperation<ShowTimerEndTurboWinPopupOperation>().ConfigureAwait(false);
                // This runs only after the popup operation finishes, and by then the popup's close
                // handler has already updated the holder.
                await environment.Context.StartOperation<RefreshLobbyScrollOperation>().ConfigureAwait(false);
            }
        }
    }
}
