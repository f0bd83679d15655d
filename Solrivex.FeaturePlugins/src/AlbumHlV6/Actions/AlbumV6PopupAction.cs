/*
 * Flow action behind "albumV6.popup": it refreshes the album manager and opens the album popup
 * operation only while an album is active. State must be read after Refresh, so the check never
 * uses stale data.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Actions
{
    [FlowAction("albumV6.popup")]
    public class AlbumV6PopupAction : IFlowAction
    {
        private readonly FlowActionDescription _description;
        private readonly IAlbumV6Manager _albumManager;

        public AlbumV6PopupAction(FlowActionDescription description, IAlbumV6Manager albumManager, IAppState appState)
        {
            _description = description;
            _albumManager = albumManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            await _albumManager.Refresh().ConfigureAwait(continueOnCapturedContext: false);
            // For example, a TimeToEnd of zero or below, or a null State, ends the action quietly
            // without starting the popup.
            if (_albumManager.State == null || _albumManager.TimeToEnd.TotalMilliseconds <= 0)
                return;
            // The description Id, or null when there is no description, is passed through as the
            // operation's identifier.
            await environment.Context.StartOperation<AlbumV6PopupOperation>(_description?.Id).ConfigureAwait(false);
        }
    }
}
