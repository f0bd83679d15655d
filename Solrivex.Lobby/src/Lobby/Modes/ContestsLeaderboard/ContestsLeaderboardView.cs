/*
 * Drives the contests leaderboard screen: the scrolling table of players, the three podium slots,
 * the current player's panel, a countdown, and the info and rules overlays. Screen states are
 * switched by sending event names to state-machine nodes, mostly marshalled onto the game context.
 * Table setup, avatar swaps and the player panel icon run asynchronously on that context.
 * Initialization must run first, because it creates the table and the scroll bar containers that
 * setup, scrolling and every per-frame update use. Each frame, Update ticks the countdown and
 * decides which scroll bar is visible from the active states and the content height.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestsLeaderboardView : LobbyContestLeaderboardViewBase
    {
        private readonly IViewFactory _viewFactory;
        private readonly IClientProperties _clientProperties;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LeaderboardView");

        private TableViewNode _leadersTable;
        private Node _scrollBarContainer;
        private AbstractScrollBarNode _scrollBar;
        private Node _rulesScrollBarContainer;

        public bool HighRollerRoomLeaderBoardEnabled => true;

        private Size _defaultSize;

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action TimerFinished = () => { };

        public ContestsLeaderboardView(Node root, IViewFactory viewFactory, IClientProperties clientProperties) : base(root)
        {
            _viewFactory = viewFactory;
            _clientProperties = clientProperties;
        }

        protected override void OnInitialize()
        {
            // Only the base initialization is timed and logged. The rest of the setup falls
            // outside the measurement.
            using (new TimeMeter(t => Log.Info(">> init timing ContestLeaderboardView " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }

            // The null table marks first initialization, so running this block again does not
            // create a second table or second scroll bar containers.
            if (_leadersTable == null)
            {
                _firstPlaceNameText.Text = "";
                _firstPlaceLevelText.Text = "";
                _firstPlacePrizeTxt.Text = "";
                _secondPlaceNameText.Text = "";
                _secondPlaceLevelText.Text = "";
                _secondPlacePrizeTxt.Text = "";
                _thirdPlaceNameText.Text = "";
                _thirdPlaceLevelText.Text = "";
                _thirdPlacePrizeTxt.Text = "";
                // A throwaway item view is built only to read the row avatar size and row size. It
                // is disposed straight away; the row size is kept for sizing the table later.
                using (var itemView = _viewFactory.CreateView<LeaderboardItemView>())
                {
                    AvatarSize = itemView.AvatarSize;
                    _defaultSize = itemView.ItemSize;
                }

                _leadersTable = LobbyView.InitScrollTable(_leaderScrollingArea);

                // The scroll bar container copies the slider's bounds and touch area, so the bar
                // covers the slider region.
                _scrollBarContainer = new Node(Game, ContentManager) {BoundingRect = _slider.BoundingRect};
                _scrollBarContainer.TouchableArea = _slider.TouchableArea;
                _slider.AddChild(_scrollBarContainer);

                _scrollBar = LobbyView.InitTouchableScrollbar(_scrollBarContainer, _leadersTable);

                // Sends the root into its rules state right after the table is created.
                _root.SendEvent("rules");

                // A second container over the same slider area is kept for the rules page. Update
                // shows it whenever the leaderboard scroll bar container is hidden by the rules
                // state.
                _rulesScrollBarContainer = new Node(Game, ContentManager) { BoundingRect = _slider.BoundingRect };
                _rulesScrollBarContainer.TouchableArea = _slider.TouchableArea;
                _slider.AddChild(_rulesScrollBarContainer);
            }
        }

        public Size AvatarSize { get; private set; }
        public Size FirstPlaceAvatarSize => _firstPlaceUserAva.BoundingRect.Size;
        public Size SecondPlaceAvatarSize => _secondPlaceUserAva.BoundingRect.Size;
        public Size ThirdPlaceAvatarSize => _thirdPlaceUserAva.BoundingRect.Size;

        public void SetContestsPage()
        {
            HRR_bg_hide_bg();
            if (HighRollerRoomLeaderBoardEnabled)
            {
                contestLeaderboardPages_HRR_contestLeaderboard_2();
            }
            else
            {
                contestLeaderboardPages_contestLeaderboardOnly();
            }
        }

        public void SetHighRollerRoomPage()
        {
            HRR_bg_show_bg();
            contestLeaderboardPages_HRR_HRRLeaderboard_2();
        }

        /// <summary>
        /// The new texture node fits its image within the container's current size and is attached
        /// to the container before it is returned.
        /// </summary>
        public static TextureNode CreateTextureNode(Node container)
        {
            var targetAvatarNode = new TextureNode(container.Game, container.ContentManager);
            targetAvatarNode.TextureRenderer.StretchMode = StretchMode.Fit;
            targetAvatarNode.TextureRenderer.Size = container.BoundingRect.Size;
            container.AddChild(targetAvatarNode);
            return targetAvatarNode;
        }

        public void SetupContestsLeaderboardScroll(ContestsLeaderboardScrollModel leadersScrollModel, DataViewBinding leadersScrollBinding,
            bool showMe = false)
        {
            SetupScroll(_leadersTable, leadersScrollModel, leadersScrollBinding, showMe);
            _leadersTable.Hidden = false;
        }

        /// <summary>
        /// The table is configured on the game thread environment: row size first, then the shared
        /// scroll bar, then the model and binding. After the scroll is validated, the view can
        /// optionally jump to the current player's row.
        /// </summary>
        private void SetupScroll(TableViewNode tableViewNode, ContestsLeaderboardScrollModel scrollModel, DataViewBinding scrollBinding,
            bool showMe)
        {
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment,
                () =>
                {
                    tableViewNode.UpdateTableBounds(_defaultSize);
                    tableViewNode.VerticalBar = _scrollBar;
                    tableViewNode.UpdateTableModel(scrollModel, scrollBinding);
                    tableViewNode.CheckTableScrollIsValid();
                    if (showMe)
                    {
                        ShowMe(tableViewNode, scrollModel);
                    }
                });
        }

        public void ScrollToMe()
        {
            ContextMarshaller.Marshal(Game, () => ShowMe(_leadersTable, (ContestsLeaderboardScrollModel) _leadersTable.DataModel));
        }

        /// <summary>
        /// Finds the first row flagged IsMe and scrolls to it. If no row is flagged, it returns
        /// without scrolling.
        /// </summary>
        private void ShowMe(TableViewNode tableViewNode, ContestsLeaderboardScrollModel scrollModel)
        {
            var boardModels = scrollModel.Models;
            var index = -1;
            for (var i = 0; i < boardModels.Count; i++)
            {
                if (boardModels[i].IsMe)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                return;
            }

            var innerIndex = scrollModel.GetIndex(index);
            ScrollTable(innerIndex, tableViewNode);
        }

        public void ScrollLeaders(Index innerIndex)
        {
            ScrollTable(innerIndex, _leadersTable);
        }

        /// <summary>
        /// Scrolls so the target row sits at the top, but clamps to the end of the content so no
        /// blank space shows below the last row. For example, with content 1000 high, a viewport
        /// 300 high and a row at Y 800, 1000 - 800 = 200 ≤ 300, so the offset becomes max(0, 700) =
        /// 700 instead of 800.
        /// </summary>
        private void ScrollTable(Index innerIndex, TableViewNode tableViewNode)
        {
            var visualRect = tableViewNode.VisualRect(innerIndex);
            var verticalOffset = visualRect.Y;
            if (tableViewNode.ContentSize.Height - visualRect.Y <= tableViewNode.TouchableArea.Height)
            {
                verticalOffset = Math.Max(0, tableViewNode.ContentSize.Height - tableViewNode.TouchableArea.Height);
            }

            var verticalOffsetVector = new Vector2D(0, verticalOffset);
            // Any running scroll motion is cancelled before the offset is set, so it cannot carry
            // on from the new position.
            tableViewNode.ScrollBehaviour.Cancel();
            tableViewNode.ContentOffset = verticalOffsetVector;
        }

        public void SetFirst(ILeaderBoardModel leaderBoardModel)
        {
            SetPrizer(leaderBoardModel, _firstPlaceLevelText, _firstPlaceNameText, _firstPlacePrizeTxt, _firstPlaceUserAva);
        }

        /// <summary>
        /// A null model hides the level, name, prize and avatar nodes of that podium slot. A model
        /// with an empty UserId keeps the slot visible but blanks the score and name. Prize text
        /// appears only when the model supports prizes.
        /// </summary>
        private void SetPrizer(ILeaderBoardModel leaderBoardModel, TtfTextNode levelText,
            TtfTextNode nameText, BitmapTextNode prizeText, Node placeholder)
        {
            levelText.Hidden = leaderBoardModel == null;
            nameText.Hidden = leaderBoardModel == null;
            prizeText.Hidden = leaderBoardModel == null;
            placeholder.Hidden = leaderBoardModel == null;


            if (leaderBoardModel != null)
            {
                levelText.Text = !string.IsNullOrEmpty(leaderBoardModel.UserId) ? NumberFormatter.Format(leaderBoardModel.Score, 0) : string.Empty;
                NameDisplayHelper.SetNameText(nameText, !string.IsNullOrEmpty(leaderBoardModel.UserId) ? leaderBoardModel.Name : string.Empty);
                prizeText.Text = leaderBoardModel.SupportPrize ? NumberFormatter.Format(leaderBoardModel.Prize) : string.Empty;
                // The icon is detached from its previous parent and unmasked, and the placeholder
                // is cleared, before the icon is added. This way one icon node is never parented
                // twice.
                leaderBoardModel.Icon?.Parent?.RemoveChild(leaderBoardModel.Icon);
                leaderBoardModel.Icon?.RemoveMask();
                placeholder.RemoveAllChildren();
                if (leaderBoardModel.Icon != null)
                {
                    placeholder.AddChild(leaderBoardModel.Icon);
                }
            }
        }

        /// <summary>
        /// The icon is captured in a local before the asynchronous call, so the lambda uses the
        /// node passed in.
        /// </summary>
        public void SetFirstAva(Node newIcon)
        {
            var icon = newIcon;
            ContextMarshaller.MarshalAsync(Game,
                () =>
                {
                    // An icon already in this slot is left alone, so clearing the slot with
                    // dispose mode cannot dispose the icon about to be shown. Any other icon is
                    // detached, the old slot contents are disposed, and then the icon is added.
                    if (icon != null && icon.Parent != _firstPlaceUserAva)
                    {
                        icon.Parent?.RemoveChild(icon);
                        _firstPlaceUserAva.RemoveAllChildren(ComponentRemoveMode.Dispose);
                        _firstPlaceUserAva.AddChild(icon);
                    }
                });
        }

        public void SetSecond(ILeaderBoardModel leaderBoardModel)
        {
            SetPrizer(leaderBoardModel, _secondPlaceLevelText, _secondPlaceNameText, _secondPlacePrizeTxt, _secondPlaceUserAva);
        }

        public void SetSecondAva(Node newIcon)
        {
            var icon = newIcon;
            ContextMarshaller.MarshalAsync(Game,
                () =>
                {
                    if (icon != null && icon.Parent != _secondPlaceUserAva)
                    {
                        icon.Parent?.RemoveChild(icon);
                        _secondPlaceUserAva.RemoveAllChildren(ComponentRemoveMode.Dispose);
                        _secondPlaceUserAva.AddChild(icon);
                    }
                });
        }

        public void SetThird(ILeaderBoardModel leaderBoardModel)
        {
            SetPrizer(leaderBoardModel, _thirdPlaceLevelText, _thirdPlaceNameText, _thirdPlacePrizeTxt, _thirdPlaceUserAva);
        }

        public void SetThirdAva(Node newIcon)
        {
            var icon = newIcon;
            ContextMarshaller.MarshalAsync(Game,
                () =>
                {
                    if (icon != null && icon.Parent != _thirdPlaceUserAva)
                    {
                        icon.Parent?.RemoveChild(icon);
                        _thirdPlaceUserAva.RemoveAllChildren(ComponentRemoveMode.Dispose);
                        _thirdPlaceUserAva.AddChild(icon);
                    }
                });
        }

        private DateTime? _endTime;

        /// <summary>
        /// Storing an end time starts the countdown that Update renders each frame.
        /// </summary>
        public void SetupTimer(DateTime endTime)
        {
            _endTime = endTime;
        }

        public void CurrentUnknown()
        {
            MarshalEvent("current_unknown", _root);
        }

        public void LastUnknown()
        {
            MarshalEvent("last_unknown", _root);
        }

        public void Default()
        {
            MarshalEvent("default", _root);
        }

        public void Rules()
        {
            MarshalEvent("rules", _root);
        }

        /// <summary>
        /// Every state switch goes through the game context, so callers need not be on it.
        /// </summary>
        private void MarshalEvent(string stateId, Node root)
        {
            ContextMarshaller.Marshal(Game, () => { root.SendEvent(stateId); });
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            if (_endTime.HasValue)
            {
                // The remaining time is measured against local time, so the end time is expected
                // in local time as well.
                var remains = _endTime.Value - DateTime.Now;
                // When time runs out, the end time is cleared first, so TimerFinished fires only
                // once. The display then shows zeros.
                if (remains.TotalMilliseconds < 0)
                {
                    _endTime = null;
                    TimerFinished();
                    remains = TimeSpan.Zero;
                }

                // Each field shows its component of the remaining time with at least two digits.
                // For example, 1 day 2 h 3 min 4 s shows 01, 02, 03 and 04; 120 days shows 120.
                _secondsText.Text = remains.Seconds.ToString("D2");
                _minutesText.Text = remains.Minutes.ToString("D2");
                _hoursText.Text = remains.Hours.ToString("D2");
                _daysText.Text = remains.Days.ToString("D2");
            }

            var meIsVisible = false;
            foreach (var child in _leadersTable.Children[0].Children)
            {
                if (!(child is LeaderboardItemView itemView) || itemView.Model == null || !itemView.Model.IsMe)
                {
                    continue;
                }

                meIsVisible = itemView.TransformModel.Position.Y + itemView.ItemSize.Height > 0
                              && itemView.TransformModel.Position.Y < _leadersTable.Children[0].BoundingRect.Height;
                break;
            }


            // The rules container's visibility is derived before the later overrides. Hiding the
            // leaderboard bar for a tutorial, an unknown current result or short content therefore
            // does not reveal the rules bar.
            _scrollBarContainer.Hidden = _root.StateMachine.AnyActiveState("rules");
            _rulesScrollBarContainer.Hidden = !_scrollBarContainer.Hidden;

            // Any active state whose id starts with "tutorial" hides the whole table and its
            // scroll bar.
            var ignoreBoard = _root.StateMachine.AnyActiveState(st => st.Id != null && st.Id.StartsWith("tutorial"));
            _leadersTable.Hidden = ignoreBoard;
            if (ignoreBoard)
            {
                _scrollBarContainer.Hidden = true;
            }

            if (_root.StateMachine.AnyActiveState("current_unknown"))
            {
                _scrollBarContainer.Hidden = true;
            }

            // When all rows fit inside the table, there is nothing to scroll, so the bar is
            // hidden.
            if (_leadersTable.ContentSize.Height < _leadersTable.BoundingRect.Height)
            {
                _scrollBarContainer.Hidden = true;
            }

            base.Update(time, transformModel, customModels);
        }

        /// <summary>
        /// Sets the current player's panel. The boosters block follows a client property that
        /// defaults to hidden. The panel shows when the week checkbox is down or the player has a
        /// place above zero. A score of zero selects the win info state instead of the points
        /// state.
        /// </summary>
        public void SetupMe(ILeaderBoardModel model)
        {
            if (_clientProperties.Get("contestLeaderboards.showBoosters", false))
            {
                MarshalEvent("boostersShow", _boosterStates);
            }
            else
            {
                MarshalEvent("boosterHide", _boosterStates);
            }

            var bothController = _thisWeekCbx.Down || model.Place > 0;
            MarshalEvent(bothController ? model.MePanelStateName : "hide", _playerPanelStates);
            MarshalEvent(model.Place > 0 ? "placeShow" : "placeHide", _placeStates);
            MarshalEvent(model.Score == 0 ? "infoController_win" : "infoController_points", _infoController);
            MarshalEvent(model.Score == 0 ? "infoController_win" : "infoController_points", _infoControllerRace);
            // The swap waits for the game context. MeIcon, when set, is shown in place of the
            // regular icon, but the parent check still looks at the regular icon.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                if (model.Icon != null && model.Icon.Parent != _userAva)
                {
                    model.Icon.Parent?.RemoveChild(model.Icon);
                    _userAva.RemoveAllChildren();
                    _userAva.AddChild(model.MeIcon ?? model.Icon);
                }
            });
            _infoControllerInfoText.Text = NumberFormatter.Format(model.Score, 0);
            _infoControllerRaceInfoText.Text = NumberFormatter.Format(model.Score, 0);
            _placeText.Text = NumberFormatter.Format(model.Place);
            PlayerPrizeTxt.Text = model.SupportPrize ? NumberFormatter.Format(model.Prize) : string.Empty;
            // A booster count exists only on contest rows, and a missing count shows as 0.
            if (model is ContestsLeaderboardModel contestsModel)
            {
                _boosterText.Text = NumberFormatter.Format(contestsModel.User.BoostersCount.GetValueOrDefault());
            }
        }

        public void Info5()
        {
            LeaderboardInfo_info_5();
        }

        public void Info1(long scores)
        {
            _scoreText.Text = NumberFormatter.Format(scores);
            LeaderboardInfo_info_1();
        }

        /// <summary>
        /// The prize pool is the integer quotient, so 1050 scores with a multiplier of 10 show 105.
        /// The multiplier must be nonzero, because long division by zero throws.
        /// </summary>
        public void Info2(long scores, int multipler)
        {
            _scoreText.Text = NumberFormatter.Format(scores);
            _prizePoolText.Text = NumberFormatter.Format(scores / multipler);
            LeaderboardInfo_info_2();
        }

        public void Info3(long scores, int multipler)
        {
            _scoreText.Text = NumberFormatter.Format(scores);
            _prizePoolText.Text = NumberFormatter.Format(scores / multipler);
            LeaderboardInfo_info_3();
        }

        public void Info4(long scores, int multipler)
        {
            _scoreText.Text = NumberFormatter.Format(scores);
            _prizePoolText.Text = NumberFormatter.Format(scores / multipler);
            LeaderboardInfo_info_4();
        }

        /// <summary>
        /// The result stays false unless the marshalled lambda has found an active state with an id
        /// starting with "info" and hidden the overlay by the time Marshal returns.
        /// </summary>
        public bool TryCloseInfo()
        {
            var res = false;
            ContextMarshaller.Marshal(Game, () =>
            {
                if (_leaderboardInfo.StateMachine.AnyActiveState(st => st.Id != null && st.Id.StartsWith("info")))
                {
                    res = true;
                    LeaderboardInfo_hide();
                }
            });
            return res;
        }

        /// <summary>
        /// Reads the rules state through the game context. As in TryCloseInfo, res reflects the
        /// check only if the lambda has run by the time Marshal returns.
        /// </summary>
        public bool IsRules()
        {
            var res = false;
            ContextMarshaller.Marshal(Game, () => { res = _root.StateMachine.AnyActiveState("rules"); });
            return res;
        }

        public void ScrollRulesToTop()
        {
        }
    }
}
