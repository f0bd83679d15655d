/*
 * Drives the send-gifts popup: it lists friends who have not yet received a gift, lets the user
 * select up to the gift holder's send limit, and sends gifts to the selected ones. ShowScroll
 * (also used by Retry) runs ShowSendGiftsScroll under a spinner. That method loads gift and friend
 * data through child operations, picks a message mode, builds the scroll model and binding, and
 * starts icon downloads. Checkbox and select-all clicks call UpdateSelectedView, which disables
 * unselected rows once selected plus already-sent gifts reach the maximum. Send_Clicked sends
 * gifts through the gift service and an optional Facebook request, reloads gift data and completes
 * the operation, and OnStop cancels downloads and disposes detached icons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Avatars;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Gifts.Initialization;
using Solrivex.Features.Gifts.Services;
using Solrivex.Features.Inbox.UI.Controllers.Common;
using Solrivex.Features.Inbox.UI.SendGifts;
using Solrivex.Features.Inbox.UI.Toasts;
using Solrivex.Features.InvitePopup.UI;
using Solrivex.Features.Login;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Profile.UI.ChooseAvatar;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers
{
    /// <summary>
    /// Controller for the send-gifts mode of the inbox popup; the base class supplies View,
    /// Operation, _viewFactory, the scroll mediator _scroll and the icon download helpers used
    /// below.
    /// </summary>
    public class SendGiftPopupController : SelectableListModeController<CompositeInboxPopupOperation, Views.SendGiftsView>
    {
        private readonly IGiftHolder _giftHolder;
        private readonly IGiftService _giftService;
        private readonly IFriendsHolder _friendsHolder;
        private readonly ILobbyService _lobbyService;
        private readonly ITreasureBox _treasureBox;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IClientProperties _clientProperties;
        private readonly IFacebookApi _facebookApi;
        private readonly IAnalyticsService _analytics;
        private readonly IToastShower _toastShower;
        private readonly ICustomerSupport _customerSupport;
        private readonly InvitedUsersCache _invitedUsersCache;
        private readonly ICustomAvatarsResourceLoader _avatarsResourceLoader;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFbLogger _fbLogger;
        private readonly IBeSocialClientEvents _besocialClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        /// <summary>
        /// Read on every access, so a changed client property affects the next mode decision; when
        /// true (the default), standalone users see the Facebook-connect variant of the no-gifts
        /// message.
        /// </summary>
        private bool SocialLoginEnabled => _clientProperties.Get("features.sociallogin.enabled", true);

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SendGiftPopupController");

        /// <summary>
        /// Rebuilt on every ShowSendGiftsScroll pass from _inGameFriends and null until the first
        /// pass reaches it, which is why Send_Clicked checks it and OnStop guards it.
        /// </summary>
        private SendGiftsScrollModel _sendGiftsScrollModel;

        /// <summary>
        /// Created once and reused across retries, so its item-creator sizes come from the friend
        /// count at the first display.
        /// </summary>
        private SendGiftsScrollBinding _sendGiftsScrollBinding;

        /// <summary>
        /// Cached after the first load; retries reuse this list, including any reordering, instead
        /// of building it again.
        /// </summary>
        private List<SendGiftModel> _inGameFriends;

        /// <summary>
        /// When true, friends whose names are in the invited-users cache are moved to the top of
        /// the list on each display.
        /// </summary>
        private bool _sortLastSendFriends = false;
        /// <summary>
        /// Passed to the scroll model only on the first display, then cleared.
        /// </summary>
        private bool _isFirstLaunch = true;

        public SendGiftPopupController(Views.SendGiftsView view, CompositeInboxPopupOperation operation, InvitedUsersCache invitedUsersCache,
            ScrollIconDownloader downloader, IGiftHolder giftHolder, IGiftService giftService,
            IFriendsHolder friendsHolder, ILobbyService lobbyService, ITreasureBox treasureBox, IUserAvatarSceneProvider userAvatarSceneProvider,
            IDownloadTaskCreator downloadTaskCreator, IClientProperties clientProperties,
            IFacebookApi facebookApi, IAnalyticsService analytics, IToastShower toastShower, IViewFactory viewFactory,
            ICustomerSupport customerSupport, ICustomAvatarsResourceLoader avatarsResourceLoader, IAuthorizationHolder authorizationHolder,
            IFbLogger fbLogger, IBeSocialClientEvents besocialClientEvents, IFlowCoordinator flowCoordinator) : base(view, operation, viewFactory, downloader)
        {
            _giftHolder = giftHolder;
            _giftService = giftService;
            _friendsHolder = friendsHolder;
            _lobbyService = lobbyService;
            _treasureBox = treasureBox;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _downloadTaskCreator = downloadTaskCreator;
            _clientProperties = clientProperties;
            _facebookApi = facebookApi;
            _invitedUsersCache = invitedUsersCache;
            _analytics = analytics;
            _toastShower = toastShower;
            _customerSupport = customerSupport;
            _avatarsResourceLoader = avatarsResourceLoader;
            _authorizationHolder = authorizationHolder;
            _fbLogger = fbLogger;
            _besocialClientEvents = besocialClientEvents;
            _flowCoordinator = flowCoordinator;
            // Read once here, so a later change to this property is not seen by this controller.
            _sortLastSendFriends = _clientProperties.Get("sendGifts.sortLastSendFriends", false);
        }

        /// <summary>
        /// Each view event is wired through SetupEventHandler with subscribe and unsubscribe
        /// delegates; Close uses the action variant because its handler is synchronous.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupEventHandler(act => View.InboxBtnClicked += act, act => View.InboxBtnClicked -= act, OnInboxBtnClicked);
            SetupEventHandler(act => View.GiftsFeedBtnClicked += act, act => View.GiftsFeedBtnClicked -= act, OnGiftsFeedBtnClicked);
            SetupEventHandler(act => View.SendBtnClicked += act, act => View.SendBtnClicked -= act, Send_Clicked);
            SetupEventHandler(act => View.SelectAllBtnClicked += act, act => View.SelectAllBtnClicked -= act, OnSelectAllBtnClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);
            SetupEventHandler(act => View.RetryBtnClicked += act, act => View.RetryBtnClicked -= act, RetryBtnClicked);
            SetupEventHandler(act => View.SupportBtnClicked += act, act => View.SupportBtnClicked -= act, OnSupportBtnClicked);
            SetupEventHandler(act => View.FConnectBtnClicked += act, act => View.FConnectBtnClicked -= act, OnFConnectBtnClicked);
        }

        /// <summary>
        /// Completes the popup operation first and only then runs the share-sheet flow through the
        /// flow coordinator.
        /// </summary>
        private async Task InviteClicked()
        {
            Operation.Complete(null);
            var inviteFlow = new FlowDescription("share_sheet_open", new FlowActionDescription("share_sheet_open"));
            await _flowCoordinator.ExecuteFlow(inviteFlow).ConfigureAwait(false);
        }

        /// <summary>
        /// Analytics, registration logging and completion run only after the FConnectOperation
        /// child returns; a user cancel in the Facebook dialog leaves the popup open with nothing
        /// tracked, and other exceptions reach the caller.
        /// </summary>
        private async Task OnFConnectBtnClicked()
        {
            try
            {
                Func<ISharingManager, Task> sharingTask = null;
                await Operation.Context.StartChildOperation<FConnectOperation>(sharingTask).ConfigureAwait(false);
                _analytics.TrackEvent("Fconnect", "FromBeSocial");
                _fbLogger.LogRegistrationCompleted("facebook");
                _besocialClientEvents.TrackSuccess("collect_social_gift");
                Operation.Complete(null);
            }
            catch (FacebookUserCancelledException) { }
        }

        public async Task OnSupportBtnClicked()
        {
            // The spinner section is disposed even if Open throws.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _customerSupport.Open().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Retry repeats the full display; the cached friend list and existing binding are reused.
        /// </summary>
        private Task<bool> RetryBtnClicked()
        {
            return ShowScroll();
        }

        private void OnCloseBtnClicked()
        {
            Operation.Complete(null);
        }

        /// <summary>
        /// The treasure tutorial runs after the spinner is gone. The result is always true, because
        /// ShowSendGiftsScroll catches its own errors and shows error mode instead.
        /// </summary>
        public async Task<bool> ShowScroll()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                Log.Info("SendGiftsMode.Enter begin");
                await ShowSendGiftsScroll().ConfigureAwait(false);
                Log.Info("SendGiftsMode.Enter end");
            }
            await _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Returns without feedback when there is no scroll model or it has no rows.
        /// </summary>
        private async Task Send_Clicked()
        {
            Log.Info("SendGiftsMode Send_Clicked");
            if (_sendGiftsScrollModel == null)
            {
                Log.Error("ScrollModel is null");
                return;
            }

            if (_sendGiftsScrollModel.Models == null)
            {
                Log.Error("ScrollModel.Models is null");
                return;
            }

            if (_sendGiftsScrollModel.Models.Count == 0)
            {
                return;
            }

            var sendGiftsModels = new List<SendGiftModel>();
            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    // Snapshot of the selected rows; with none selected the spinner is hidden
                    // explicitly and the operation stays open.
                    sendGiftsModels = _sendGiftsScrollModel.Models.Where(m => m.Selected).Select(m => m).ToList();
                    if (sendGiftsModels.Count == 0)
                    {
                        Operation.Context.ViewContext.HideSpinner();
                        return;
                    }
                    var filteredInGameIds = new List<string>();
                    var inGameModels = new List<SendGiftModel>();

                    // Every selected friend's social id goes into the first SendFreeCoinsGift
                    // call.
                    var inGameSocialIds = sendGiftsModels.Select(model => model.User.SocialId).ToList();
                    if (inGameSocialIds.Count > 0)
                    {
                        var response = await _giftService.SendFreeCoinsGift(inGameSocialIds).ConfigureAwait(false);
                        var inviteToIds = response;
                        // The response's SocialIds names the recipients; only selected rows whose
                        // social id appears there are kept. Example: selected A, B, C and response
                        // A, C give inGameModels A, C, and filteredInGameIds takes their model Id
                        // values.
                        inGameModels = sendGiftsModels.Where(model => model.User != null && inviteToIds.SocialIds.Contains(model.User.SocialId)).ToList();
                        filteredInGameIds = inGameModels.Select(m => m.Id).ToList();
                    }

                    // These ids are both the Facebook request recipients and the count reported in
                    // the final SendGiftsEvent.
                    var fbIds = filteredInGameIds.ToList();

                    // The Facebook request step is on by default; its message text comes from
                    // client properties with a built-in default.
                    if (_clientProperties.Get("gifts.sendFacebookRequest", true))
                    {
                        // MaybeEx.Try turns a failing batching call into an empty result, so the
                        // block below is skipped and the send still counts as successful.
                        var fbResult = await MaybeEx.Try(() => _facebookApi.InviteBatching(fbIds, _clientProperties.Get("facebookMessages.sendGift", "These coins will bring you good luck! Collect them now!"))).Do().ConfigureAwait(false);
                        if (fbResult.HasValue && fbResult.Value != null && fbResult.Value.To != null)
                        {
                            _analytics.TrackEvent(new FbNotificationEvent(FbNotificationInitiator.SendGifts, fbResult.Value.To.Count, fbIds.Count));
                            // Facebook recipients not already in the first gift call get a second
                            // SendFreeCoinsGift. Example: inGameSocialIds {s1, s2} and To {s1, s3}
                            // give a second call for {s3} only.
                            var ids = fbResult.Value.To.Except(inGameSocialIds).ToList();
                            if (ids.Count > 0)
                            {
                                await _giftService.SendFreeCoinsGift(ids).ConfigureAwait(false);
                            }
                            await _lobbyService.TrackInvitedUsers(fbResult.Value.To).ConfigureAwait(false);
                            var inGameNames = inGameModels.Select(user => user.Name).ToList();
                            // The saved names are what ShowSendGiftsScroll reads to move these
                            // friends to the top when sorting is enabled.
                            await _invitedUsersCache.SaveCache(inGameNames).ConfigureAwait(false);
                        }
                    }

                    _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.Send, SendGiftsFeature.AllFriends, fbIds.Count));
                }
                catch (Exception e)
                {
                    // Any failure shows error mode and returns before gift data is reset or the
                    // operation completes, so the user can retry.
                    Log.Error("Exception during sending gifts", e);
                    _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.Failed, SendGiftsFeature.AllFriends, 0).WithErrorMessage(e.Message));
                    View.HideSlider();
                    View.HideScrollingArea();
                    View.Modes_error();
                    return;
                }

                // Computed before ResetData, from the selected count rather than the count the
                // server accepted. Example: 3 already sent, max 5, 2 selected gives 5 == 5, so the
                // toast is queued.
                var isToastNeeded = _giftHolder.CurrentSendCount + sendGiftsModels.Count == _giftHolder.MaxSendCount;

                _giftHolder.ResetData();

                if (isToastNeeded)
                {
                    // The full gift reload supplies SentGiftsRefreshTime for the toast; otherwise
                    // only the counts are refreshed.
                    await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);
                    _toastShower.QueryToast(new DailyGiftsSentToast(_giftHolder.SentGiftsRefreshTime));
                }
                else
                {
                    await Operation.Context.StartOperation<InitGiftsCountOperation>().ConfigureAwait(false);
                }

                // Completion happens after the data refresh and while the spinner section is still
                // open.
                Operation.Complete(null);
            }
        }

        private async Task ShowSendGiftsScroll()
        {
            try
            {
                // Gift data is loaded lazily; the counts below and the SentTo filter depend on it.
                if (_giftHolder.GiftResponse == null)
                {
                    await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);
                }

                // Limit already reached: rows are cleared, the all-sent message shown and Send
                // disabled, and the method returns without loading friends.
                if (_giftHolder.CurrentSendCount == _giftHolder.MaxSendCount)
                {
                    if (_sendGiftsScrollBinding != null)
                    {
                        _sendGiftsScrollModel.Models.Clear();
                    }
                    View.HideScrollingArea();
                    AllGiftsSentMode();
                    DisableActions();
                    View.HideSlider();
                    return;
                }

                // The ?? keeps the cached list across retries, so a friends load happens at most
                // once per controller unless it fails.
                _inGameFriends = _inGameFriends ?? await LoadInGameFriendModels().ConfigureAwait(false);
                // Standalone users always get a no-gifts message; others with zero eligible
                // friends get no-friends or all-sent; otherwise no message. The scroll is still
                // built in every case.
                if (_authorizationHolder.IsStandAlone)
                {
                    if (!SocialLoginEnabled)
                        View.Modes_no_gifts();
                    else
                        View.Modes_no_gifts_fb();
                }
                else if (_inGameFriends.Count == 0)
                {
                    ProcessSpecialMessageForNoFriendModels();
                }
                else
                {
                    View.Modes_hide_msg();
                }
                // Assigns icons that are already available and returns only the models still
                // needing a download; the same instances stay in _inGameFriends, so the reordering
                // below does not affect them.
                var models = await LoadReadyIcons(_inGameFriends).ConfigureAwait(false);
                // Each match is removed and inserted at index 0 in list order, so matches end up
                // on top in reverse order. Example: [A, B, C, D] with B and D cached becomes [B,
                // A, C, D], then [D, B, A, C].
                if (_sortLastSendFriends)
                {
                    var previouslySelected = await _invitedUsersCache.GetInGameFriends();
                    var copy = _inGameFriends.Where(e => previouslySelected.Contains(e.Name)).ToList();
                    foreach (var e in copy)
                    {
                        _inGameFriends.Remove(e);
                        _inGameFriends.Insert(0, e);
                    }
                }

                // A new model is built on every pass from the current counts, so selections from
                // an earlier display are not carried over by it.
                _sendGiftsScrollModel = new SendGiftsScrollModel(_inGameFriends, _giftHolder.CurrentSendCount, _giftHolder.MaxSendCount, _isFirstLaunch);
                _sendGiftsScrollBinding = _sendGiftsScrollBinding ?? CreateBinding(_inGameFriends.Count);
                _isFirstLaunch = false;
                ((SendGiftSelectableScrollMediator)_scroll).UpdateModelsRange(_giftHolder.CurrentSendCount, _giftHolder.MaxSendCount);
                StartIconDownloads(models, _sendGiftsScrollModel);
                // View setup and the selection updates below run on the game context, since the
                // earlier awaits used ConfigureAwait(false) and may resume elsewhere.
                await SwitchContext.To(View.Game);
                await View.SetupSendGiftsScroll(_sendGiftsScrollModel, _sendGiftsScrollBinding).ConfigureAwait(false);
                // Select-all state and disabled rows are recomputed against the current sent
                // count.
                UpdateSelectAllState();
                UpdateSelectedView();
                View.ShowScrollingArea();
                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.Gifts));
                _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.Displayed, SendGiftsFeature.AllFriends, 0));
            }
            catch (Exception e)
            {
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.Gifts, e.Message));
                _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.Failed, SendGiftsFeature.AllFriends, 0).WithErrorMessage(e.Message));
                Log.Error("Exception during loading send gifts scroll", e);
                View.HideSlider();
                View.HideScrollingArea();
                View.Modes_error();
            }
        }

        /// <summary>
        /// Both item-creator sizes are capped by the friend count: 7 friends give 7 and 7, 100
        /// friends give 20 and 40, and zero friends give zero.
        /// </summary>
        private SendGiftsScrollBinding CreateBinding(int modelsCount)
        {
            var itemCreator =
                new ChildViewCreator<SendListItem>(CreateSendItemView, Math.Min(20, modelsCount),
                    Math.Min(40, modelsCount));
            return new SendGiftsScrollBinding(itemCreator);
        }

        /// <summary>
        /// Each row is owned by the view, and its checkbox handler by the row, so the subscription
        /// is released together with the row.
        /// </summary>
        protected SendListItem CreateSendItemView()
        {
            var listItem = _viewFactory.CreateView<SendListItem>();
            View.AddOwnerhip(listItem);
            var checkboxHandler = CreateSafeEventHandler(act => listItem.SelectChbClicked += act, act => listItem.SelectChbClicked -= act, () => OnSelectChbClicked());
            listItem.AddOwnerhip(checkboxHandler);
            return listItem;
        }

        /// <summary>
        /// Reapplies the send limit and refreshes select-all after each checkbox toggle.
        /// </summary>
        private Task OnSelectChbClicked()
        {
            UpdateSelectedView();
            UpdateSelectAllState();

            return Task.FromResult(VoidType.Value);
        }

        /// <summary>
        /// Once selected plus already sent equals the maximum, every unselected row is disabled;
        /// below it all rows are enabled. Example: max 5, sent 3, 2 selected disables the rest;
        /// deselecting one gives 4 and enables all.
        /// </summary>
        private void UpdateSelectedView()
        {
            if (_sendGiftsScrollModel.Models.Count == 0) { return; }

            var selectedCountNext = _sendGiftsScrollModel.Models.Count(m => m.Selected);
            var sentCountNext = selectedCountNext + _giftHolder.CurrentSendCount;

            if (sentCountNext == _giftHolder.MaxSendCount)
            {
                foreach (var g in _sendGiftsScrollModel.Models)
                    g.Disabled = !g.Selected;
            }
            else
            {
                _sendGiftsScrollModel.Models.DoForEach(m => m.Disabled = false);
            }
            _sendGiftsScrollModel.Invalidate();
        }

        /// <summary>
        /// If friends are still null after the init operation, an empty list is returned, which
        /// leads to the no-friends path. Gift data is ensured afterwards because FilterBySentList
        /// reads GiftResponse.
        /// </summary>
        private async Task<List<SendGiftModel>> LoadInGameFriendModels()
        {
            if (_friendsHolder.Friends == null)
            {
                await Operation.Context.StartOperation<InitFriendsOperation>().ConfigureAwait(false);
            }
            if (_friendsHolder.Friends == null)
            {
                return new List<SendGiftModel>();
            }

            if (_giftHolder.GiftResponse == null)
            {
                await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);
            }

            return _friendsHolder.Friends.Where(FilterBySentList).Select(user => new SendGiftModel(user)).ToList();
        }

        /// <summary>
        /// Keeps friends whose social id is not in SentTo; a null SentTo keeps everyone.
        /// </summary>
        private bool FilterBySentList(UserDTO user)
        {
            return _giftHolder.GiftResponse.SentTo == null || !_giftHolder.GiftResponse.SentTo.Contains(user.SocialId);
        }


        /// <summary>
        /// A numeric Avatar gets a custom avatar; otherwise, or if that yields null, the provider
        /// is asked for an icon already available for the download task. Friends with neither are
        /// returned for StartIconDownloads. Example: Avatar "12" asks for custom avatar 12.
        /// </summary>
        private async Task<List<SendGiftModel>> LoadReadyIcons(List<SendGiftModel> models)
        {
            var friendsToLoadIcons = new List<SendGiftModel>();
            foreach (var friend in models)
            {
                Node icon = null;
                if (friend.User?.Avatar != null)
                {
                    if (int.TryParse(friend.User.Avatar, out var avatarId))
                    {
                        icon = await _avatarsResourceLoader.CreateCustomAvatar(avatarId);
                        if (icon != null)
                        {
                            friend.Icon = icon;
                        }
                    }
                }

                if (icon == null)
                {
                    // CreateDownloadTask runs before friend.Size is read, since C# evaluates
                    // arguments left to right, so the size passed is the View.AvatarSize it just
                    // set.
                    icon = _userAvatarSceneProvider.TryGetIconNode(CreateDownloadTask(friend), friend.Size);
                    if (icon != null)
                        friend.Icon = icon;
                    else
                        friendsToLoadIcons.Add(friend);
                }
            }

            return friendsToLoadIcons;
        }

        /// <summary>
        /// Counts all friends, not only eligible ones; friends present but none eligible means
        /// everyone already got a gift, which selects all-sent mode.
        /// </summary>
        private bool HaveFriendsInApp()
        {
            return _friendsHolder.Friends != null && _friendsHolder.Friends.Count > 0;
        }

        private void ProcessSpecialMessageForNoFriendModels()
        {
            if(!HaveFriendsInApp())
            {
                NoFriends();
            }
            else
            {
                AllGiftsSentMode();
            }
        }

        private void NoFriends()
        {
            View.Modes_no_friends();
        }

        /// <summary>
        /// Hides the list and disables Send; only standalone users get the social-login dependent
        /// message.
        /// </summary>
        private void AllGiftsSentMode()
        {
            View.HideScrollingArea();
            View.SendBtn_dis();
            if (_authorizationHolder.IsStandAlone)
            {
                if (!SocialLoginEnabled)
                    View.Modes_no_gifts();
                else
                    View.Modes_no_gifts_fb();
            }
            else
            {
                View.Modes_no_gifts();
            }
        }

        public override void DisableActions()
        {
            View.SendBtn_dis();
        }

        public override void EnableActions()
        {
            View.SendBtn_up();
        }

        /// <summary>
        /// Sets the model's Size to the view's avatar size as a side effect; the cast requires
        /// every icon model here to be a SendGiftModel.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(IIconModel model)
        {
            var friendModel = (SendGiftModel)model;
            model.Size = View.AvatarSize;
            return _downloadTaskCreator.GetAvatarBySocialIdTask(friendModel.User.SocialId, View.AvatarSize);
        }

        protected override ISelectableScrollMediator GetSelectableMediator()
        {
            return new SendGiftSelectableScrollMediator(View, this);
        }

        /// <summary>
        /// Tab switching is delegated to the popup's controller.
        /// </summary>
        private Task OnInboxBtnClicked()
        {
            return Operation.Controller.InboxTab();
        }

        private Task OnGiftsFeedBtnClicked()
        {
            return Operation.Controller.GiftFeedTab();
        }

        /// <summary>
        /// Only reapplies limit-based disabling; select-all state is not recomputed here.
        /// </summary>
        private Task OnSelectAllBtnClicked()
        {
            UpdateSelectedView();

            return Task.FromResult(VoidType.Value);
        }

        protected override void OnStop()
        {
            base.OnStop();
            StopDownloadsIfNeeded();
            // Icons still attached to a parent are left alone; only detached ones are disposed, on
            // the game context.
            ContextMarshaller.Marshal(View.Game,
                () =>
                {
                    if (_sendGiftsScrollModel != null)
                    foreach (var model in _sendGiftsScrollModel.Models)
                    {
                        if (model.Icon?.Parent == null)
                        {
                            model.Icon?.Dispose();
                        }
                    }
                });
        }
    }
}
