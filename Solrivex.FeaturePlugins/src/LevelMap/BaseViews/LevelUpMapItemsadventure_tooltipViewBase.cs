using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
 	 	 	 	/// <summary>
 	 	 	 	/// View base for the adventure tooltip scene. It wraps a loaded scene root and
 	 	 	 	/// exposes the Modes node, whose state machine receives the show and hide events
 	 	 	 	/// for the special surprise, coming soon and extra prize tooltips.
 	 	 	 	/// </summary>
 	 	 	 	public class LevelUpMapItemsadventure_tooltipViewBase: Node
	{
 	 	 	 	/// <summary>
		/// XPath to the scene root node is scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip
		/// </summary>
		protected Node _root;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip/Modes
		/// </summary>
		protected Node _modes;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip/Modes/levelText
		/// </summary>
		protected BitmapTextNode _levelText;
		/// <summary>
		/// Scene root node that serves as the container for all nodes.
		/// </summary>
		/// <remarks>
		/// XPath to the scene root node is scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip
		/// </remarks>
		public Node SceneRoot { get { return _root; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip/Modes
		/// </remarks>
		public Node Modes { get { return _modes; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip/Modes/levelText
		/// </remarks>
		public BitmapTextNode LevelText { get { return _levelText; } }

        /// <summary>
        /// The root's Game and ContentManager are passed to the base before the body runs, so a
        /// null root fails here before any logging happens.
        /// </summary>
        public LevelUpMapItemsadventure_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view takes the root's bounds so that layout and hit testing match the scene as
            // it was loaded.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this view before the lookups run. This keeps the scene
            // inside the view's tree even if a lookup below throws.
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
        /// Modes must be resolved before levelText, because levelText is searched only under Modes.
        /// A missing node throws ViewVerificationException, so a built view never holds a null
        /// field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

			#region scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip/Modes
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			#endregion
			#region scenes/LevelUpMapItemsadventure_tooltip.PulseScene/LevelMap/LevelUpMapItems/adventure_tooltip/Modes/levelText
			_levelText = _modes.BfSearch<BitmapTextNode>("levelText");
			if (_levelText == null)
				throw new ViewVerificationException("Can not find field _levelText");
			#endregion

		}
		/// <summary>
		/// Sends the event 'hide_specialSurpriseTooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_hide_specialSurpriseTooltip()
		{
			Log.Info("Sending event Modes hide_specialSurpriseTooltip");
			// The event is queued on the game's main context and the call returns at once. Events
			// sent this way reach the state machine in the order the queue runs them, not when the
			// call returns.
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_specialSurpriseTooltip")));
		}
		/// <summary>
		/// Sends the event 'hide_specialSurpriseTooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_hide_specialSurpriseTooltip_Sync(bool marshal = true)
		{
			// Pass false only when the caller is already on the main context. That path sends the
			// event directly and writes no log line.
			if (marshal)
			{
				Log.Info("Sending event Modes hide_specialSurpriseTooltip");
				// This call blocks until the main context has run the send. Calling it from the
				// main context itself may wait on work that cannot start.
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_specialSurpriseTooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_specialSurpriseTooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'hide_comingSoonTooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_hide_comingSoonTooltip()
		{
			Log.Info("Sending event Modes hide_comingSoonTooltip");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_comingSoonTooltip")));
		}
		/// <summary>
		/// Sends the event 'hide_comingSoonTooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_hide_comingSoonTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide_comingSoonTooltip");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_comingSoonTooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_comingSoonTooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'show_comingSoonTooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_show_comingSoonTooltip()
		{
			Log.Info("Sending event Modes show_comingSoonTooltip");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_comingSoonTooltip")));
		}
		/// <summary>
		/// Sends the event 'show_comingSoonTooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_show_comingSoonTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_comingSoonTooltip");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_comingSoonTooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_comingSoonTooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'hide_extraPrizeTooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_hide_extraPrizeTooltip()
		{
			Log.Info("Sending event Modes hide_extraPrizeTooltip");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_extraPrizeTooltip")));
		}
		/// <summary>
		/// Sends the event 'hide_extraPrizeTooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_hide_extraPrizeTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide_extraPrizeTooltip");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_extraPrizeTooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_extraPrizeTooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'show_specialSurpriseTooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_show_specialSurpriseTooltip()
		{
			Log.Info("Sending event Modes show_specialSurpriseTooltip");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_specialSurpriseTooltip")));
		}
		/// <summary>
		/// Sends the event 'show_specialSurpriseTooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_show_specialSurpriseTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_specialSurpriseTooltip");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_specialSurpriseTooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_specialSurpriseTooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'show_extraPrizeTooltip' to the state machine found at Modes
		/// </summary>
		public void Modes_show_extraPrizeTooltip()
		{
			Log.Info("Sending event Modes show_extraPrizeTooltip");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_extraPrizeTooltip")));
		}
		/// <summary>
		/// Sends the event 'show_extraPrizeTooltip' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_show_extraPrizeTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_extraPrizeTooltip");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show_extraPrizeTooltip")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_extraPrizeTooltip"));
			}
		}

		/// <summary>
		/// Sends the event 'empty' to the state machine found at Modes
		/// </summary>
		public void Modes_empty()
		{
			// 'empty' is sent like any other event. What state it leads to is set by the state
			// machine in the scene, not by this class.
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


        /// <summary>
        /// Log is a static field, so all instances share one logger named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsadventure_tooltipViewBase");
    }

}
