/*
 * Fetches the choose-free-spins scene for a compensation and turns it into views. The scene URL
 * comes from JSON in the first gift whose currency type is 'choose_free_spin'. CreateDownloadTask
 * turns that URL into a cache download and records it so scene errors can be reported with it.
 * DownloadAndCreate waits for the download, reports a failed load, builds the requested scene,
 * falls back to a factory-made view and initializes the result. The popup and the play button both
 * go through it with different scene names.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Pulse.Scene;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ChooseFreeSpinsResourceLoader : PopupResourceLoader<SimpleCompensationDTO, ChooseFreeSpinsView>, IChooseFreeSpinsResourceLoader
    {
        private const string TypeCompensation = "CHOOSEFREESPINS";

        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ICompensationClientEvents _compensationClientEvents;
        private readonly IDisplayConfiguration _displayConfiguration;
        private string _downloadSceneUrl = null;

        public ChooseFreeSpinsResourceLoader(
            IDownloadManager downloadManager, 
            IAnalyticsService analytics,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            ICompensationClientEvents compensationClientEvents,
            IDisplayConfiguration displayConfiguration) : 
            base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _compensationClientEvents = compensationClientEvents;
            _displayConfiguration = displayConfiguration;
        }

        protected override DownloadTask CreateDownloadTask(SimpleCompensationDTO gift)
        {
            CompensationGiftDTO chooseFreeSpinsGift = gift.Gifts.FirstOrDefault(e => e.CurrencyType == "choose_free_spin");

            // No matching gift, or a gift without params, means there is nothing to download, so
            // null is returned.
            if (chooseFreeSpinsGift?.CurrencyParams == null) return null;

            try
            {
                var currencyParams = JsonConvert.DeserializeObject<CompensationCurrencyParams>(chooseFreeSpinsGift.CurrencyParams);

                // A blank URL or the literal text 'null' counts as no scene.
                if (string.IsNullOrWhiteSpace(currencyParams?.SceneUrl) || currencyParams.SceneUrl == "null")
                {
                    return null;
                }
                else
                {
                    var sceneUrl = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(currencyParams.SceneUrl);
                    _downloadSceneUrl = sceneUrl;
                    // The cache file is named by compensation id plus the URL's extension. For
                    // example, id 42 with a URL ending '.zip' gives ChooseFreeSpins/42.zip under
                    // $CACHE.
                    var localPath = Path.Combine("$CACHE", "ChooseFreeSpins",
                        gift.Id.ToString() + Path.GetExtension(sceneUrl));
                    var downloadId = new DownloadId(TypeCompensation, gift.Id.ToString());
                    return new DownloadTask(downloadId, sceneUrl, localPath);
                }
            }
            catch (JsonException)
            {
                // Malformed params JSON is treated the same as missing params.
                return null;
            }
        }

        protected override void TrackDownloadStarted(SimpleCompensationDTO gift)
        {
            
        }
        protected override string GetId(SimpleCompensationDTO gift)
        {
            return gift.Id.ToString();
        }

        protected override string DownloadType => TypeCompensation;

        /// <summary>
        /// Picks the scene file by the display's nearest aspect, looked up in ViewInfo.AspectHints.
        /// </summary>
        protected override string SceneName => $"scene{ViewInfo.AspectHints[_displayConfiguration.GetNearestAspect()]}.scene";

        public override ChooseFreeSpinsView CreatePopupView(SimpleCompensationDTO popupInfo)
        {
            ChooseFreeSpinsView view = base.CreatePopupView(popupInfo);
            return view ?? _viewFactory.CreateView<ChooseFreeSpinsView>();
        }

        private async Task<T> DownloadAndCreate<T>(SimpleCompensationDTO gift, string sceneName) where T : Node
        {
            await DownloadResource(gift).ConfigureAwait(false);

            // A failed download is reported but does not stop the flow: creation is still
            // attempted and the factory view covers a null result.
            if (!IsLoaded(gift))
            {
                // _downloadSceneUrl holds whatever CreateDownloadTask last stored, which may still
                // be null.
                _compensationClientEvents.TrackSceneError(gift, "download_problem", _downloadSceneUrl);
            }
            
            var res = InnerCreatePopupView<T>(gift, sceneName, true);
            var result = res ?? _viewFactory.CreateView<T>();
            result.Initialize();
            return result;
        }

        public async Task<ChooseFreeSpinsView> GetCompensationChooseFreeSpinsView(SimpleCompensationDTO gift)
        {
            var result = await DownloadAndCreate<ChooseFreeSpinsView>(gift, SceneName).ConfigureAwait(false);
            return result ?? _viewFactory.CreateView<ChooseFreeSpinsView>();
        }

        public async Task<Node> GetFreeSpinsPlayButton(SimpleCompensationDTO compensation)
        {
            // The play button comes from a fixed scene file name rather than the aspect-based one
            // used for the popup.
            var playButtonSceneName = "sceneBtn.scene";
            return await DownloadAndCreate<Node>(compensation, playButtonSceneName).ConfigureAwait(false);
        }

        protected override void OnSceneInitializationError(SimpleCompensationDTO popupInfo, string sceneName, System.Exception exception)
        {
            // Initialization failures are reported with the exception text and the recorded scene
            // URL.
            _compensationClientEvents.TrackSceneError(popupInfo, exception.ToString(), _downloadSceneUrl);
        }
    }
}
