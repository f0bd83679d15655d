using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.HighestWin.Services;
using Solrivex.Features.HighestWin.UI;

namespace Solrivex.Features.HighestWin.Actions
{
    /// <summary>
    /// Asks the server for the player's highest win and, when it names a scene, shows that scene
    /// as a popup. Nothing is fetched or shown while the feature is off.
    /// </summary>
    [FlowAction("open_highest_win_action")]
    public class OpenHighestWinAction : IFlowAction
    {
        private readonly IHighestWinManager _highestWinManager;
        private readonly HighestWinResourceLoader _highestWinResourceLoader;

        public OpenHighestWinAction(IHighestWinManager highestWinManager, HighestWinResourceLoader highestWinResourceLoader)
        {
            _highestWinManager = highestWinManager;
            _highestWinResourceLoader = highestWinResourceLoader;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (!_highestWinManager.Enabled)
            {
                return;
            }

            await _highestWinManager.Refresh().ConfigureAwait(false);

            var state = _highestWinManager.State;
            if (state?.SceneUrl == null)
            {
                return;
            }

            // A scene that fails to download or to build gives no view, and no popup.
            var view = await _highestWinResourceLoader.DownloadAndCreatePopupView(state).ConfigureAwait(false);
            if (view == null)
            {
                return;
            }

            await environment.Context.StartOperation<HighestWinPopupOperation>(view).ConfigureAwait(false);
        }
    }
}
