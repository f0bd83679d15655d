/*
 * Builds the vertical tooltip panel view with the same two lookups and the same five events as
 * FarmHL_panelTooltipEndViewBase. Construction attaches the root node, copies its bounds and finds
 * tooltip under the root and tooltipType under tooltip. It throws ViewVerificationException when
 * either is absent. Public methods send fixed string events, show_tooltip and hide_tooltip to the
 * tooltip state machine and the three tooltipType events to the tooltipType state machine. Each
 * comes in a MarshalAsync form and a _Sync form with an optional direct send.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Base class for FarmHL_panelTooltipEnd_vertical View.
    /// <para>
    /// Use only SceneRoot property, and view events
    /// to interact with this view.
    /// </para>
    /// </summary>
    public class FarmHL_panelTooltipEnd_verticalViewBase : Node
    {
        /// <summary>
        /// The logger is static, so all instances of this view write to one log source.
        /// </summary>
        private static readonly ILogger Log = 
            LogManagerFactory.DefaultLogManager.GetLogger<FarmHL_panelTooltipEnd_verticalViewBase>();

        /// <summary>
        /// Both node fields are assigned during construction and read by every event method. They
        /// cannot be null on a constructed instance, since a failed search throws first.
        /// </summary>
        protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tooltip;
		protected Pulse.Scene.Node _tooltipType;
		
        public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.Node Tooltip => _tooltip;
		public Pulse.Scene.Node TooltipType => _tooltipType;
		
        /// <summary>
        /// Order matters here: the root is attached and BoundingRect copied from it, and only then
        /// are the named nodes resolved, so any exception leaves the root already added as a child.
        /// </summary>
        public FarmHL_panelTooltipEnd_verticalViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// The tooltipType search begins at _tooltip, so it depends on the first lookup. Renaming
        /// or moving tooltip therefore makes both fields fail, with the tooltip error reported
        /// first.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
			_root = root;
            _tooltip = _root.BfSearch<Pulse.Scene.Node>("tooltip");
			if(_tooltip == null)
				throw new ViewVerificationException("Can not find field _tooltip");
			_tooltipType = _tooltip.BfSearch<Pulse.Scene.Node>("tooltipType");
			if(_tooltipType == null)
				throw new ViewVerificationException("Can not find field _tooltipType");
		}

		public void tooltip_show_tooltip()
		{
			Log.Info("Sending event tooltip show_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip")));
		}

		/// <summary>
		/// When marshal is false the send bypasses ContextMarshaller and logging entirely. The true
		/// path uses the blocking-named Marshal call rather than MarshalAsync.
		/// </summary>
		public void tooltip_show_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_tooltip");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip")));
			}
			else
			{
				 _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tooltip"));
			}
		}
		public void tooltip_hide_tooltip()
		{
			Log.Info("Sending event tooltip hide_tooltip");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip")));
		}

		public void tooltip_hide_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip hide_tooltip");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip")));
			}
			else
			{
				 _tooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tooltip"));
			}
		}
		/// <summary>
		/// newWeek, reminder and end all go to the _tooltipType state machine, separate from the
		/// tooltip show and hide events, so the caller combines both kinds of event as needed.
		/// </summary>
		public void tooltipType_tooltipType_newWeek()
		{
			Log.Info("Sending event tooltipType tooltipType_newWeek");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_newWeek")));
		}

		public void tooltipType_tooltipType_newWeek_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipType tooltipType_newWeek");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_newWeek")));
			}
			else
			{
				 _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_newWeek"));
			}
		}
		public void tooltipType_tooltipType_reminder()
		{
			Log.Info("Sending event tooltipType tooltipType_reminder");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_reminder")));
		}

		public void tooltipType_tooltipType_reminder_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipType tooltipType_reminder");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_reminder")));
			}
			else
			{
				 _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_reminder"));
			}
		}
		public void tooltipType_tooltipType_end()
		{
			Log.Info("Sending event tooltipType tooltipType_end");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_end")));
		}

		public void tooltipType_tooltipType_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipType tooltipType_end");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_end")));
			}
			else
			{
				 _tooltipType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipType_end"));
			}
		}
		
    }
}
