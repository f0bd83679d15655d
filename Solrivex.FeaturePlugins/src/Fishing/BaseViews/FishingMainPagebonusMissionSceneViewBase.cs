/*
 * Wraps a bonus mission scene node and resolves twelve named descendants once, at construction. It
 * exposes them as getter-only properties, along with methods that send string events to three
 * state machines: Modes, bonusMissionStates and missionCastTextStates. InitializeComponent runs
 * after the root is adopted as a child. Its lookups form a chain in which several searches start
 * from nodes found earlier, and five of the nodes are fetched as BitmapTextNode. Each event has a
 * queued form built on ContextMarshaller.MarshalAsync and a _Sync form. The _Sync form uses
 * ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly. The lifecycle
 * overrides add trace logging and defer to the base.
 */
using Pulse;

using MetroLog;

using Solrivex.Common;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Wraps a scene node for the bonus mission view. The constructor resolves every named child up
    /// front, so a scene missing any of them fails at construction rather than on first use.
    /// </summary>
    public class FishingMainPagebonusMissionSceneViewBase : Node
    {
        /// <summary>
        /// Holds the same node passed to the constructor, and every lookup chain starts from it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Searched under the root. flyItemHolder, mergeText, missionWinHolder, bonusMissionStates
        /// and blackout are all searched under it, so in the scene they must sit beneath Modes.
        /// </summary>
        protected Node _modes;
        protected Node _flyItemHolder;
        /// <summary>
        /// In InitializeComponent it serves only as the search scope for missionWinText.
        /// </summary>
        protected Node _mergeText;
        /// <summary>
        /// Looked up under mergeText, not directly under Modes.
        /// </summary>
        protected BitmapTextNode _missionWinText;
        protected Node _missionWinHolder;
        /// <summary>
        /// Serves as the search scope for missionFishCount, missionLbsCount, missionCastTextStates
        /// and missionTimesCount. Its StateMachine also receives the mission_0, mission_1 and
        /// mission_2 events.
        /// </summary>
        protected Node _bonusMissionStates;
        protected BitmapTextNode _missionFishCount;
        protected BitmapTextNode _missionLbsCount;
        /// <summary>
        /// Nested under bonusMissionStates. It is the search scope for missionCastCount and the
        /// target of the hook_last and hook_default events.
        /// </summary>
        protected Node _missionCastTextStates;
        /// <summary>
        /// The only lookup two levels below bonusMissionStates. It can resolve only after
        /// missionCastTextStates has.
        /// </summary>
        protected BitmapTextNode _missionCastCount;
        protected BitmapTextNode _missionTimesCount;
        /// <summary>
        /// Verified last. If blackout is missing, construction still aborts after every earlier
        /// lookup has succeeded.
        /// </summary>
        protected Node _blackout;

        /// <summary>
        /// The wrapped scene node passed to the constructor, not this wrapper itself.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Like the properties below, it has no setter and returns the field set during
        /// construction. Subclasses can still reassign the protected fields.
        /// </summary>
        public Node Modes { get { return _modes; } }

        public Node FlyItemHolder { get { return _flyItemHolder; } }

        public Node MergeText { get { return _mergeText; } }

        public BitmapTextNode MissionWinText { get { return _missionWinText; } }

        public Node MissionWinHolder { get { return _missionWinHolder; } }

        public Node BonusMissionStates { get { return _bonusMissionStates; } }

        public BitmapTextNode MissionFishCount { get { return _missionFishCount; } }

        public BitmapTextNode MissionLbsCount { get { return _missionLbsCount; } }

        public Node MissionCastTextStates { get { return _missionCastTextStates; } }

        public BitmapTextNode MissionCastCount { get { return _missionCastCount; } }

        public BitmapTextNode MissionTimesCount { get { return _missionTimesCount; } }

        public Node Blackout { get { return _blackout; } }


        /// <summary>
        /// The wrapper takes the root's bounds and adopts the root as its only child. Child lookup
        /// runs after AddChild, and it throws ViewVerificationException if a named node is absent.
        /// </summary>
        public FishingMainPagebonusMissionSceneViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the root's rectangle makes the wrapper report the same bounds as the scene
            // it holds.
            this.BoundingRect = root.BoundingRect;
            // AddChild attaches the root to this wrapper, but the lookups that follow search from
            // the root and its descendants, not from the wrapper.
            this.AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // The override adds a trace line and then defers to the base implementation unchanged.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // As with OnInitialize, only a trace line is added before the base call.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Shared by all instances. Trace output marks construction and the init/deinit lifecycle;
        /// Info output marks each marshalled event send.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingMainPagebonusMissionSceneViewBase");

        /// <summary>
        /// Lookups are scoped to a parent found earlier, so order matters. Modes must resolve
        /// before its children, mergeText before missionWinText, bonusMissionStates before its
        /// counters, and missionCastTextStates before missionCastCount. Reordering would search a
        /// null parent.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _flyItemHolder = _modes.BfSearch<Pulse.Scene.Node>("flyItemHolder");
            if (_flyItemHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flyItemHolder");
            _mergeText = _modes.BfSearch<Pulse.Scene.Node>("mergeText");
            if (_mergeText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mergeText");
            _missionWinText = _mergeText.BfSearch<Pulse.Scene.BitmapTextNode>("missionWinText");
            if (_missionWinText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionWinText");
            _missionWinHolder = _modes.BfSearch<Pulse.Scene.Node>("missionWinHolder");
            if (_missionWinHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionWinHolder");
            _bonusMissionStates = _modes.BfSearch<Pulse.Scene.Node>("bonusMissionStates");
            if (_bonusMissionStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusMissionStates");
            _missionFishCount = _bonusMissionStates.BfSearch<Pulse.Scene.BitmapTextNode>("missionFishCount");
            if (_missionFishCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionFishCount");
            _missionLbsCount = _bonusMissionStates.BfSearch<Pulse.Scene.BitmapTextNode>("missionLbsCount");
            if (_missionLbsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionLbsCount");
            _missionCastTextStates = _bonusMissionStates.BfSearch<Pulse.Scene.Node>("missionCastTextStates");
            if (_missionCastTextStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionCastTextStates");
            _missionCastCount = _missionCastTextStates.BfSearch<Pulse.Scene.BitmapTextNode>("missionCastCount");
            if (_missionCastCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionCastCount");
            _missionTimesCount = _bonusMissionStates.BfSearch<Pulse.Scene.BitmapTextNode>("missionTimesCount");
            if (_missionTimesCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _missionTimesCount");
            _blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
            if (_blackout == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _blackout");
        }

        #region Modes

        
        /// <summary>
        /// Queues the event on the game thread and returns at once, so the state machine may not
        /// have changed yet when this returns.
        /// </summary>
        public void Modes_mission_collect()
        {
            Log.Info("Sending event Modes mission_collect");

            // The lambda reads _modes when the game thread runs it, not when it is queued. Each
            // call builds a new ParamEvent<string> whose payload is the event name.
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_collect")));
        }
        
        /// <summary>
        /// With marshal true, the call runs the send on the game thread via Marshal and waits for
        /// it. With marshal false, it sends on the caller's thread with no logging, so the caller
        /// must already be on the game thread.
        /// </summary>
        public void Modes_mission_collect_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, a call with no argument takes the logged,
            // marshalled branch.
            if (marshal)
            {
                Log.Info("Sending event Modes mission_collect");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_collect")));
            }
            else
            {
                // This branch writes no Info line, so direct sends do not show up in the log.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_collect"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as above, with the event name mission_hide_anim.
        /// </summary>
        public void Modes_mission_hide_anim()
        {
            Log.Info("Sending event Modes mission_hide_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_hide_anim")));
        }
        
        /// <summary>
        /// Same branching as Modes_mission_collect_Sync, sending mission_hide_anim to Modes.
        /// </summary>
        public void Modes_mission_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes mission_hide_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_hide_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_hide_anim"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as above, with the event name mission_completed.
        /// </summary>
        public void Modes_mission_completed()
        {
            Log.Info("Sending event Modes mission_completed");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_completed")));
        }
        
        /// <summary>
        /// Same branching as Modes_mission_collect_Sync, sending mission_completed to Modes.
        /// </summary>
        public void Modes_mission_completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes mission_completed");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_completed")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_completed"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as above, with the event name mission_empty.
        /// </summary>
        public void Modes_mission_empty()
        {
            Log.Info("Sending event Modes mission_empty");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_empty")));
        }
        
        /// <summary>
        /// Same branching as Modes_mission_collect_Sync, sending mission_empty to Modes.
        /// </summary>
        public void Modes_mission_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes mission_empty");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_empty"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as above, with the event name mission_active.
        /// </summary>
        public void Modes_mission_active()
        {
            Log.Info("Sending event Modes mission_active");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_active")));
        }
        
        /// <summary>
        /// Same branching as Modes_mission_collect_Sync, sending mission_active to Modes.
        /// </summary>
        public void Modes_mission_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes mission_active");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_active")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_active"));
            }
        }
        #endregion
        #region bonusMissionStates

        
        /// <summary>
        /// Targets the bonusMissionStates state machine, not Modes. The event name string must
        /// match a state-machine event exactly.
        /// </summary>
        public void bonusMissionStates_mission_2()
        {
            Log.Info("Sending event bonusMissionStates mission_2");

            // The lambda reads _bonusMissionStates when it runs on the game thread. The log line
            // names that node, so these sends can be told apart from Modes sends.
            ContextMarshaller.MarshalAsync(Game, () =>
                _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_2")));
        }
        
        /// <summary>
        /// Same branching as Modes_mission_collect_Sync, but aimed at bonusMissionStates with the
        /// event name mission_2.
        /// </summary>
        public void bonusMissionStates_mission_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bonusMissionStates mission_2");

                ContextMarshaller.Marshal(Game, () =>
                    _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_2")));
            }
            else
            {
                _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_2"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as bonusMissionStates_mission_2, with the event name mission_1.
        /// </summary>
        public void bonusMissionStates_mission_1()
        {
            Log.Info("Sending event bonusMissionStates mission_1");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_1")));
        }
        
        /// <summary>
        /// Same branching as the other _Sync methods, sending mission_1 to bonusMissionStates.
        /// </summary>
        public void bonusMissionStates_mission_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bonusMissionStates mission_1");

                ContextMarshaller.Marshal(Game, () =>
                    _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_1")));
            }
            else
            {
                _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_1"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as bonusMissionStates_mission_2, with the event name mission_0.
        /// </summary>
        public void bonusMissionStates_mission_0()
        {
            Log.Info("Sending event bonusMissionStates mission_0");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_0")));
        }
        
        /// <summary>
        /// Same branching as the other _Sync methods, sending mission_0 to bonusMissionStates.
        /// </summary>
        public void bonusMissionStates_mission_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bonusMissionStates mission_0");

                ContextMarshaller.Marshal(Game, () =>
                    _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_0")));
            }
            else
            {
                _bonusMissionStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mission_0"));
            }
        }
        #endregion
        #region missionCastTextStates

        
        /// <summary>
        /// Targets the missionCastTextStates state machine. It is nested under bonusMissionStates,
        /// but it receives its own events.
        /// </summary>
        public void missionCastTextStates_hook_last()
        {
            Log.Info("Sending event missionCastTextStates hook_last");

            // The event goes to _missionCastTextStates.StateMachine only, not to its parent
            // bonusMissionStates.
            ContextMarshaller.MarshalAsync(Game, () =>
                _missionCastTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hook_last")));
        }
        
        /// <summary>
        /// Same branching as Modes_mission_collect_Sync, aimed at missionCastTextStates with the
        /// event name hook_last.
        /// </summary>
        public void missionCastTextStates_hook_last_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event missionCastTextStates hook_last");

                ContextMarshaller.Marshal(Game, () =>
                    _missionCastTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hook_last")));
            }
            else
            {
                _missionCastTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hook_last"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as missionCastTextStates_hook_last, with the event name
        /// hook_default.
        /// </summary>
        public void missionCastTextStates_hook_default()
        {
            Log.Info("Sending event missionCastTextStates hook_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _missionCastTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hook_default")));
        }
        
        /// <summary>
        /// Same branching as the other _Sync methods, sending hook_default to
        /// missionCastTextStates.
        /// </summary>
        public void missionCastTextStates_hook_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event missionCastTextStates hook_default");

                ContextMarshaller.Marshal(Game, () =>
                    _missionCastTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hook_default")));
            }
            else
            {
                // With marshal false, the send runs on the caller's thread and writes no log line.
                _missionCastTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hook_default"));
            }
        }
        #endregion
    }
}
