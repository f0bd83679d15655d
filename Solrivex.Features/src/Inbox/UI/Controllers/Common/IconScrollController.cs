using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Operations;
using Solrivex.Features.Common.UI.Common;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers.Common
{
    /// <summary>
    /// Base of the inbox tabs that show a scroll of friend icons: the icons that are not ready yet
    /// are downloaded in batches into the scroll model through the shared ScrollIconDownloader.
    /// </summary>
    public abstract class IconScrollController<TOperation, TView> : OperationControllerBase<TOperation, TView>
        where TOperation : IOperation
        where TView : Node
    {
        private readonly ScrollIconDownloader _downloader;

        protected IconScrollController(TView view, TOperation operation, ScrollIconDownloader downloader)
            : base(view, operation)
        {
            _downloader = downloader;
        }

        /// <summary>
        /// The download of one model's icon; a null task leaves that model out of the downloads.
        /// </summary>
        protected abstract DownloadTask CreateDownloadTask(IIconModel model);

        /// <summary>
        /// Stops the run before, if any, and downloads the icons of the given models into the
        /// scroll model.
        /// </summary>
        protected void StartIconDownloads(IEnumerable<IIconModel> models, IUpdatableScrollModel scrollModel)
        {
            _downloader.StartIconDownloads(models, scrollModel, CreateDownloadTask);
        }

        protected void StopDownloadsIfNeeded()
        {
            _downloader.StopDownloadsIfNeeded();
        }
    }
}
