using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
 	 	 	 	/// <summary>
 	 	 	 	/// View base for the coins tooltip scene. Its only required part is Modes, which
 	 	 	 	/// takes the show_tooltip, hide_tooltip and empty events.
 	 	 	 	/// </summary>
 	 	 	 	public class LevelUpMapItemscoins_tooltipViewBase: Node
	{
 	 	 	 	/// <summary>
		/// XPath to the scene root node is scenes/LevelUpMapItemscoins_tooltip.PulseScene/LevelMap/LevelUpMapItems/coins_tooltip
		/// </summary>
		protected Node _root;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins_tooltip.PulseScene/LevelMap/LevelUpMapItems/coins_tooltip/Modes
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Scene root node that serves as the container for all nodes.
		/// </summary>
		/// <remarks>
		/// XPath to the scene root node is scenes/LevelUpMapItemscoins_tooltip.PulseScene/LevelMap/LevelUpMapItems/coins_tooltip
		/// </remarks>
		public Node SceneRoot { get { return _root; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins_tooltip.PulseScene/LevelMap/LevelUpMapItems/coins_tooltip/Modes
		/// </remarks>
		public Node Modes { get { return _modes; } }

        /// <summary>
        /// The root's bounds and parenting are applied before the Modes lookup, so the view already
        /// holds the scene if the lookup fails.
        /// </summary>
        public LevelUpMapItemscoins_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A scene without a Modes node fails construction here rather than at the first event
        /// send.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

			#region scenes/LevelUpMapItemscoins_tooltip.PulseScene/LevelMap/LevelUpMapItems/coins_tooltip/Modes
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
			// The send is queued on the main context and is not done when this returns.
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
		}
		/// <summary>
		/// Sends the event 'hide_tooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_hide_tooltip_Sync(bool marshal = true)
		{
			// Use false only from the main context. It skips marshaling and logging and sends
			// directly.
			if (marshal)
			{
				Log.Info("Sending event Modes hide_tooltip");
				// This blocks until the main context runs the send. Avoid calling it from the main
				// context itself.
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


        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemscoins_tooltipViewBase");
    }

}
