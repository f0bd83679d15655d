/*
 * Turns a loaded scene node into a vertical tooltip view whose child nodes are located by name
 * when the view is built. Construction copies the root's bounds, makes the root a child, and then
 * walks down tooltip, tooltipType and timerTxt, each one searched inside the previous one. Callers
 * drive the view by sending fixed string events to the tooltip and tooltipType state machines,
 * asynchronously through ContextMarshaller, synchronously through it, or directly.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Input;
using Solrivex.Common.UI;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRace_panelTooltipEnd_verticalViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// These fields are filled once by InitializeComponent; after the constructor returns they
        /// are all non-null, because a failed lookup throws.
        /// </summary>
        protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tooltip;
		protected Pulse.Scene.Node _tooltipType;
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.Node Tooltip => _tooltip;
		public Pulse.Scene.Node TooltipType => _tooltipType;
		public Pulse.Scene.BitmapTextNode TimerTxt => _timerTxt;
        /// <summary>
        /// The root is added as a child before the lookups run, so a missing node throws after the
        /// root is already attached to this wrapper.
        /// </summary>
        public FantasticRace_panelTooltipEnd_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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

        /// <summary>
        /// Only traces and calls the base Node teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// The search chain is nested: tooltipType is sought inside tooltip and timerTxt inside
        /// tooltipType, so renaming or moving any of them in the scene makes construction throw
        /// ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
			_tooltip = _root.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null)
				throw new ViewVerificationException("Can not find field _tooltip");
			_tooltipType = _tooltip.BfSearch<Pulse.Scene.Node>("tooltipType");
			if (_tooltipType == null)
				throw new ViewVerificationException("Can not find field _tooltipType");
			_timerTxt = _tooltipType.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerTxt == null)
				throw new ViewVerificationException("Can not find field _timerTxt");
        }
        /// <summary>
        /// The send runs inside a lambda handed to ContextMarshaller.MarshalAsync with Game; only
        /// the log line runs on the calling thread.
        /// </summary>
        public void tooltip_show_tooltip()
		{
			Log.Info("Sending event tooltip show_tooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
		}

		/// <summary>
		/// The marshal flag picks the route: true logs and goes through ContextMarshaller.Marshal,
		/// while false sends at once on the current thread with no log entry.
		/// </summary>
		public void tooltip_show_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_tooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
			}
		}
		public void tooltip_hide_tooltip()
		{
			Log.Info("Sending event tooltip hide_tooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
		}

		/// <summary>
		/// Mirrors the show variant with the hide_tooltip event.
		/// </summary>
		public void tooltip_hide_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip hide_tooltip");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
			}
		}
		/// <summary>
		/// Targets tooltipType rather than tooltip; the event string itself carries the
		/// tooltipType_ prefix.
		/// </summary>
		public void tooltipType_tooltipType_challenge_timer_end()
		{
			Log.Info("Sending event tooltipType tooltipType_challenge_timer_end");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipType.StateMachine.SendEvent(new ParamEvent<string>("tooltipType_challenge_timer_end")));
		}

		public void tooltipType_tooltipType_challenge_timer_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipType tooltipType_challenge_timer_end");
				ContextMarshaller.Marshal(Game, () => _tooltipType.StateMachine.SendEvent(new ParamEvent<string>("tooltipType_challenge_timer_end")));
			}
			else
			{
				_tooltipType.StateMachine.SendEvent(new ParamEvent<string>("tooltipType_challenge_timer_end"));
			}
		}
		/// <summary>
		/// Sends the tooltipType_reminder string to the same tooltipType state machine, with the
		/// same async, marshalled and direct variants.
		/// </summary>
		public void tooltipType_tooltipType_reminder()
		{
			Log.Info("Sending event tooltipType tooltipType_reminder");
			ContextMarshaller.MarshalAsync(Game, () => _tooltipType.StateMachine.SendEvent(new ParamEvent<string>("tooltipType_reminder")));
		}

		public void tooltipType_tooltipType_reminder_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipType tooltipType_reminder");
				ContextMarshaller.Marshal(Game, () => _tooltipType.StateMachine.SendEvent(new ParamEvent<string>("tooltipType_reminder")));
			}
			else
			{
				_tooltipType.StateMachine.SendEvent(new ParamEvent<string>("tooltipType_reminder"));
			}
		}
		/// <summary>
		/// Logger named after the class; as a static field, it is initialized before the first
		/// constructor trace.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelTooltipEnd_verticalViewBase");
    }

}
