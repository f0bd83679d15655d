/*
 * Wraps an already-built scene node as a popup view. The constructor adopts the given root as a
 * child, then looks up four bitmap text nodes, two buttons and a PopupStates node by name, and
 * throws ViewVerificationException at the first one it cannot find. Callers drive those nodes by
 * sending fixed string events to their state machines, either through ContextMarshaller with the
 * Game or directly, and learn about button presses through CloseBtnClicked and CollectBtnClicked.
 * The buttons' Clicked handlers are attached during construction and detached in Dispose.
 */
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse;
using MetroLog;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsCOngratsInviteViewBase : Node
    {
        
        //Log fields
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsCOngratsInviteViewBase", null);
        
        //Components

        protected Node _root;
        
        /// <summary>
        /// Each read-only property exposes the protected field beside it. Once construction
        /// succeeds, each field holds the node InitializeComponent found, because that method
        /// throws rather than leave one null.
        /// </summary>
        public Node SceneRoot => _root;
        protected BitmapTextNode _vIPBonusText;
        
        public BitmapTextNode VIPBonusText => _vIPBonusText;
        protected BitmapTextNode _friendsBonusText;
        
        public BitmapTextNode FriendsBonusText => _friendsBonusText;
        protected BitmapTextNode _shareBonusText;
        
        public BitmapTextNode ShareBonusText => _shareBonusText;
        protected BitmapTextNode _rewardText;
        
        public BitmapTextNode RewardText => _rewardText;
        protected ButtonNode _closeBtn;
        
        public ButtonNode CloseBtn => _closeBtn;
        protected ButtonNode _collectBtn;
        
        public ButtonNode CollectBtn => _collectBtn;
        protected Node _popupStates;
        
        public Node PopupStates => _popupStates;
        
        //Constructor
        public PopupsPopupsCOngratsInviteViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper covers the same area as the scene node it
            // adopts.
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Runs last, so a missing node aborts construction with ViewVerificationException
            // after the root has already been added as a child.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only trace logging to the base lifecycle hook and then defers to it; OnDeinitialize
        /// below does the same.
        /// </summary>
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
        /// Each field is filled by a BfSearch on the root using the node's scene name, then checked
        /// for null, and the exception names the field. Lookups therefore stop at the first missing
        /// node, and the fields after it stay unassigned. Click handlers are attached only after
        /// every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _vIPBonusText = _root.BfSearch<BitmapTextNode>("VIPBonusText");
            if (_vIPBonusText == null) throw new ViewVerificationException("Can not find field _vIPBonusText");
            _friendsBonusText = _root.BfSearch<BitmapTextNode>("FriendsBonusText");
            if (_friendsBonusText == null) throw new ViewVerificationException("Can not find field _friendsBonusText");
            _shareBonusText = _root.BfSearch<BitmapTextNode>("ShareBonusText");
            if (_shareBonusText == null) throw new ViewVerificationException("Can not find field _shareBonusText");
            _rewardText = _root.BfSearch<BitmapTextNode>("RewardText");
            if (_rewardText == null) throw new ViewVerificationException("Can not find field _rewardText");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _popupStates = _root.BfSearch<Node>("PopupStates");
            if (_popupStates == null) throw new ViewVerificationException("Can not find field _popupStates");
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }
        
        /// <summary>
        /// Passes the send of the "hide" event to ContextMarshaller.MarshalAsync with the Game. The
        /// lambda reads _closeBtn only when ContextMarshaller invokes it.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true, the default, it logs and hands the same send to
        /// ContextMarshaller.Marshal. With false it calls SendEvent directly on the calling thread
        /// and logs nothing.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the close button's state machine, with the same async and _Sync pair as
        /// hide.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends "click_sound_play" to the close button. Its counterpart below sends
        /// "click_sound_default" the same way.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Sends the same two sound events as the close-button methods, but to the collect button's
        /// own state machine.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            Log.Info("Sending event CollectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Targets the PopupStates node rather than a button. PopupStates_friend below differs only
        /// in sending the singular string "friend" instead of "friends".
        /// </summary>
        public void PopupStates_friends()
        {
            Log.Info("Sending event PopupStates friends");
            ContextMarshaller.MarshalAsync(Game, () =>_popupStates.StateMachine.SendEvent(new ParamEvent<string>("friends")));
        }
        
        public void PopupStates_friends_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PopupStates friends");
                ContextMarshaller.Marshal(Game, () =>_popupStates.StateMachine.SendEvent(new ParamEvent<string>("friends")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new ParamEvent<string>("friends"));
            }
        }
        
        public void PopupStates_friend()
        {
            Log.Info("Sending event PopupStates friend");
            ContextMarshaller.MarshalAsync(Game, () =>_popupStates.StateMachine.SendEvent(new ParamEvent<string>("friend")));
        }
        
        public void PopupStates_friend_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PopupStates friend");
                ContextMarshaller.Marshal(Game, () =>_popupStates.StateMachine.SendEvent(new ParamEvent<string>("friend")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new ParamEvent<string>("friend"));
            }
        }
        
        /// <summary>
        /// Raised from OnCloseBtnClicked whenever the close button's Clicked fires, unless an
        /// override skips that method's body.
        /// </summary>
        public event Action CloseBtnClicked;
        
        public event Action CollectBtnClicked;
        
        /// <summary>
        /// Virtual so a subclass can react to the click; an override that does not call base stops
        /// CloseBtnClicked from being raised. The null check skips the call when nobody has
        /// subscribed.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }
        
        /// <summary>
        /// Detaches the handlers attached in InitializeComponent before base disposal. The null
        /// checks let this run even when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;
            base.Dispose(disposing);
        }
    }
}
