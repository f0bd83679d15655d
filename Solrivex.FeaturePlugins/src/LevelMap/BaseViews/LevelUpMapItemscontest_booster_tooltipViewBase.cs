using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
 	 	 	 	/// <summary>
 	 	 	 	/// View base for the contest booster tooltip. It requires a Modes node that takes
 	 	 	 	/// the show_tooltip, hide_tooltip and empty events.
 	 	 	 	/// </summary>
 	 	 	 	public class LevelUpMapItemscontest_booster_tooltipViewBase: Node
	{
 	 	 	 	/// <summary>
		/// XPath to the scene root node is scenes/LevelUpMapItemscontest_booster_tooltip.PulseScene/LevelMap/LevelUpMapItems/contest_booster_tooltip
		/// </summary>
		protected Node _root;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster_tooltip.PulseScene/LevelMap/LevelUpMapItems/contest_booster_tooltip/Modes
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Scene root node that serves as the container for all nodes.
		/// </summary>
		/// <remarks>
		/// XPath to the scene root node is scenes/LevelUpMapItemscontest_booster_tooltip.PulseScene/LevelMap/LevelUpMapItems/contest_booster_tooltip
		/// </remarks>
		public Node SceneRoot { get { return _root; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster_tooltip.PulseScene/LevelMap/LevelUpMapItems/contest_booster_tooltip/Modes
		/// </remarks>
		public Node Modes { get { return _modes; } }

        /// <summary>
        /// The root's bounds are copied and the root is attached before Modes is verified.
        /// </summary>
        public LevelUpMapItemscontest_booster_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A missing Modes node throws ViewVerificationException here, so the event methods below
        /// can assume Modes is present.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

			#region scenes/LevelUpMapItemscontest_booster_tooltip.PulseScene/LevelMap/LevelUpMapItems/contest_booster_tooltip/Modes
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			#endregion

		}
		/// <summary>
		/// Sends the event 'hide_tooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_hide_tooltip()
		{
			Log.Info("Sending event Modes hide_tooltip");
			// The send is queued on the main context and has not run when this returns.
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
		}
		/// <summary>
		/// Sends the event 'hide_tooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_hide_tooltip_Sync(bool marshal = true)
		{
			// With false, the event is sent on the calling thread without marshaling or logging,
			// so the caller must already be on the main context.
			if (marshal)
			{
				Log.Info("Sending event Modes hide_tooltip");
				// This blocks until the main context completes the send.
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'show_tooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_show_tooltip()
		{
			Log.Info("Sending event Modes show_tooltip");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
		}
		/// <summary>
		/// Sends the event 'show_tooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_show_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_tooltip");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'empty' to the state machine found at Modes
		/// </summary>
		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		/// <summary>
		/// Sends the event 'empty' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}


        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemscontest_booster_tooltipViewBase");
    }

}
