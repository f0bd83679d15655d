/*
 * Wraps a loaded scene tree as a view node and exposes, as C# methods, the named events that the
 * tree's "Modes" node accepts through its state machine. The constructor takes the game, content
 * manager and bounds from the root and attaches the root as a child. It then looks up "Modes" once
 * and keeps it in _modes, which every event method uses afterwards. Each event comes as a pair:
 * one method hands the send to Game.MarshalAsync, and a _Sync method goes through Game.Marshal or,
 * when asked, sends directly on the caller's thread.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews {
    public class FarmHLCropsCrop_cornViewBase : Node {
        /// <summary>
        /// Scene tree passed to the constructor; assigned in InitializeComponent and exposed
        /// read-only through SceneRoot.
        /// </summary>
        protected Node _root;
                    /// <summary>
                    /// Node named "Modes" found under _root; every Modes_* method sends to its
                    /// StateMachine, so after a successful construction this is never null.
                    /// </summary>
                    protected Node _modes;
            public Node SceneRoot { 
                get {
                    return _root;
                }
            }
                            public Node Modes {
                    get {
                        return _modes;
                    }
                }
        /// <summary>
        /// Order matters here: bounds and parenting come before the lookup, so if "Modes" is
        /// missing, the exception leaves the constructor after root has already been added as a
        /// child.
        /// </summary>
        public FarmHLCropsCrop_cornViewBase(Node root) : base(root.Game, root.ContentManager) {
            // Log is a static field, so it is initialised before this first use, even though it is
            // declared at the end of the class.
            Log.Trace("Constructor");
                        BoundingRect = root.BoundingRect;
            AddChild(root);
                        InitializeComponent(root);
        }
        /// <summary>
        /// Only adds a trace entry around the base initialisation; no view state changes here.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Mirrors OnInitialize; _root and _modes keep their references after deinitialisation.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Resolves the required child once, through BfSearch by name; a missing node fails at once
        /// with ViewVerificationException instead of leaving _modes null for the event methods.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
                        _modes = _root.BfSearch<Node>("Modes");
                        if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
                    }

                    /// <summary>
                    /// The Info entry is written on the calling thread; only the SendEvent call is
                    /// wrapped in the lambda given to Game.MarshalAsync.
                    /// </summary>
                    public void Modes_step_1() { 
            Log.Info("Sending event Modes step_1");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")) );
        }
        /// <summary>
        /// With marshal true (the default) this logs and passes the send to Game.Marshal; with
        /// false it skips the log and calls SendEvent on the calling thread. For example,
        /// Modes_step_1_Sync(false) delivers ParamEvent&lt;string&gt;("step_1") before returning
        /// and writes no Info entry.
        /// </summary>
        public void Modes_step_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_1");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }
        
                    public void Modes_step_3() { 
            Log.Info("Sending event Modes step_3");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")) );
        }
        public void Modes_step_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_3");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
        }
        
                    public void Modes_step_2() { 
            Log.Info("Sending event Modes step_2");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")) );
        }
        public void Modes_step_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_2");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }
        
                    public void Modes_step_5() { 
            Log.Info("Sending event Modes step_5");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")) );
        }
        public void Modes_step_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_5");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
            }
        }
        
                    /// <summary>
                    /// Same pattern as Modes_step_1; the text after "Modes_" in each method name is
                    /// exactly the event string sent, here "step_3_4".
                    /// </summary>
                    public void Modes_step_3_4() { 
            Log.Info("Sending event Modes step_3_4");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")) );
        }
        public void Modes_step_3_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_3_4");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            }
        }
        
                    public void Modes_step_0_1() { 
            Log.Info("Sending event Modes step_0_1");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")) );
        }
        /// <summary>
        /// Passing false is only meaningful when the caller is already where the state machine may
        /// be driven directly, since no marshalling happens on that branch.
        /// </summary>
        public void Modes_step_0_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_0_1");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            }
        }
        
                    public void Modes_step_2_3() { 
            Log.Info("Sending event Modes step_2_3");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")) );
        }
        public void Modes_step_2_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_2_3");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            }
        }
        
                    public void Modes_step_4_5() { 
            Log.Info("Sending event Modes step_4_5");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")) );
        }
        public void Modes_step_4_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_4_5");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            }
        }
        
                    public void Modes_step_1_2() { 
            Log.Info("Sending event Modes step_1_2");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")) );
        }
        public void Modes_step_1_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_1_2");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            }
        }
        
                    /// <summary>
                    /// Each call builds a fresh ParamEvent&lt;string&gt;; nothing is cached between
                    /// sends.
                    /// </summary>
                    public void Modes_step_4() { 
            Log.Info("Sending event Modes step_4");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")) );
        }
        public void Modes_step_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_4");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            }
        }
        
                    public void Modes_step_0() { 
            Log.Info("Sending event Modes step_0");
            Game.MarshalAsync(() => 
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")) );
        }
        /// <summary>
        /// Same as the other _Sync methods, sending "step_0"; the Info entry appears only on the
        /// marshalled branch.
        /// </summary>
        public void Modes_step_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes step_0");
                Game.Marshal(() => 
    _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")) );
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
        }
            /// <summary>
            /// One logger per class, shared by all instances; it carries the Trace lifecycle
            /// entries and the Info event entries.
            /// </summary>
            static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_cornViewBase");
    }
}
