/*
 * Wraps a ready-made scene node as a task panel view. The constructor adds the root as a child,
 * copies its bounds, and finds a Modes button with difficultyLevelStates beneath it and seven text
 * nodes beneath that. It throws ViewVerificationException at the first node it cannot find.
 * Callers set the panel's state by sending string events to two state machines: Modes takes dis,
 * up, task_active, task_dis and task_regular, and difficultyLevelStates takes level_0, level_1 and
 * level_2. Each event has a fire-and-forget method and a _Sync method that can skip marshalling.
 * Clicks on Modes are passed on through ModesClicked, and Dispose detaches that handler.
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
    public partial class SideBetPopupstaskSceneViewBase : Node
    {
        #region Members
        /// <summary>
        /// Set once during construction, and every lookup starts from here or from a node found
        /// beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Looked up as a ButtonNode, so this one node both receives clicks and owns the state
        /// machine for the dis, up and task_* events.
        /// </summary>
        protected ButtonNode _modes;
        /// <summary>
        /// Searched under _modes, so it and every text node below it must sit inside the button's
        /// subtree in the scene.
        /// </summary>
        protected Node _difficultyLevelStates;

        /// <summary>
        /// All seven text nodes are searched under _difficultyLevelStates. The view only exposes
        /// them through properties and never writes to them itself.
        /// </summary>
        protected BitmapTextNode _winText;
        protected BitmapTextNode _hitText;
        protected BitmapTextNode _spinsText;
        protected BitmapTextNode _taskText;
        /// <summary>
        /// There are three indexed nodes, suffixed 0 to 2, which matches the three level events,
        /// level_0 to level_2, in count.
        /// </summary>
        protected BitmapTextNode _multiplier_0;
        protected BitmapTextNode _multiplier_1;
        protected BitmapTextNode _multiplier_2;
        #endregion Members
        
        #region Properties
        /// <summary>
        /// These accessors return the instances found at construction. None is null after the
        /// constructor returns, because a missing node throws first.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public ButtonNode Modes { get { return _modes; } }
        public Node DifficultyLevelStates { get { return _difficultyLevelStates; } }

        public BitmapTextNode WinText { get { return _winText; } }
        public BitmapTextNode HitText { get { return _hitText; } }
        public BitmapTextNode SpinsText { get { return _spinsText; } }
        public BitmapTextNode TaskText { get { return _taskText; } }
        public BitmapTextNode Multiplier_0 { get { return _multiplier_0; } }
        public BitmapTextNode Multiplier_1 { get { return _multiplier_1; } }
        public BitmapTextNode Multiplier_2 { get { return _multiplier_2; } }
        #endregion Properties
        
        #region Events C->V
        /// <summary>
        /// Raised from OnModesClicked each time the Modes button's Clicked fires. With no
        /// subscribers, the click is only logged.
        /// </summary>
        public event Action ModesClicked;
        #endregion Events C->V
        
        #region Constructors
        /// <summary>
        /// All lookups happen here, so a successfully constructed view has every field set. The
        /// root is attached by AddChild before the lookups, so a failed lookup leaves it attached
        /// to the partly built view.
        /// </summary>
        public SideBetPopupstaskSceneViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion Constructors

        #region Overrides
        /// <summary>
        /// Both lifecycle overrides only trace and defer to the base Node, adding no state.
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
            _modes = _root.BfSearch<ButtonNode>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _difficultyLevelStates = _modes.BfSearch<Node>("difficultyLevelStates");
            if (_difficultyLevelStates == null) throw new ViewVerificationException("Can not find field _difficultyLevelStates");
            _winText = _difficultyLevelStates.BfSearch<BitmapTextNode>("winText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText");
            _hitText = _difficultyLevelStates.BfSearch<BitmapTextNode>("hitText");
            if (_hitText == null) throw new ViewVerificationException("Can not find field _hitText");
            _spinsText = _difficultyLevelStates.BfSearch<BitmapTextNode>("spinsText");
            if (_spinsText == null) throw new ViewVerificationException("Can not find field _spinsText");
            _taskText = _difficultyLevelStates.BfSearch<BitmapTextNode>("taskText");
            if (_taskText == null) throw new ViewVerificationException("Can not find field _taskText");
            _multiplier_0 = _difficultyLevelStates.BfSearch<BitmapTextNode>("multiplier_0");
            if (_multiplier_0 == null) throw new ViewVerificationException("Can not find field _multiplier_0");
            _multiplier_1 = _difficultyLevelStates.BfSearch<BitmapTextNode>("multiplier_1");
            if (_multiplier_1 == null) throw new ViewVerificationException("Can not find field _multiplier_1");
            _multiplier_2 = _difficultyLevelStates.BfSearch<BitmapTextNode>("multiplier_2");
            if (_multiplier_2 == null) throw new ViewVerificationException("Can not find field _multiplier_2");

            _modes.Clicked += OnModesClicked;
        }
        #endregion Private
        
        #region States Communication

        /// <summary>
        /// dis
        /// </summary>
        public void Modes_dis()
        {
            // Passes the send to ContextMarshaller.MarshalAsync with Game and returns at once.
            // Every non-_Sync method below uses this pattern with its own target and event name.
            Log.Info("Sending event Modes dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("dis"))); ;
        }
        
        /// <summary>
        /// dis
        /// </summary>
        public void Modes_dis_Sync(Boolean marshal = true)
        {
            // When marshal is true, the send goes through ContextMarshaller.Marshal. When it is
            // false, the event reaches the state machine directly from the caller, without the
            // Log.Info line. Every _Sync method below has the same two branches.
            if (marshal)
            {
                Log.Info("Sending event Modes dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// up
        /// </summary>
        public void Modes_up()
        {
            Log.Info("Sending event Modes up");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("up"))); ;
        }
        
        /// <summary>
        /// up
        /// </summary>
        public void Modes_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes up");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }
        
        /// <summary>
        /// task_active
        /// </summary>
        public void Modes_task_active()
        {
            // The task_active, task_dis and task_regular events share the Modes state machine with
            // dis and up, so all five change the same button node.
            Log.Info("Sending event Modes task_active");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("task_active"))); ;
        }
        
        /// <summary>
        /// task_active
        /// </summary>
        public void Modes_task_active_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes task_active");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("task_active")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("task_active"));
            }
        }
        
        /// <summary>
        /// task_dis
        /// </summary>
        public void Modes_task_dis()
        {
            Log.Info("Sending event Modes task_dis");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("task_dis"))); ;
        }
        
        /// <summary>
        /// task_dis
        /// </summary>
        public void Modes_task_dis_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes task_dis");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("task_dis")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("task_dis"));
            }
        }
        
        /// <summary>
        /// task_regular
        /// </summary>
        public void Modes_task_regular()
        {
            Log.Info("Sending event Modes task_regular");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("task_regular"))); ;
        }
        
        /// <summary>
        /// task_regular
        /// </summary>
        public void Modes_task_regular_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes task_regular");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("task_regular")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("task_regular"));
            }
        }
        
        /// <summary>
        /// level_1
        /// </summary>
        public void difficultyLevelStates_level_1()
        {
            // Level events go to _difficultyLevelStates, a state machine separate from the Modes
            // one. The methods are declared in the order 1, 2, 0, but each is independent, so only
            // the order in which callers invoke them matters.
            Log.Info("Sending event difficultyLevelStates level_1");
            ContextMarshaller.MarshalAsync(Game, () => _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_1"))); ;
        }
        
        /// <summary>
        /// level_1
        /// </summary>
        public void difficultyLevelStates_level_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event difficultyLevelStates level_1");
                ContextMarshaller.Marshal(Game, () => _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_1")));
            }
            else
            {
                _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_1"));
            }
        }
        
        /// <summary>
        /// level_2
        /// </summary>
        public void difficultyLevelStates_level_2()
        {
            Log.Info("Sending event difficultyLevelStates level_2");
            ContextMarshaller.MarshalAsync(Game, () => _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_2"))); ;
        }
        
        /// <summary>
        /// level_2
        /// </summary>
        public void difficultyLevelStates_level_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event difficultyLevelStates level_2");
                ContextMarshaller.Marshal(Game, () => _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_2")));
            }
            else
            {
                _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_2"));
            }
        }
        
        /// <summary>
        /// level_0
        /// </summary>
        public void difficultyLevelStates_level_0()
        {
            Log.Info("Sending event difficultyLevelStates level_0");
            ContextMarshaller.MarshalAsync(Game, () => _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_0"))); ;
        }
        
        /// <summary>
        /// level_0
        /// </summary>
        public void difficultyLevelStates_level_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event difficultyLevelStates level_0");
                ContextMarshaller.Marshal(Game, () => _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_0")));
            }
            else
            {
                _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<String>("level_0"));
            }
        }

        #endregion States Communication
        
        #region Events S->V
        /// <summary>
        /// Virtual, so subclasses can add click handling; leaving out the base call stops
        /// ModesClicked from being raised. The null check avoids invoking an event with no
        /// subscribers, which would throw NullReferenceException.
        /// </summary>
        protected virtual void OnModesClicked()
        {
            Log.Info("ModesClicked");
            if (ModesClicked != null) { 
                ModesClicked();
            }
        }
        
        #endregion Events S->V
        
        #region Logger
        /// <summary>
        /// A single static logger is shared by all instances and is initialized before any
        /// constructor uses it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<SideBetPopupstaskSceneViewBase>();

        #endregion Logger

        #region Dispose
        /// <summary>
        /// Detaches OnModesClicked so the button stops calling into this view after disposal. The
        /// null check covers a view whose _modes was never assigned, and base.Dispose then runs
        /// either way.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            Log.Trace("Dispose");
            if (_modes != null)
                _modes.Clicked -= OnModesClicked;

            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}
