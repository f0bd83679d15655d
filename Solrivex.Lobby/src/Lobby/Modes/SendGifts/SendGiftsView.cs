/*
 * Provides the send-gifts screen and its list rows. SendGiftsView builds a table and scroll bar,
 * and makes two background nodes accept touches. It also shows two friend counts, toggles the
 * in-game friends filter, and queues table setup on the game thread. SendListItem is one row: it
 * overlays a texture node on the avatar and copies its checkbox state into the model's Selected
 * flag. It draws nothing until it is initialized, at which point it replays the stored model.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Common.UI.Common;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.MVC;
using Pulse.MVC.Animations;
using Pulse.Renderers;
using Pulse.Scene;
using IScrollBar = Pulse.Scene.IScrollBar;

namespace Solrivex.Lobby.Lobby.Modes.SendGifts
{
    public class SendGiftsView : SendViewBase, ISelectableScrollView
    {
        private readonly TableViewNode _sendGiftsTable;
        private readonly IScrollBar _scrollBar;

        public SendGiftsView(Node root)
            : base(root)
        {
            // Both nodes take the shared AcceptTouch handler; Dispose detaches the same handler
            // from both before base disposal.
            _bg0.TouchEvent += NodeExtensions.AcceptTouch;
            _touch.TouchEvent += NodeExtensions.AcceptTouch;
            _sendGiftsTable = LobbyView.InitScrollTable(_sendScrollingArea);
            _scrollBar = LobbyView.InitScrollbar(_slider);
        }

        public Game GetGame()
        {
            return this.Game;
        }

        /// <summary>
        /// Set by SetupScroll before the queued table work runs, and null until then.
        /// </summary>
        public ISelectableScrollModel SelectableScrollModel { get; private set; }

        /// <summary>
        /// Both counts are formatted with NumberFormatter.Format before being assigned to their
        /// text nodes.
        /// </summary>
        public void SetSendCounts(int inGameCount, int outOfGameCount)
        {
            _playingFriendsText.Text = NumberFormatter.Format(inGameCount);
            _allFriendsCountText.Text = NumberFormatter.Format(outOfGameCount);
        }

        protected override void Dispose(bool disposing)
        {
            _bg0.TouchEvent -= NodeExtensions.AcceptTouch;
            _touch.TouchEvent -= NodeExtensions.AcceptTouch;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button is put into its up state first and Down is written afterwards, so the
        /// explicit flag is the final one.
        /// </summary>
        public void UncheckSelectAll()
        {
            SelectAllBtn_up();
            _selectAllBtn.Down = false;
        }

        public void CheckSelectAll()
        {
            SelectAllBtn_up();
            _selectAllBtn.Down = true;
        }

        public void HideSelectAll()
        {
            SelectAllBtn_hide();
        }

        event Action ISelectableScrollView.SelectAllBtnClicked
        {
            add { SelectAllBtnClicked += value; }
            remove { SelectAllBtnClicked -= value; }
        }

        public void SetupSendGiftsScroll(SendGiftsScrollModel sendGiftsScrollModel,
                                         SendGiftsScrollBinding sendGiftsScrollBinding)
        {
            SetupScroll(_sendGiftsTable, sendGiftsScrollModel, sendGiftsScrollBinding);
        }

        private void SetupScroll(TableViewNode tableViewNode,
                                 SendGiftsScrollModel scrollModel,
                                 DataViewBinding scrollBinding)
        {
            // The model is assigned at once, while the table work is queued. That work uses the
            // same order as the invite view: bounds and bar first, then the model, then the
            // validity and visibility checks.
            SelectableScrollModel = scrollModel;
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () =>
            {
                LobbyView.UpdateTableBounds(tableViewNode);
                tableViewNode.VerticalBar = _scrollBar;
                LobbyView.UpdateTableModel(tableViewNode, scrollModel, scrollBinding);
                LobbyView.CheckTableScrollIsValid(tableViewNode);
                LobbyView.UpdateScrollBarVisibility(tableViewNode, _slider);
            });
        }

        /// <summary>
        /// Touch on the filter button is turned off along with the disabled look, and
        /// EnableInGameFriendsTab restores both.
        /// </summary>
        public void DisableInGameFriendsTab()
        {
            _filterBtn.IsTouchable = false;
            SolrivexFriends_dis();
        }

        public void EnableInGameFriendsTab()
        {
            _filterBtn.IsTouchable = true;
            SolrivexFriends_default();
        }
    }

    public class SendListItem : SendListItemViewBase, IScrollItem<SendGiftModel>
    {
        private readonly TextureNode _icon;

        private SelectableModelBase _model;
        private readonly Node[] _tempList;

        public SendListItem(Node root)
            : base(root)
        {
            // This one-element array holds the item itself, and Views returns it on every read
            // without allocating.
            _tempList = new Node[1];
            // The icon is added as a child of the avatar with DrawOrder 10. It is sized once to
            // the avatar's bounds and stretched to fill them.
            _icon = new TextureNode(Game, ContentManager);
            _icon.TextureRenderer.StretchMode = StretchMode.Fill;
            _icon.DrawOrder = 10;
            _icon.TextureRenderer.Size = _userAva.BoundingRect.Size;
            _userAva.AddChild(_icon);

            _tempList[0] = this;
        }

        public Size AvatarSize
        {
            get { return _userAva.BoundingRect.Size; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // SetData only stores the model while the item is uninitialized, so any model it
            // received earlier is drawn here.
            if (_model != null)
                SetData(_model);
        }

        protected override void OnSelectChbClicked()
        {
            sound_sound();
            // The checkbox state is written into the model before base handling runs, so Selected
            // matches what the checkbox shows.
            if (_model != null)
                _model.Selected = _selectChb.Down;
            base.OnSelectChbClicked();
        }

        private void SetData(SelectableModelBase model)
        {
            // Only SendGiftModel instances are drawn; any other SelectableModelBase is ignored.
            var inviteFriendsModel = model as SendGiftModel;
            if (inviteFriendsModel != null)
                SetData(inviteFriendsModel);
        }

        public void SetData(SendGiftModel model)
        {
            // The model is stored before the initialization check, so OnInitialize can replay it
            // later.
            _model = model;
            if (!IsInitialized)
                return;

            string name;
            string lastName;
            // The name is split into two parts, and each part is written to its own text node.
            NameDisplayHelper.SplitNameInTwo(model.Name, out name, out lastName);
            NameDisplayHelper.SetNameText(_nameText_0, name);
            NameDisplayHelper.SetNameText(_nameText_1, lastName);
            _selectChb.Down = model.Selected;
            _icon.TextureRenderer.Texture = model.Icon;
        }


        public IReadOnlyList<Node> Views
        {
            get { return _tempList; }
        }

        public Size ItemSize
        {
            get { return _root.BoundingRect.Size; }
        }
    }
}
