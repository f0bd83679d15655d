/*
 * Builds the lobby's mode screens under one root node and switches which one is visible. The games
 * view is built in the constructor. Every other mode view is built on first need through
 * CreateView, which attaches it to _lobby and records it in _modeViews, so SetCurrentView can hide
 * them all and show one. Mode methods pass their work to ContextMarshaller.Marshal with Game and
 * move the shared top panel between the games view's container and the default container. Static
 * helpers build scroll tables and scrollbars for other views, and events forward button clicks
 * from the mode views.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Renderers;
using Pulse.Scene;
using System;
using Solrivex.Common.Scroll;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Lobby.Lobby.Modes.Contests;
using Solrivex.Lobby.Lobby.Modes.Leaderboard;
using Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard;
using Solrivex.Lobby.Lobby.Modes.ShareSheet;
using Solrivex.Lobby.Lobby.Modes.HighRollerRoom;

namespace Solrivex.Lobby.Lobby
{
    public class LobbyView : LobbyViewBase
    {
        private readonly IViewFactory _viewFactory;
        private readonly IBannerManager _bannerManager;
        private readonly GameIconsScroll.GamesView _gamesView;
        /// <summary>
        /// The view last passed to SetCurrentView; IsInGamesState and IsInHighRollerRoom compare
        /// against it by reference.
        /// </summary>
        private Node _currentView;
        private LeaderBoardView _leaderboardView;
        private ContestsLeaderboardView _contestsLeaderboardView;
        private ContestsView _contestsView;

        /// <summary>
        /// Every view that SetCurrentView hides. It starts with the games view and grows through
        /// CreateView, and ContestsMode takes a replaced contests view out of it before disposing
        /// that view.
        /// </summary>
        private readonly List<Node> _modeViews;
        private MessageView _messageView;
        private ShareSheetView _shareSheetView;
        private HighRollerRoomLobbyView _highRollerRoomLobbyView;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(LobbyView));

        public Size AvatarSize { get; }
        /// <summary>
        /// Each event starts with an empty handler, so the forwarding lambdas below can call Invoke
        /// without a null check.
        /// </summary>
        public event Action MessageViewSupportBtnClicked = () => { };
        public event Action LeaderboardViewInviteFriendsBtnClicked = () => { };
        public event Action LeaderboardViewContestLeaderboardBtnClicked = () => { };
        public event Action ContestsLeaderboardViewInviteFriendsBtnClicked = () => { };
        public event Action InviteViewContestLeaderboardBtnClicked = () => { };
        public event Action ContestsLeaderboardViewLeaderboardBtnClicked = () => { };

        public event Action MessageViewRetryBtnClicked = () => { };

        public LobbyView(
            Node root,
            IViewFactory viewFactory,
            IAnalyticsService analytics,
            IBannerManager bannerManager) :
            base(root)
        {
            _viewFactory = viewFactory;
            _bannerManager = bannerManager;
            // TimeMeter wraps the construction and hands its measured time to analytics under
            // "Lobby" when the using block ends.
            using (new TimeMeter(t => analytics.TrackTiming(t, "Lobby", "lobbyViewConstructor", "")))
            {
                Id = "LobbyView";
                Log.Info("Creating GamesView");
                // The games view is the only mode view built eagerly. AvatarSize is copied from it
                // once, and it starts as the visible view.
                _gamesView = _viewFactory.CreateView<GamesView>();
                _lobby.AddChild(_gamesView);
                _modeViews = new List<Node> { _gamesView };
                AvatarSize = _gamesView.AvatarSize;
                SetCurrentView(_gamesView);
            }
        }

        /// <summary>
        /// Builds a view through the factory, attaches it under _lobby and adds it to _modeViews.
        /// Without the list step, SetCurrentView would never hide the view.
        /// </summary>
        private TView CreateView<TView>() where TView : Node
        {
            Log.Info("Creating " + typeof(TView).Name);
            var view = _viewFactory.CreateView<TView>();
            _lobby.AddChild(view);
            _modeViews.Add(view);
            return view;
        }

        public Node DefaultTopPanelContainer => _topPanelContainer;

        public Node BgSound => _bgSound;

        /// <summary>
        /// Hides every registered mode view, then unhides the given one, so one registered view
        /// stays visible. A view missing from _modeViews is still shown but is not hidden by later
        /// calls, and a null view throws after everything has been hidden.
        /// </summary>
        public void SetCurrentView(Node view)
        {
            foreach (var node in _modeViews)
            {
                node.Hidden = true;
            }
            view.Hidden = false;
            _currentView = view;
        }

        public void ShareSheetMode()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                CreateShareSheetViewIfNeeded();
                SetCurrentView(_shareSheetView);
                SetTopPanelToDefaultContainer();
            });
        }

        /// <summary>
        /// Public so the view can be built without switching mode. It is hidden at once so it stays
        /// out of sight until ShareSheetMode selects it, and later calls do nothing.
        /// </summary>
        public void CreateShareSheetViewIfNeeded()
        {
            if (_shareSheetView == null)
            {
                _shareSheetView = 
                    CreateView<ShareSheetView>();
                _shareSheetView.Hidden = true;
            }
        }

        /// <summary>
        /// Same lazy, single-instance pattern as the share sheet, hidden until HighRollerRoomMode
        /// selects it.
        /// </summary>
        public void CreateHighRollerRoomViewIfNeeded()
        {
            if (_highRollerRoomLobbyView == null)
            {
                _highRollerRoomLobbyView =
                    CreateView<HighRollerRoomLobbyView>();
                _highRollerRoomLobbyView.Hidden = true;
            }
        }

        public void HighRollerRoomMode()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                CreateHighRollerRoomViewIfNeeded();
                SetCurrentView(_highRollerRoomLobbyView);
                SetTopPanelToDefaultContainer();
            });
        }

        public void ContestsMode(bool hideRules, bool lockedLeaderboard)
        {
            // A new ContestsView is created on every call; the previous one is removed from the
            // mode list and disposed.
            ContextMarshaller.Marshal(Game, () =>
            {
                if (_contestsView != null)
                {
                    _modeViews.Remove(_contestsView);
                    _lobby.RemoveChild(_contestsView, ComponentRemoveMode.Dispose);
                }
                _contestsView = CreateView<ContestsView>();
            });
            // Reads _contestsView, so it relies on the delegate above having already put the new
            // view there.
            SetTopPanelMode(hideRules, lockedLeaderboard);
        }

        /// <summary>
        /// Expects _contestsView to exist, which ContestsMode ensures. A false flag leaves the view
        /// as it is and does not show rules or unlock the leaderboard again.
        /// </summary>
        public void SetTopPanelMode(bool hideRules, bool lockedLeaderboard)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                SetCurrentView(_contestsView);
                SetTopPanelToDefaultContainer();
                
                if(hideRules)
                {
                    _contestsView.HideRules();
                }

                if(lockedLeaderboard)
                {
                    _contestsView.LockLeaderBoard();
                }
            });
        }

        /// <summary>
        /// Writes to the current contests view, as SetLockLevelVisibility does, so both expect
        /// ContestsMode to have run first. For example, a level of 25 is shown as the text 25.
        /// </summary>
        public void SetRequiredLevelForLeaderBoard(int level)
        {
            ContextMarshaller.Marshal(Game, () => _contestsView.LevelText.Text = level.ToString());
        }

        public void SetLockLevelVisibility(bool isVisible)
        {
            ContextMarshaller.Marshal(Game, () => _contestsView.Lock.Visible = isVisible);
        }

        public void LeaderBoardMode()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Events are wired only when the view is first built, so repeated calls add no
                // duplicate forwarding handlers.
                if (_leaderboardView == null)
                {
                    _leaderboardView =
                        CreateView<LeaderBoardView>();
                    _leaderboardView.ContestLeaderboardBtnClicked +=
                        () => LeaderboardViewContestLeaderboardBtnClicked.Invoke();
                    _leaderboardView.InviteBtnClicked += () => LeaderboardViewInviteFriendsBtnClicked.Invoke();
                }
                SetCurrentView(_leaderboardView);
                SetTopPanelToDefaultContainer();
            });
        }

        public void ContestsLeaderboardMode()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                CreateContestLeaderboardViewIfNeeded();
                SetCurrentView(_contestsLeaderboardView);
                SetTopPanelToDefaultContainer();
            });
        }

        /// <summary>
        /// Hidden on creation for the same reason as the share sheet. ContestsLeaderboardMode and
        /// outside callers share this one instance.
        /// </summary>
        public void CreateContestLeaderboardViewIfNeeded()
        {
            if (_contestsLeaderboardView == null)
            {
                _contestsLeaderboardView =
                    CreateView<ContestsLeaderboardView>();
                _contestsLeaderboardView.Hidden = true;
            }
        }

        /// <summary>
        /// The only mode that puts the top panel into the games view's own container. The other
        /// modes move it to the default container.
        /// </summary>
        public void SetGamesMode()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                SetCurrentView(_gamesView);
                SetTopPanelToGamesView();
            });
        }

        /// <summary>
        /// Draw order 1000 keeps the panel above its siblings after the move;
        /// ComponentRemoveMode.Remove detaches it without disposing it.
        /// </summary>
        private void SetTopPanelToGamesView()
        {
            var topPanel = GetTopPanel();
            if (topPanel != null)
            {
                topPanel.Parent.RemoveChild(topPanel, ComponentRemoveMode.Remove);
                topPanel.DrawOrder = 1000;
                _gamesView.TopPanelContainer.AddChild(topPanel);
            }
        }

        private void SetTopPanelToDefaultContainer()
        {
            var topPanel = GetTopPanel();
            if (topPanel != null)
            {
                topPanel.Parent.RemoveChild(topPanel, ComponentRemoveMode.Remove);
                topPanel.DrawOrder = 1000;
                DefaultTopPanelContainer.AddChild(topPanel);
            }
        }

        /// <summary>
        /// Searches the games view's container first, then the default one, and returns the first
        /// TopPanelHorizontal found, or null so that the callers move nothing.
        /// </summary>
        private Node GetTopPanel()
        {
            return _gamesView.TopPanelContainer.Children.OfType<TopPanelHorizontal>()
                .Concat(DefaultTopPanelContainer.Children.OfType<TopPanelHorizontal>()).FirstOrDefault();
        }

        protected override void OnInitialize()
        {
            using (new TimeMeter(t => Log.Info(">> init timing LobbyView " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }
        }

        /// <summary>
        /// Sizes the new table to the area's touchable rectangle, or to its bounding rectangle when
        /// the touchable area is empty, and attaches it to the area.
        /// </summary>
        public static TableViewNode InitScrollTable(Node scrollingArea)
        {
            var content = new TableViewNode(scrollingArea.Game)
            {
                BoundingRect = (scrollingArea.TouchableArea.IsEmpty ? scrollingArea.BoundingRect : scrollingArea.TouchableArea)
            };
            scrollingArea.AddChild(content);
            return content;
        }
        
        /// <summary>
        /// Same sizing rule as InitScrollTable, but builds a ContestTableViewNode.
        /// </summary>
        public static TableViewNode InitCustomScrollTable(Node scrollingArea)
        {
            var content = new ContestTableViewNode(scrollingArea.Game)
            {
                BoundingRect = (scrollingArea.TouchableArea.IsEmpty ? scrollingArea.BoundingRect : scrollingArea.TouchableArea),
            };
            scrollingArea.AddChild(content);
            return content;
        }

        /// <summary>
        /// Looked up on every read, so it follows whichever scroll the games view currently
        /// reports.
        /// </summary>
        public IGamesScroll GamesScroll => GamesView.GetCurrentGameScroll();
        public Node TopPanelPlaceHolder => _gamesView.TopPanelContainer;
        public Node IntercomHolder => _gamesView.IntercomHolder;
        /// <summary>
        /// Casts the scroll to Node, so the current scroll must be a node or the cast throws.
        /// </summary>
        public Vector2D CarouselPosition => ((Node)GamesScroll).GetNodeCenter();

        public static AbstractScrollBarNode InitScrollbar(Node sliderContainer)
        {
            // The loaded scene supplies only its bounding rectangle and the sprite name of its
            // first child, which must be a SpriteNode. Both are copied out before the using block
            // disposes the scene.
            using (var sceneArtSlider = sliderContainer.ContentManager.Load<Node>("sceneSliderComponent.scene"))
            {
                var renderer = new SpriteRenderer();
                var spriteName = ((SpriteNode) sceneArtSlider.Children[0]).SpriteName;
                var sliderNode = new FixedScrollBarNode(sliderContainer.Game, sliderContainer.ContentManager,
                    renderer, Pulse.Direction.Horizontal)
                {
                    BoundingRect = sceneArtSlider.BoundingRect,
                    SpriteName = spriteName,
                    Style = ScrollBarStyle.Auto
                };
                sliderContainer.AddChild(sliderNode);
                return sliderNode;
            }
        }

        public static AbstractScrollBarNode InitTouchableScrollbar(Node sliderContainer, ScrollNode scrollTable)
        {
            // Uses the same template scene as InitScrollbar. This bar is bound to the table's tap
            // and scroll behaviours and content size, and it stays visible at all times.
            using (var sceneArtSlider = sliderContainer.ContentManager.Load<Node>("sceneSliderComponent.scene"))
            {
                var renderer = new SpriteRenderer();
                var spriteName = ((SpriteNode) sceneArtSlider.Children[0]).SpriteName;
                var sliderNode = new TouchableScrollBarNode(sliderContainer.Game, sliderContainer.ContentManager,
                    renderer, Pulse.Direction.Horizontal,
                    scrollTable.TapBehaviour, scrollTable.ScrollBehaviour, scrollTable.ContentSize.Size)
                {
                    Id = "scrollBar",
                    BoundingRect = sceneArtSlider.BoundingRect
                };

                // Enlarges the container's touch area: it shifts left by its width and up by its
                // height, the width doubles and the height grows fourfold. An area at (100, 50)
                // sized 40 by 10 becomes (60, 40) sized 80 by 40. It then spans 60 to 140 and 40
                // to 80, so the old area is its right half, with 10 added above and 20 below.
                sliderContainer.TouchableArea = new Rectangle(
                    (int) sliderContainer.TouchableArea.Position.X - sliderContainer.TouchableArea.Width,
                    (int) sliderContainer.TouchableArea.Position.Y - sliderContainer.TouchableArea.Height,
                    sliderContainer.TouchableArea.Width * 2, sliderContainer.TouchableArea.Height * 4);

                // Assigned after the enlargement so that the scrollbar gets the larger touch area.
                sliderNode.TouchableArea = sliderContainer.TouchableArea;
                sliderNode.SpriteName = spriteName;
                sliderNode.Style = ScrollBarStyle.AlwaysVisible;
                sliderNode.IsTouchable = true;
                sliderContainer.AddChild(sliderNode);
                // The scroll range is the container width minus seven eighths of the bar width. A
                // 400-wide container with an 80-wide bar gives 400 - 70 = 330.
                sliderNode.ScrollSize = ((sliderContainer.BoundingRect.Size.Width - ((sliderNode.BoundingRect.Width) / 8) * 7));

                return sliderNode;
            }
        }

        /// <summary>
        /// Builds the message view once and forwards its support and retry clicks, then shows it
        /// with the top panel in the default container.
        /// </summary>
        public void SetError(Exception exception)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                if (_messageView == null)
                {
                    _messageView = CreateView<MessageView>();
                    _messageView.SupportBtnClicked += () => MessageViewSupportBtnClicked.Invoke();
                    _messageView.RetryBtnClicked += () => MessageViewRetryBtnClicked();
                }
                SetCurrentView(_messageView);
                SetTopPanelToDefaultContainer();
            });
        }

        public bool IsInGamesState()
        {
            return _currentView == _gamesView;
        }

        /// <summary>
        /// False while the high roller view has never been built, because the constructor sets
        /// _currentView to a non-null view.
        /// </summary>
        public bool IsInHighRollerRoom()
        {
            return _currentView == _highRollerRoomLobbyView;
        }

        public Game GetGame()
        {
            return Game;
        }

        public GamesView GamesView => _gamesView;
        public LeaderBoardView LeaderboardView => _leaderboardView;
        public ContestsLeaderboardView ContestsLeaderboardView => _contestsLeaderboardView;
        public MessageView MessageView => _messageView;
        public ContestsView ContestsView => _contestsView;
        public ShareSheetView ShareSheetView => _shareSheetView;

        public HighRollerRoomLobbyView HighRollerRoomLobbyView => _highRollerRoomLobbyView;

        /// <summary>
        /// Uses MarshalAsync rather than Marshal. Only a non-null avatar with no parent is placed,
        /// after the holder's existing children are disposed. Any other avatar is ignored and the
        /// old one stays.
        /// </summary>
        public void SetAvatar(Node avatar)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                if (avatar != null && avatar.Parent == null)
                {
                    GamesView.Avatar.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    GamesView.Avatar.AddChild(avatar);
                }
            });
        }
    }
}
