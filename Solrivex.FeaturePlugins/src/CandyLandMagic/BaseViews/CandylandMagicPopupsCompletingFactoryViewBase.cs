/*
 * Wraps a supplied scene node tree in a Node that takes the tree's bounds, attaches it as a child
 * and resolves five named descendants (Modes, okBtn, ShareChb, factoryStates, prizeText), throwing
 * ViewVerificationException when one is absent. Each state method sends one fixed string event to
 * the StateMachine of one of those nodes, through ContextMarshaller or directly. Clicks on the
 * button and checkbox pass through overridable dispatchers to two public events. Dispose removes
 * both click subscriptions before calling base disposal, so the child nodes stop calling back into
 * this view.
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
    /// Being a Node itself, the wrapper is placed in the scene in place of the raw tree, and
    /// subclasses reach the resolved nodes through the protected fields below.
    /// </summary>
    public class CandylandMagicPopupsCompletingFactoryViewBase: Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsCompletingFactoryViewBase", null);
        /// <summary>
        /// All of these are assigned once in InitializeComponent and are never reassigned in this
        /// class, so the public getters always return the nodes found at construction.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;
        protected CheckBoxNode _shareChb;
        protected Node _factoryStates;
        protected BitmapTextNode _prizeText;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public Node FactoryStates { get { return _factoryStates; } }
        public BitmapTextNode PrizeText { get { return _prizeText; } }
        #region Constructors

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read for the base
        /// constructor before any other step. The bounds are copied and the tree attached before
        /// the lookups run, so if a lookup throws, the tree is already a child of a wrapper the
        /// caller never receives.
        /// </summary>
        public CandylandMagicPopupsCompletingFactoryViewBase(Node root): base(root.Game, root.ContentManager)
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
        /// Raised only by OnokBtnClicked. When nothing is subscribed, a click is logged and nothing
        /// else happens.
        /// </summary>
        public event Action okBtnClicked;
        public event Action ShareChbClicked;
        #endregion

        #region Component Initialization

        /// <summary>
        /// The lookups nest: okBtn, ShareChb and factoryStates are searched under _modes, and
        /// prizeText under _factoryStates. Each parent must therefore resolve first, and a
        /// prizeText placed anywhere outside factoryStates makes construction throw. Click handlers
        /// are attached only after all five checks pass.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node >("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode >("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _shareChb = _modes.BfSearch<CheckBoxNode >("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _factoryStates = _modes.BfSearch<Node >("factoryStates");
            if (_factoryStates == null) throw new ViewVerificationException("Can not find field _factoryStates");
            _prizeText = _factoryStates.BfSearch<BitmapTextNode >("prizeText");
            if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
            _okBtn.Clicked += OnokBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
        }
        #endregion

        #region .Modes State Methods
        /// <summary>
        /// Each state method sends one fixed string event to one node's StateMachine. This plain
        /// variant hands the send, bound to this view's Game, to ContextMarshaller.MarshalAsync.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game,()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, it runs directly on the calling thread and the log line is
        /// skipped. Every other _Sync method follows the same pattern.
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
        /// <summary>
        /// The sound events go to the button's own state machine, not to _modes.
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
        #region .ShareChb State Methods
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
        #region .factoryStates State Methods
        /// <summary>
        /// The map_0, map_1 and map_2 events all target the factoryStates state machine. These
        /// methods keep no record of which event was sent last.
        /// </summary>
        public void factoryStates_map_2()
        {
            Log.Info("Sending event factoryStates map_2");
            ContextMarshaller.MarshalAsync(this.Game,()=>_factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
        }
        
        public void factoryStates_map_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event factoryStates map_2");
                ContextMarshaller.Marshal(this.Game,() => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
            }
            else
            {
                _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
            }
        }
        public void factoryStates_map_1()
        {
            Log.Info("Sending event factoryStates map_1");
            ContextMarshaller.MarshalAsync(this.Game,()=>_factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
        }
        
        public void factoryStates_map_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event factoryStates map_1");
                ContextMarshaller.Marshal(this.Game,() => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
            }
            else
            {
                _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
            }
        }
        public void factoryStates_map_0()
        {
            Log.Info("Sending event factoryStates map_0");
            ContextMarshaller.MarshalAsync(this.Game,()=>_factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
        }
        
        public void factoryStates_map_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event factoryStates map_0");
                ContextMarshaller.Marshal(this.Game,() => _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
            }
            else
            {
                _factoryStates.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
            }
        }
        #endregion

        #region Dispatchers

        /// <summary>
        /// Protected virtual, so a subclass can add work or decide not to raise the public event.
        /// The null check prevents a NullReferenceException when no one has subscribed.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }
        #endregion

        #region IDisposable methods
        /// <summary>
        /// Removes the click handlers so the buttons hold no delegates to this view after disposal.
        /// The null checks let Dispose run even when the lookups stopped before these fields were
        /// set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
