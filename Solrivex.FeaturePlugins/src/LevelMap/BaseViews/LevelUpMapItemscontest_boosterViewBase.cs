using Solrivex.Common.View;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
 	 	 	 	/// <summary>
 	 	 	 	/// View base for the contest booster item. Its layout and events match the coins
 	 	 	 	/// view: Modes holds c1 and c2 and accepts the done_anim, avatar_anim, anim, hide
 	 	 	 	/// and show events.
 	 	 	 	/// </summary>
 	 	 	 	public class LevelUpMapItemscontest_boosterViewBase: Node
	{
 	 	 	 	/// <summary>
		/// XPath to the scene root node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster
		/// </summary>
		protected Node _root;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes
		/// </summary>
		protected Node _modes;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes/c1
		/// </summary>
		protected Node _c1;

		/// <summary>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes/c2
		/// </summary>
		protected Node _c2;
		/// <summary>
		/// Scene root node that serves as the container for all nodes.
		/// </summary>
		/// <remarks>
		/// XPath to the scene root node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster
		/// </remarks>
		public Node SceneRoot { get { return _root; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes
		/// </remarks>
		public Node Modes { get { return _modes; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes/c1
		/// </remarks>
		public Node C1 { get { return _c1; } }
		/// <remarks>
		/// XPath to the scene node is scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes/c2
		/// </remarks>
		public Node C2 { get { return _c2; } }

        /// <summary>
        /// The bounds are copied and the root is attached before verification, so the root is
        /// already a child of this view if a required node is missing.
        /// </summary>
        public LevelUpMapItemscontest_boosterViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// c1 and c2 are searched beneath Modes, so Modes is resolved first. Any missing node
        /// throws ViewVerificationException and leaves no half-filled view in use.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

			#region scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			#endregion
			#region scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes/c1
			_c1 = _modes.BfSearch<Node>("c1");
			if (_c1 == null)
				throw new ViewVerificationException("Can not find field _c1");
			#endregion
			#region scenes/LevelUpMapItemscontest_booster.PulseScene/LevelMap/LevelUpMapItems/contest_booster/Modes/c2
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
			// This is asynchronous: the event is queued on the main context, and the call returns
			// before the state machine changes.
			ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
		}
		/// <summary>
		/// Sends the event 'done_anim' to the state machine found at Modes. This version blocks until execution is complete
		/// </summary>
		/// <param name="marshal">Should the call be marshaled to the main context? Defaults to true.</param>
		public void Modes_done_anim_Sync(bool marshal = true)
		{
			// A false value bypasses the marshaller and logging. It is valid only when the caller
			// already runs on the main context.
			if (marshal)
			{
				Log.Info("Sending event Modes done_anim");
				// This waits until the main context has handled the event before returning.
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
        /// This static logger is shared across all booster views.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemscontest_boosterViewBase");
    }

}
