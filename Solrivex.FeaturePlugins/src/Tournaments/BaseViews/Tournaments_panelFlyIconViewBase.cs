/*
 * Wraps an already-built scene node as a view whose "Modes" descendant gets named state-machine
 * events. The constructor copies the root's bounds, adds the root as a child, then stores it and
 * looks up "Modes", so the event methods can rely on both fields being set. Each event (icon_anim,
 * icon_hide, icon_static) comes in two forms: one sent through the game's context marshaller with
 * MarshalAsync, and a _Sync form that uses Marshal or, when asked, calls the state machine
 * directly.
 */
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    public class Tournaments_panelFlyIconViewBase : Node
    {
        /// <summary>
        /// One static logger under a fixed name, shared by every instance, for lifecycle traces and
        /// event-send info lines.
        /// </summary>
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Tournaments_panelFlyIconViewBase");

        protected Node _root;

    
            protected Node _modes;
    

        public Node SceneRoot
        {
            get { return _root; }
        }

    
            public Node Modes
            {
                get { return _modes; }
            }
    

    
        /// <summary>
        /// Bounds are copied before AddChild, and lookup runs last, so a root without a "Modes"
        /// node throws ViewVerificationException from the constructor and no half-built view is
        /// returned.
        /// </summary>
        public Tournaments_panelFlyIconViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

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
        /// Runs once, from the constructor; _modes is never reassigned, so every event method
        /// targets the node found here.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // Constructor fields
            _root = root;

    
                // Search node hierarchy for fields

                _modes = _root.BfSearch<Node>("Modes");
                if (_modes == null)
                    throw new ViewVerificationException("Can not find field _modes");
            
        }
    

    
        public void Modes_icon_anim()
        {
            Log.Info("Sending event Modes icon_anim");
            // The send runs inside a lambda handed to the marshaller with Game, and this method
            // does not wait on its result.
            Pulse.ContextMarshaller.MarshalAsync(
                        Game,
                        () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_anim"))
                    );
        }
    
        /// <summary>
        /// With marshal set to false, the event is sent on the calling thread and the log line is
        /// skipped.
        /// </summary>
        public void Modes_icon_anim_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info("Sending event Modes icon_anim");
                Pulse.ContextMarshaller.Marshal(
                            Game,
                            () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_anim"))
                        );
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_anim"));
            }
        }
    
        public void Modes_icon_hide()
        {
            Log.Info("Sending event Modes icon_hide");
            // Same pattern as Modes_icon_anim, with the "icon_hide" event.
            Pulse.ContextMarshaller.MarshalAsync(
                        Game,
                        () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_hide"))
                    );
        }
    
        public void Modes_icon_hide_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info("Sending event Modes icon_hide");
                Pulse.ContextMarshaller.Marshal(
                            Game,
                            () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_hide"))
                        );
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_hide"));
            }
        }
    
        public void Modes_icon_static()
        {
            Log.Info("Sending event Modes icon_static");
            // Same pattern again, with the "icon_static" event.
            Pulse.ContextMarshaller.MarshalAsync(
                        Game,
                        () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_static"))
                    );
        }
    
        public void Modes_icon_static_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info("Sending event Modes icon_static");
                Pulse.ContextMarshaller.Marshal(
                            Game,
                            () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_static"))
                        );
            }
            else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_static"));
            }
        }
    
    }
}
