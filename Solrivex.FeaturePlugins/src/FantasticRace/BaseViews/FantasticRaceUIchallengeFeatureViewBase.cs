#pragma warning disable 109

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Newtonsoft.Json;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// A Node subclass that becomes the parent of the supplied root; its fields are filled once in
    /// InitializeComponent.
    /// </summary>
    public class FantasticRaceUIchallengeFeatureViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FantasticRaceUIchallengeFeatureViewBase));

        protected Node _root;

        /// <summary>
        /// Receives the idle, hide, show and empty events, and is the scope in which _timerStates
        /// is searched.
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// Searched within _modes, so the timerStates node must sit under Modes; it receives the
        /// timer_* events.
        /// </summary>
        protected Node _timerStates;

        /// <summary>
        /// Searched within _timerStates; no method here sends events to it, and it is only exposed
        /// through TimerText.
        /// </summary>
        protected BitmapTextNode _timerText;

        public Node SceneRoot
        {
            get { return this._root; }
        }

        public Node Modes
        {
            get { return this._modes; }
        }

        public Node TimerStates
        {
            get { return this._timerStates; }
        }

        public BitmapTextNode TimerText
        {
            get { return this._timerText; }
        }
        /// <summary>
        /// A null root throws NullReferenceException while the base-call arguments are evaluated.
        /// The root is attached before InitializeComponent, so it is already a child of this node
        /// when a failed lookup throws.
        /// </summary>
        public FantasticRaceUIchallengeFeatureViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup depends on the one before it. If Modes is missing, the error names _modes
        /// and the deeper searches never run. The scene name "Modes" is capitalised while the
        /// others are lower camel case, so renaming a node, for example timerStates, produces "Can
        /// not find field _timerStates".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._modes = this._root.BfSearch<Node>("Modes");
            if (this._modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            this._timerStates = this._modes.BfSearch<Node>("timerStates");
            if (this._timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            this._timerText = this._timerStates.BfSearch<BitmapTextNode>("timerText");
            if (this._timerText == null)
                throw new ViewVerificationException("Can not find field _timerText");
        }

        /// <summary>
        /// Hands the idle send to ContextMarshaller.MarshalAsync with Game and discards the result;
        /// _modes is read only when the lambda runs.
        /// </summary>
        public void Modes_idle()
        {
            Log.Info("Sending event Modes idle");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")));
        }
    
        /// <summary>
        /// With marshal false, the event is sent directly on the calling thread without logging,
        /// and any exception from SendEvent reaches the caller.
        /// </summary>
        public void Modes_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes idle");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("idle"));
            }
        }
    
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
    
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
    
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
    
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
    
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
    
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
    
        /// <summary>
        /// The timerStates methods send timer_-prefixed strings to _timerStates only, so hide on
        /// Modes and timer_hide on timerStates act on two separate state machines.
        /// </summary>
        public void timerStates_timer_hide()
        {
            Log.Info("Sending event timerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }
    
        public void timerStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_hide");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }
    
        public void timerStates_timer_blink()
        {
            Log.Info("Sending event timerStates timer_blink");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
        }
    
        public void timerStates_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_blink");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
            }
        }
    
        public void timerStates_timer_empty()
        {
            Log.Info("Sending event timerStates timer_empty");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
        }
    
        public void timerStates_timer_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_empty");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_empty"));
            }
        }
    
        public void timerStates_timer_show()
        {
            Log.Info("Sending event timerStates timer_show");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }
    
        public void timerStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_show");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }
    
        /// <summary>
        /// Like the other timer events, this one only sends its string and does not touch the
        /// content of timerText.
        /// </summary>
        public void timerStates_timer_static()
        {
            Log.Info("Sending event timerStates timer_static");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }
    
        public void timerStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_static");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }
    }
}
