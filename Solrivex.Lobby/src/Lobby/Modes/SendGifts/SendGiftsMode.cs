/*
 * Runs the lobby screen where the player picks friends to receive a free-coins gift. On entry it
 * prunes the per-user gift cache directory, then builds two friend lists that are kept until Exit.
 * The first holds in-game friends whose social id is not in the gift response's sent list. The
 * second holds Facebook friends whose full name is not in today's exclusion file. A filter toggle
 * switches between showing both lists and only in-game friends, and a message replaces the scroll
 * when the chosen list is empty. Sending invites and gifts the selected friends, records the
 * out-of-game names for the day, reloads gifts and goes back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Gifts.Initialization;
using Solrivex.Features.Gifts.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Lobby.Lobby.Modes.Common;
using Solrivex.Lobby.Lobby.Modes.Invite;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse.Components;

namespace Solrivex.Lobby.Lobby.Modes.SendGifts
{
    public class SendGiftsMode : SelectableListModeBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SendGiftsMode");

        private readonly IGiftHolder _giftHolder;
        private readonly IGiftService _giftService;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFriendsHolder _friendsHolder;
        private readonly IUserAvatarProvider _userAvatarProvider;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IFacebookApi _facebookApi;
        private readonly ILocalFileSystem _localFileSytem;
        private readonly IAnalyticsService _analytics;

        /// <summary>
        /// Rebuilt on every ShowSendGiftsScroll call; Send_Clicked reads the selection from it.
        /// </summary>
        private SendGiftsScrollModel _sendGiftsScrollModel;
        /// <summary>
        /// Created only while null and never reset, so it is reused across filter toggles and later
        /// visits.
        /// </summary>
        private SendGiftsScrollBinding _sendGiftsScrollBinding;
        private bool _justEntered;

        /// <summary>
        /// True shows in-game plus Facebook friends; false shows in-game friends only. It also
        /// picks the feature value sent with every SendGiftsEvent.
        /// </summary>
        private bool _showAll = true;

        /// <summary>
        /// Per-user cache directory holding one exclusion file per day, named by
        /// FileNameForTodayNames.
        /// </summary>
        private IDirectory _giftCacheDir;

        /// <summary>
        /// Cached friend lists, loaded lazily by ShowSendGiftsScroll and cleared in Exit, so
        /// toggling the filter does not refetch them.
        /// </summary>
        private List<SendGiftModel> _inGameFriends;
        private List<SendGiftModel> _outOfGameFriends;

        public SendGiftsMode(LobbyController controller, IGiftHolder giftHolder, IGiftService giftService, IUserInfoHolder userInfoHolder,
            IFriendsHolder friendsHolder, IViewFactory viewFactory, IUserAvatarProvider userAvatarProvider, IDownloadTaskCreator downloadTaskCreator,
            IFacebookApi facebookApi, ScrollIconDownloader downloader, ILocalFileSystem localFileSytem, IAnalyticsService analytics)
            : base(controller, viewFactory, downloader)
        {
            _giftHolder = giftHolder;
            _giftService = giftService;
            _userInfoHolder = userInfoHolder;
            _friendsHolder = friendsHolder;
            _userAvatarProvider = userAvatarProvider;
            _downloadTaskCreator = downloadTaskCreator;
            _facebookApi = facebookApi;
            _localFileSytem = localFileSytem;
            _analytics = analytics;
        }

        protected override SelectableScrollMediator GetSelectableMediator()
        {
            return new SelectableScrollMediator(View.SendView, this);
        }

        /// <summary>
        /// Deletes every file in the cache directory except today's exclusion file. As a result,
        /// names excluded on earlier days become selectable again.
        /// </summary>
        private void ClearOldFilesWithExcludedTokens()
        {
            var directories = _giftCacheDir.GetFiles();
            foreach (var directory in directories)
            {
                if (directory.Name != FileNameForTodayNames)
                {
                    directory.TryToDelete();
                }
            }
        }

        public override void Setup()
        {
            base.Setup();

            // The send, invite and filter buttons are wired through SetupEventHandler with paired
            // add/remove actions, so each subscription can be undone.
            SetupEventHandler(act => View.SendView.SendBtnClicked += act,
                act => View.SendView.SendBtnClicked -= act,
                Send_Clicked,
                false);

            SetupEventHandler(act => View.SendView.InviteBtnClicked += act,
                act => View.SendView.InviteBtnClicked -= act,
                Invite_Clicked,
                false);

            SetupEventHandler(act => View.SendView.FilterBtnClicked += act,
                act => View.SendView.FilterBtnClicked -= act,
                SendFilterClicked,
                false);
        }

        private async Task Invite_Clicked()
        {
            await Controller.EnterMode<InviteFriendsMode>().ConfigureAwait(false);
        }

        public override void TearDown()
        {
            base.TearDown();
            // Reports a page view tagged with whichever filter was active when the mode was torn
            // down.
            _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.PageViewed, _showAll ? SendGiftsFeature.AllFriends : SendGiftsFeature.GameFriends, 0));
        }

        public override async Task Enter()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                View.SendGiftsMode();

                // The directory is scoped by user id, so exclusions recorded for one account do
                // not hide friends for another.
                _giftCacheDir = _localFileSytem.GetDirectory(Path.Combine("$CACHE", "Gifts", _userInfoHolder.User.UserId));

                // Must run after _giftCacheDir is assigned on the line above.
                ClearOldFilesWithExcludedTokens();

                // Each entry starts on the "all friends" filter, regardless of the last toggle
                // state.
                _showAll = true;
                UpdateFilterBtn();

                // Zeroes the counts before the lists load; ShowSendGiftsScroll sets the real
                // values.
                View.SendView.SetSendCounts(0, 0);
                _justEntered = true;
                await ShowSendGiftsScroll().ConfigureAwait(false);
            }
        }

        public override Task Exit()
        {
            // Clearing these forces the next ShowSendGiftsScroll to reload both lists, which picks
            // up new sent lists and exclusions.
            _inGameFriends = null;
            _outOfGameFriends = null;

            return base.Exit();
        }

        private async Task Send_Clicked()
        {
            // With an empty scroll there is nothing to select, so the click does nothing and no
            // spinner is shown.
            if (_sendGiftsScrollModel.Models.Count == 0)
            {
                return;
            }
            using (Operation.Context.ViewContext.SpinningSection())
            {
                var users = _sendGiftsScrollModel.Models.Where(m => m.Selected).Select(m => m).ToList();
                if (users.Count == 0)
                {
                    // Hides the spinner explicitly before leaving when nothing is checked.
                    Operation.Context.ViewContext.HideSpinner();
                    return;
                }

                try
                {
                    var socialIds = users.Select(user => user.Id).ToList();
                    // The Facebook batch invite is wrapped in MaybeEx.Try, so its outcome arrives
                    // as a maybe value. Only a value with a non-null To list is acted on below.
                    var maybe = await FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _facebookApi.InviteBatching(socialIds, "Free coins")))).ConfigureAwait(false);

                    if (maybe.HasValue && maybe.Value != null && maybe.Value.To != null)
                    {
                        // In-game selections that Facebook did not report in To are combined with
                        // everyone in To. For example, with in-game A and B, out-of-game C, and To
                        // = [B, C], the gift goes to A, B and C.
                        var includeToInGameFriends = users
                            .Where(user => user.IsInGame)
                            .Select(user => user.Id)
                            .Where(id => !maybe.Value.To.Contains(id))
                            .Concat(maybe.Value.To);

                        var validSocialIds = includeToInGameFriends.ToList();
                        if (validSocialIds.Count > 0)
                        {
                            await _giftService.SendFreeCoinsGift(validSocialIds).ConfigureAwait(false);
                        }

                        // Every selected out-of-game friend's full name goes into today's file,
                        // whether or not Facebook listed them in To. This hides them from the
                        // out-of-game list until the file is pruned.
                        AddExcludedNames(users
                            .Where(user => !user.IsInGame)
                            .Select(user => user.UserInfo.FullName)
                            .ToList());
                    }

                    // Success is tracked with the number of selected ids, even when the maybe
                    // value was empty.
                    _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.ActionSucceeded,
                        _showAll ? SendGiftsFeature.AllFriends : SendGiftsFeature.GameFriends, socialIds.Count));
                }
                catch (FacebookUserCancelledException)
                {
                }
                catch (FacebookReloginCancelledException)
                {
                    throw;
                }
                catch (FacebookNoPermissionException)
                {
                    throw;
                }
                catch (RestartNeededException)
                {
                    throw;
                }
                catch (NoInternetException)
                {
                    // Without internet the screen is left immediately, skipping the gift reload.
                    Controller.GoBack();
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error("Exception during sending gifts", ex);
                    _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.ActionFailed,
                        _showAll ? SendGiftsFeature.AllFriends : SendGiftsFeature.GameFriends, 0).WithErrorMessage(ex.Message));
                    // Other failures are logged, tracked and shown. The gift reload and GoBack
                    // below still run.
                    View.SetError(ex);
                }

                // Gift data is reloaded before leaving, so the sent list used by FilterBySentList
                // reflects this send.
                await Operation.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);
                Controller.GoBack();
            }
        }

        private async Task SendFilterClicked()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                // Toggles the filter and redraws from the cached lists; no reload happens unless
                // Exit cleared them.
                _showAll = !_showAll;
                UpdateFilterBtn();
                await ShowSendGiftsScroll().ConfigureAwait(false);
            }
        }

        private void UpdateFilterBtn()
        {
            if (_showAll)
            {
                View.SendView.FilterBtn_up();
            }
            else
            {
                View.SendView.FilterBtn_up2();
            }
        }

        private async Task ShowSendGiftsScroll()
        {
            View.SendGiftsMode();

            try
            {
                // Each list is loaded only while its field is null. In-game friends load first,
                // because the Facebook list's message handling depends on both counts.
                List<SendGiftModel> filteredUsers = _inGameFriends ?? (_inGameFriends = await LoadInGameFriendModels().ConfigureAwait(false));
                _outOfGameFriends = _outOfGameFriends ?? (_outOfGameFriends = await LoadOutOfGameFriendModels().ConfigureAwait(false));

                // The first count is the in-game total and the second is in-game plus Facebook.
                // Both are independent of the current filter.
                View.SendView.SetSendCounts(_inGameFriends.Count, _inGameFriends.Count + _outOfGameFriends.Count);
                if (_inGameFriends.Count == 0)
                {
                    View.SendView.DisableInGameFriendsTab();
                }
                else
                {
                    View.SendView.EnableInGameFriendsTab();
                }

                if (_showAll)
                {
                    // In "all" mode a message is shown only when both lists are empty; in in-game
                    // mode, only when the in-game list is empty. Either way the scroll gets an
                    // empty model.
                    if ((_inGameFriends.Count == 0) && (_outOfGameFriends.Count == 0))
                    {
                        ProcessSpecialMessageForOutOfGameMode();
                        filteredUsers = new List<SendGiftModel>();
                    }
                    else
                    {
                        ScrollMode();
                        filteredUsers = _inGameFriends.Concat(_outOfGameFriends).ToList();
                    }
                }
                else
                {
                    if (_inGameFriends.Count == 0)
                    {
                        ProcessSpecialMessageForInGameMode();
                        filteredUsers = new List<SendGiftModel>();
                    }
                    else
                    {
                        ScrollMode();
                        filteredUsers = _inGameFriends;
                    }
                }

                // The models returned here are the ones whose avatar was not already available.
                // Only those are passed to StartIconDownloads.
                var modelsWithReadyIcons = LoadReadyIcons(filteredUsers);

                _sendGiftsScrollModel = new SendGiftsScrollModel(filteredUsers);
                // The binding is sized from the first list shown, because later calls reuse it.
                _sendGiftsScrollBinding = _sendGiftsScrollBinding ?? CreateBinding(filteredUsers.Count);

                View.SendView.SetupSendGiftsScroll(_sendGiftsScrollModel, _sendGiftsScrollBinding);
                // Runs after the scroll model is installed, so the select-all state matches the
                // new list.
                UpdateSelectAllState();

                StartIconDownloads(modelsWithReadyIcons, _sendGiftsScrollModel);

                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.SendGifts));
                _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.PageOpened,
                    _showAll ? SendGiftsFeature.AllFriends : SendGiftsFeature.GameFriends, 0));
            }
            catch (FacebookReloginCancelledException)
            {
                throw;
            }
            catch (RestartNeededException)
            {
                throw;
            }
            catch (FacebookNoPermissionException)
            {
                throw;
            }
            catch (NoInternetException)
            {
                Controller.GoBack();
                return;
            }
            catch (Exception ex)
            {
                // A load failure is tracked both as a failed lobby action and as a failed
                // send-gifts action, then shown as an error. Relogin, restart and permission
                // exceptions propagate instead.
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.SendGifts, ex.Message));
                _analytics.TrackEvent(new SendGiftsEvent(SendGiftsEventValue.ActionFailed,
                    _showAll ? SendGiftsFeature.AllFriends : SendGiftsFeature.GameFriends, 0).WithErrorMessage(ex.Message));
                Log.Error("Exception during loading send gifts scroll", ex);
                View.SetError(ex);
            }
        }

        private void ProcessSpecialMessageForOutOfGameMode()
        {
            // In "all" mode both lists are empty. Existing app friends or names excluded today
            // mean everyone was already gifted; otherwise the player has no friends at all.
            if (HaveFriendsInApp() || ExistsExcludedFriends())
            {
                AllGiftsSentMode();
            }
            else
            {
                NoFriendsInFacebookMode();
            }
        }

        private void ProcessSpecialMessageForInGameMode()
        {
            // In in-game mode the in-game list is empty. App friends mean all were gifted.
            // Otherwise, Facebook friends or excluded names mean friends exist but none are in the
            // app.
            if (HaveFriendsInApp())
            {
                AllGiftsSentMode();
            }
            else if ((_outOfGameFriends.Count > 0) || ExistsExcludedFriends())
            {
                NoFriendsInAppMode();
            }
            else
            {
                NoFriendsInFacebookMode();
            }
        }

        private void ScrollMode()
        {
            View.SendView.Modes_hide_msg();
        }

        private void NoFriendsInAppMode()
        {
            View.SendView.Modes_no_friends_in_solrivex();
        }

        private void AllGiftsSentMode()
        {
            View.SendView.Modes_no_more_gifts();
        }

        private void NoFriendsInFacebookMode()
        {
            View.SendView.Modes_no_friends();
        }

        private bool ExistsExcludedFriends()
        {
            List<string> excludedUsers = LoadExcludedNames();
            return excludedUsers.Count > 0;
        }

        private bool HaveFriendsInApp()
        {
            // Reads the holder directly, so friends hidden by the sent list still count as "in
            // app".
            return _friendsHolder.Friends != null && _friendsHolder.Friends.Count > 0;
        }

        private List<string> LoadExcludedNames()
        {
            // Creates the directory if missing, so the file lookup below works on a first visit.
            if (!_giftCacheDir.Exists)
            {
                _giftCacheDir.Create();
            }

            var excludedNames = new List<string>();
            var file = _giftCacheDir.GetFile(FileNameForTodayNames);
            if (file.Exists)
            {
                // One name per line. A missing file yields an empty list.
                var names = file.ReadAllLines();
                excludedNames.AddRange(names);
            }

            return excludedNames;
        }

        /// <summary>
        /// Reads the existing names, appends the new ones and rewrites the whole file; duplicate
        /// names are kept.
        /// </summary>
        private void AddExcludedNames(List<string> toExclude)
        {
            List<string> excludedNames = LoadExcludedNames();
            excludedNames.AddRange(toExclude);

            var file = _giftCacheDir.GetFile(FileNameForTodayNames);
            if (!file.Exists)
            {
                file.CreateEmpty();
            }

            file.WriteAllLines(excludedNames);
        }

        private static string FileNameForTodayNames
        {
            get
            {
                // The local date formatted as year, month and day digits, so the file name changes
                // at local midnight.
                return DateTime.Now.ToString("yyyyMMdd");
            }
        }

        private async Task<List<SendGiftModel>> LoadInGameFriendModels()
        {
            if (_friendsHolder.Friends == null)
            {
                // Friends are fetched only when the holder has none yet. If they are still null
                // afterwards, an empty list is returned rather than failing.
                await Controller.Operation.Context.StartOperation<InitFriendsOperation>().ConfigureAwait(false);
            }

            if (_friendsHolder.Friends == null)
            {
                return new List<SendGiftModel>();
            }

            // Drops friends whose social id is already in the sent list; a null sent list keeps
            // everyone.
            var filteredUsers = _friendsHolder.Friends.Where(FilterBySentList);
            return filteredUsers.Select(user => new SendGiftModel(user)).ToList();
        }

        private async Task<List<SendGiftModel>> LoadOutOfGameFriendModels()
        {
            // Exclusion matches on full name, so two friends sharing a name are hidden together.
            var excludedUsers = new HashSet<string>(LoadExcludedNames());

            // The avatar size is passed so the returned friends carry avatar URLs sized for list
            // items.
            var friends = await _facebookApi.GetFriends(View.GetListItemAvatarSize().Width, View.GetListItemAvatarSize().Height).ConfigureAwait(false);

            IEnumerable<UserInfo> facebookFriends = friends.Where(user => !excludedUsers.Contains(user.FullName));

            return facebookFriends.Select(friend => new SendGiftModel(friend)).ToList();
        }

        private List<SendGiftModel> LoadReadyIcons(List<SendGiftModel> models)
        {
            var modelsWithReadyIcons = new List<SendGiftModel>();
            foreach (var model in models)
            {
                // Models with a cached icon get it assigned now. The rest are collected for
                // download.
                var icon = _userAvatarProvider.TryGetIcon(CreateDownloadTask(model));
                if (icon != null)
                {
                    model.Icon = icon;
                }
                else
                {
                    modelsWithReadyIcons.Add(model);
                }
            }

            return modelsWithReadyIcons;
        }

        private SendGiftsScrollBinding CreateBinding(int modelsCount)
        {
            // Both creator arguments are capped at the model count, at 20 and 40. For example, 7
            // models give 7 and 7, while 50 give 20 and 40.
            var sendGiftItemsCreator = new ChildViewCreator<SendListItem>(CreateSendItemView, Math.Min(20, modelsCount), Math.Min(40, modelsCount));
            return new SendGiftsScrollBinding(sendGiftItemsCreator);
        }

        protected SendListItem CreateSendItemView()
        {
            SendListItem listItem = _viewFactory.CreateView<SendListItem>();

            // Each row's checkbox refreshes the select-all state. The dispose action registered
            // below removes this handler when the row is disposed.
            listItem.SelectChbClicked += UpdateSelectAllState;

            // The row is owned by the view, so it is disposed along with it.
            View.AddOwnerhip(listItem);

            listItem.AddOwnerhip(new DisposeAction(() =>
            {
                listItem.SelectChbClicked -= UpdateSelectAllState;
            }));

            return listItem;
        }

        private bool FilterBySentList(User user)
        {
            // True keeps the friend. A null sent list means no gifts were recorded, so every
            // friend passes.
            return _giftHolder.GiftResponse.SentList == null || !_giftHolder.GiftResponse.SentList.Contains(user.SocialId);
        }

        public override void DisableActions()
        {
            View.SendView.SendBtn_dis();
        }

        public override void EnableActions()
        {
            View.SendView.SendBtn_up();
        }

        protected override DownloadTask CreateDownloadTask(IconModelBase model)
        {
            // The cast throws if any other model type reaches this method.
            var m = (SendGiftModel)model;
            if (m.IsInGame)
            {
                // In-game friends are fetched by social id at list-item size. Facebook-only
                // friends are fetched by their avatar URL keyed by UserInfo.Id.
                return _downloadTaskCreator.GetAvatarBySocialIdTask(m.User.SocialId, View.GetListItemAvatarSize());
            }
            else
            {
                return _downloadTaskCreator.GetAvatarByUrlTask(m.UserInfo.Id, m.UserInfo.AvatarUrl);
            }
        }
    }
}
