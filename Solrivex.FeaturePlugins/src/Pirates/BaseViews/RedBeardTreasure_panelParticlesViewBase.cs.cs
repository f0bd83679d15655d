/*
 * Wraps the particles scene tree in a Pulse.Scene.Node. It copies the root's bounds, adds the root
 * as a child, and finds the single "Modes" node, throwing ViewVerificationException if it is
 * absent. The show and hide pairs send those strings as ParamEvents to Modes' state machine. Each
 * pair has a version that passes the send to ContextMarshaller.MarshalAsync and a _Sync version
 * that uses ContextMarshaller.Marshal or, with marshal false, sends at once without logging.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse;
using Solrivex.BaseViews;
using System.Runtime.InteropServices;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    using ILogger = global::MetroLog.ILogger;

    /// <summary>
    /// Creates a base for view panelParticles 
    /// </summary>
    public class RedBeardTreasure_panelParticlesViewBase : Pulse.Scene.Node {
        private static readonly ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(
            nameof(RedBeardTreasure_panelParticlesViewBase));

        /// <summary>
        /// Gets a generic scene root, used for prefabs. For ViewMediator, it's the CCBI root.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }

        /// <summary>
        /// Holds the constructor argument. Modes is searched for from it.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Gets a field named [modes]
        /// </summary>
        public Pulse.Scene.Node Modes {
            get {
                return _modes;
            }
        }

        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Reads Game and ContentManager from root, so root must be non-null. If Modes is missing,
        /// the throw comes after root has been added as a child.
        /// </summary>
        public RedBeardTreasure_panelParticlesViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Only one lookup here. A null result means the event methods could never reach a state
        /// machine, so it throws instead.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }




        /// <summary>
        /// The closure reads _modes when MarshalAsync runs it, and nothing is awaited.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// marshal defaults to true, which logs and uses Marshal. False sends at once and skips the
        /// log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_show, with the string "hide".
        /// </summary>
        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void Modes_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
    }

}
