/*
 * Resource loader for the continuous-purchase card popup. It passes every dependency straight to
 * the abstract base and supplies only the download type key that the base uses to tag this popup's
 * downloads.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.ContinuesPurchase.UI;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.ContinuesPurchase.Services
{
    public class ContinuesPurchaseResourceLoader : AbstractResourceLoader<ContinuesPurchaseCardPopup>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContinuesPurchaseResourceLoader");

        public ContinuesPurchaseResourceLoader(
            IDownloadManager downloadManager,
            IAnalyticsService analytics,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator)
        {
        }

        /// <summary>
        /// The only member this class overrides; the base reads it to identify the popup's download
        /// type.
        /// </summary>
        protected override string DownloadType
        {
            get { return "CONTINUES_PURCHASE_POPUP"; }
        }
    }
}
