/*
 * Drives a gift feed popup. It turns the gift data held in IGiftHolder into a scrolling list of
 * daily gifts, friend coin gifts and gift requests, and handles accept, delete, accept-all, retry
 * and connect actions. ShowGiftFeedScroll is the main path: it loads friends, refreshes gift data
 * through InitGiftsOperation, builds rows in CreateGiftModels, resolves icons in LoadReadyIcons
 * and binds the result to the view, then starts downloads for the icons still missing. Item
 * actions switch off the game context for server calls, and RemoveListItem switches back before
 * touching the scroll. OnInitialize starts a repeating refresh timer, and OnStop stops that timer
 * before disposing the created icons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.View;
using Solrivex.Features.Profile.UI.ChooseAvatar;
using Solrivex.Features.Avatars;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Gifts.Initialization;
using Solrivex.Features.Gifts.Services;
using Solrivex.Features.Login;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Toasts;
using Solrivex.Features.Inbox.UI.CollectGifts;
using Solrivex.Features.Inbox.UI.Controllers.Common;
using Solrivex.Features.Inbox.UI.Toasts;
using Solrivex.Features.Inbox.UI.Views;
using Solrivex.Features.Inbox.UI.Views.CollectGifts;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers
{
    public class GiftFeedPopupController : IconScrollController<CompositeInboxPopupOperation, GiftFeedView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GiftFeedPopupController>();

        private readonly IGiftHolder _giftHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IViewFactory _viewFactory;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IGiftService _giftService;
        private readonly IToastShower _toastShower;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IFriendsHolder _friendsHolder;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IFacebookApi _facebookApi;
        private readonly IClientProperties _clientProperties;
        private readonly ITreasureBox _treasureBox;
        private readonly ICustomerSupport _customerSupport;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ICustomAvatarsResourceLoader _avatarsResourceLoader;
        private readonly IFbLogger _fbLogger;
        private readonly IBeSocialClientEvents _besocialClientEvents;

        /// <summary>
        /// Replaced on every successful ShowGiftFeedScroll and stays null until the first load
        /// succeeds. Its Models list is what accept-all, row removal and DisposeCreatedIcons read.
        /// </summary>
        private GiftFeedScrollModel _giftFeedScrollModel;
        /// <summary>
        /// Built once from the first load's model count and reused for every later scroll model.
        /// </summary>
        private GiftFeedScrollBinding _giftFeedScrollBinding;
        private readonly GiftFeedInfoResourceLoader _giftFeedInfoResourceLoader;
        /// <summary>
        /// Set to null in OnStop after the Elapsed handler is detached.
        /// </summary>
        private GameTimer _giftsRefreshTimer;
        /// <summary>
        /// Read again on each access, with true as the fallback value passed to the property
        /// lookup.
        /// </summary>
        private bool SocialLoginEnabled => _clientProperties.Get("features.sociallogin.enabled", true);

        /// <summary>
        /// Icons keyed by SocialId. They are moved out of the previous models before a reload and
        /// handed to new models in LoadReadyIcons, so a refresh can reuse a node instead of
        /// fetching it again. Any entries still here at stop are disposed or detached in
        /// DisposeCreatedIcons.
        /// </summary>
        private readonly Dictionary<string, Node> _cachedImages = new Dictionary<string, Node>();

        public GiftFeedPopupController(
            GiftFeedView view,
            CompositeInboxPopupOperation operation,
            ScrollIconDownloader downloader,
            GiftFeedInfoResourceLoader giftFeedInfoResourceLoader,
            IGiftHolder giftHolder,
            IAnalyticsService analytics,
            IDownloadTaskCreator downloadTaskCreator,
            IViewFactory viewFactory,
            IGiftService giftService,
            IToastShower toastShower,
            IAuthorizationHolder authorizationHolder,
            IBalanceUpdater balanceUpdater,
            IFriendsHolder friendsHolder,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IFacebookApi facebookApi,
            IClientProperties clientProperties,
            ITreasureBox treasureBox,
            ICustomerSupport customerSupport,
            IFlowCoordinator flowCoordinator,
            ICustomAvatarsResourceLoader avatarsResourceLoader,
            IFbLogger fbLogger,
            IBeSocialClientEvents besocialClientEvents
        ) : base(view, operation, downloader)
        {
            _analytics = analytics;
            _giftHolder = giftHolder;
            _viewFactory = viewFactory;
            _giftService = giftService;
            _toastShower = toastShower;
            _facebookApi = facebookApi;
            _treasureBox = treasureBox;
            _balanceUpdater = balanceUpdater;
            _friendsHolder = friendsHolder;
            _clientProperties = clientProperties;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _authorizationHolder = authorizationHolder;
            _downloadTaskCreator = downloadTaskCreator;
            _customerSupport = customerSupport;
            _giftFeedInfoResourceLoader = giftFeedInfoResourceLoader;
            _flowCoordinator = flowCoordinator;
            _avatarsResourceLoader = avatarsResourceLoader;
            _fbLogger = fbLogger;
            _besocialClientEvents = besocialClientEvents;

            // Repeating timer with a 1000 interval. ResetOnComplete restarts it after each elapse,
            // so the handler runs on every interval. It is stopped at once so nothing fires before
            // OnInitialize starts it.
            _giftsRefreshTimer = new GameTimer(1000f, GameTimer.TimerMode.ResetOnComplete);
            _giftsRefreshTimer.Stop();
            _giftsRefreshTimer.Elapsed += OnGiftsRefreshTimerElapsedAsync;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Task-returning handlers go through SetupEventHandler and the void ones (inbox,
            // close) through SetupActionEventHandler. Each pair of lambdas lets the base class
            // subscribe the handler and later unsubscribe it.
            SetupEventHandler(
                act => View.SendGiftsBtnClicked += act,
                act => View.SendGiftsBtnClicked -= act,
                OnSendGiftsBtnClicked);

            SetupActionEventHandler(
                act => View.InboxBtnClicked += act,
                act => View.InboxBtnClicked -= act,
                OnInboxBtnClicked);

            // Shows the counter from whatever the holder already has before any feed load.
            // ShowGiftFeedScroll sets it again after refreshing the gift data.
            View.SetGiftLimitCounter(_giftHolder.CurrentCollectCount, _giftHolder.MaxCollectCount);

            SetupEventHandler(
                act => View.CollectBtnClicked += act,
                act => View.CollectBtnClicked -= act,
                Accept_All_Clicked);

            SetupEventHandler(
                act => View.FConnectBtnClicked += act,
                act => View.FConnectBtnClicked -= act,
                FConnectBtnClicked);

            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                OnCloseBtnClicked);

            SetupEventHandler(
                act => View.ShowAllBTnClicked += act,
                act => View.ShowAllBTnClicked -= act,
                ShowAll_Clicked);

            SetupEventHandler(
                act => View.RetryBtnClicked += act,
                act => View.RetryBtnClicked -= act,
                RetryBtnClicked);

            SetupEventHandler(
                act => View.SupportBtnClicked += act,
                act => View.SupportBtnClicked -= act,
                OnSupportBtnClicked);

            SetupEventHandler(
                act => View.inviteFeedBtnClicked += act,
                act => View.inviteFeedBtnClicked -= act,
                InviteClicked);

            // Started only after every view handler is registered, so the first elapse finds the
            // popup fully wired.
            _giftsRefreshTimer.Start();
        }

        public async Task OnSupportBtnClicked()
        {
            // The spinner section covers the support call and is disposed even if Open throws.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _customerSupport.Open().ConfigureAwait(false);
            }
        }

        private Task<bool> RetryBtnClicked()
        {
            // Retry reruns the whole ShowScroll path, including screen tracking and the treasure
            // tutorial check.
            return ShowScroll();
        }

        protected override void OnStop()
        {
            // Detaching the handler and clearing the field means no later elapse reloads the feed
            // after stop.
            _giftsRefreshTimer?.Stop();
            _giftsRefreshTimer.Elapsed -= OnGiftsRefreshTimerElapsedAsync;
            _giftsRefreshTimer = null;

            base.OnStop();
            StopDownloadsIfNeeded();
            DisposeCreatedIcons();
        }

        private void DisposeCreatedIcons()
        {
            // The list is read before the action is handed to the game context, so the action
            // works on the models present at stop time.
            IList<GiftFeedModelBase> modelsToDispose = _giftFeedScrollModel?.Models;
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (modelsToDispose != null)
                {
                    // Icons without a parent are disposed outright. Icons still in the scene are
                    // only detached, as the inline comment explains.
                    foreach (var model in modelsToDispose)
                        if (model.Icon?.Parent == null)
                            model.Icon?.Dispose(); //when model.Icon is attached to scene - layout will be broken
                        else
                            model.Icon?.Parent?.RemoveChild(model.Icon);
                }

                // Cached icons that no new model picked up get the same dispose-or-detach
                // treatment.
                foreach (var pair in _cachedImages)
                    if (pair.Value?.Parent == null)
                        pair.Value?.Dispose(); //when icon is attached to scene - layout will be broken
                    else
                        pair.Value?.Parent?.RemoveChild(pair.Value);
            });
        }

        private async Task ShowAll_Clicked()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                // Reloads the feed with the display limit lifted, so every gift in the response
                // becomes a row.
                await ShowGiftFeedScroll(showAll: true).ConfigureAwait(false);
            }
        }

        private void OnCloseBtnClicked()
        {
            // Completing with null closes the popup. The same call ends it after a successful
            // connect and before the invite flow.
            Operation.Complete(null);
        }

        private async Task FConnectBtnClicked()
        {
            try
            {
                Func<ISharingManager, Task> sharingTask = null;
                // Analytics and the popup close run only if the connect operation finishes. A user
                // cancel is swallowed so the popup stays open, and any other exception leaves this
                // method.
                await Operation.Context.StartChildOperation<FConnectOperation>(sharingTask).ConfigureAwait(false);
                _analytics.TrackEvent("Fconnect", "FromBeSocial");

                _fbLogger.LogRegistrationCompleted("facebook");
                _besocialClientEvents.TrackSuccess("collect_social_gift");

                Operation.Complete(null);
            }
            catch (FacebookUserCancelledException)
            {
            }
        }

        private async Task Accept_All_Clicked()
        {
            // Accept-all sends one server call that collects every gift and sends gifts back, then
            // refreshes gift data and moves to the send-gifts tab. It returns at once when the
            // feed has no rows.
            if (_giftFeedScrollModel.Models.Count == 0)
                return;

            using (Operation.Context.ViewContext.SpinningSection())
            {
                Operation.Context.ViewContext.ShowSpinner();
                try
                {
                    IList<GiftFeedModelBase> models = _giftFeedScrollModel.Models;
                    if (models.Count > 0)
                    {
                        // The server call runs inside DoWithCoinAnimation, so coins fly from the
                        // accept button only after it succeeds. The 800 pause that follows comes
                        // before the gift data reload.
                        await DoWithCoinAnimation(CoinType.Spiral, View.AcceptPosition,
                            () => CollectAndSendBackAllGifts()).ConfigureAwait(false);
                        await GameTimer.Wait(800).ConfigureAwait(false);
                    }

                    _analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.AcceptAll));

                    // Reloads gift data so the holder's collect counts include what was just
                    // collected before the limit check below.
                    await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);

                    // Once the daily collect count has reached its maximum, the toast shows the
                    // time collecting opens again.
                    if (_giftHolder.CurrentCollectCount == _giftHolder.MaxCollectCount)
                    {
                        _toastShower.QueryToast(new DailyGiftsCollectedToast(_giftHolder.CollectGiftsRefreshTime));
                    }
                }
                catch (Exception e)
                {
                    // On failure the popup switches to error mode and returns early, so the
                    // send-gifts tab is never opened.
                    Log.Error("Exception during collecting gifts", e);
                    _analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.Failed)
                        .WithErrorMessage(e.Message));
                    View.HideSlider();
                    View.Modes_error();
                    return;
                }

                // Reached only on success, while the spinner section is still open.
                await Operation.Controller.SendGiftsTab();
            }
        }

        private async Task InviteClicked()
        {
            // The popup is completed before the share flow runs, so the flow starts only after
            // this popup has been told to close.
            Operation.Complete(null);
            await _flowCoordinator.ExecuteFlow(new FlowDescription(
                "share_sheet_open",
                new FlowActionDescription("share_sheet_open"))).ConfigureAwait(false);
        }

        public async Task<bool> ShowScroll()
        {
            // Returns true whenever it completes. Feed errors are caught in ShowGiftFeedScroll and
            // shown as the error mode rather than thrown.
            _analytics.TrackScreen("Gifts");

            using (Operation.Context.ViewContext.SpinningSection())
            {
                await ShowGiftFeedScroll(showAll: false).ConfigureAwait(false);
                // The treasure tutorial check waits until the feed has been shown or has failed,
                // and it runs inside the same spinner section.
                await _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
            }

            return true;
        }

        private async void OnGiftsRefreshTimerElapsedAsync()
        {
            // Runs on every timer elapse and does nothing until gift data has been loaded at least
            // once.
            if (_giftHolder.GiftResponse == null)
                return;

            // Once the refresh time has passed, the held data is reset and the feed is reloaded
            // with all gifts shown. DateTime.MinValue is treated as no refresh time and never
            // triggers a reload. Otherwise only the countdown text is updated.
            if (DateTime.Now >= _giftHolder.CollectGiftsRefreshTime &&
                _giftHolder.CollectGiftsRefreshTime != DateTime.MinValue)
            {
                _giftHolder.ResetData();

                await ShowGiftFeedScroll(true).ConfigureAwait(false);
            }
            else
            {
                UpdateTimerIfNeeded();
            }
        }

        private void UpdateTimerIfNeeded()
        {
            // Writes the countdown only while the refresh time lies in the future and a view
            // exists. Past or unset times leave the view as it is.
            if (_giftHolder.CollectGiftsRefreshTime > DateTime.Now && View != null)
            {
                TimeSpan timeToIncrement = _giftHolder.CollectGiftsRefreshTime - DateTime.Now;

                // Each part is padded to two digits, so 1 h 2 min 3 s remaining gives "01:02:03".
                // TimeSpan.Hours is the hour component (0 to 23), not the total hours.
                var hours = timeToIncrement.Hours.ToString("D2");
                var mins = timeToIncrement.Minutes.ToString("D2");
                var seconds = timeToIncrement.Seconds.ToString("D2");

                // Switches the view to timer mode before writing the text.
                View.TimerMode();
                View.Timer.Text = $"{hours}:{mins}:{seconds}";
            }
        }

        private async Task ShowGiftFeedScroll(bool showAll)
        {
            // Every step of the load shares one catch, which tracks the failure and shows the
            // error mode instead of throwing.
            try
            {
                // Friends come first because model creation matches gift senders and requesters
                // against them by social id.
                IReadOnlyList<UserDTO> friends = await GetFriends().ConfigureAwait(false);

                // Refreshes the gift holder, which ProcessGabyScene and CreateGiftModels both
                // read.
                await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);

                // Adds the Gaby info scene when needed. The result decides which info-holder mode
                // CreateGiftModels applies.
                bool isGabySceneAvailable = await ProcessGabyScene().ConfigureAwait(false);

                //caching and removing created icons from gamecomponents to reuse it in new scroll
                if (_giftFeedScrollModel != null)
                {
                    // Clearing model.Icon leaves the cache as the only holder of each old icon. If
                    // two old models share a social id, only the later icon stays in the
                    // dictionary.
                    foreach (GiftFeedModelBase model in _giftFeedScrollModel.Models)
                        if (model.Icon != null)
                        {
                            _cachedImages[model.SocialId] = model.Icon;
                            model.Icon = null;
                        }
                }

                List<GiftFeedModelBase> models = await CreateGiftModels(showAll, isGabySceneAvailable, friends)
                    .ConfigureAwait(false);

                // Icons are resolved from the cache or from sources available at once. Only the
                // models still without one are passed on to StartIconDownloads.
                List<GiftFeedModelBase> friendsToLoadIcons = await LoadReadyIcons(models).ConfigureAwait(false);

                // The new scroll model is built only after every icon found without downloading
                // has been attached.
                _giftFeedScrollModel = new GiftFeedScrollModel(models);
                _giftFeedScrollBinding = _giftFeedScrollBinding ?? CreateBinding(models.Count);

                View.SetGiftLimitCounter(_giftHolder.CurrentCollectCount, _giftHolder.MaxCollectCount);

                View.SetupCollectGiftsScroll(_giftFeedScrollModel, _giftFeedScrollBinding);
                // Downloads start after the scroll is set up and target the new scroll model.
                StartIconDownloads(friendsToLoadIcons, _giftFeedScrollModel);

                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.Gifts));
                _analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.Displayed));
            }
            catch (Exception e)
            {
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.Gifts, e.Message));
                _analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.Failed)
                    .WithErrorMessage(e.Message));
                Log.Error("Exception during loading collect scroll", e);
                View.HideSlider();
                View.Modes_error();
            }
        }

        /// <summary>
        /// Builds rows in a fixed order: Gaby daily gift, legacy daily gift, coin gifts with a
        /// known sender, then gift requests and coin gifts without a sender entry. As side effects
        /// it sets the show-all toggle, the popup mode and the countdown.
        /// </summary>
        private async Task<List<GiftFeedModelBase>> CreateGiftModels(bool all, bool isGabySceneAvailable,
            IReadOnlyList<UserDTO> friends)
        {
            CoinsGiftResultDTO giftResponse = _giftHolder.GiftResponse;

            // Example with limit 50: Count 80 keeps 50 rows and enables show-all. Count 30 lowers
            // the limit to 30 with show-all off. With all set, Count 80 gives 80 rows. If Count is
            // null, both comparisons are false, the limit stays 50 (or becomes 0 with all set) and
            // show-all is off.
            var giftsLimit = _clientProperties.Get("gifts.displayedGiftsLimit", 50);
            if (giftsLimit > giftResponse.Count || all) giftsLimit = giftResponse.Count.GetValueOrDefault();
            var notAllGifts = giftsLimit < giftResponse.Count;

            View.SetShowAllEnabled(notAllGifts);

            List<GiftFeedModelBase> models = new List<GiftFeedModelBase>();
            List<GiftFeedModelBase> modelsWihoutSenders = new List<GiftFeedModelBase>();

            // Stays true only if no daily gift, request or coin gift row is added. It chooses
            // between the empty-state modes and the collect modes below.
            bool nothingToShow = true;
            if (IsGabyGiftAvailable())
            {
                models.Add(new GabyCollectGiftModel(_giftHolder.GiftResponse.GabyGift.Value.GetValueOrDefault(),
                    _authorizationHolder.IsStandAlone));
                nothingToShow = false;
            }

            // The legacy daily gift is offered only when its TillNextCollect is exactly 0. A
            // missing legacy gift makes the comparison false.
            if (_giftHolder.GiftResponse?.LegacyGift?.TillNextCollect == 0)
            {
                models.Add(new LegacyCollectGiftModel(_giftHolder.GiftResponse.LegacyGift.Value.GetValueOrDefault(),
                    _authorizationHolder.IsStandAlone));
                nothingToShow = false;
            }

            // Requests go into the second list so that they follow every gift with a known sender.
            if (giftResponse != null && giftResponse.AskingGift != null && giftResponse.AskingGift.Any())
            {
                modelsWihoutSenders.AddRange(giftResponse.AskingGift.Select(socialId =>
                        CreateGiftRequestModel(socialId, friends))
                    .Where(model => model != null));
                nothingToShow = false;
            }

            // Coin gifts are listed while collects remain for the day. They are also listed at the
            // daily maximum when a daily gift or request row is already present.
            if (giftResponse != null && giftResponse.Count > 0 &&
                (_giftHolder.CurrentCollectCount != _giftHolder.MaxCollectCount || !nothingToShow))
            {
                for (var i = 0; i < giftsLimit; i++)
                {
                    // Every row gets the response's single coin Value. Senders are matched by
                    // index, so sender i belongs to row i.
                    var gift = new GiftDTO {Value = giftResponse.Value.GetValueOrDefault(), GiftType = "coins"};

                    // Rows beyond the end of the sender list get no id or sender and are grouped
                    // after the requests.
                    if (giftResponse.Senders != null && giftResponse.Senders.Count > i)
                    {
                        SenderDTO sender = giftResponse.Senders[i];

                        gift.Id = sender.Id.GetValueOrDefault();
                        gift.SenderName = sender.Name;
                        gift.Sender = sender.SocialId;

                        CollectGiftModel model = CreateGiftCollectModel(gift, friends);
                        models.Add(model);
                    }
                    else
                    {
                        CollectGiftModel model = CreateGiftCollectModel(gift, friends);
                        modelsWihoutSenders.Add(model);
                    }
                }

                nothingToShow = false;
            }

            models.AddRange(modelsWihoutSenders);


            // The info-holder mode depends on whether ProcessGabyScene placed a scene and on
            // whether all gifts are shown.
            if (!nothingToShow)
            {
                if (isGabySceneAvailable)
                {
                    ShowInfoHolder(all);
                }
                else
                {
                    HideInfoHolder(all);
                }
            }

            // An empty feed gets an empty-state mode. Otherwise standalone and non-standalone
            // sessions each get their own collect-button setup.
            if (nothingToShow)
            {
                await ToNothingToShow().ConfigureAwait(false);
            }
            else if (_authorizationHolder.IsStandAlone)
            {
                ToStandaloneMode();
            }
            else
            {
                ToFbMode();
            }

            // A future refresh time means a cooldown is running, so the countdown is shown. With
            // no countdown and the daily maximum reached, the collect button is disabled instead.
            bool isTimerRunning = _giftHolder.CollectGiftsRefreshTime > DateTime.Now;
            if (isTimerRunning)
            {
                UpdateTimerIfNeeded();
            }
            else if (_giftHolder.CurrentCollectCount == _giftHolder.MaxCollectCount)
            {
                View.CollectBtn_dis();
                Log.Warn("Nothing to collect.");
            }

            return models;
        }

        private bool IsGabyGiftAvailable()
        {
            // True only when a Gaby gift exists and its TillNextCollect is exactly 0.
            return _giftHolder.GiftResponse?.GabyGift?.TillNextCollect == 0;
        }

        private void ToStandaloneMode()
        {
            View.ButtonStates_collect_Sync(true);
            View.CollectBtn_up_Sync(true);
        }

        private void ToFbMode()
        {
            View.CollectBtn_up_Sync(true);
            View.ButtonStates_collect_Sync(true);
        }

        private async Task ToNothingToShow()
        {
            // Standalone sessions get the plain empty mode when social login is off. Otherwise
            // they get a connect variant that depends on whether a Gaby gift exists. The collect
            // button ends disabled in every branch.
            if (_authorizationHolder.IsStandAlone)
            {
                if (_giftHolder.GiftResponse?.GabyGift != null)
                {
                    if (!SocialLoginEnabled)
                    {
                        View.Modes_no_to_collect_Sync(true);
                    }
                    else
                    {
                        View.Modes_no_to_collect_FB_Sync(true);
                        View.ButtonStates_fconnect_no_collect_Sync(true);
                    }
                }
                else
                {
                    if (!SocialLoginEnabled)
                    {
                        View.Modes_no_to_collect_Sync(true);
                    }
                    else
                    {
                        View.Modes_no_gifts_fb_Sync(true);
                        View.ButtonStates_fconnect_no_collect_Sync(true);
                    }
                }
            }
            else
            {
                // GetFriends never returns null, so Count is always readable here. With no
                // friends, the mode depends on whether a Gaby gift exists.
                IReadOnlyList<UserDTO> friends = await GetFriends().ConfigureAwait(false);
                if (friends.Count > 0)
                {
                    View.Modes_no_to_collect_Sync(true);
                }
                else
                {
                    if (_giftHolder.GiftResponse?.GabyGift != null)
                    {
                        View.Modes_no_to_collect_invite_Sync(true);
                    }
                    else
                    {
                        View.Modes_no_friends_Sync(true);
                    }
                }

                View.ButtonStates_collect_Sync(true);
            }

            View.CollectBtn_dis_Sync(true);
        }

        private static RequestGiftModel CreateGiftRequestModel(string socialId, IEnumerable<UserDTO> friends)
        {
            // Uses the matching friend when one has this social id, otherwise builds a row with
            // only the id. It never returns null, so the null filter in CreateGiftModels keeps
            // every row.
            UserDTO sender = friends.FirstOrDefault(friend => friend.SocialId == socialId);
            return sender != null ? new RequestGiftModel(socialId, sender) : new RequestGiftModel(socialId);
        }

        private CollectGiftModel CreateGiftCollectModel(GiftDTO gift, IEnumerable<UserDTO> friends)
        {
            // "compensation" gifts skip the friend lookup and carry no sender user. Other gifts
            // look up the sender by social id and fall back to a row without one.
            if (gift.GiftType == "compensation")
            {
                return new CollectGiftModel(gift);
            }

            UserDTO sender = friends.FirstOrDefault(friend => friend.SocialId == gift.Sender);
            return sender != null ? new CollectGiftModel(gift, sender) : new CollectGiftModel(gift);
        }

        private GiftFeedScrollBinding CreateBinding(int modelCount)
        {
            // The two sizes passed to the creator are capped at 20 and 40. For example, 12 models
            // give 12 and 12, and 100 models give 20 and 40. Since the binding is built once,
            // later loads keep the sizes from the first load.
            var childViewCreator = new GiftChildViewCreator<GiftFeedItemView, GabyGiftFeedItemView,
                LegacyGiftFeedItemView>(
                CreateGiftFeedItemView,
                CreateGabyGiftFeedItemView,
                CreateLegacyGiftFeedItemView,
                Math.Min(20, modelCount),
                Math.Min(40, modelCount));
            return new GiftFeedScrollBinding(childViewCreator);
        }

        private GiftFeedItemView CreateGiftFeedItemView()
        {
            // Each generic row is registered with the popup view through AddOwnerhip, and its
            // accept and delete handlers are registered with the row. Accept passes isGaby false,
            // so the daily limit check applies.
            var listItem = _viewFactory.CreateView<GiftFeedItemView>();
            View.AddOwnerhip(listItem);

            DisposeAction acceptBtnEventHandler = CreateSafeEventHandler(
                act => listItem.AcceptBtnClicked += act,
                act => listItem.AcceptBtnClicked -= act,
                () => OnAcceptFeedItem(listItem, false));
            listItem.AddOwnerhip(acceptBtnEventHandler);

            DisposeAction deleteBtnEventHandler = CreateSafeEventHandler(
                act => listItem.DeleteBtnClicked += act,
                act => listItem.DeleteBtnClicked -= act,
                () => OnDeleteFeedItem(listItem));
            listItem.AddOwnerhip(deleteBtnEventHandler);

            return listItem;
        }

        private GabyGiftFeedItemView CreateGabyGiftFeedItemView()
        {
            GabyGiftFeedItemView listItem = null;
            // Builds the row from the Gaby scene when the response names one. It falls back to the
            // factory view when there is no scene or the loader returns null. Accept passes isGaby
            // true, which skips the daily limit check, and no delete handler is attached.
            if (!string.IsNullOrEmpty(_giftHolder.GiftResponse?.GabyGift?.Scene))
            {
                listItem = _giftFeedInfoResourceLoader.CreateGiftFeedItemView(_giftHolder?.GiftResponse?.GabyGift?.Scene);
            }

            if (listItem == null)
            {
                listItem = _viewFactory.CreateView<GabyGiftFeedItemView>();
            }

            View.AddOwnerhip(listItem);

            DisposeAction acceptBtnEventHandler = CreateSafeEventHandler(
                act => listItem.AcceptBtnClicked += act,
                act => listItem.AcceptBtnClicked -= act,
                () => OnAcceptFeedItem(listItem, true));
            listItem.AddOwnerhip(acceptBtnEventHandler);
            return listItem;
        }

        private LegacyGiftFeedItemView CreateLegacyGiftFeedItemView()
        {
            LegacyGiftFeedItemView listItem = null;
            // Same scene-or-factory choice for the legacy daily gift. Its accept also passes true,
            // so legacy rows skip the daily limit check too.
            if (!string.IsNullOrEmpty(_giftHolder.GiftResponse.LegacyGift.Scene))
            {
                listItem =
                    _giftFeedInfoResourceLoader.CreateLegacyGiftFeedItemView(_giftHolder.GiftResponse.LegacyGift.Scene);
            }

            if (listItem == null)
            {
                listItem = _viewFactory.CreateView<LegacyGiftFeedItemView>();
            }

            View.AddOwnerhip(listItem);

            DisposeAction acceptBtnEventHandler = CreateSafeEventHandler(
                act => listItem.AcceptBtnClicked += act,
                act => listItem.AcceptBtnClicked -= act,
                () => OnAcceptFeedItem(listItem, true));
            listItem.AddOwnerhip(acceptBtnEventHandler);
            return listItem;
        }

        /// <summary>
        /// Show gaby scene if received scene from backend; returns whether the info holder has content
        /// </summary>
        private async Task<bool> ProcessGabyScene()
        {
            // The scene is built only while the holder is empty, so repeated loads reuse the one
            // already added. The method returns true right after adding. Otherwise it reports
            // whether the holder has children and gift data is present; an empty holder with no
            // scene named gives false.
            if (View.InfoHolder.Children.Count == 0 && _giftHolder.GiftResponse != null)
            {
                GiftFeedInfoView view = null;
                if (!string.IsNullOrEmpty(_giftHolder.GiftResponse?.GabyGift?.Scene))
                {
                    var gabyView = await _giftFeedInfoResourceLoader.DownloadAndCreatePopupView(_giftHolder.GiftResponse?.GabyGift?.Scene);
                    view = gabyView;
                }

                if (view != null)
                {
                    // Only adding the view to the holder is marshalled to the game context.
                    ContextMarshaller.Marshal(View.Game, () => View.InfoHolder.AddChild(view));
                    return true;
                }
            }
            return View.InfoHolder.Children.Count > 0 && _giftHolder.GiftResponse != null;
        }

        private async Task OnAcceptFeedItem(IGiftFeedItemView listItem, bool isGaby)
        {
            try
            {
                // Generic rows check the view's available counter. When it is 0, only a toast is
                // shown and nothing is sent to the server.
                if (View.GiftsAvailableCounter == 0 && !isGaby)
                {
                    _toastShower.QueryToast(new DailyGiftsCollectedToast(_giftHolder.CollectGiftsRefreshTime));
                    return;
                }

                using (Operation.Context.ViewContext.SpinningSection())
                {
                    GiftFeedModelBase model = listItem.Data;

                    // From here the calls run on a new TaskFactory, away from the game context.
                    // RemoveListItem switches back before it touches the scroll.
                    await SwitchContext.To(new TaskFactory());

                    if (model is GabyCollectGiftModel collectGabyModel)
                    {
                        // Each daily or coin gift is collected inside the coin animation, followed
                        // by a 700 pause before its row is removed.
                        await DoWithCoinAnimation(CoinType.Spiral, listItem.ButtonPosition,
                            () => CollectGabyGift()).ConfigureAwait(false);
                        await GameTimer.Wait(700).ConfigureAwait(false);
                        await RemoveListItem(model).ConfigureAwait(false);
                    }
                    else if (model is LegacyCollectGiftModel legacyCollectGiftModel)
                    {
                        await DoWithCoinAnimation(CoinType.Spiral, listItem.ButtonPosition,
                            () => CollectLegacyGift()).ConfigureAwait(false);
                        await GameTimer.Wait(700).ConfigureAwait(false);
                        await RemoveListItem(model).ConfigureAwait(false);
                    }
                    else if (model is CollectGiftModel giftModel)
                    {
                        await DoWithCoinAnimation(CoinType.Spiral, listItem.ButtonPosition,
                            () => CollectGift(giftModel)).ConfigureAwait(false);
                        await GameTimer.Wait(700).ConfigureAwait(false);
                        View.HandleAcceptGiftClicked();
                        await RemoveListItem(model).ConfigureAwait(false);
                    }
                    else if (model is RequestGiftModel requestGiftModel)
                    {
                        // A request is answered by sending coins back. The id then moves from the
                        // asking list to the sent list, which also makes a later SendFreeCoinsGift
                        // for it return early.
                        var socialId = requestGiftModel.SocialId;
                        await SendFreeCoinsGift(socialId).ConfigureAwait(false);
                        View.HandleAcceptGiftClicked();
                        _analytics.TrackEvent("Gifts", "AskForGiftsResponse", "Succeed");
                        _giftHolder.AddToSentList(socialId);
                        _giftHolder.RemoveFromAskingList(socialId);

                        await RemoveListItem(model).ConfigureAwait(false);
                    }

                    // When the view's counter reaches 0, gift data is refreshed and a toast shows
                    // the refresh time. If collect cooldown is not enabled the button is disabled,
                    // otherwise the countdown is updated.
                    if (View.GiftsAvailableCounter == 0)
                    {
                        await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);

                        _toastShower.QueryToast(new DailyGiftsCollectedToast(_giftHolder.CollectGiftsRefreshTime));

                        if (_giftHolder.GiftResponse != null &&
                            !_giftHolder.GiftResponse.GiftInfo.CollectCoolDownEnabled.GetValueOrDefault())
                        {
                            View.CollectBtn_dis();
                        }
                        else
                        {
                            UpdateTimerIfNeeded();
                        }
                    }

                    // Once the feed is empty, a 500 pause and the gift count refresh run together,
                    // and then the popup moves to the send-gifts tab.
                    if (_giftFeedScrollModel.Models.Count == 0)
                    {
                        await Task.WhenAll(GameTimer.Wait(500),
                            Operation.Context.StartOperation<InitGiftsCountOperation>()).ConfigureAwait(false);
                        await Operation.Controller.SendGiftsTab().ConfigureAwait(false);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a server error during the animation, switches the popup
                // to error mode. Whether the row was already removed depends on the step that
                // failed.
                Log.Error("Exception during accepting gift item", e);
                _analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.Failed)
                    .WithErrorMessage(e.Message));
                View.HideSlider();
                View.Modes_error();
            }
        }

        private async Task OnDeleteFeedItem(IGiftFeedItemView listItem)
        {
            try
            {
                // Delete removes the row first, then cancels on the server away from the game
                // context. If the cancel fails, the row is already gone and the popup shows error
                // mode.
                GiftFeedModelBase model = listItem.Data;
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    await RemoveListItem(model).ConfigureAwait(false);

                    await SwitchContext.To(new TaskFactory());

                    if (model is CollectGiftModel giftModel)
                    {
                        await _giftService.CancelFreeCoinsGiftById(giftModel.Gift.Id).ConfigureAwait(false);
                        _giftHolder.RemoveFromGiftList(giftModel.Gift);
                    }
                    else if (model is RequestGiftModel requestGiftModel)
                    {
                        await _giftService.CancelAskForGifts(requestGiftModel.SocialId).ConfigureAwait(false);
                        _giftHolder.RemoveFromAskingList(requestGiftModel.SocialId);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during loading deleting gift item", e);
                _analytics.TrackEvent(new GiftsFeedEvent(GiftsFeedEventValue.Failed)
                    .WithErrorMessage(e.Message));
                View.HideSlider();
                View.Modes_error();
            }
        }

        private async Task RemoveListItem(GiftFeedModelBase model)
        {
            // Every later step touches the scroll or the scene, so the method switches to the game
            // context first.
            await SwitchContext.To(View.Game);
            _giftFeedScrollModel.RemoveModel(model);

            View.UpdateGiftFeedScrollbarVisibility();

            // A detached icon is disposed. An attached one is only removed from its parent, and
            // that removal is marshalled to the game context.
            if (model.Icon?.Parent == null)
                model.Icon?.Dispose(); //when icon is attached to scene - layout will be broken
            else
                ContextMarshaller.MarshalAsync(View.Game, () => model.Icon?.Parent?.RemoveChild(model.Icon));
        }

        private async Task CollectGift(CollectGiftModel gift)
        {
            // Collects one gift through a single-element id list, then drops it from the holder's
            // gift list.
            var giftIds = new List<long> {gift.Gift.Id};
            await _giftService.CollectFreeCoinsGiftById(giftIds).ConfigureAwait(false);
            _giftHolder.RemoveFromGiftList(gift.Gift);
        }

        private async Task SendFreeCoinsGift(string socialId)
        {
            // Skips the server call for anyone already in the sent list.
            if (_giftHolder.InSentList(socialId))
                return;

            SocialIdsResponse response = await _giftService.SendFreeCoinsGift(new List<string> {socialId})
                .ConfigureAwait(false);
            // The follow-up request runs only when the server returned ids and the property allows
            // it, which it does by default. The message text also comes from properties.
            if (response != null && response.SocialIds != null &&
                _clientProperties.Get("gifts.sendFacebookRequest", true))
            {
                InviteResult inviteResult = await _facebookApi.InviteFriends(
                    _clientProperties.Get("facebookMessages.sendGift",
                        "These coins will bring you good luck! Collect them now!"),
                    response.SocialIds).ConfigureAwait(false);
                // Tracks how many people the request reached against how many ids were sent.
                if (inviteResult != null && inviteResult.To != null)
                    _analytics.TrackEvent(new FbNotificationEvent(FbNotificationInitiator.GiftFeed,
                        inviteResult.To.Count, response.SocialIds.Count));

                // Sent ids are recorded only in this branch. OnAcceptFeedItem records the
                // requester in the sent list regardless.
                foreach (string sentId in response.SocialIds)
                {
                    _giftHolder.AddToSentList(sentId);
                }
            }
        }

        private async Task CollectAndSendBackAllGifts()
        {
            await _giftService.CollectAndSendBackAllGifts().ConfigureAwait(false);
        }

        private async Task CollectGabyGift()
        {
            await _giftService.CollectGabyDailyGift().ConfigureAwait(false);
        }

        private async Task CollectLegacyGift()
        {
            await _giftService.CollectLegacyDailyGift().ConfigureAwait(false);
        }

        private async Task<List<GiftFeedModelBase>> LoadReadyIcons(List<GiftFeedModelBase> models)
        {
            List<GiftFeedModelBase> friendsToLoadIcons = new List<GiftFeedModelBase>();

            // For each model with a social id and no icon, it tries in order: a cached icon from
            // the previous scroll, a custom avatar when AvatarId parses as an int, and an icon the
            // avatar provider can give at once. Models without a social id are left alone.
            foreach (GiftFeedModelBase model in models)
            {
                if (!string.IsNullOrEmpty(model.SocialId) && model.Icon == null)
                {
                    Node icon = null;
                    if (_cachedImages.ContainsKey(model.SocialId))
                    {
                        icon = _cachedImages[model.SocialId];
                        _cachedImages.Remove(model.SocialId);
                    }
                    else
                    {
                        if (model.AvatarId != null && int.TryParse(model.AvatarId, out int avatarId))
                        {
                            icon = await _avatarsResourceLoader.CreateCustomAvatar(avatarId);
                            if (icon != null)
                            {
                                var scaleFactorX = (float) View.AvatarSize.Width / icon.BoundingRect.Width;
                                var scaleFactorY = (float) View.AvatarSize.Height / icon.BoundingRect.Height;
                                // Both axes use the width factor, keeping the avatar's
                                // proportions. For example, a 200 by 150 avatar in a 100 by 100
                                // slot scales by 0.5 to 100 by 75.
                                icon.TransformModel.Scale = new Vector2D(scaleFactorX, scaleFactorX);

                                // With a height factor below 1, the y offset is set; for that
                                // avatar (100 - 150 * 0.5) / 2 = 12.5, which puts it in the
                                // vertical middle of the slot.
                                if (scaleFactorY < 1.0f)
                                {
                                    //need to center avatar
                                    icon.TransformModel.Position = new Vector2D
                                    (0, (View.AvatarSize.Height - icon.BoundingRect.Height * scaleFactorX) / 2);
                                }
                            }
                        }

                        if (icon == null)
                        {
                            // CreateDownloadTask is evaluated before model.Size is read as the
                            // second argument, so the size it sets is the one passed here.
                            icon = _userAvatarSceneProvider.TryGetIconNode(CreateDownloadTask(model), model.Size);
                        }
                    }

                    if (icon != null)
                    {
                        model.Icon = icon;
                    }
                    else
                    {
                        // Only models that got no icon from any source are returned for
                        // StartIconDownloads.
                        friendsToLoadIcons.Add(model);
                    }

                    icon = null;
                }
            }

            return friendsToLoadIcons;
        }
        
        private async Task<IReadOnlyList<UserDTO>> GetFriends()
        {
            // InitFriendsOperation starts only when the holder has no list yet. The empty-list
            // fallback means callers never get null.
            if (_friendsHolder.Friends == null)
            {
                await Operation.Context.StartOperation<InitFriendsOperation>().ConfigureAwait(false);
            }

            IReadOnlyList<UserDTO> friends = _friendsHolder.Friends ?? new List<UserDTO>();
            return friends;
        }

        private async Task DoWithCoinAnimation(CoinType coinType, Vector2D startPosition, Func<Task> action)
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                // The action runs first, and the balance coin animation from startPosition resumes
                // only when the action completes. A failed action throws to the caller without any
                // coin animation.
                await action().ConfigureAwait(false);
                _balanceUpdater.ResumeUpdateWithCoin(startPosition, coinType);
            }
        }

        protected override DownloadTask CreateDownloadTask(Solrivex.Features.Common.UI.Common.IIconModel model)
        {
            // Expects GiftFeedModelBase models; the cast throws for any other model. It also sets
            // the model's Size to the view's avatar size, which LoadReadyIcons relies on.
            var giftFeedModel = (GiftFeedModelBase) model;

            model.Size = View.AvatarSize;
            return _downloadTaskCreator.GetAvatarBySocialIdTask(giftFeedModel.SocialId, View.AvatarSize);
        }

        private void ShowInfoHolder(bool all)
        {
            // Used when a Gaby scene is present and picks one of two modes by whether all gifts
            // are shown. HideInfoHolder makes the same choice for the case without a scene.
            if (all)
            {
                View.Modes_hide_msg_gaby_Sync(true);
            }
            else
            {
                View.Modes_hide_msg_gaby_btn_Sync(true);
            }
        }

        private void HideInfoHolder(bool all)
        {
            if (all)
            {
                View.Modes_hide_msg_Sync(true);
            }
            else
            {
                View.Modes_hide_msg_btn_Sync(true);
            }
        }

        private void OnInboxBtnClicked()
        {
            Operation.Controller.InboxTab();
        }

        private Task OnSendGiftsBtnClicked()
        {
            // Returns the tab switch task so the click handler waits for it.
            return Operation.Controller.SendGiftsTab();
        }
    }
}
