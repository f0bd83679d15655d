/*
 * Base for lobby modes whose scroll rows show icons. It holds one shared ScrollIconDownloader and
 * hands it the subclass's CreateDownloadTask as the factory for each icon model. It also stops
 * pending downloads on teardown.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.Common
{
    public abstract class IconScrollModeBase : ControllerMode<LobbyController, LobbyView, ShowLobbyOperation>
    {
        protected readonly ScrollIconDownloader Downloader;

        protected IconScrollModeBase(LobbyController controller, ScrollIconDownloader downloader) : base(controller)
        {
            Downloader = downloader;
        }

        public override void TearDown()
        {
            base.TearDown();

            // Runs after the base teardown, so any downloads still pending when the mode is torn
            // down are halted.
            Downloader.StopDownloadsIfNeeded();
        }

        protected abstract DownloadTask CreateDownloadTask(IIconModel model);

        protected void StartIconDownloads(System.Collections.Generic.IEnumerable<IIconModel> friendsToLoadIcons, IUpdatableScrollModel scrollModel)
        {
            Downloader.StartIconDownloads(friendsToLoadIcons, scrollModel, CreateDownloadTask);
        }

        protected void StopDownloadsIfNeeded()
        {
            Downloader.StopDownloadsIfNeeded();
        }
    }
}
