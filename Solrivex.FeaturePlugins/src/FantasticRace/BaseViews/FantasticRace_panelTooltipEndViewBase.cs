/*
 * Wraps a loaded scene node as a tooltip view and resolves its named descendants once, at
 * construction, exposing them through read-only properties. The constructor adopts the root's
 * bounds, attaches the root as a child, then looks up tooltip, tooltipType and timerTxt in that
 * nesting order, and fails if any is absent. The remaining methods each send one fixed string
 * event to the state machine of tooltip or tooltipType, either through ContextMarshaller with Game
 * or directly on the caller's thread.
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
    public class FantasticRace_panelTooltipEndViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// These fields are assigned only in InitializeComponent, and a null lookup throws there,
        /// so on any constructed instance none of them is null.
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
        /// The wrapper takes root's BoundingRect so that it covers the same area; if a descendant
        /// is missing, InitializeComponent throws and no instance is returned.
        /// </summary>
        public FantasticRace_panelTooltipEndViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds a trace entry and otherwise defers entirely to the base Node lifecycle.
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
        /// <summary>
        /// Each lookup starts from the node found in the step before, so timerTxt must lie under
        /// tooltipType, which must lie under tooltip; the first missing name raises
        /// ViewVerificationException and the later lookups never run.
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
        /// Logs, then passes the show_tooltip send to ContextMarshaller.MarshalAsync with Game
        /// instead of calling SendEvent on the current thread.
        /// </summary>
        public void tooltip_show_tooltip()
		{
			Log.Info("Sending event tooltip show_tooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
		}

		/// <summary>
		/// With marshal true, this logs and uses ContextMarshaller.Marshal instead of MarshalAsync;
		/// with false, it calls SendEvent immediately on the caller's thread and writes no log
		/// line.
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
		/// <summary>
		/// Follows the show pair's pattern, with hide_tooltip as the event string.
		/// </summary>
		public void tooltip_hide_tooltip()
		{
			Log.Info("Sending event tooltip hide_tooltip");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
		}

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
		/// This pair targets the tooltipType state machine; the method name puts the node name in
		/// front of the event string, which already starts with tooltipType_.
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
		/// Static initializers run before any instance constructor, so Log is ready for the
		/// constructor's trace call even though it is declared last.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRace_panelTooltipEndViewBase");
    }

}
