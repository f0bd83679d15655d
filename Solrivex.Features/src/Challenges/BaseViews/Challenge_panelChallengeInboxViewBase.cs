/*
 * Wraps a loaded inbox panel scene. It adds the root as a child, copies its bounds, and finds the
 * node named "Modes"; without that node, construction throws ViewVerificationException. The view
 * has no buttons or events. It only sends "hide", "show" and "empty" to the Modes node's state
 * machine, each through ContextMarshaller or, in the _Sync form with marshal false, directly on
 * the calling thread. Nothing is subscribed, so Dispose is not overridden here.
 */
namespace Solrivex.Features.Challenges.BaseViews
{
    using Pulse.Scene;
    using System.Diagnostics;

    public class Challenge_panelChallengeInboxViewBase : Node
    {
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
        /// A null root throws NullReferenceException in the base call. A root lacking "Modes"
        /// throws after it has already been added as a child.
        /// </summary>
        public Challenge_panelChallengeInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The exception text names the field _modes, not the scene name "Modes" that was searched
        /// for.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            {
                _modes = _root.BfSearch<Node>("Modes");
                if (_modes == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            }
        }

        /// <summary>
        /// Logs on the calling thread, then hands the "hide" event to
        /// ContextMarshaller.MarshalAsync.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// With marshal false, the event skips both the marshaller and the log line and is sent on
        /// the calling thread.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" to the Modes state machine, with a matching _Sync form.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); });
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "empty" is an event name, like "show" and "hide". This view keeps no count or data about
        /// the panel's contents.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// One logger per class, shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Challenge_panelChallengeInboxViewBase");
    }
}
