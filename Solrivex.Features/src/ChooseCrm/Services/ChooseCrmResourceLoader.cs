/*
 * Downloads, caches and builds the custom popup scene for a Choose CRM state. The base loader
 * calls the overrides here to get the URL, the cache id and the folder. It reports download
 * outcomes, with their duration, through IChooseCrmClientEvents.
 */
using System;
using System.IO;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.ChooseCrm.ClientEvents;
using Solrivex.Features.ChooseCrm.UI;
using Solrivex.Network.Api.ChooseCRM.Dto;

namespace Solrivex.Features.ChooseCrm.Services {
	public class ChooseCrmResourceLoader : SimpleMeteredResourceLoader<ChooseCRMStateDTO, ChooseCrmPopupView> {
		private readonly IChooseCrmClientEvents _chooseCrmClientEvents;

		public ChooseCrmResourceLoader(IDownloadManager downloadManager,
			IAnalyticsService analytics,
			DownloadHelper downloadHelper,
			IDownloadResourceLoader downloadResourceLoader,
			IViewFactory viewFactory,
			IDownloadTaskCreator downloadTaskCreator,
			IChooseCrmClientEvents chooseCrmClientEvents) : base(downloadManager, analytics, downloadHelper, downloadResourceLoader, viewFactory, downloadTaskCreator) {
			_chooseCrmClientEvents = chooseCrmClientEvents;
		}

		/// <summary>
		/// The state's ResourceUrl is used as the download URL template.
		/// </summary>
		protected override string GetUriTemplate(ChooseCRMStateDTO popupInfo) => popupInfo.ResourceUrl;
		/// <summary>
		/// No default view is built, so the popup exists only when the custom scene loads.
		/// </summary>
		public override bool OnlyCustomView => true;

		/// <summary>
		/// The cache id is the URL's file name without its extension. For example,
		/// ".../crm_popup.zip" gives "crm_popup", so two states with the same file name share a
		/// cache id.
		/// </summary>
		protected override string GetId(ChooseCRMStateDTO popupInfo) => Path.GetFileNameWithoutExtension(GetUriTemplate(popupInfo));

		protected override string CacheFolder => "CHOOSE_CRM";

		/// <summary>
		/// Failures and successes are reported only as analytics events. The base loader decides
		/// what the caller gets back.
		/// </summary>
		protected override void DownloadFailed(IDownloadTask task, TimeSpan duration) {
			_chooseCrmClientEvents.DownloadSceneFailed(task.Uri, duration);
		}

		protected override void DownloadSucceeded(IDownloadTask task, TimeSpan duration) {
			_chooseCrmClientEvents.DownloadSceneSucceeded(task.Uri, duration);
		}
	}
}
