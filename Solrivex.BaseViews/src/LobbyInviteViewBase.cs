/*
 * Wraps a loaded scene subtree for a lobby invite panel. The constructor adopts the given root
 * node as a child and looks up five named nodes: InviteStates, its reward text, its share and
 * invite buttons, and the loyalty points button. If any of them is missing, it fails with
 * ViewVerificationException. Button clicks flow from each ButtonNode's Clicked event into
 * protected virtual handlers, which log and then raise the matching public event. In the other
 * direction, paired methods send named string events to the state machine of InviteStates or of a
 * button, either through ContextMarshaller with the game or directly.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;
namespace Solrivex.BaseViews
{
    /// <summary>
    /// A Node that holds the supplied root as its child and exposes typed references to the nodes
    /// inside it. Subclasses can read the protected fields or override the click handlers.
    /// </summary>
    public class LobbyInviteViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance. Lifecycle steps log at Trace level, while
        /// sent events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyInviteViewBase", null);
        /// <summary>
        /// These fields are assigned once, in InitializeComponent, during construction, and are not
        /// reassigned anywhere in this class.
        /// </summary>
        protected Node _root;
        protected Node _inviteStates;
        protected BitmapTextNode _inviteRewardText;
        protected ButtonNode _shareBtn;
        protected ButtonNode _inviteBtn;
        protected ButtonNode _loyaltyPointsBtn;
        /// <summary>
        /// Returns the node passed to the constructor, not this wrapper node.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return this._root;
            }

        }

        public Node InviteStates
        {
            get
            {
                return this._inviteStates;
            }

        }

        public BitmapTextNode InviteRewardText
        {
            get
            {
                return this._inviteRewardText;
            }

        }

        public ButtonNode ShareBtn
        {
            get
            {
                return this._shareBtn;
            }

        }

        public ButtonNode InviteBtn
        {
            get
            {
                return this._inviteBtn;
            }

        }

        public ButtonNode LoyaltyPointsBtn
        {
            get
            {
                return this._loyaltyPointsBtn;
            }

        }

        /// <summary>
        /// These events start null and are raised only by the On...Clicked handlers. A click with
        /// no subscriber is logged and then ignored.
        /// </summary>
        public event Action ShareBtnClicked = null;
        public event Action InviteBtnClicked = null;
        public event Action LoyaltyPointsBtnClicked = null;
        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so root must be non-null.
        /// The wrapper takes the root's bounding rectangle so that its own bounds match the content
        /// it holds.
        /// </summary>
        public LobbyInviteViewBase(Node root) :
        base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            base.BoundingRect = root.BoundingRect;
            base.AddChild(root);
            // This runs last, so that a missing node throws only after the root has already been
            // added as a child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to the base class; this class has no initialization of its own.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Binds the fields by name. InviteRewardText, ShareBtn and InviteBtn are searched under
        /// InviteStates, while LoyaltyPointsBtn is searched from the root, so it can sit outside
        /// InviteStates. The first lookup that returns null throws, and any remaining fields stay
        /// null. Click handlers are attached only after all five lookups succeed, so a failed
        /// construction leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._inviteStates = this._root.BfSearch<Node>("InviteStates");
            if (this._inviteStates == null)
            throw new ViewVerificationException("Can not find field _inviteStates");
            this._inviteRewardText = this._inviteStates.BfSearch<BitmapTextNode>("InviteRewardText");
            if (this._inviteRewardText == null)
            throw new ViewVerificationException("Can not find field _inviteRewardText");
            this._shareBtn = this._inviteStates.BfSearch<ButtonNode>("ShareBtn");
            if (this._shareBtn == null)
            throw new ViewVerificationException("Can not find field _shareBtn");
            this._inviteBtn = this._inviteStates.BfSearch<ButtonNode>("InviteBtn");
            if (this._inviteBtn == null)
            throw new ViewVerificationException("Can not find field _inviteBtn");
            this._loyaltyPointsBtn = this._root.BfSearch<ButtonNode>("LoyaltyPointsBtn");
            if (this._loyaltyPointsBtn == null)
            throw new ViewVerificationException("Can not find field _loyaltyPointsBtn");
            this._shareBtn.Clicked += OnShareBtnClicked;
            this._inviteBtn.Clicked += OnInviteBtnClicked;
            this._loyaltyPointsBtn.Clicked += OnLoyaltyPointsBtnClicked;
        }

        /// <summary>
        /// Sends the "invite" event to the InviteStates state machine by handing a closure to
        /// ContextMarshaller.MarshalAsync with the game. Every method without the _Sync suffix
        /// follows this same pattern, and the string given to ParamEvent is the event name that the
        /// target state machine receives.
        /// </summary>
        public void InviteStates_invite()
        {
            Log.Info("Sending event InviteStates invite", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._inviteStates.StateMachine.SendEvent(new ParamEvent<string>("invite"));
            }

            );
        }

        /// <summary>
        /// Uses ContextMarshaller.Marshal instead of MarshalAsync when marshal is true. With
        /// marshal false, it calls SendEvent directly on the calling thread and skips the log line.
        /// </summary>
        public void InviteStates_invite_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteStates invite", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._inviteStates.StateMachine.SendEvent(new ParamEvent<string>("invite"));
                }

                );
            }
            else
            {
                this._inviteStates.StateMachine.SendEvent(new ParamEvent<string>("invite"));
            }

        }

        /// <summary>
        /// Identical to InviteStates_invite except that the event name is "share".
        /// </summary>
        public void InviteStates_share()
        {
            Log.Info("Sending event InviteStates share", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._inviteStates.StateMachine.SendEvent(new ParamEvent<string>("share"));
            }

            );
        }

        public void InviteStates_share_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteStates share", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._inviteStates.StateMachine.SendEvent(new ParamEvent<string>("share"));
                }

                );
            }
            else
            {
                this._inviteStates.StateMachine.SendEvent(new ParamEvent<string>("share"));
            }

        }

        /// <summary>
        /// Targets the share button's own state machine rather than InviteStates, sending
        /// "click_sound_play".
        /// </summary>
        public void ShareBtn_click_sound_play()
        {
            Log.Info("Sending event ShareBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }

            );
        }

        public void ShareBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareBtn click_sound_play", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                }

                );
            }
            else
            {
                this._shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }

        }

        /// <summary>
        /// Same routing as ShareBtn_click_sound_play, but sends "click_sound_default".
        /// </summary>
        public void ShareBtn_click_sound_default()
        {
            Log.Info("Sending event ShareBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }

            );
        }

        public void ShareBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareBtn click_sound_default", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                }

                );
            }
            else
            {
                this._shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }

        }

        /// <summary>
        /// Sends "click_sound_play" to the invite button's state machine; the invite button gets
        /// the same pair of sound events as the share button.
        /// </summary>
        public void InviteBtn_click_sound_play()
        {
            Log.Info("Sending event InviteBtn click_sound_play", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }

            );
        }

        public void InviteBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn click_sound_play", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                }

                );
            }
            else
            {
                this._inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }

        }

        public void InviteBtn_click_sound_default()
        {
            Log.Info("Sending event InviteBtn click_sound_default", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }

            );
        }

        public void InviteBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn click_sound_default", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                }

                );
            }
            else
            {
                this._inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }

        }

        /// <summary>
        /// Sends "dis" to the loyalty points button's state machine; "up" is the other event this
        /// class sends to that button.
        /// </summary>
        public void LoyaltyPointsBtn_dis()
        {
            Log.Info("Sending event LoyaltyPointsBtn dis", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }

            );
        }

        /// <summary>
        /// With marshal false, the event is sent synchronously on the caller's thread and nothing
        /// is logged, as in the other _Sync methods.
        /// </summary>
        public void LoyaltyPointsBtn_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoyaltyPointsBtn dis", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                }

                );
            }
            else
            {
                this._loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }

        }

        public void LoyaltyPointsBtn_up()
        {
            Log.Info("Sending event LoyaltyPointsBtn up", null);
            ContextMarshaller.MarshalAsync(this.Game, () => {
                this._loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }

            );
        }

        public void LoyaltyPointsBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoyaltyPointsBtn up", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }

                );
            }
            else
            {
                this._loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }

        }

        /// <summary>
        /// Subscribed to ShareBtn.Clicked in InitializeComponent. An override that does not call
        /// this base method stops ShareBtnClicked from being raised.
        /// </summary>
        protected virtual void OnShareBtnClicked()
        {
            Log.Info("ShareBtnClicked", null);
            if (this.ShareBtnClicked != null)
            {
                this.ShareBtnClicked();
            }

        }

        /// <summary>
        /// Subscribed to InviteBtn.Clicked; the same override caveat applies to InviteBtnClicked.
        /// </summary>
        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked", null);
            if (this.InviteBtnClicked != null)
            {
                this.InviteBtnClicked();
            }

        }

        /// <summary>
        /// Subscribed to LoyaltyPointsBtn.Clicked; the same override caveat applies to
        /// LoyaltyPointsBtnClicked.
        /// </summary>
        protected virtual void OnLoyaltyPointsBtnClicked()
        {
            Log.Info("LoyaltyPointsBtnClicked", null);
            if (this.LoyaltyPointsBtnClicked != null)
            {
                this.LoyaltyPointsBtnClicked();
            }

        }

        /// <summary>
        /// Detaches the three click handlers before base disposal, so that disposed buttons no
        /// longer call into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose", null);
            // Each button is null-checked, because InitializeComponent may have thrown before
            // assigning it.
            if (this._shareBtn != null)
            this._shareBtn.Clicked -= OnShareBtnClicked;
            if (this._inviteBtn != null)
            this._inviteBtn.Clicked -= OnInviteBtnClicked;
            if (this._loyaltyPointsBtn != null)
            this._loyaltyPointsBtn.Clicked -= OnLoyaltyPointsBtnClicked;
            // Base disposal comes after the handlers are removed, so the buttons are still
            // reachable while they are being unsubscribed.
            base.Dispose(disposing);
        }

    }

}
