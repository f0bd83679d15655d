/*
 * Downloads the custom scene for the endless offer and builds views from it. The scene name is the
 * first image's BackgroundImage in the manager's current state and is read again on every access.
 * Each resource is keyed by the uppercase hex SHA-256 of its name. Item views come from that
 * scene, and collectible icons fall back to a default scene loader when the custom one yields
 * nothing.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Network.Api.EndlessPersonalOffer.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.Services
{
    public class EndlessOfferResourceLoader : AbstractResourceLoader<Node>, IEndlessOfferResourceLoader
    {
        private readonly IClientProperties _clientProperties;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IEndlessOfferManager _featureManager;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;

        /// <summary>
        /// Returns empty when there is no state or no images. Only the first image counts, and no
        /// value is cached, so a refresh between calls can change the result.
        /// </summary>
        private string CustomScene
        {
            get
            {
                var state = _featureManager.State;
                if (state == null)
                    return string.Empty;
                var image = state.Images.FirstOrDefault();
                if (image == null)
                    return string.Empty;
                return image.BackgroundImage;
            }
        }

        public EndlessOfferResourceLoader(
            IDownloadManager downloadManager,
            IAnalyticsService analytics,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            IClientProperties clientProperties,
            IBundleItemParameterHelper bundleItemParameterHelper,
            ILobbyArenaHolder lobbyArenaHolder,
            IGameIconProvider gameIconProvider,
            IEndlessOfferManager featureManager,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration)
            : base(
                downloadManager,
                analytics,
                downloadHelper,
                downloadResourceLoader,
                viewFactory,
                downloadTaskCreator)
        {
            _clientProperties = clientProperties;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
            _featureManager = featureManager;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
        } 

        /// <summary>
        /// Produces a fixed 64-character key for any input string, so the same scene name always
        /// maps to the same resource id.
        /// </summary>
        protected override string GetId(string popupInfo)
        {
            return GetHashString(popupInfo);
        }
        
        /// <summary>
        /// Each byte becomes two uppercase hex digits, so the byte 10 becomes "0A" and 32 bytes
        /// become 64 characters.
        /// </summary>
        public string GetHashString(string inputString)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in GetHash(inputString))
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The string is encoded as UTF-8 before hashing, and the algorithm instance is disposed
        /// after one use. A null input makes Encoding.UTF8.GetBytes throw ArgumentNullException.
        /// </summary>
        private byte[] GetHash(string inputString)
        {
            using (HashAlgorithm algorithm = SHA256.Create())
            {
                return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
            }
        }

        protected override string DownloadType => "CUSTOM_SCENES_ENDLESS_OFFER";

        /// <summary>
        /// Unlike CreateCustomCollectibleScene, the item name is used as given and there is no
        /// fallback when the result is null.
        /// </summary>
        public TNode CreateCustomScene<TNode>(string itemName) where TNode : Node
        {
            return InnerCreatePopupView<TNode>(CustomScene, itemName, true);
        }

        /// <summary>
        /// Looks up "&lt;name&gt;.scene" in the custom scene. If that returns null, the default
        /// scene configuration is asked for "endlessOffer" with the raw item name, without the
        /// suffix.
        /// </summary>
        public Node CreateCustomCollectibleScene(string itemName)
        {
            var sceneName = GetSceneNameByItemName(itemName);
            var icon = InnerCreatePopupView<Node>(CustomScene, sceneName, false);
            return icon ?? _defaultSceneLoaderConfiguration.LoadDefaultScene("endlessOffer", itemName);
        }

        /// <summary>
        /// XP booster items are looked up by the first label of CurrencyType.XpBooster instead of the raw
        /// item name; every other name is used as given, with ".scene" appended.
        /// </summary>
        private string GetSceneNameByItemName(string itemName)
        {
            var target = itemName.GetValueFromDescription<CurrencyType>();
            switch (target)
            {
                case CurrencyType.XpBooster:
                    itemName = CurrencyType.XpBooster.GetLabels()[0];
                    break;
            }
            // For example, "coins" becomes "coins.scene" unless it resolves to
            // CurrencyType.XpBooster.
            return itemName + ".scene";
        }

        /// <summary>
        /// Does nothing while no state or image name is available, so calling it again after a
        /// refresh is the way to start a download that was skipped.
        /// </summary>
        public void StartLoading()
        {
            if (string.IsNullOrEmpty(CustomScene))
                return;
            
            this.StartLoadingResource(CustomScene);
        }

        /// <summary>
        /// Checks the name as it is at call time, which may differ from the name that StartLoading
        /// used.
        /// </summary>
        public bool CustomSceneExists()
        {
            return IsLoaded(CustomScene);
        }
    }
}
