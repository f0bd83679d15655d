/*
 * Wraps a loaded tooltip panel scene. It adds the root as a child, copies its bounds, and finds
 * the node named "tooltip" in lower case; if that node is absent, it throws
 * ViewVerificationException. The view only drives that node's state machine with "show", "hide"
 * and "hide_anim". Each is sent through ContextMarshaller or, via the _Sync form with marshal
 * false, directly on the calling thread. It has no input events and does not override Dispose.
 */
namespace Solrivex.Features.Challenges.BaseViews
{
    using Pulse.Scene;
    using System.Diagnostics;

    public class Challenge_panelTooltipViewBase : Node
    {
        protected Node _root;
        protected Node _tooltip;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Tooltip
        {
            get { return _tooltip; }
        }

        /// <summary>
        /// A null root throws NullReferenceException in the base call, before the body runs.
        /// </summary>
        public Challenge_panelTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

            // The lookup runs after AddChild, so a missing tooltip node makes the constructor
            // throw with the root already attached.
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
        /// Searches for "tooltip" in lower case, while the property is Tooltip. The exception text
        /// names the field _tooltip.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            {
                _tooltip = _root.BfSearch<Node>("tooltip");
                if (_tooltip == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltip");

            }
        }

        /// <summary>
        /// "hide_anim" and "hide" are separate event names. This method logs, then queues
        /// "hide_anim" through ContextMarshaller.MarshalAsync.
        /// </summary>
        public void tooltip_hide_anim()
        {
            Log.Info("Sending event tooltip hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")); });
        }

        /// <summary>
        /// With marshal false, the event is sent on the calling thread and no log entry is written.
        /// </summary>
        public void tooltip_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")); });
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Sends "show" to the tooltip state machine.
        /// </summary>
        public void tooltip_show()
        {
            Log.Info("Sending event tooltip show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); });
        }

        public void tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); });
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "hide", a separate event from "hide_anim".
        /// </summary>
        public void tooltip_hide()
        {
            Log.Info("Sending event tooltip hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); });
        }

        public void tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); });
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// One logger per class, shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Challenge_panelTooltipViewBase");
    }
}
