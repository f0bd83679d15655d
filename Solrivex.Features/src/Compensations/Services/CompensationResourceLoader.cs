/*
 * Builds the views for compensation popups, inbox entries, bundle items and rewards from
 * downloaded scene packages, stepping down through fallbacks until it reaches built-in views. The
 * constructor registers typed scene loaders for each item type under the
 * "compensation.singlePopup" and "compensation.singleInbox" scene types, records the matching view
 * types in two dictionaries, and collects the feature gift names that force the multi inbox
 * template. GetView and GetInboxView pick the multi or the single template; the single path then
 * runs DownloadAndCreateEx. Most paths first call the base DownloadResource and report
 * "download_problem" when the resource did not load. DefaultCompensationItemSceneLoader reads item
 * scenes from the compensation package's content manager.
 */
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations.ClientEvents;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Solrivex.Features.Compensations.Services
{
    /// <summary>
    /// Depends on the base loader for DownloadResource, IsLoaded, SceneName and
    /// InnerCreatePopupView; the overrides below tell it how to build the download task and id for
    /// a SimpleCompensationDTO.
    /// </summary>
    public class CompensationResourceLoader : PopupResourceLoader<SimpleCompensationDTO, CompensationView>, ICompensationResourceLoader
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CompensationResourceLoader>();

        /// <summary>
        /// Public because DefaultCompensationItemSceneLoader uses it as the path for its content
        /// manager.
        /// </summary>
        public const string CompensationResourcePath = "Popups/Compensation.zip";

        /// <summary>
        /// Category of every compensation DownloadId, also returned by DownloadType, so
        /// compensation downloads share one namespace of ids.
        /// </summary>
        private const string TypeCompensation = "COMPENSATION";

        /// <summary>
        /// Legacy inbox scene: the single inbox path uses it with registered view types, and the
        /// multi inbox path tries it before DynamicInboxScene.
        /// </summary>
        private const string SceneInbox = "sceneInbox.scene";
        private const string DynamicInboxScene = "sceneMultipleCompensationInboxDynamic.scene";

        /// <summary>
        /// Keys are item types as GetItemType builds them (a currency description, or the
        /// WheelSpins description plus "_" and the round). They are filled only in the constructor,
        /// and a missing key makes the legacy step of the chain be skipped.
        /// </summary>
        private readonly Dictionary<string, Type> _viewTypesForSinglePopup = new Dictionary<string, Type>();
        private readonly Dictionary<string, Type> _viewTypesForSingleInbox = new Dictionary<string, Type>();

        private readonly IViewFactory _viewFactory;

        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly ICompensationClientEvents _compensationClientEvents;

        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;

        private readonly ILifetimeScope _lifetimeScope;
        private readonly IFeatureFactory _featureFactory;
        /// <summary>
        /// If any gift's BonusType is in this list, the compensation uses the multi template. See
        /// ShouldUseMultiTemplateForFeatures.
        /// </summary>
        private readonly List<string> _featuresCurrencyNameToUseMultiInboxTemplate;

        public CompensationResourceLoader(IDownloadManager downloadManager,
            IAnalyticsService analytics,
            IViewFactory viewFactory,
            IDownloadTaskCreator downloadTaskCreator,
            DownloadHelper downloadHelper,
            IDownloadResourceLoader downloadResourceLoader,
            ICompensationClientEvents compensationClientEvents,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            ILifetimeScope lifetimeScope,
            IFeatureFactory featureFactory)
            : base(downloadManager, analytics, downloadHelper, downloadResourceLoader)
        {
            _viewFactory = viewFactory;
            _downloadTaskCreator = downloadTaskCreator;
            _compensationClientEvents = compensationClientEvents;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _lifetimeScope = lifetimeScope;

            // Has to come after _defaultSceneLoaderConfiguration is assigned, because every
            // Configure call below goes through it.
            SetupLoaderConfiguration();

            _featureFactory = featureFactory;
            // Features with a null or empty gift name are dropped. Duplicates are kept, which does
            // no harm because the list is only used for Contains checks.
            _featuresCurrencyNameToUseMultiInboxTemplate = featureFactory.GetFeatures()
                .Where(p=>!string.IsNullOrEmpty(p.CompensationGiftNameToUseMultiInboxTemplate))
                .Select(p=>p.CompensationGiftNameToUseMultiInboxTemplate).ToList();
        }

        private void SetupLoaderConfiguration()
        {
            ConfigureSinglePopup<CompensationCBView>(CurrencyType.ContestBooster.GetDescription());
            ConfigureSinglePopup<CompensationXPView>(CurrencyType.XpBooster.GetDescription());
            ConfigureSinglePopup<CompensationFSView>(CurrencyType.FreeSpins.GetDescription());
            ConfigureSinglePopup<CompensationFSChooseView>(CurrencyType.ChooseFreeSpins.GetDescription());
            ConfigureSinglePopup<CompensationWinterHeadlineSnowflakeView>(CurrencyType.WinterHeadline.GetDescription());
            ConfigureSinglePopup<CompensationTurboWinView>(CurrencyType.TurboWinBooster.GetDescription());
            ConfigureSinglePopup<CompensationView>(CurrencyType.Coins.GetDescription());
            // The three WheelSpins keys match GetItemType's round suffix. For example, round "2"
            // gives the "_2" key, so CompensationBWMegaView is used.
            ConfigureSinglePopup<CompensationBWView>(CurrencyType.WheelSpins.GetDescription() + "_1");
            ConfigureSinglePopup<CompensationBWMegaView>(CurrencyType.WheelSpins.GetDescription() + "_2");
            ConfigureSinglePopup<CompensationBWEpicView>(CurrencyType.WheelSpins.GetDescription() + "_3");

            // Registered only by scene type, with no item type, unlike the per-item registrations
            // around it.
            _defaultSceneLoaderConfiguration.ConfigureTypedLoader<TypedSceneLoader<CompensationView>>(
                SceneLoaderKey.BySceneType("compensation.singlePopup"));

            ConfigureSingleInbox<InboxCompensationCBView>(CurrencyType.ContestBooster.GetDescription());
            ConfigureSingleInbox<InboxCompensationXPView>(CurrencyType.XpBooster.GetDescription());
            ConfigureSingleInbox<InboxCompensationFSView>(CurrencyType.FreeSpins.GetDescription());
            ConfigureSingleInbox<CompensationFSChooseInboxView>(CurrencyType.ChooseFreeSpins.GetDescription());
            ConfigureSingleInbox<InboxCompensationTurboWinView>(CurrencyType.TurboWinBooster.GetDescription());
            ConfigureSingleInbox<InboxCompensationView>(CurrencyType.Coins.GetDescription());
            ConfigureSingleInbox<InboxCompensationBWView>(CurrencyType.WheelSpins.GetDescription() + "_1");
            ConfigureSingleInbox<InboxCompensationBWMegaView>(CurrencyType.WheelSpins.GetDescription() + "_2");
            ConfigureSingleInbox<InboxCompensationBWEpicView>(CurrencyType.WheelSpins.GetDescription() + "_3");
            
            // GetBundleItemView reaches this loader through LoadDefaultScene("compensation.item",
            // currencyType).
            _defaultSceneLoaderConfiguration.ConfigureTypedLoader<DefaultCompensationItemSceneLoader>(
                SceneLoaderKey.BySceneType("compensation.item"));
        }

        /// <summary>
        /// Registering the same item type twice overwrites the dictionary entry, so the later view
        /// type wins.
        /// </summary>
        private void ConfigureSingleInbox<TView>(string itemType) where TView : Node
        {
            _defaultSceneLoaderConfiguration.ConfigureTypedLoader<TypedSceneLoader<TView>>(new SceneLoaderKey("compensation.singleInbox", itemType));
            _viewTypesForSingleInbox[itemType] = typeof(TView);
        }

        private void ConfigureSinglePopup<TView>(string itemType) where TView : Node
        {
            _defaultSceneLoaderConfiguration.ConfigureTypedLoader<TypedSceneLoader<TView>>(new SceneLoaderKey("compensation.singlePopup", itemType));
            _viewTypesForSinglePopup[itemType] = typeof(TView);
        }

        /// <summary>
        /// Returns null when the image location is blank, or when the URL after template
        /// substitution is not absolute. Either way nothing is downloaded for this gift. For id 42
        /// and a URL ending in "pack.zip", the cache path is "$CACHE/Compensation/42.zip" with the
        /// platform's separator. A URL with no extension gives a file with no extension.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(SimpleCompensationDTO gift)
        {
            if (string.IsNullOrWhiteSpace(gift.ImageLocation))
            {
                return null;
            }
            var url = _downloadTaskCreator.SubstituteUrlTemplateForPopupResource(gift.ImageLocation);

            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                return null;
            }
            string localeImagePath = Path.Combine("$CACHE", "Compensation", gift.Id + Path.GetExtension(url));
            return new DownloadTask(new DownloadId(TypeCompensation, gift.Id.ToString()), url, localeImagePath);
        }

        /// <summary>
        /// Left empty on purpose, so no analytics event fires when a compensation download starts.
        /// </summary>
        protected override void TrackDownloadStarted(SimpleCompensationDTO gift)
        {
        }

        protected override string GetId(SimpleCompensationDTO gift)
        {
            return gift.Id.ToString();
        }

        protected override string DownloadType => TypeCompensation;

        /// <summary>
        /// If the base loader returns null, a plain CompensationView from the view factory is
        /// returned instead.
        /// </summary>
        public override CompensationView CreatePopupView(SimpleCompensationDTO popupInfo)
        {
            var res = base.CreatePopupView(popupInfo);

            res = res ?? _viewFactory.CreateView<CompensationView>();

            return res;
        }

        /// <summary>
        /// Wheel spins add their round to the key and use "1" when the gift has no "round" param,
        /// so a round "3" gift maps to the WheelSpins description plus "_3". Every other gift
        /// returns its CurrencyType string unchanged.
        /// </summary>
        private string GetItemType(CompensationGiftDTO gift)
        {
            if (gift.CurrencyType == CurrencyType.WheelSpins.GetDescription())
            {
                var round = gift.GetGiftParam<string>("round", "1");
                return CurrencyType.WheelSpins.GetDescription() + "_" + round;
            }
            return gift.CurrencyType;
        }


        /// <summary>
        /// Uses only the first gift, so Gifts must hold at least one entry. Multi-gift
        /// compensations are sent to the multi template before this point.
        /// </summary>
        private async Task<Node> DownloadAndCreateSinglePopup(SimpleCompensationDTO gift)
        {
            var sceneType = "compensation.singlePopup";
            var itemType = GetItemType(gift.Gifts[0]);
            // Null when the item type was never registered, which makes DownloadAndCreateEx skip
            // its legacy step.
            var oldViewType = Diff.GetValueOrDefault(_viewTypesForSinglePopup, itemType);
            var oldSceneName = SceneName;
            // New-format scene name built from the item type. For example, item type "X_2" gives
            // "X_2_compensation.scene".
            var newSceneName = itemType + "_compensation.scene";
            var wrapperType = typeof(CompensationSinglePopupWrapper);
            return await DownloadAndCreateEx(gift, sceneType, itemType, oldViewType, oldSceneName, newSceneName, wrapperType);
        }

        private async Task<Node> DownloadAndCreateSingleInbox(SimpleCompensationDTO gift)
        {
            var sceneType = "compensation.singleInbox";
            var itemType = GetItemType(gift.Gifts[0]);
            var oldViewType = Diff.GetValueOrDefault(_viewTypesForSingleInbox, itemType);
            // Single inbox legacy views all load the shared SceneInbox instead of the base
            // SceneName.
            var oldSceneName = SceneInbox;
            var sceneNameNew = itemType + "_compensation_inbox.scene";
            var wrapperType = typeof(CompensationSingleInboxWrapper);
            return await DownloadAndCreateEx(gift, sceneType, itemType, oldViewType, oldSceneName, sceneNameNew, wrapperType);
        }

        /// <summary>
        /// Fallback chain, where each step runs only if the one before gave null: the scene
        /// configured for the display type; the registered legacy view type on the legacy scene;
        /// any Node from the new-format scene, wrapped; and the default scene for the scene and
        /// item type, wrapped. Initialize is called once on whichever node wins, and null is
        /// returned if every step fails.
        /// </summary>
        private async Task<Node> DownloadAndCreateEx(SimpleCompensationDTO gift, string sceneType, string itemType, Type oldViewType, string oldSceneName, string sceneNameNew, Type wrapperType)
        {
            // A failed download is only reported. The chain still runs so the default scene can be
            // reached.
            await Download(gift).ConfigureAwait(false);
            Node res = TryLoadSceneByDisplayType(sceneType, gift.DisplayType, gift);

            res = res ?? (oldViewType != null ? InnerCreatePopupView(oldViewType, gift, oldSceneName, false) : null);
            res = res ?? WrapNodeIfNeeded(InnerCreatePopupView(typeof(Node), gift, sceneNameNew, true), wrapperType);
            res = res ?? WrapNodeIfNeeded(_defaultSceneLoaderConfiguration.LoadDefaultScene(sceneType, itemType), wrapperType);
            res?.Initialize();
            return res;

        }

        /// <summary>
        /// Returns null only when no config exists for this scene type and display type. Once a
        /// config exists, a scene that fails to load falls back to a factory instance of
        /// config.ViewType, so a configured display type normally ends the chain here.
        /// </summary>
        private Node TryLoadSceneByDisplayType(string sceneType, string displayType, SimpleCompensationDTO gift)
        {
            var k = DisplayTypeLoaderKey.BySceneAndDisplayTypes(sceneType, displayType);
            var config = _defaultSceneLoaderConfiguration.GetDisplayTypeConfig(k);
            if (config == null)
            {
                return null;
            }

            var res = InnerCreatePopupView(config.ViewType, gift, config.SceneName, false);

            res = res ?? _viewFactory.CreateView(config.ViewType);

            return res;
        }

        /// <summary>
        /// Nodes that already implement ICompensationView or IInboxCompensationView are returned as
        /// they are. Any other node is resolved through Autofac as wrapperType, with the node as
        /// the first constructor argument. If that fails, the error is logged and null is returned
        /// so the caller's next fallback step runs.
        /// </summary>
        private Node WrapNodeIfNeeded(Node res, Type wrapperType)
        {
            if (res == null)
            {
                return null;
            }
            if (!(res is ICompensationView || res is IInboxCompensationView))
            {
                try
                {
                    res = (Node) _lifetimeScope.Resolve(wrapperType, new PositionalParameter(0, res));
                }
                catch (Exception e1)
                {
                    Log.Error("Error creating wrapping for the popup of new format", e1);
                    res = null;
                }
            }

            return res;
        }

        private async Task Download(SimpleCompensationDTO gift)
        {
            await DownloadResource(gift).ConfigureAwait(false);

            if (!IsLoaded(gift))
            {
                _compensationClientEvents.TrackSceneError(gift, "download_problem");
            }
        }

        /// <summary>
        /// The full exception text, including the stack trace, is sent as the error reason.
        /// </summary>
        protected override void OnSceneInitializationError(SimpleCompensationDTO popupInfo, string sceneName, Exception exception)
        {
            _compensationClientEvents.TrackSceneError(popupInfo, exception.ToString());
        }
        public async Task<Node> GetView(SimpleCompensationDTO compensationGift)
        {
            // Multi-gift, Multi display type or feature-matched compensations take the multi
            // popup. All others take the single popup chain.
            if (ShouldUseMultiTemplate(compensationGift))
            {
                return await CreateMultiView(compensationGift).ConfigureAwait(false);
            }

            return await DownloadAndCreateSinglePopup(compensationGift).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads the base SceneName as the root scene, then tries MultiCompensationView and, if
        /// that throws, MultiCompensationWrapperView. Each failure is reported with the scene name.
        /// If both fail, or the scene did not load, a factory MultiCompensationView is returned.
        /// </summary>
        private async Task<Node> CreateMultiView(SimpleCompensationDTO gift)
        {
            await DownloadResource(gift).ConfigureAwait(false);

            if (!IsLoaded(gift))
            {
                _compensationClientEvents.TrackSceneError(gift, "download_problem");
            }
            
            var rootScene = InnerCreatePopupView<Node>(gift, SceneName, true);

            Node view = null;
            if (rootScene != null)
            {
                try
                {
                    view = _lifetimeScope.Resolve<MultiCompensationView>(new TypedParameter(typeof(Node), rootScene));
                }
                catch (Exception exception)
                {
                    OnSceneInitializationError(gift, SceneName, exception);
                    // Clears the children of the root scene's parent before the wrapper view is
                    // resolved on the same root scene.
                    rootScene.Parent.RemoveAllChildren();
                    try
                    {
                        view = _lifetimeScope.Resolve<MultiCompensationWrapperView>(new TypedParameter(typeof(Node), rootScene));
                    }
                    catch (Exception e2)
                    {
                        rootScene.Parent.RemoveAllChildren();
                        OnSceneInitializationError(gift, SceneName, e2);
                    }
                }
            }

            view = view ?? _viewFactory.CreateView<MultiCompensationView>();

            return view;
        }

        /// <summary>
        /// If the download failed, goes straight to the default item scene. Otherwise it tries
        /// "&lt;CurrencyType&gt;.scene" first, then "&lt;label&gt;.scene" for each label of the
        /// matching CurrencyType value, and the first scene that loads wins.
        /// </summary>
        public async Task<Node> GetBundleItemView(SimpleCompensationDTO compensation, CompensationGiftDTO compensationGift)
        {
            await DownloadResource(compensation).ConfigureAwait(false);

            if (!IsLoaded(compensation))
            {
                _compensationClientEvents.TrackSceneError(compensation, "download_problem");
            }
            else
            {
                var sceneName = compensationGift.CurrencyType + ".scene";
                var view = InnerCreatePopupView<Node>(compensation, sceneName, false);
                if (view == null)
                {
                    var labels = EnumEx.GetLabels(EnumEx.GetValueFromDescription<CurrencyType>(compensationGift.CurrencyType));
                    foreach (var label in labels)
                    {
                        sceneName = label + ".scene";
                        view = InnerCreatePopupView<Node>(compensation, sceneName, false);
                        if (view != null)
                        {
                            break;
                        }
                    }
                }
                if (view != null)
                {
                    return view;
                }
            }

            // Reached on a failed download or when no scene name matched, and served by
            // DefaultCompensationItemSceneLoader.
            return _defaultSceneLoaderConfiguration.LoadDefaultScene("compensation.item", compensationGift.CurrencyType);

        }

        public async Task<Node> GetInboxView(SimpleCompensationDTO compensationGift)
        {
            // Feature-matched compensations keep the multi inbox only when a real scene loaded. If
            // the result is the built-in default (IsDefault), they drop to the single inbox chain.
            if (ShouldUseMultiTemplateForFeatures(compensationGift))
            {
                var multiInboxView = await CreateMultiInboxView(compensationGift).ConfigureAwait(false) as MultiInboxCompensationView;
                if (multiInboxView != null && !multiInboxView.IsDefault) return multiInboxView;
            }
            else if (ShouldUseMultiTemplate(compensationGift))
            {
                // Other multi cases return the multi inbox even when it is only the built-in
                // default.
                return await CreateMultiInboxView(compensationGift).ConfigureAwait(false);
            }

            return await DownloadAndCreateSingleInbox(compensationGift).ConfigureAwait(false);
        }
        /// <summary>
        /// Example: one Coins gift, a display type other than Multi and no feature match gives
        /// false, so the single template is used. Two gifts of any kind give true.
        /// </summary>
        public bool ShouldUseMultiTemplate(SimpleCompensationDTO compensationGift)
        {
            return compensationGift.Gifts.Count > 1 ||
                   compensationGift.DisplayType == CompensationDisplayType.Multi.GetDescription() ||
                   ShouldUseMultiTemplateForFeatures(compensationGift);
        }

        private bool ShouldUseMultiTemplateForFeatures(SimpleCompensationDTO compensation)
        {
            // Compares BonusType, not CurrencyType, using the exact string equality of
            // List.Contains.
            return compensation.Gifts.Any(p => _featuresCurrencyNameToUseMultiInboxTemplate.Contains(p.BonusType));
        }

        /// <summary>
        /// Tries SceneInbox and then DynamicInboxScene as the root, and resolves
        /// MultiInboxCompensationView with MultiCompensationInboxWrapperView as the fallback.
        /// Errors are handled the same way as in CreateMultiView.
        /// </summary>
        private async Task<Node> CreateMultiInboxView(SimpleCompensationDTO gift)
        {
            await DownloadResource(gift).ConfigureAwait(false);

            if (!IsLoaded(gift))
            {
                _compensationClientEvents.TrackSceneError(gift, "download_problem");
            }

            var inboxSceneName = SceneInbox;

            var rootScene = InnerCreatePopupView<Node>(gift, inboxSceneName, false);
            if (rootScene == null)
            {
                inboxSceneName = DynamicInboxScene;
                rootScene = InnerCreatePopupView<Node>(gift, inboxSceneName, false);
            }
            Node view = null;

            if (rootScene != null)
            {
                try
                {
                    view = _lifetimeScope.Resolve<MultiInboxCompensationView>(new TypedParameter(typeof(Node), rootScene));
                }
                catch (Exception exception1)
                {
                    OnSceneInitializationError(gift, inboxSceneName, exception1);
                    rootScene.Parent.RemoveAllChildren();
                    try
                    {
                        view = _lifetimeScope.Resolve<MultiCompensationInboxWrapperView>(new TypedParameter(typeof(Node), rootScene));
                    }
                    catch (Exception exception2)
                    {
                        rootScene.Parent.RemoveAllChildren();
                        OnSceneInitializationError(gift, inboxSceneName, exception2);
                    }
                }
            }

            if (view == null)
            {
                var inboxView = _viewFactory.CreateView<MultiInboxCompensationView>();
                view = inboxView;
                // GetInboxView reads this flag to tell a built-in fallback from a loaded scene.
                inboxView.IsDefault = true;
            }

            // Called on every result here, the factory default included.
            view.Initialize();
            return view;
        }

        /// <summary>
        /// A reward with no resource gets a plain CompensationRewardView and no download.
        /// </summary>
        public async Task<Node> GetView(UserRewardDTO reward)
        {
            if (!string.IsNullOrEmpty(reward.Resource))
            {
                return await DownloadAndCreate<CompensationView>(reward, SceneName).ConfigureAwait(false);
            }

            return _viewFactory.CreateView<CompensationRewardView>();
        }
        
        /// <summary>
        /// Any exception during download or creation also yields a CompensationRewardView, so the
        /// caller always receives a view.
        /// </summary>
        private async Task<Node> DownloadAndCreate<T>(UserRewardDTO reward, string sceneName) where T : Node
        {
            try
            {
                // This temporary DTO only carries the resource location so the base download logic
                // can be reused. Its Id is taken from the SHA-256 of the resource, so each resource
                // gets its own download id and cache path.
                var temporaryCompensation = new SimpleCompensationDTO
                {
                    Id = BitConverter.ToInt64(SHA256.HashData(Encoding.UTF8.GetBytes(reward.Resource)), 0),
                    ImageLocation = reward.Resource
                };
            
                await DownloadResource(temporaryCompensation).ConfigureAwait(false);

                if (!IsLoaded(temporaryCompensation))
                {
                    _compensationClientEvents.TrackSceneError(temporaryCompensation, "download_problem");
                    // A failed download ends with the reward view here, while the compensation
                    // paths above carry on to their fallbacks.
                    return _viewFactory.CreateView<CompensationRewardView>();
                }
            
                // If the scene fails to load, falls back to a factory instance of T.
                var res = InnerCreatePopupView<T>(temporaryCompensation, sceneName, true);

                var result = res ?? _viewFactory.CreateView<T>();

                result.Initialize();

                return result;
            }
            catch
            {
                return _viewFactory.CreateView<CompensationRewardView>();
            }
        }
    }

    /// <summary>
    /// Loads "&lt;itemType&gt;.scene" from the compensation package's content manager. The scene
    /// type is passed through but does not affect the name.
    /// </summary>
    public class DefaultCompensationItemSceneLoader : ISceneLoader
    {
        private readonly IResourceManager _resourceManager;

        public DefaultCompensationItemSceneLoader(IResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        private string ResourceManagerPath => CompensationResourceLoader.CompensationResourcePath;

        private Pulse.Content.IContentManager GetContentManager()
        {
            return _resourceManager.GetContentManager(ResourceManagerPath);
        }

        private string GetSceneName(string sceneType, string itemType)
        {
            return itemType + ".scene";
        }

        public Node LoadScene(string sceneType, string itemType)
        {
            // XpBooster item scenes are named after the first label of the enum value, not its
            // description. Every other item type is used as given.
            if(itemType == CurrencyType.XpBooster.GetDescription())
            {
                itemType = CurrencyType.XpBooster.GetLabels()[0];
            }
            // Returns null when the resource manager has no content manager for the compensation
            // package.
            return GetContentManager()?.Load<Node>(GetSceneName(sceneType, itemType));
        }
    }
}
