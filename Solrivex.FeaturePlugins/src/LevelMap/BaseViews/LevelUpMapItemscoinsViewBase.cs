using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
 	 	 	 	/// <summary>
 	 	 	 	/// View base for the coins item scene. It holds Modes and its children c1 and c2,
 	 	 	 	/// and drives show, hide and animation events through the Modes state machine.
 	 	 	 	/// </summary>
 	 	 	 	public class LevelUpMapItemscoinsViewBase: Node
	{
 	 	 	 	/// <summary>
		/// XPath to the scene root node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins
		/// </summary>
		protected Node _root;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes
		/// </summary>
		protected Node _modes;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes/c1
		/// </summary>
		protected Node _c1;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes/c2
		/// </summary>
		protected Node _c2;
		/// <summary>
		/// Scene root node that serves as the container for all nodes.
		/// </summary>
		/// <remarks>
		/// XPath to the scene root node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins
		/// </remarks>
		public Node SceneRoot { get { return _root; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes
		/// </remarks>
		public Node Modes { get { return _modes; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes/c1
		/// </remarks>
		public Node C1 { get { return _c1; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes/c2
		/// </remarks>
		public Node C2 { get { return _c2; } }

        /// <summary>
        /// The root's bounds are copied and the root is added as a child before the named nodes are
        /// checked. A failed check therefore leaves the root already attached to this view.
        /// </summary>
        public LevelUpMapItemscoinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookups run in order. c1 and c2 are searched only within Modes, so Modes has to
        /// exist first, and the first missing node stops construction with
        /// ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

			#region scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			#endregion
			#region scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes/c1
			_c1 = _modes.BfSearch<Node>("c1");
			if (_c1 == null)
				throw new ViewVerificationException("Can not find field _c1");
			#endregion
			#region scenes/LevelUpMapItemscoins.PulseScene/LevelMap/LevelUpMapItems/coins/Modes/c2
			_c2 = _modes.BfSearch<Node>("c2");
			if (_c2 == null)
				throw new ViewVerificationException("Can not find field _c2");
			#endregion

		}
		/// <summary>
		/// Sends the event 'done_anim' to the state machine found at Modes
		/// </summary>
		public void Modes_done_anim()
		{
			Log.Info("Sending event Modes done_anim");
			// This returns before the event is handled. Code that must follow the 'done_anim'
			// transition should use the _Sync variant.
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
		}
		/// <summary>
		/// Sends the event 'done_anim' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_done_anim_Sync(bool marshal = true)
		{
			// With marshal set to false, the event goes straight to the state machine on the
			// calling thread and nothing is logged.
			if (marshal)
			{
				Log.Info("Sending event Modes done_anim");
				// This blocks the caller until the main context has processed the event.
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"));
			}
		}

		/// <summary>
		/// Sends the event 'avatar_anim' to the state machine found at Modes
		/// </summary>
		public void Modes_avatar_anim()
		{
			Log.Info("Sending event Modes avatar_anim");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")));
		}
		/// <summary>
		/// Sends the event 'avatar_anim' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_avatar_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes avatar_anim");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"));
			}
		}

		/// <summary>
		/// Sends the event 'anim' to the state machine found at Modes
		/// </summary>
		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}
		/// <summary>
		/// Sends the event 'anim' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes anim");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		/// <summary>
		/// Sends the event 'hide' to the state machine found at Modes
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// Sends the event 'hide' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends the event 'show' to the state machine found at Modes
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		/// <summary>
		/// Sends the event 'show' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}


        /// <summary>
        /// The logger is shared by all instances of this view.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemscoinsViewBase");
    }

}
