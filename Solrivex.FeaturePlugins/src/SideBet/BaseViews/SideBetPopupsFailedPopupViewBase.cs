/*
 * Wraps a ready-made scene node as a popup view. The constructor adds the given root as a child
 * and copies its bounds. It then finds a Modes node, and soundStates and closeBtn beneath it, and
 * throws ViewVerificationException if any of them is missing. Callers drive the popup by sending
 * named string events to the state machines of those three nodes. Each event has a fire-and-forget
 * method and a _Sync method that can skip marshalling. Clicks on closeBtn are passed on through
 * the closeBtnClicked event, and Dispose detaches that handler.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.SideBet.BaseViews
{
    public partial class SideBetPopupsFailedPopupViewBase : Node
    {
        #region Members
        /// <summary>
        /// Set once in InitializeComponent during construction, and every other node is looked up
        /// beneath it.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// Searched under _modes, not under _root, so if this node sits outside Modes in the scene,
        /// construction throws.
        /// </summary>
        protected Node _soundStates;

        /// <summary>
        /// Its Clicked event is subscribed in InitializeComponent and unsubscribed in Dispose, so
        /// that pairing must be kept if either side changes.
        /// </summary>
        protected ButtonNode _closeBtn;
        #endregion Members
        
        #region Properties
        /// <summary>
        /// These accessors return the instances found at construction. They are non-null once the
        /// constructor returns, because a missing node throws instead.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node SoundStates { get { return _soundStates; } }

        public ButtonNode CloseBtn { get { return _closeBtn; } }
        #endregion Properties
        
        #region Events C->V
        /// <summary>
        /// Raised from OncloseBtnClicked each time the button's Clicked fires. With no subscribers,
        /// a click is only logged.
        /// </summary>
        public event Action closeBtnClicked;
        #endregion Events C->V
        
        #region Constructors
        /// <summary>
        /// Shares the root's Game and ContentManager and takes its BoundingRect, so the wrapper
        /// covers the same area. AddChild runs before the lookups, so if a lookup throws, the root
        /// has already been attached.
        /// </summary>
        public SideBetPopupsFailedPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion Constructors

        #region Overrides
        /// <summary>
        /// Both lifecycle overrides only add trace logging around the base Node behaviour and keep
        /// no state of their own.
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
        #endregion Overrides

        #region Private

        /// <exception cref="ViewVerificationException">
        /// Can not find component 
        /// </exception>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _soundStates = _modes.BfSearch<Node>("soundStates");
            if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
        }
        #endregion Private
        
        #region States Communication

        /// <summary>
        /// hide
        /// </summary>
        public void Modes_hide()
        {
            // Hands the send to ContextMarshaller.MarshalAsync with Game and returns without
            // waiting for it. Every non-_Sync method below follows this pattern with its own node
            // and event name.
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"))); ;
        }
        
        /// <summary>
        /// hide
        /// </summary>
        public void Modes_hide_Sync(Boolean marshal = true)
        {
            // When marshal is true, the send goes through ContextMarshaller.Marshal. When it is
            // false, the event is sent directly from the calling code and nothing is logged. Every
            // _Sync method below has this same shape.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }
        
        /// <summary>
        /// show
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show"))); ;
        }
        
        /// <summary>
        /// show
        /// </summary>
        public void Modes_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }
        
        /// <summary>
        /// empty
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("empty"))); ;
        }
        
        /// <summary>
        /// empty
        /// </summary>
        public void Modes_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }
        
        /// <summary>
        /// btn_sound_play
        /// </summary>
        public void soundStates_btn_sound_play()
        {
            // The sound events go to _soundStates, a separate state machine from the hide, show
            // and empty events sent to _modes.
            Log.Info("Sending event soundStates btn_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_play"))); ;
        }
        
        /// <summary>
        /// btn_sound_play
        /// </summary>
        public void soundStates_btn_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_play")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_play"));
            }
        }
        
        /// <summary>
        /// btn_sound_stop
        /// </summary>
        public void soundStates_btn_sound_stop()
        {
            Log.Info("Sending event soundStates btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_stop"))); ;
        }
        
        /// <summary>
        /// btn_sound_stop
        /// </summary>
        public void soundStates_btn_sound_stop_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_stop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<String>("btn_sound_stop"));
            }
        }
        
        /// <summary>
        /// dis
        /// </summary>
        public void closeBtn_dis()
        {
            // The dis and up events change the button's own state machine and do not touch the
            // Clicked subscription that feeds closeBtnClicked.
            Log.Info("Sending event closeBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"))); ;
        }
        
        /// <summary>
        /// dis
        /// </summary>
        public void closeBtn_dis_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn dis");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// up
        /// </summary>
        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"))); ;
        }
        
        /// <summary>
        /// up
        /// </summary>
        public void closeBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        #endregion States Communication
        
        #region Events S->V
        /// <summary>
        /// Virtual, so a subclass can react to the click; an override that does not call base will
        /// stop closeBtnClicked from being raised. The null check skips invoking an event that has
        /// no subscribers, which would otherwise throw NullReferenceException.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) { 
                closeBtnClicked();
            }
        }
        
        #endregion Events S->V
        
        #region Logger
        /// <summary>
        /// Static, so one logger is shared by every instance and is ready before the constructor's
        /// first Trace call.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<SideBetPopupsFailedPopupViewBase>();

        #endregion Logger

        #region Dispose
        /// <summary>
        /// Removes the click handler so the button no longer calls back into this view. The null
        /// check covers a view whose _closeBtn was never assigned.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}
