/*
 * Drives the invite-friends screen. It builds a scrollable friend table and scroll bar from the
 * generated base nodes, and registers a treasure-box place for the invite mode while the view is
 * initialized. It also switches the scrolling area and instruction nodes between named states such
 * as no friends or all in game. Those state changes go through the context marshaller, and table
 * setup is queued asynchronously on the game thread. SetupInviteScroll records the model that
 * SelectableScrollModel then exposes to select-all logic. Its queued work reads LobbyView, so
 * LobbyView must be assigned before that work runs.
 */
using System;
using Autofac;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.InvitePopup.UI;
using Pulse;
using Pulse.Animations;
using Pulse.Events;
using Pulse.MVC;
using Pulse.Renderers.Sprite;
using Pulse.Scene;
using IScrollBar = Pulse.Scene.IScrollBar;

namespace Solrivex.Lobby.Lobby.Modes.Invite
{
    public class InviteView : InviteViewBase, IInviteView, ISelectableScrollView
    {
        /// <summary>
        /// Measured once from a throwaway list item view, so callers can size friend avatars
        /// without creating items of their own.
        /// </summary>
        private readonly Size _avatarSize;
        private readonly TableViewNode _inviteTable;
        private readonly ITreasureBox _treasureBox;
        private readonly IScrollBar _scrollBar;

        private TreasurePlace _treasurePlace;
        private ISelectableScrollModel _activeScrollModel;

        public InviteView(Node root, IViewFactory viewFactory, ITreasureBox treasureBox)
            : base(root)
        {
            _treasureBox = treasureBox;
            _inviteTable = LobbyView.InitScrollTable(_inviteScrollingArea);
            _scrollBar = LobbyView.InitScrollbar(_slider);
            // The item view is created only to read its avatar size and is disposed as soon as the
            // using block ends.
            using (var itemView = viewFactory.CreateView<ListItemView>())
            {
                _avatarSize = itemView.AvatarSize;
            }
            // Built once and reused for every initialize and deinitialize pair, so register and
            // unregister always refer to the same place instance.
            _treasurePlace = new TreasurePlace(this, _treasureBoxPlaceLobby1, new TreasurePlaceDescription(Places.Invite));
        }

        private void RegisterTresures()
        {
            _treasureBox.RegisterPlace(_treasurePlace);
        }

        private void UnregisterTresures()
        {
            _treasureBox.UnregisterPlace(_treasurePlace);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Registration follows base initialization; OnDeinitialize unregisters before base
            // teardown, which mirrors this order.
            RegisterTresures();
        }

        protected override void OnDeinitialize()
        {
            UnregisterTresures();
            base.OnDeinitialize();
        }

        public Game GetGame()
        {
            return Game;
        }

        /// <summary>
        /// Null until SetupInviteScroll has run; after that it is the invite scroll model.
        /// </summary>
        public ISelectableScrollModel SelectableScrollModel
        {
            get { return _activeScrollModel; }
        }

        public Vector2D InvitePosition
        {
            get { return _inviteBtn.GetNodeCenter(); }
        }

        public LobbyView LobbyView { get; set; }

        /// <summary>
        /// The button is first put into its up state, then Down is written, so the flag written
        /// here is the one that remains.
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

        public void InitInviteView()
        {
            // Like AllInGame and NoFriends, this drives the node state machines through
            // ContextMarshaller with Game rather than directly.
            ContextMarshaller.Marshal(Game, () =>
            {
                _inviteScrollingArea.StateMachine.ActivateState("hide_msg");
                _inviteInstruction.StateMachine.ActivateState("hide");
            });
        }

        public void Lobby_invite()
        {
        }

        public Size GetListItemAvatarSize()
        {
            return _avatarSize;
        }

        public void HideInvitationRewardValue()
        {
            InviteInstruction_hide();
        }

        public void AllInGame()
        {

            ContextMarshaller.Marshal(Game, () =>
            {
                _inviteScrollingArea.StateMachine.ActivateState("all_in_game");
                _inviteInstruction.StateMachine.ActivateState("hide");
            });
        }

        public void NoFriends()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                _inviteScrollingArea.StateMachine.ActivateState("no_friends");
                _inviteInstruction.StateMachine.ActivateState("hide");
            });
        }

        /// <summary>
        /// The instruction is shown before the text is filled in; the value goes through
        /// NumberFormatter.FormatCoins rather than plain ToString.
        /// </summary>
        public void SetInvitationRewardValue(double value)
        {
            InviteInstruction_show();
            _invitetionReward.Text = NumberFormatter.FormatCoins(value);
        }

        public void SetupInviteScroll(InviteFriendsScrollModel inviteScrollModel,
                                             DataViewBinding inviteScrollBinding)
        {
            SetupScroll(_inviteTable, inviteScrollModel, inviteScrollBinding);
        }

        private void SetupScroll(TableViewNode tableViewNode,
                                        InviteFriendsScrollModel scrollModel,
                                        DataViewBinding scrollBinding)
        {
            // Stored synchronously, before the queued work runs, so SelectableScrollModel reports
            // the new model even before the table is rebuilt.
            _activeScrollModel = scrollModel;
            // Bounds are set and the bar is attached before the model is applied. Scroll validity
            // and bar visibility are checked only once the new model is in place.
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () =>
            {
                LobbyView.UpdateTableBounds(tableViewNode);
                tableViewNode.VerticalBar = _scrollBar;
                LobbyView.UpdateTableModel(tableViewNode, scrollModel, scrollBinding);
                LobbyView.CheckTableScrollIsValid(tableViewNode);
                LobbyView.UpdateScrollBarVisibility(tableViewNode, _slider);
            });
        }

        public void SetError(Exception exception)
        {
            LobbyView.SetError(exception);
        }

        /// <summary>
        /// These explicit members forward to the base view's state methods, so those methods are
        /// reachable only through IInviteView.
        /// </summary>
        void IInviteView.InviteBtn_dis()
        {
            InviteBtn_dis();
        }

        void IInviteView.InviteBtn_up()
        {
            InviteBtn_up();
        }

        void IInviteView.InviteScrollingArea_hide_msg()
        {
            InviteScrollingArea_hide_msg();
        }

        /// <summary>
        /// Re-exposes the base class's SelectAllBtnClicked event through ISelectableScrollView by
        /// forwarding add and remove.
        /// </summary>
        event Action ISelectableScrollView.SelectAllBtnClicked
        {
            add { SelectAllBtnClicked += value; }
            remove { SelectAllBtnClicked -= value; }
        }
    }
}
