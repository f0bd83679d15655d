using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Media;
using Pulse.Particles;
using Solrivex.Machines;
using Solrivex.Network;
using Solrivex.Common;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// View base class for War_panelParticlesViewBase
    /// </summary>
    public class War_panelParticlesViewBase : Node
    {
        /// <summary>
        /// Logger of the class
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("War_panelParticlesViewBase");

#region Declarations

        /// <summary>
        /// Field Node which represent entire scene
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Container Modes
        /// </summary>
        protected Node _modes;

#endregion Declarations
        /// <summary>
        /// Field scene root
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Container Modes
        /// </summary>
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// The root is adopted as a child, and the view copies its bounds so its size matches the
        /// scene root.
        /// </summary>
        public War_panelParticlesViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Throws ViewVerificationException when the "Modes" node is missing.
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
        /// Only "Modes" is required here; the particle panel has no buttons and therefore no
        /// handlers to detach on dispose.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        /// <summary>
        /// Event is sent to state machine of Modes show
        /// </summary>
        public void Modes_show()
        {
            // "show" must be a state known to the Modes state machine.
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Event is sent to state machine of Modes show
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void Modes_show_Sync(bool marshal = true)
        {
            // With marshal set to false, the event is sent directly on the caller's thread and no
            // log line is written.
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of Modes hide
        /// </summary>
        public void Modes_hide()
        {
            // "hide" is a separate event from "show"; neither method checks which state is
            // current.
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Event is sent to state machine of Modes hide
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // Call this with marshal set to false only from the context that owns Game.
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

    }
}
