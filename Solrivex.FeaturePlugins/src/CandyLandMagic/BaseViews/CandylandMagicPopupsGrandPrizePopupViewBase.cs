/*
 * Wraps a supplied scene node tree in a Node, attaches it and resolves four named descendants
 * (Modes, ShareChb, okBtn, prizeText), throwing ViewVerificationException when any is missing.
 * Methods send fixed string events to the StateMachine of Modes, ShareChb or okBtn, asynchronously
 * through ContextMarshaller, synchronously through it, or directly. Clicks on the checkbox and the
 * button are forwarded through overridable dispatchers to two public events, and Dispose removes
 * both subscriptions.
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
    /// <summary>
    /// Subclasses see the resolved nodes through the protected fields, and outside code sees them
    /// through the read-only properties.
    /// </summary>
    public class CandylandMagicPopupsGrandPrizePopupViewBase: Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsGrandPrizePopupViewBase", null);
        protected Node _root;
        protected Node _modes;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _prizeText;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode PrizeText { get { return _prizeText; } }
        #region Constructors

        /// <summary>
        /// A null root fails when root.Game is read for the base constructor. The bounds are copied
        /// and the tree attached before InitializeComponent, so a failed lookup throws from a
        /// wrapper that already holds the tree.
        /// </summary>
        public CandylandMagicPopupsGrandPrizePopupViewBase(Node root): base(root.Game, root.ContentManager)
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
        /// <summary>
        /// Each of these events is raised only from its matching dispatcher below.
        /// </summary>
        public event Action ShareChbClicked;
        public event Action okBtnClicked;
        #endregion

        #region Component Initialization

        /// <summary>
        /// All three descendants are searched under _modes, so Modes must be found first. The
        /// handlers are attached only after all four nodes resolve, with the checkbox attached
        /// before the button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node >("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _shareChb = _modes.BfSearch<CheckBoxNode >("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _okBtn = _modes.BfSearch<ButtonNode >("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _prizeText = _modes.BfSearch<BitmapTextNode >("prizeText");
            if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }
        #endregion

        #region .Modes State Methods
        /// <summary>
        /// Sends the event through ContextMarshaller.MarshalAsync, bound to this view's Game.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With false, it runs
        /// directly on the calling thread without a log entry.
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
        #region .ShareChb State Methods
        /// <summary>
        /// The up and hide events go to the checkbox's own state machine, separately from the Modes
        /// events.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(this.Game,()=>_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(this.Game,() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(this.Game,()=>_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(this.Game,() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion
        #region .okBtn State Methods
        /// <summary>
        /// The sound events target okBtn's state machine only.
        /// </summary>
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
        /// Protected virtual, so a subclass can change or skip raising ShareChbClicked. The null
        /// check covers the case with no subscribers.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// Same pattern for the button: the click is logged, then okBtnClicked is raised only if it
        /// has a subscriber.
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
        /// Unsubscribes both dispatchers so neither child node keeps calling this view after
        /// disposal. Each field is null-checked separately, because the lookups may have stopped
        /// partway.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
