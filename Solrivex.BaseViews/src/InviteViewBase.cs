/*
 * Wraps a loaded scene subtree as an invite view. The constructor adopts the root, looks up two
 * state groups, their text and button children and a loyalty-points button by name, and wires five
 * button clicks to virtual handlers. The _Sync methods send named events to the InviteStates state
 * machine, and Dispose unhooks all five handlers.
 */
using System;

using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews
{
    public class InviteViewBase : Node
    {
        protected Node _root;
        protected Node _buttonsStates;
        protected BitmapTextNode _levelText;
        protected ButtonNode _leaderboardBtn;
        protected ButtonNode _contestLeaderboardBtn;
        protected Node _inviteStates;
        protected BitmapTextNode _inviteRewardText;
        protected ButtonNode _shareBtn;
        protected ButtonNode _inviteBtn;
        protected ButtonNode _loyaltyPointsBtn;
        private Action LoyaltyPointsBtnClicked;
        /// <summary>
        /// Exposes the reward text node so outside code can set it directly. It is non-null once
        /// construction has succeeded.
        /// </summary>
        public BitmapTextNode InviteRewardText { get { return _inviteRewardText; } }
        public event Action LeaderboardBtnClicked;
        public event Action ContestLeaderboardBtnClicked;
        public event Action ShareBtnClicked;
        public event Action InviteBtnClicked;
    
        /// <summary>
        /// Takes the game and content manager from root, copies its bounds and adds it as a child.
        /// It then resolves every node, and any missing one makes construction throw
        /// ViewVerificationException.
        /// </summary>
        public InviteViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
    
            BoundingRect = root.BoundingRect;
    
            AddChild(root);
            InitializeComponent(root);
        }
    
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
    
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
    
        /// <summary>
        /// Search scope follows the tree. LevelText and both leaderboard buttons are searched
        /// inside ButtonsStates, and the reward text, Share and Invite inside InviteStates.
        /// LoyaltyPointsBtn is searched from root. Handlers are attached only after every lookup
        /// succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _buttonsStates = _root.BfSearch<Node>("ButtonsStates");
            if (_buttonsStates == null)
            {
                throw new ViewVerificationException("Can not find field _buttonsStates");
            }
            _levelText = _buttonsStates.BfSearch<BitmapTextNode>("LevelText");
            if (_levelText == null)
            {
                throw new ViewVerificationException("Can not find field _levelText");
            }
            _leaderboardBtn = _buttonsStates.BfSearch<ButtonNode>("LeaderboardBtn");
            if (_leaderboardBtn == null)
            {
                throw new ViewVerificationException("Can not find field _leaderboardBtn");
            }
            _contestLeaderboardBtn = _buttonsStates.BfSearch<ButtonNode>("ContestLeaderboardBtn");
            if (_contestLeaderboardBtn == null)
            {
                throw new ViewVerificationException("Can not find field _contestLeaderboardBtn");
            }
            _inviteStates = _root.BfSearch<Node>("InviteStates");
            if (_inviteStates == null)
            {
                throw new ViewVerificationException("Can not find field _inviteStates");
            }
            _inviteRewardText = _inviteStates.BfSearch<BitmapTextNode>("InviteRewardText");
            if (_inviteRewardText == null)
            {
                throw new ViewVerificationException("Can not find field _inviteRewardText");
            }
            _shareBtn = _inviteStates.BfSearch<ButtonNode>("ShareBtn");
            if (_shareBtn == null)
            {
                throw new ViewVerificationException("Can not find field _shareBtn");
            }
            _inviteBtn = _inviteStates.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == null)
            {
                throw new ViewVerificationException("Can not find field _inviteBtn");
            }
            _loyaltyPointsBtn = _root.BfSearch<ButtonNode>("LoyaltyPointsBtn");
            if (_loyaltyPointsBtn == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsBtn");
            }
    
            _leaderboardBtn.Clicked += OnLeaderboardBtnClicked;
            _contestLeaderboardBtn.Clicked += OnContestLeaderboardBtnClicked;
            _shareBtn.Clicked += OnShareBtnClicked;
            _inviteBtn.Clicked += OnInviteBtnClicked;
            _loyaltyPointsBtn.Clicked += OnLoyaltyPointsBtnClicked;
        }
    
        /// <summary>
        /// With marshal true (the default) the send is logged and run through
        /// ContextMarshaller.Marshal on the Game's context. With false it is sent straight from the
        /// calling thread and nothing is logged. The share variant differs only in the event name.
        /// </summary>
        public void InviteStates_invite_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteStates invite");
                ContextMarshaller.Marshal(Game, () => _inviteStates.StateMachine.SendEvent(new ParamEvent<string>("invite")));
                return;
            }
            _inviteStates.StateMachine.SendEvent(new ParamEvent<string>("invite"));
        }
    
        public void InviteStates_share_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteStates share");
                ContextMarshaller.Marshal(Game, () => _inviteStates.StateMachine.SendEvent(new ParamEvent<string>("share")));
                return;
            }
            _inviteStates.StateMachine.SendEvent(new ParamEvent<string>("share"));
        }
    
        /// <summary>
        /// Each handler checks for subscribers first, so a click with none only writes a log entry.
        /// </summary>
        protected virtual void OnLeaderboardBtnClicked()
        {
            Log.Info("LeaderboardBtnClicked");
            if (LeaderboardBtnClicked != null)
            {
                LeaderboardBtnClicked();
            }
        }
    
        protected virtual void OnContestLeaderboardBtnClicked()
        {
            Log.Info("ContestLeaderboardBtnClicked");
            if (ContestLeaderboardBtnClicked != null)
            {
                ContestLeaderboardBtnClicked();
            }
        }
    
        protected virtual void OnShareBtnClicked()
        {
            Log.Info("ShareBtnClicked");
            if (ShareBtnClicked != null)
            {
                ShareBtnClicked();
            }
        }
    
        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            if (InviteBtnClicked != null)
            {
                InviteBtnClicked();
            }
        }
    
        protected virtual void OnLoyaltyPointsBtnClicked()
        {
            Log.Info("LoyaltyPointsBtnClicked");
            if (LoyaltyPointsBtnClicked != null)
            {
                LoyaltyPointsBtnClicked();
            }
        }
    
        /// <summary>
        /// Unhooks each handler whose button field is set, matching the five subscriptions made at
        /// the end of the lookups.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_leaderboardBtn != null)
            {
                _leaderboardBtn.Clicked -= OnLeaderboardBtnClicked;
            }
            if (_contestLeaderboardBtn != null)
            {
                _contestLeaderboardBtn.Clicked -= OnContestLeaderboardBtnClicked;
            }
            if (_shareBtn != null)
            {
                _shareBtn.Clicked -= OnShareBtnClicked;
            }
            if (_inviteBtn != null)
            {
                _inviteBtn.Clicked -= OnInviteBtnClicked;
            }
            if (_loyaltyPointsBtn != null)
            {
                _loyaltyPointsBtn.Clicked -= OnLoyaltyPointsBtnClicked;
            }
            base.Dispose(disposing);
        }
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("InviteViewBase");
    }
}
