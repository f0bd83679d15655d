/*
 * Wraps a loaded scene node and sends named string events to the state machine of its Modes
 * descendant. The constructor copies the root's bounds, adds the root as this node's child, and
 * then finds Modes with BfSearch. Once construction succeeds, _modes is non-null unless a subclass
 * reassigns it, so the event methods use it without checks. Each event has two forms. The queued
 * form logs and hands the send to ContextMarshaller.MarshalAsync. The _Sync form either goes
 * through ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly. The
 * lifecycle overrides only add trace lines around the base behaviour.
 */
using Pulse;

using MetroLog;

using Solrivex.Common;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Wraps a part scene and verifies only the Modes child. Every event below goes to the Modes
    /// state machine.
    /// </summary>
    public class FishingMainPagePartViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which is also this wrapper's only added child.
        /// The Modes lookup starts from it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The event lambdas read this field when they run, not when they are queued.
        /// </summary>
        protected Node _modes;

        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }


        /// <summary>
        /// Lookup happens after the root is attached. A scene without a Modes node throws
        /// ViewVerificationException here.
        /// </summary>
        public FishingMainPagePartViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the root's rectangle makes the wrapper report the same bounds as the scene
            // it holds.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }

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
        /// Static, so every instance logs under the same name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingMainPagePartViewBase");

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
        }

        #region Modes

        
        /// <summary>
        /// Queued send to the game thread. It returns before the event is handled.
        /// </summary>
        public void Modes_anim_end()
        {
            Log.Info("Sending event Modes anim_end");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_end")));
        }
        
        /// <summary>
        /// With marshal false, the event is sent immediately on the calling thread and not logged.
        /// Use this only from the game thread.
        /// </summary>
        public void Modes_anim_end_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, a call with no argument takes the logged,
            // marshalled branch.
            if (marshal)
            {
                Log.Info("Sending event Modes anim_end");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_end")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_end"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as Modes_anim_end, with the event name anim. The string must match a
        /// Modes state-machine event exactly.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
        }
        
        /// <summary>
        /// Same branching as Modes_anim_end_Sync, with the event name anim.
        /// </summary>
        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }
        
        /// <summary>
        /// Same queued pattern, with the event name show.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Same queued pattern, with the event name empty.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                // This branch skips the Info log, so direct sends leave no log line.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        #endregion
    }
}
