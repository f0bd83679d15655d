/*
 * Wraps a supplied scene node tree in a Node, attaches it and resolves three named descendants
 * (Modes, okBtn, prizeText), throwing ViewVerificationException when one is missing. Methods send
 * fixed string events to the Modes or okBtn StateMachine, either through ContextMarshaller or
 * directly. A click on okBtn is passed to the okBtnClicked event, and Dispose removes that
 * subscription.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Platform;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicPopupsCompletingGiftViewBase: Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsCompletingGiftViewBase", null);
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _prizeText;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode PrizeText { get { return _prizeText; } }
        #region Constructors

        /// <summary>
        /// root's Game and ContentManager feed the base constructor, so a null root fails before
        /// anything else runs. The lookups happen last, after the tree is already attached.
        /// </summary>
        public CandylandMagicPopupsCompletingGiftViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // BoundingRect equals node bounding rect.
            BoundingRect = root.BoundingRect;
            // Attach node.
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion

        #region Event Handlers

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

        #endregion

        #region Events
        public event Action okBtnClicked;
        #endregion

        #region Component Initialization

        /// <summary>
        /// okBtn and prizeText are both searched under _modes, so Modes must resolve first. The
        /// click handler is attached only after every check passes, which means a failed lookup
        /// leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node >("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode >("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _prizeText = _modes.BfSearch<BitmapTextNode >("prizeText");
            if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
            _okBtn.Clicked += OnokBtnClicked;
        }
        #endregion

        #region .Modes State Methods
        /// <summary>
        /// Sends the event asynchronously through ContextMarshaller.MarshalAsync, bound to this
        /// view's Game.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With marshal true, the send uses ContextMarshaller.Marshal. With false, it calls the
        /// state machine directly on the current thread and does not log.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(this.Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(this.Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion
        #region .okBtn State Methods
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(this.Game,()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                ContextMarshaller.Marshal(this.Game,() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(this.Game,()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(this.Game,() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        #endregion

        #region Dispatchers

        /// <summary>
        /// Overridable hook between the button's Clicked event and the public event. Nothing beyond
        /// the log line happens when no handler is subscribed.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }
        #endregion

        #region IDisposable methods
        /// <summary>
        /// Detaches the click handler before base disposal. The null check lets this run even if
        /// construction threw before _okBtn was set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
