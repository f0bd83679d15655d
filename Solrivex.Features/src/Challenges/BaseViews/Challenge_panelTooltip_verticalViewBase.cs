/*
 * Wraps a loaded vertical tooltip scene and behaves the same as Challenge_panelTooltipViewBase,
 * differing only in its logger name. The root is added as a child and its bounds copied.
 * Construction throws ViewVerificationException if no node named "tooltip" is found. The public
 * methods send "show", "hide" or "hide_anim" to that node's state machine. They go through
 * ContextMarshaller, or directly on the calling thread when a _Sync method gets marshal false.
 * There are no input events and no Dispose override.
 */
namespace Solrivex.Features.Challenges.BaseViews
{
    using Pulse.Scene;
    using System.Diagnostics;

    public class Challenge_panelTooltip_verticalViewBase : Node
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
        public Challenge_panelTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Searches for "tooltip" in lower case. The exception text names the field _tooltip, not
        /// the scene name.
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
        /// Logs, then queues "hide_anim" through ContextMarshaller.MarshalAsync. This is a separate
        /// event name from "hide".
        /// </summary>
        public void tooltip_hide_anim()
        {
            Log.Info("Sending event tooltip hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")); });
        }

        /// <summary>
        /// With marshal true, the event goes through ContextMarshaller.Marshal with logging. With
        /// false, it is sent on the calling thread with no log entry.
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
        /// Sends "hide", separate from "hide_anim".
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
        /// One logger per class, named for the vertical variant so its entries can be told apart
        /// from the other tooltip view.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Challenge_panelTooltip_verticalViewBase");
    }
}
