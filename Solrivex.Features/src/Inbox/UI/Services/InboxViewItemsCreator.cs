/*
 * Builds the list of inbox item views from several sources in a fixed order: personal offers, each
 * feature's item and reward configurations, campaign in-apps and compensations, unfinished
 * free-spin bonuses, a video ad reward, at most one ads in-app, and the piggy bank item.
 * CreateInboxViewItems is the entry point, and each private helper appends to the list it is
 * handed, so the order of calls there sets the order of items on screen. The set of closed in-app
 * ids is fetched once per call and filters both campaign in-apps and ads in-apps. The compensation
 * exclusion names are worked out once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Views;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.UplayedFeatures.UI;
using Solrivex.Features.VideoAds;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
namespace Solrivex.Features.Inbox.UI.Services
{
    public class InboxViewItemsCreator : IInboxViewItemsCreator
    {
        private readonly IInAppManager _inappManager;
        private readonly IInAppResourceLoader _inappResourceLoader;
        /// <summary>
        /// Holds the BrowserInAppResourceLoader from the constructor and is used only for in-apps
        /// whose ResourceType is "html"; every other in-app goes through _inappResourceLoader.
        /// </summary>
        private readonly IInAppResourceLoader _browserInAppResourceLoader;
        private readonly IInboxResourceLoader _inboxResourceLoader;
        private readonly IBonusService _bonusService;
        private readonly IInboxPersonalOfferItemManager _inboxPersonalOfferItemManager;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IInAppMessageManager _inAppMessageManager;
        private readonly IAdsInAppService _adsInAppService;

        private readonly IInAppService _inappService;
        private readonly IViewFactory _viewFactory;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUnplayedFeaturesHolder _unplayedFeaturesHolder;
        private readonly ICompensationHolder _compensationHolder;
        private readonly ICompensationResourceLoader _compensationResourceLoader;
        private readonly ICampaignHolder _campaignHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IVideoAdsService _videoAdsService;
        private readonly IPersonalOffersManager _personalOfferManager;
        private readonly IAppState _appState;
        private readonly IFeatureFactory _featureFactory;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// Collects each feature's non-null ExcludedCompensationItemFromDefaultByName value.
        /// AddCompensations skips a compensation whose first gift's SenderName or BonusType matches
        /// one of these names.
        /// </summary>
        private List<string> _defaultExcludedCompensationItemsNames;

        public InboxViewItemsCreator(
            IInAppManager inappManager,
            IInAppResourceLoader inappResourceLoader,
            IInAppService inappService,
            IViewFactory viewFactory,
            ILobbyArenaHolder lobbyArenaHolder,
            IUnplayedFeaturesHolder unplayedFeaturesHolder,
            ICompensationHolder compensationHolder,
            ICompensationResourceLoader compensationResourceLoader,
            ICampaignHolder campaignHolder,
            IClientProperties clientProperties,
            IVideoAdsService videoAdsService,
            IPersonalOffersManager personalOffersManager,
            IAppState appState,
            IFeatureFactory featureFactory,
            ILifetimeScope lifetimeScope,
            BrowserInAppResourceLoader browserInAppResourceLoader,
            IInboxResourceLoader inboxResourceLoader,
            IBonusService bonusService,
            IInboxPersonalOfferItemManager inboxPersonalOfferItemManager,
            IPiggyBankManager piggyBankManager,
            IInAppMessageManager inAppMessageManager,
            IAdsInAppService adsInAppService
            )
        {
            _inappManager = inappManager;
            _inappResourceLoader = inappResourceLoader;
            _inappService = inappService;
            _viewFactory = viewFactory;
            _lobbyArenaHolder = lobbyArenaHolder;
            _unplayedFeaturesHolder = unplayedFeaturesHolder;
            _compensationHolder = compensationHolder;
            _compensationResourceLoader = compensationResourceLoader;
            _campaignHolder = campaignHolder;
            _clientProperties = clientProperties;
            _videoAdsService = videoAdsService;
            _personalOfferManager = personalOffersManager;
            _appState = appState;
            _featureFactory = featureFactory;
            _lifetimeScope = lifetimeScope;
            _browserInAppResourceLoader = browserInAppResourceLoader;
            _inboxResourceLoader = inboxResourceLoader;
            _bonusService = bonusService;
            _inboxPersonalOfferItemManager = inboxPersonalOfferItemManager;
            _piggyBankManager = piggyBankManager;
            _inAppMessageManager = inAppMessageManager;
            _adsInAppService = adsInAppService;
            // The list is built once here, so features returned by later GetFeatures calls do not
            // change it. Null names are filtered out, so a null SenderName or BonusType can never
            // match.
            _defaultExcludedCompensationItemsNames = _featureFactory.GetFeatures().Where(p => p.ExcludedCompensationItemFromDefaultByName != null).Select(p => p.ExcludedCompensationItemFromDefaultByName).ToList();
        }

        /// <summary>
        /// Returns null only when no view was added and the action came from "campaign". In every
        /// other case it returns the list, which may be empty, so callers must handle both null and
        /// an empty list.
        /// </summary>
        public async Task<List<IInBoxItemView>> CreateInboxViewItems(FlowActionDescription actionDescription = null)
        {
            var itemViews = new List<IInBoxItemView>();

            // Fetched once and reused for the campaign in-app lookup and the ads in-app filter
            // further down.
            var closedInapps = await _inappService.GetClosedInapps(false).ConfigureAwait(false);

            // Personal offers are loaded first, so they appear at the top of the inbox.
            await LoadPersonalOffers(itemViews).ConfigureAwait(false);

            var features = _featureFactory.GetFeatures();
            foreach (var feature in features)
            {
                if (feature.InboxItemConfiguration != null)
                {
                    // A feature may supply both an item configuration and a reward configuration.
                    // Both are appended, item views before reward views, and a null or empty
                    // result adds nothing.
                    var inboxItems = await CreateInboxItems(feature.InboxItemConfiguration.ItemViewConfiguration);
                    if (inboxItems != null && inboxItems.Any())
                    {
                        itemViews.AddRange(inboxItems);
                    }
                }
                if (feature.InboxRewardConfiguration != null)
                {
                    var inboxRewardItems = await CreateInboxItems(feature.InboxRewardConfiguration.ItemViewConfiguration);
                    if (inboxRewardItems != null && inboxRewardItems.Any())
                    {
                        itemViews.AddRange(inboxRewardItems);
                    }
                }
            }

            // When a campaign has elements, those elements decide where in-apps and compensations
            // appear. Without a campaign, compensations are added once at this point.
            if (_campaignHolder?.Campaign?.CampaignElements != null)
            {
                // A missing Order counts as 0, and OrderBy is stable. For example, elements
                // ordered 2, null and 1 are processed as null (0), then 1, then 2.
                foreach (var campaignElement in _campaignHolder.Campaign.CampaignElements.OrderBy(el => el.Order.GetValueOrDefault()))
                {
                    if (campaignElement.Type == "inapp")
                    {
                        // Takes the first in-app with this id that is not closed. If there is
                        // none, inApp is null and TryToCreateInboxInAppView returns null, so
                        // nothing is added.
                        var inApp = _inappManager.InApps.FirstOrDefault(inapp =>
                            inapp.Id == campaignElement.Id && !closedInapps.Contains(inapp.Id.GetValueOrDefault()));

                        var inAppView = await TryToCreateInboxInAppView(inApp).ConfigureAwait(false);
                        if (inAppView != null)
                        {
                            itemViews.Add(inAppView);
                        }
                    }
                    else if (campaignElement.Type == "compensation")
                    {
                        // Each "compensation" element appends the whole compensation list at its
                        // position, so two such elements add it twice.
                        await AddCompensations(itemViews).ConfigureAwait(false);
                    }
                }
            }
            else
            {
                await AddCompensations(itemViews).ConfigureAwait(false);
            }

            LoadUnfinishedBonuses(itemViews);

            // The conditions short-circuit from left to right, so the video ads service is not
            // queried when the client property is false.
            if (_clientProperties.Get<bool>("features.videoAds.inboxEnabled") && _videoAdsService.IsAdsSupported(AdsTrigger.Inbox) && _videoAdsService.HavePreparedVideo() && _videoAdsService.AreCollectionsLeft)
            {
                var videoAdsView = _viewFactory.CreateView<VideoRewardItemView>();
                itemViews.Add(videoAdsView);
            }

            var adsInApps = _adsInAppService.FindAvailableAdsInApps().Where(p => !closedInapps.Contains(p.Id.GetValueOrDefault())).ToList();

            // The loop stops at the first ads in-app whose view is created, so at most one is
            // added. An in-app whose view creation returns null is passed over in favour of the
            // next one. These in-apps skip the inbox, login-counter and can-be-shown checks in
            // TryToCreateInboxInAppView.
            if (_adsInAppService.HasAdsInAppReward(AdsTrigger.Inbox) && adsInApps.Count > 0)
            {
                foreach (var adsInApp in adsInApps)
                {
                    var adsInAppView = await CreateInboxInAppView(adsInApp).ConfigureAwait(false);
                    if (adsInAppView != null)
                    {
                        itemViews.Add(adsInAppView);
                        break;
                    }
                }
            }

            // The piggy bank item comes last. GetPiggyBankInboxItem returns null when it cannot be
            // shown or when fetching it fails.
            var piggyBankInboxItem = await GetPiggyBankInboxItem();
            if (piggyBankInboxItem != null)
            {
                itemViews.Add(piggyBankInboxItem);
            }

            if (itemViews.Count == 0 && actionDescription != null && actionDescription.ActionFrom == "campaign")
            {
                return null;
            }

            return itemViews;
        }

        /// <summary>
        /// Returns null for a null in-app, for one that fails the inbox, login-counter or
        /// can-be-shown checks, or for one whose Action is "inapp_ad". Those ad in-apps reach the
        /// inbox only through the ads in-app path in CreateInboxViewItems.
        /// </summary>
        private async Task<InboxInAppView> TryToCreateInboxInAppView(InAppMessageDTO inApp)
        {
            if (inApp == null
                || !_inappManager.IsInboxInapp(inApp)
                || !_inappManager.CheckLoginCounter(inApp)
                || !_inAppMessageManager.InAppCanBeShown(inApp)
               )
            {
                return null;
            }

            if (FilterAdsInAppInbox(inApp))
            {
                return null;
            }

            return await CreateInboxInAppView(inApp).ConfigureAwait(false);
        }

        private bool FilterAdsInAppInbox(InAppMessageDTO inApp)
        {
            if (inApp.Action == "inapp_ad")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Chooses the loader by ResourceType and attaches the source DTO to the created view. A
        /// null view from the loader is returned unchanged.
        /// </summary>
        private async Task<InboxInAppView> CreateInboxInAppView(InAppMessageDTO inApp)
        {
            var inAppResourceLoader = inApp.ResourceType == "html" ? _browserInAppResourceLoader : _inappResourceLoader;
            var inAppView = await inAppResourceLoader.CreateInboxInappView(inApp).ConfigureAwait(false);
            if (inAppView != null)
            {
                inAppView.InApp = inApp;
            }

            return inAppView;
        }

        /// <summary>
        /// Resolves the configured type from the Autofac lifetime scope, so the instance's lifetime
        /// follows its registration. A null type yields null, which the caller ignores.
        /// </summary>
        private async Task<List<IInBoxItemView>> CreateInboxItems(Type ItemViewConfiguration)
        {
            if (ItemViewConfiguration == null)
                return null;
            var itemViewConfiguration = _lifetimeScope.Resolve(ItemViewConfiguration) as IInboxItemViewConfiguration;
            return await itemViewConfiguration.CreateItemViews();
        }

        /// <summary>
        /// Adds views from two sources. The first is every offer with a DisplayedOffer in the
        /// collection activated by the OnInbox trigger. The second is the current active offer,
        /// added only if it is activated now and has ShowInIndox set.
        /// </summary>
        private async Task LoadPersonalOffers(List<IInBoxItemView> itemViews)
        {
            var resultCollection = await _personalOfferManager.ActivateInboxOfferCollectionByTrigger(TriggerType.OnInbox).ConfigureAwait(false);

            foreach (var result in resultCollection)
            {
                if (result.DisplayedOffer != null)
                {
                    var personalOfferView = await SetupPersonalOffer(result.DisplayedOffer);
                    itemViews.Add(personalOfferView);
                }
            }

            var activeOffer = _personalOfferManager.ActiveOffer;

            // Prevents a duplicate view for the active offer. For example, if the collection
            // already displayed an offer with PersonalOffer.Id 7 and the active offer also has Id
            // 7, it is not added again.
            var personalOfferHadAlreadyAdded = resultCollection.Any(p => p.DisplayedOffer != null && activeOffer?.PersonalOffer != null &&
                                                                         (activeOffer.PersonalOffer.Id == p.DisplayedOffer.PersonalOffer.Id));

            // A null ShowInIndox counts as false, so the active offer is left out.
            if (_personalOfferManager.IsActiveOfferActivated(DateTime.Now) && activeOffer.PersonalOffer.ShowInIndox.GetValueOrDefault() &&
                !personalOfferHadAlreadyAdded)
            {
                var personalOfferView = await SetupPersonalOffer(activeOffer);
                itemViews.Add(personalOfferView);
            }
        }

        /// <summary>
        /// If tracking returns a personal offer, the offer is rebuilt from it with the inbox server
        /// trigger and the current time. Otherwise the offer passed in is used unchanged, and the
        /// view receives the resulting Offer.
        /// </summary>
        private async Task<IInboxPersonalOfferView> SetupPersonalOffer(Offer offer)
        {
            var trackedPersonalOffer = await _personalOfferManager.TryToTrackPersonalOfferWithoutDuration(offer.PersonalOffer, PersonalOfferType.Inbox);
            if (trackedPersonalOffer != null)
                offer = new Offer(trackedPersonalOffer, Offer.ToServerTrigger(TriggerType.OnInbox), DateTime.Now);

            var personalOfferView = await _inboxPersonalOfferItemManager.CreateInboxPersonalOfferView(offer.PersonalOffer).ConfigureAwait(false);

            personalOfferView.SetPersonalOffer(offer);
            return personalOfferView;
        }

        /// <summary>
        /// For each compensation available for display, excluded ones are skipped. The loader's
        /// result is added only if it is an IInboxCompensationView, with its Gift set first; null
        /// or other view types are dropped.
        /// </summary>
        private async Task AddCompensations(List<IInBoxItemView> itemViews)
        {
            var compensations = _compensationHolder.GetAvailableCompensationsForDisplay();

            foreach (var compensationGift in compensations)
            {
                if (IsDefaultCompensationItemExcluded(compensationGift))
                    continue;
                if (await _compensationResourceLoader.GetInboxView(compensationGift).ConfigureAwait(false) is IInboxCompensationView view)
                {
                    view.Gift = compensationGift;
                    itemViews.Add(view);
                }
            }
        }

        /// <summary>
        /// Only the first gift is checked. A compensation with no gifts, or whose first gift has
        /// both SenderName and BonusType null, is never excluded.
        /// </summary>
        private bool IsDefaultCompensationItemExcluded(SimpleCompensationDTO compensation)
        {
            if (compensation.Gifts == null || compensation.Gifts.Count == 0)
                return false;

            var gift = compensation.Gifts[0];
            if (gift.SenderName == null && gift.BonusType == null)
                return false;

            // For example, with an exclusion list of ["daily"], a first gift with SenderName null
            // and BonusType "daily" is excluded.
            return _defaultExcludedCompensationItemsNames.Contains(gift.SenderName) || _defaultExcludedCompensationItemsNames.Contains(gift.BonusType);
        }

        /// <summary>
        /// Each unfinished bonus can produce up to two views for its machine. A bonus view (SetData
        /// true) is added when BonusType is set, and a free-spins view (SetData false) when
        /// FreeSpinCount is above 0.
        /// </summary>
        private void LoadUnfinishedBonuses(List<IInBoxItemView> itemViews)
        {
            var photosDTO = new List<UnfinishedFsBonusDTO>();

            if (_unplayedFeaturesHolder.UnfinishedFsBonuses != null)
            {
                foreach (var unfinishedBonusDTO in _unplayedFeaturesHolder.UnfinishedFsBonuses)
                {
                    // A null MachineId becomes 0 and is looked up as "0". Bonuses whose machine is
                    // not in the lobby are skipped.
                    var machine = _lobbyArenaHolder.GetMachineById(unfinishedBonusDTO.MachineId.GetValueOrDefault().ToString());
                    if (machine == null)
                    {
                        continue;
                    }
                    // No inbox item is shown for the machine the player is currently on.
                    if (_appState.ActiveMachine != null && _appState.ActiveMachine.Id == machine.Id)
                    {
                        continue;
                    }

                    if (unfinishedBonusDTO.BonusType != null)
                    {
                        var itemView = _viewFactory.CreateView<NotComplitedItemView>();
                        itemView.SetData(machine, true);
                        itemViews.Add(itemView);
                        photosDTO.Add(new UnfinishedFsBonusDTO
                        {
                            MachineId = unfinishedBonusDTO.MachineId,
                            FreeSpinCount = 0,
                            BonusType = unfinishedBonusDTO.BonusType
                        });
                    }

                    if (unfinishedBonusDTO.FreeSpinCount > 0)
                    {
                        var itemView = _viewFactory.CreateView<NotComplitedItemView>();
                        itemView.SetData(machine, false);
                        itemViews.Add(itemView);
                        photosDTO.Add(new UnfinishedFsBonusDTO
                        {
                            MachineId = unfinishedBonusDTO.MachineId,
                            FreeSpinCount = unfinishedBonusDTO.FreeSpinCount,
                            BonusType = null
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the manager says the item cannot be shown, or on NoInternetException,
        /// ServerException or ParseException. Any other exception reaches CreateInboxViewItems.
        /// </summary>
        private async Task<IInBoxItemView> GetPiggyBankInboxItem()
        {
            try
            {
                var canShowPiggyBankInboxItem = await _piggyBankManager.CanShowInboxItem();
                if (!canShowPiggyBankInboxItem)
                    return null;

                var piggyBank = await _bonusService.GetPiggyBankState();
                // The fetched state is stored on the manager before the view is created, so it
                // stays updated even if view creation fails or returns null.
                _piggyBankManager.PiggyBank = piggyBank;

                // The as cast gives null when the created view is not an IInboxPiggyBankView, and
                // the caller then adds nothing.
                var view = await _inboxResourceLoader.DownloadAndCreatePopupView(piggyBank) as IInboxPiggyBankView;
                return view;
            }
            catch (NoInternetException)
            {
                return null;
            }
            catch (ServerException)
            {
                return null;
            }
            catch (ParseException)
            {
                return null;
            }
        }
    }
}
