/*
 * Shows the lobby leaderboard as two lists: top players fetched from the lobby service, and the
 * user's friends plus the user ranked by FriendsSort. In each list the first three models fill the
 * prizer slots and the rest go into a LeaderBoardScrollModel; both scrolls share one binding.
 * Avatars come from the provider's cache when present, the rest are downloaded, and a wrapper
 * routes each finished icon to a prizer slot or the scroll. The filter button toggles lists,
 * loading friends only on the first switch after Setup. Exit stops downloads and disposes
 * unattached icons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Downloading;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Avatars;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Login.Initialization;
using Solrivex.Lobby.Lobby.Modes.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.MVC;
using Pulse.Scene;
using LobbyFailedActionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LobbyFailedActionEvent;
using LobbySucceedActionEvent = Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LobbySucceedActionEvent;
using LobbyEventValue = Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.LobbyEventValue;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public class LeaderboardMode : IconScrollModeBase
    {
        private readonly ILobbyService _lobbyService;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IFriendsHolder _friendsHolder;
        protected readonly IViewFactory ViewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IDownloadTaskCreator _downloadTaskCreator;
        private readonly IClientProperties _clientPropertes;
        private readonly IAnalyticsService _analytics;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LeaderboardMode");

        /// <summary>
        /// A null friends model means friends have not been loaded since the last Setup.
        /// </summary>
        private LeaderBoardScrollModel _leadersScrollModel;
        private LeaderBoardScrollModel _friendsScrollModel;
        /// <summary>
        /// Created on the first global load and reused for both the global and the friends scroll.
        /// </summary>
        private DataViewBinding _leadersScrollBinding;
        private ChildViewCreator<LeaderBoardItemView> _childViewCreator;

        /// <summary>
        /// True while the global list is shown; the filter button toggles it, and Enter resets it
        /// to true.
        /// </summary>
        private bool _showAll = true;

        /// <summary>
        /// The first three entries of each list, shown in the prizer slots rather than in the
        /// scroll.
        /// </summary>
        private List<LeaderBoardModel> _topFriends;
        private List<LeaderBoardModel> _topLeaders;

        /// <summary>
        /// Every model built for each list, kept so DisposeCreatedIcons can release their icons on
        /// Exit.
        /// </summary>
        private List<LeaderBoardModel> _friendsToLoadIcons;
        private List<LeaderBoardModel> _leadersToLoadIcons;

        public LeaderboardMode(LobbyController controller,
            ILobbyService lobbyService,
            IUserAvatarSceneProvider userAvatarSceneProvider,
            IFriendsHolder friendsHolder,
            IViewFactory viewFactory,
            IUserInfoHolder userInfoHolder,
            IDownloadTaskCreator downloadTaskCreator,
            IClientProperties clientPropertes,
            Features.Common.UI.Common.ScrollIconDownloader downloader,
            IAnalyticsService analytics) : base(controller, downloader)
        {
            _lobbyService = lobbyService;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _friendsHolder = friendsHolder;
            ViewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
            _downloadTaskCreator = downloadTaskCreator;
            _clientPropertes = clientPropertes;
            _analytics = analytics;
        }

        public override void Setup()
        {
            // Clearing the cached models and binding makes the next load rebuild them from fresh
            // data rather than reuse a previous visit's lists.
            SetupView();

            _friendsScrollModel = null;
            _leadersScrollModel = null;
            _leadersScrollBinding = null;

            SetupEvents();
        }

        protected virtual void SetupEvents()
        {
            Log.Info("Setup");

            // Each handler is registered with both its subscribe and its unsubscribe lambda.
            SetupEventHandler(e => LeaderboardView.FilterBtnClicked += e, e => LeaderboardView.FilterBtnClicked -= e, FilterBtnClicked);

            SetupEventHandler(e => View.MessageViewRetryBtnClicked += e, e => View.MessageViewRetryBtnClicked -= e, RetryBtnClicked);
        }

        protected virtual void SetupView()
        {
            View.LeaderBoardMode();
        }

        private async Task RetryBtnClicked()
        {
            await ShowLeaderBoardScroll().ConfigureAwait(false);
        }

        private async Task FilterBtnClicked()
        {
            // The flag is flipped before dispatch: true re-shows the cached global list, false
            // shows friends and loads them if needed.
            _showAll = !_showAll;
            if (_showAll)
                All_Clicked();
            else
                await Friends_Clicked().ConfigureAwait(false);
        }

        public override async Task<bool> Enter()
        {
            Log.Info("Enter mode");

            // The spinning section covers button setup and the whole load, ending when the using
            // block is left.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                SetupButtons(_clientPropertes, LeaderboardView, _userInfoHolder);
                
                // Enter always starts on the global list, so the flag and the filter button state
                // are reset together.
                _showAll = true;
                LeaderboardView.FilterBtn_up();

                await ShowLeaderBoardScroll().ConfigureAwait(false);
            }

            return true;
        }

        public override Task Exit()
        {
            // Downloads are stopped first; icons not attached to a parent are then disposed on the
            // game context.
            StopDownloadsIfNeeded();
            DisposeCreatedIcons();

            return base.Exit();
        }

        /// <summary>
        /// Contest leaderboards are hidden when the feature flag is off (default on). Otherwise
        /// they are locked when the user's level is below contestLeaderboards.minLevel (default
        /// 200) and shown when it is not. Example: level 150 with the default locks them at 200,
        /// and level 200 shows them.
        /// </summary>
        public static void SetupButtons(IClientProperties clientProperties, IContestLeaderboardButtonsView inviteView, IUserInfoHolder userInfoHolder)
        {
            if (!clientProperties.Get("features.contestLeaderboards.enabled", true))
            {
                inviteView.HideContestLeaderboards();
            }
            else
            {
                if (clientProperties.Get("contestLeaderboards.minLevel", 200) > userInfoHolder.User.Level)
                {
                    inviteView.LockContestLeaderboards(clientProperties.Get("contestLeaderboards.minLevel", 200));
                }
                else
                {
                    inviteView.ShowContestLeaderboards();
                }
            }
        }

        protected virtual ILeaderBoardView LeaderboardView
        {
            get { return View.LeaderboardView; }
        }

        /// <summary>
        /// Re-shows the cached global list without refetching and relies on ShowLeaderBoardScroll
        /// having filled _leadersScrollModel and _topLeaders. Only models still lacking an icon,
        /// the top three included, are queued for download.
        /// </summary>
        private void All_Clicked()
        {
            // Halts downloads started for the list being left.
            StopDownloadsIfNeeded();
            LeaderboardView.FilterBtn_up();
            ShowPrizers(_topLeaders);
            LeaderboardView.SetupLeaderBoardScroll(_leadersScrollModel, _leadersScrollBinding, false);

            var friendsToLoadIcons = GetFriendsToLoadIcons(_leadersScrollModel.Models.Concat(_topLeaders));
            if (friendsToLoadIcons.Count > 0)
            {
                StartIconDownloads(friendsToLoadIcons, new PrizerIconsListenerWrapper(_leadersScrollModel, LeaderboardView, _topLeaders));
            }
        }

        private async Task Friends_Clicked()
        {
            // The first switch loads friends under a spinner; later switches reuse
            // _friendsScrollModel and _topFriends. A failed load leaves _friendsScrollModel null,
            // so the next switch tries again.
            StopDownloadsIfNeeded();
            LeaderboardView.FilterBtn_up2();
            if (_friendsScrollModel == null)
            {
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    Operation.Context.ViewContext.ShowSpinner();

                    await ShowFriendsScroll().ConfigureAwait(false);
                }
            }
            else
            {
                ShowPrizers(_topFriends);

                LeaderboardView.SetupFriendsScroll(_friendsScrollModel, _leadersScrollBinding, false);

                var friendsToLoadIcons = GetFriendsToLoadIcons(_friendsScrollModel.Models.Concat(_topFriends));

                if (friendsToLoadIcons.Count > 0)
                {
                    StartIconDownloads(friendsToLoadIcons, new PrizerIconsListenerWrapper(_friendsScrollModel, LeaderboardView, _topFriends));
                }
            }
        }

        private async Task ShowLeaderBoardScroll()
        {
            // The prizer slots are cleared on the game context before loading, so entries from an
            // earlier list are not left on screen.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                LeaderboardView.SetFirst(null);
                LeaderboardView.SetSecond(null);
                LeaderboardView.SetThird(null);
            });

            try
            {
                _leadersScrollBinding = _leadersScrollBinding ?? CreateScrollBinding();

                // An empty model is shown while the top players are fetched.
                LeaderboardView.SetupLeaderBoardScroll(new LeaderBoardScrollModel(new List<LeaderBoardModel>()), _leadersScrollBinding, true);
                
                var maybePlayers = await _lobbyService.GetTopPlayers(TopPlayerMode).ConfigureAwait(false);

                List<LeaderBoardModel> models = new List<LeaderBoardModel>();
                
                // The indexed Select passes each player's zero-based position, which becomes a
                // one-based Place. models stays empty unless maybePlayers supplies players through
                // Do.
                maybePlayers.Do(players => models = players.Select(CreateLeaderBoardModel).ToList());

                // Computed over all models before the split below, so the top three also get their
                // icons.
                List<LeaderBoardModel> friendsToLoadIcons = GetFriendsToLoadIcons(models);

                // Example: 10 players give prizers at places 1 to 3 and a scroll of 7 rows
                // starting at place 4. With fewer than three players, the missing prizer slots are
                // set to null.
                var firstThree = models.Take(3).ToList();
                ShowPrizers(firstThree);
                _topLeaders = firstThree;

                _leadersScrollModel = new LeaderBoardScrollModel(models.Skip(3).ToList());
                LeaderboardView.SetupLeaderBoardScroll(_leadersScrollModel, _leadersScrollBinding, true);


                // All models are kept for disposal on Exit, not only those queued for download.
                _leadersToLoadIcons = models;

                StartIconDownloads(friendsToLoadIcons, new PrizerIconsListenerWrapper(_leadersScrollModel, LeaderboardView, _topLeaders));

                _analytics.TrackEvent("Friends", "LeaderboardView", "Succeed");
                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.Leaderboard));

            }
            catch (NoInternetException e)
            {
                // Without internet the lobby navigates back instead of showing an error.
                Controller.GoBack();

                _analytics.TrackEvent("Friends", "LeaderboardView", "FailedToLoadPlayers");
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.Leaderboard, e.Message));
            }
            catch (Exception e)
            {
                // Other failures are logged and passed to View.SetError; the message-view retry
                // handler reruns this method.
                Log.Error("Exception during loading leaderboard scroll", e);

                View.SetError(e);
            }
        }

        /// <summary>
        /// Ranking criterion requested from the lobby service; overridable, and Level here.
        /// </summary>
        protected virtual TopPlayersMode TopPlayerMode
        {
            get
            {
                return TopPlayersMode.Level;
            }
        }

        protected virtual DataViewBinding CreateScrollBinding()
        {
            // The child view creator is built once and reused by every binding this mode creates,
            // with a minimum cache size of 20 and a default of 40.
            if (_childViewCreator == null)
            {
                const int DefaultCacheSize = 40;

                const int MinCacheSize = 20;
                _childViewCreator = new ChildViewCreator<LeaderBoardItemView>(CreateLeaderboardItemView, MinCacheSize, DefaultCacheSize);
            }

            return new LeaderBoardScrollBinding(_childViewCreator);
        }

        protected virtual LeaderBoardModel CreateLeaderBoardModel(UserDTO user, int index)
        {
            // Marks the row as the current user's when the user ids match; index is zero-based.
            return InnerCreateLeaderBoardModel(user, index, _userInfoHolder.User.UserId == user.UserId);
        }

        protected virtual LeaderBoardModel InnerCreateLeaderBoardModel(UserDTO user, int index, bool isMe)
        {
            // Place is one-based: index 0 becomes place 1.
            return new LeaderBoardModel(user, index + 1, isMe);
        }

        /// <summary>
        /// Side effect: assigns each model's Icon from the avatar provider when it finds one. Only
        /// users with a SocialId and no icon are looked up, and only those still without an icon
        /// are returned. Example: for three rows, one with no SocialId, one cached and one not
        /// cached, only the last is returned.
        /// </summary>
        private List<LeaderBoardModel> GetFriendsToLoadIcons(IEnumerable<LeaderBoardModel> models)
        {
            var friendsToLoadIcons = new List<LeaderBoardModel>();

            foreach (var model in models)
            {
                if (model.User.SocialId != null && model.Icon == null)
                {
                    model.Icon = _userAvatarSceneProvider.TryGetIconNode(model.User.SocialId, model.User.UserId, LeaderboardView.AvatarSize, model.User.Avatar);

                    if (model.Icon == null)
                    {
                        friendsToLoadIcons.Add(model);
                    }
                }
            }

            return friendsToLoadIcons;
        }

        private async Task ShowFriendsScroll()
        {
            // Runs InitFriendsOperation first, then ranks the friends together with the current
            // user by FriendsSort, highest first.
            SetupView();

            ContextMarshaller.Marshal(View.Game, () =>
            {
                LeaderboardView.SetFirst(null);
                LeaderboardView.SetSecond(null);
                LeaderboardView.SetThird(null);
            });

            LeaderboardView.SetupFriendsScroll(new LeaderBoardScrollModel(new List<LeaderBoardModel>()), _leadersScrollBinding, true);

            try
            {
                await Operation.Context.StartOperation<InitFriendsOperation>().ConfigureAwait(false);

                var friends = _friendsHolder.Friends;

                List<LeaderBoardModel> models;

                if (friends != null)
                {
                    // OrderByDescending is stable, and the user is appended after the friends, so
                    // on a tie the user ranks below them. Example: friends at levels 5 and 12 with
                    // the user at 8 give places 1 (12), 2 (8) and 3 (5).
                    models = friends.Concat(new[] { _userInfoHolder.User }).OrderByDescending(FriendsSort).Select(CreateLeaderBoardModel).ToList();
                }
                else
                {
                    // Without a friends list the current user is the only row, at place 1.
                    models = new List<LeaderBoardModel> { CreateLeaderBoardModel(_userInfoHolder.User, 0) };
                }

                var friendsToLoadIcons = GetFriendsToLoadIcons(models);

                var firstThree = models.Take(3).ToList();
                ShowPrizers(firstThree);
                _topFriends = firstThree;

                // Stored before the split, so Exit can dispose the icons of every friend row,
                // prizers included.
                _friendsToLoadIcons = models;
                _friendsScrollModel = new LeaderBoardScrollModel(models.Skip(3).ToList());

                LeaderboardView.SetupFriendsScroll(_friendsScrollModel, _leadersScrollBinding, true);

                StartIconDownloads(friendsToLoadIcons, new PrizerIconsListenerWrapper(_friendsScrollModel, LeaderboardView, _topFriends));

                _analytics.TrackEvent("Friends", "FriendsView", "Succeed");
                _analytics.TrackEvent(new LobbySucceedActionEvent(LobbyEventValue.Friends));
                
            }
            catch (FacebookReloginCancelledException)
            {
                // These three exceptions propagate to the caller, skipping the back navigation and
                // the error view below.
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
            catch (NoInternetException e)
            {
                // Lost connectivity navigates back, as it does for the global list.
                Controller.GoBack();
                
                _analytics.TrackEvent("Friends", "FriendsView", "FailedToLoadFriends");
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.Friends, e.Message));
            }
            catch (Exception e)
            {
                // Unlike the global list, a general failure here is also tracked as a failed
                // action.
                Log.Error("Exception during loading leaderboard scroll (only friends)", e);

                View.SetError(e);

                _analytics.TrackEvent("Friends", "FriendsView", "FailedToLoadFriends");
                _analytics.TrackEvent(new LobbyFailedActionEvent(LobbyEventValue.Friends, e.Message));
            }
        }

        /// <summary>
        /// Sort key for ranking friends, overridable; higher levels rank first.
        /// </summary>
        protected virtual int FriendsSort(UserDTO user)
        {
            return user.Level;
        }

        /// <summary>
        /// Fills the three prizer slots on the game context; slots beyond the list's length are set
        /// to null, so a list of two clears the third.
        /// </summary>
        private void ShowPrizers(List<LeaderBoardModel> firstThree)
        {
            ContextMarshaller.Marshal(View.Game, () =>
            {
                LeaderboardView.SetFirst(firstThree.Count > 0 ? firstThree[0] : null);
                LeaderboardView.SetSecond(firstThree.Count > 1 ? firstThree[1] : null);
                LeaderboardView.SetThird(firstThree.Count > 2 ? firstThree[2] : null);
            });
        }

        private LeaderBoardItemView CreateLeaderboardItemView()
        {
            // Each item view comes from the factory and is handed to View through AddOwnerhip.
            var view = ViewFactory.CreateView<LeaderBoardItemView>();
            View.AddOwnerhip(view);
            return view;
        }

        /// <summary>
        /// Only users with a SocialId get a task, and the model's Size is set to the avatar size
        /// being requested; all other users get null.
        /// </summary>
        protected override DownloadTask CreateDownloadTask(IIconModel model)
        {
            var leaderBoardModel = (LeaderBoardModel)model;
            if (leaderBoardModel.User.SocialId != null)
            {
                model.Size = LeaderboardView.AvatarSize;
                return _downloadTaskCreator.GetAvatarBySocialIdTask(leaderBoardModel.User.SocialId, LeaderboardView.AvatarSize);
            }

            return null;
        }

        /// <summary>
        /// Runs asynchronously on the game context. Icons with no Parent are disposed, while icons
        /// still attached to a node are left alone; both lists are then emptied. The scroll models
        /// hold separate row lists made by ToList, so clearing does not empty them.
        /// </summary>
        private void DisposeCreatedIcons()
        {
            ContextMarshaller.MarshalAsync(View.Game, () =>
            {
                if (_friendsToLoadIcons != null)
                {
                    foreach (var model in _friendsToLoadIcons)
                    {
                        if (model.Icon?.Parent == null)
                        {
                            model.Icon?.Dispose();
                        }
                    }

                    _friendsToLoadIcons.Clear();
                }

                if (_leadersToLoadIcons != null)
                {
                    foreach (var model in _leadersToLoadIcons)
                    {
                        if (model.Icon?.Parent == null)
                        {
                            model.Icon?.Dispose();
                        }
                    }

                    _leadersToLoadIcons.Clear();
                }
            });
        }

        /// <summary>
        /// Stands in for a scroll model as the download listener, keeping the top three out of the
        /// scroll. The position is found by IndexOf in the prizer list. At 0, 1 or 2 the icon's
        /// mask is removed and the matching avatar slot is set. Any other result, including -1, is
        /// forwarded to the wrapped model.
        /// </summary>
        private class PrizerIconsListenerWrapper : IUpdatableScrollModel
        {
            private readonly IUpdatableScrollModel _toWrap;
            private readonly ILeaderBoardView _view;
            private readonly List<LeaderBoardModel> _prizers;

            public PrizerIconsListenerWrapper(IUpdatableScrollModel toWrap, ILeaderBoardView view, List<LeaderBoardModel> prizers)
            {
                _toWrap = toWrap;
                _view = view;
                _prizers = prizers;
            }

            public void UpdateModel(IModel baseModel)
            {
                var model = baseModel as LeaderBoardModel;

                // Updates that are not LeaderBoardModel are dropped here, whereas
                // LeaderBoardScrollModel itself throws on them.
                if (model == null)
                {
                    return;
                }

                var indexOf = _prizers.IndexOf(model);

                switch (indexOf)
                {
                    case 0:
                        {
                            model.Icon.RemoveMask();
                            _view.SetFirstAva(model.Icon);
                            break;
                        }
                    case 1:
                        {
                            model.Icon.RemoveMask();
                            _view.SetSecondAva(model.Icon);
                            break;
                        }
                    case 2:
                        {
                            model.Icon.RemoveMask();
                            _view.SetThirdAva(model.Icon);
                            break;
                        }
                    default:
                        _toWrap.UpdateModel(baseModel);
                        break;
                }
            }
        }
    }
}
