/*
 * Flow action that checks the held turbo-win info for a booster whose state string equals the
 * ShowResult description. When it matches, it runs the timer-end popup operation and then the
 * lobby scroll refresh, one after the other.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.TurboWins;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.TurboWins.Actions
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
            var result = _turboWinHolder.TurboWinInfo?.Value;
            if (result != null)
            {
                // State is compared as text against the enum's description, so a null Booster or
                // any other state leaves the flag false and neither operation runs.
                bool isTurboWinActive = result.Booster?.State == TurboWinState.ShowResult.GetDescription()
;
                if (isTurboWinActive)
                {
                    await environment.Context.StartOperation<ShowTimerEndTurboWinPopupOperation>().ConfigureAwait(false);
                    // Awaited only after the popup operation's task completes, so the refresh
                    // never overlaps it.
                    await environment.Context.StartOperation<RefreshLobbyScrollOperation>().ConfigureAwait(false);
                }
            }
        }
    }
}
