/*
 * Drives the leaderboard screen. It holds two tables in one scrolling area, one for leaders and
 * one for friends, and shows only one at a time. It fills the first-, second- and third-place
 * slots with name, level and avatar. It also switches the contest buttons between hidden, locked
 * and shown states. Table setup, avatar moves and button events are all marshalled onto the game
 * context. Avatar nodes are moved between parents and scaled to AvatarSize, which is measured once
 * in the constructor.
 */
using System;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;
using Index = Pulse.MVC.Index;
using Math = System.Math;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public class LeaderBoardView : LobbyLeaderboardViewBase, ILeaderBoardView, IContestLeaderboardButtonsView
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LeaderboardView");
        private readonly IShareSheetService _shareSheetService;

        /// <summary>
        /// The interface events forward to the base class events, so subscribers of either see the
        /// same button clicks.
        /// </summary>
        event Action ILeaderBoardView.ShowMeBtnClicked
        {
            add => base.ShowMeBtnClicked += value;
            remove => base.ShowMeBtnClicked -= value;
            
        }
        event Action ILeaderBoardView.FilterBtnClicked
        {
            add => base.FilterBtnClicked += value;
            remove => base.FilterBtnClicked -= value;
        }

        private readonly TableViewNode _leadersTable;
        private readonly TableViewNode _friendsTable;
        private Size _defaultSize;
        private readonly IScrollBar _scrollBar;

        public LeaderBoardView(Node root, IViewFactory viewFactory, IShareSheetService shareSheetService) : base(root)
        {
            _shareSheetService = shareSheetService;
            // Both tables share _leaderScrollingArea; the Hidden flags set by
            // SetupLeaderBoardScroll and SetupFriendsScroll decide which one shows, with leaders
            // visible at start.
            _leadersTable = LobbyView.InitScrollTable(_leaderScrollingArea);
            _friendsTable = LobbyView.InitScrollTable(_leaderScrollingArea);
            _friendsTable.Hidden = true;
            _scrollBar = LobbyView.InitScrollbar(_slider);
            // The podium labels start empty and stay so until SetFirst, SetSecond or SetThird fill
            // them.
            _firstPlaceNameText.Text = ""; 
            _firstPlaceLevelText.Text = "";
            _secondPlaceNameText.Text = ""; 
            _secondPlaceLevelText.Text = "";
            _thirdPlaceNameText.Text = ""; 
            _thirdPlaceLevelText.Text = "";
            // A temporary item view is created only to measure it and is disposed at once. Its
            // avatar size is used to scale podium icons, and its item size is used as the table
            // row bounds.
            using (var itemView = viewFactory.CreateView<LeaderBoardItemView>())
            {
                AvatarSize = itemView.AvatarSize;
                _defaultSize = itemView.ItemSize;
            }
        }

        protected override void OnInitialize()
        {
            // The TimeMeter logs how long base initialization took when the using block ends.
            using (new TimeMeter(t => Log.Info(">> init timing LeaderboardView " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }
        }
        public Size AvatarSize { get; private set; }

        /// <summary>
        /// Adds a fill-stretched texture node sized to the container's bounding rect as a child of
        /// the container, and returns it.
        /// </summary>
        public static TextureNode CreateTextureNode(Node container)
        {
            var textureNode = new TextureNode(container.Game, container.ContentManager);
            textureNode.TextureRenderer.StretchMode = StretchMode.Fill;
            textureNode.TextureRenderer.Size = container.BoundingRect.Size;
            container.AddChild(textureNode);
            return textureNode;
        }

        public void SetupLeaderBoardScroll(LeaderBoardScrollModel leadersScrollModel, DataViewBinding leadersScrollBinding, bool showMe = false)
        {
            SetupScroll(_leadersTable, leadersScrollModel, leadersScrollBinding, showMe);
            _friendsTable.Hidden = true;
            _leadersTable.Hidden = false;
        }

        public void SetupFriendsScroll(LeaderBoardScrollModel leadersScrollModel, DataViewBinding leadersScrollBinding, bool showMe = false)
        {
            SetupScroll(_friendsTable, leadersScrollModel, leadersScrollBinding, showMe);
            _friendsTable.Hidden = false;
            _leadersTable.Hidden = true;
        }

        private void SetupScroll(TableViewNode tableViewNode, LeaderBoardScrollModel scrollModel, DataViewBinding scrollBinding, bool showMe)
        {
            // The steps run in order on the game thread: bounds, scrollbar, model, scroll check,
            // then bar visibility. ShowMe runs last, so it measures rows of the newly loaded
            // model.
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () =>
            {
                tableViewNode.UpdateTableBounds(_defaultSize);
                tableViewNode.VerticalBar = _scrollBar;
                tableViewNode.UpdateTableModel(scrollModel, scrollBinding);
                tableViewNode.CheckTableScrollIsValid();
                tableViewNode.UpdateScrollBarVisibility(_slider);
                if (showMe)
                {
                    ShowMe(tableViewNode, scrollModel);
                }
            });
        }

        /// <summary>
        /// Finds the first model flagged IsMe and converts its list position to a table Index
        /// through GetIndex. If no model is flagged, the table is not scrolled.
        /// </summary>
        private void ShowMe(TableViewNode tableViewNode, LeaderBoardScrollModel scrollModel)
        {
            var items = scrollModel.Models;
            var indexOf = -1;
            for (var i = 0; i < items.Count; i++)
            {
                if (items[i].IsMe)
                {
                    indexOf = i;
                    break;
                }
            }

            if (indexOf != -1)
            {
                var index = scrollModel.GetIndex(indexOf);
                ScrollTable(index, tableViewNode);
            }
        }

        public void ScrollLeaders(Index innerIndex)
        {
            ScrollTable(innerIndex, _leadersTable);
        }

        private void ScrollTable(Index innerIndex, TableViewNode tableViewNode)
        {
            // This puts the target row at the top of the view, unless that would scroll past the
            // end. Example: content 1000, area 400, row Y 700 gives 1000 − 700 = 300 ≤ 400, so the
            // offset is clamped to 600. Content shorter than the area gives 0.
            var visualRect = tableViewNode.VisualRect(innerIndex);
            var contentOffset = visualRect.Y;
            if (tableViewNode.ContentSize.Height - visualRect.Y <= tableViewNode.TouchableArea.Height)
            {
                contentOffset = Math.Max(0, tableViewNode.ContentSize.Height - tableViewNode.TouchableArea.Height);
            }
            var toContentOffset = new Vector2D(0, contentOffset);
            // Cancelling the running scroll behaviour keeps it from overriding the offset set
            // next.
            tableViewNode.ScrollBehaviour.Cancel();
            tableViewNode.ContentOffset = toContentOffset;
        }

        public void ScrollFriends(Index innerIndex)
        {
            ScrollTable(innerIndex, _friendsTable);
        }

        public void SetFirst(LeaderBoardModel leaderBoardModel)
        {
            SetPrizer(leaderBoardModel, _firstPlaceLevelText, _firstPlaceNameText, _firstPlaceUserAva);
        }

        private void SetPrizer(LeaderBoardModel leaderBoardModel, TtfTextNode levelText, TtfTextNode nameText, Node iconNode)
        {
            // A null model hides the level, name and icon. The icon slot is cleared in both cases.
            levelText.Hidden = leaderBoardModel == null;
            nameText.Hidden = leaderBoardModel == null;
            iconNode.Hidden = leaderBoardModel == null;
            iconNode.RemoveAllChildren();

            if (leaderBoardModel != null)
            {
                levelText.Text = NumberFormatter.Format(leaderBoardModel.User.Level);
                NameDisplayHelper.SetNameText(nameText, leaderBoardModel.User.SafeDisplayName());
                if (leaderBoardModel.Icon != null)
                {
                    // The icon is detached from any earlier parent and its mask removed. It is
                    // then scaled so its bounds match AvatarSize. Example: a 200×200 icon and a
                    // 100×100 avatar give a scale of 0.5.
                    leaderBoardModel.Icon.Parent?.RemoveChild(leaderBoardModel.Icon);
                    leaderBoardModel.Icon.RemoveMask();
                    leaderBoardModel.Icon.TransformModel.Scale = new Vector2D(
                        ((float) AvatarSize.Width) / leaderBoardModel.Icon.BoundingRect.Width,
                        ((float) AvatarSize.Height) / leaderBoardModel.Icon.BoundingRect.Height);
                    iconNode.AddChild(leaderBoardModel.Icon);
                }
            }
        }

        /// <summary>
        /// This is the same logic as SetSecondAva and SetThirdAva. An icon already in this slot is
        /// left as it is. Otherwise the slot is cleared, and the icon is scaled to AvatarSize and
        /// added; null only clears the slot. Unlike SetPrizer, the mask is not removed.
        /// </summary>
        public void SetFirstAva(Node icon)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                if (icon != null)
                {
                    if (icon.Parent == _firstPlaceUserAva)
                    {
                        return;
                    }

                    icon.Parent?.RemoveChild(icon);
                    _firstPlaceUserAva.RemoveAllChildren();

                    icon.TransformModel.Scale = new Vector2D(
                        ((float) AvatarSize.Width) / icon.BoundingRect.Width, 
                        ((float) AvatarSize.Height) / icon.BoundingRect.Height);
                    _firstPlaceUserAva.AddChild(icon);
                }
                else
                {
                    _firstPlaceUserAva.RemoveAllChildren();
                }
            });
        }
        
        public void SetSecond(LeaderBoardModel leaderBoardModel)
        {
            SetPrizer(leaderBoardModel, _secondPlaceLevelText, _secondPlaceNameText, _secondPlaceUserAva);
        }

        public void SetSecondAva(Node icon)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                if (icon != null)
                {
                    if (icon.Parent == _secondPlaceUserAva)
                    {
                        return;
                    }

                    icon.Parent?.RemoveChild(icon);
                    _secondPlaceUserAva.RemoveAllChildren();

                    icon.TransformModel.Scale = new Vector2D(
                        ((float) AvatarSize.Width) / icon.BoundingRect.Width, 
                        ((float) AvatarSize.Height) / icon.BoundingRect.Height);
                    _secondPlaceUserAva.AddChild(icon);
                }
                else
                {
                    _secondPlaceUserAva.RemoveAllChildren();
                }
            });
        }

        public void SetThird(LeaderBoardModel leaderBoardModel)
        {
            SetPrizer(leaderBoardModel, _thirdPlaceLevelText, _thirdPlaceNameText, _thirdPlaceUserAva);
        }

        public void SetThirdAva(Node icon)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                if (icon != null)
                {
                    if (icon.Parent == _thirdPlaceUserAva)
                    {
                        return;
                    }

                    icon.Parent?.RemoveChild(icon);
                    _thirdPlaceUserAva.RemoveAllChildren();

                    icon.TransformModel.Scale = new Vector2D(
                        ((float) AvatarSize.Width) / icon.BoundingRect.Width, 
                        ((float) AvatarSize.Height) / icon.BoundingRect.Height);
                    _thirdPlaceUserAva.AddChild(icon);
                }
                else
                {
                    _thirdPlaceUserAva.RemoveAllChildren();
                }
            });
        }
        
        public void HideContestLeaderboards()
        {
            // Each button state has a variant with an invite button, chosen when the share sheet
            // is supported.
            MarshalEvent(_shareSheetService.ShareSheetSupported ? "withInvite_hide_contests" : "hide_contests", 
                _buttonsStates);
        }

        private void MarshalEvent(string state, Node buttonsStates)
        {
            // The event is sent through ContextMarshaller.Marshal, not the MarshalAsync used
            // elsewhere in this view.
            ContextMarshaller.Marshal(Game, () => buttonsStates.SendEvent(state));
        }

        public void LockContestLeaderboards(int level)
        {
            // The level text is set before the lock state event is sent.
            _levelText.Text = NumberFormatter.Format(level);
            MarshalEvent(_shareSheetService.ShareSheetSupported ? "withInvite_lock_contests" : "lock_contests", 
                _buttonsStates);
        }

        public void ShowContestLeaderboards()
        {
            
            MarshalEvent(_shareSheetService.ShareSheetSupported ? "withInvite" : "default", 
                _buttonsStates);
        }
    }
}
