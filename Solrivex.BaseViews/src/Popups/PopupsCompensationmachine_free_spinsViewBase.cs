namespace Solrivex.BaseViews.Popups
{
	using Pulse;
	using Pulse.Scene;
	using Pulse.Events;
	using MetroLog;

	/// <summary>
	/// Wraps a loaded popup scene: the given root becomes this node's child, and the "name" and
	/// "count" nodes must exist under it, or construction throws.
	/// </summary>
	public class PopupsCompensationmachine_free_spinsViewBase: Pulse.Scene.Node
	{
		#region LOG_PATH
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationmachine_free_spinsViewBase");
		#endregion


		#region ELEMENT: _root
		/// <summary>
		/// The [root] scene node.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// The [root] scene node.
		/// </summary>
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}

		#endregion

		#region ELEMENT: _name
		/// <summary>
		/// The [root.name] scene node.
		/// </summary>
		protected Node _name;

		/// <summary>
		/// The [root.name] scene node.
		/// </summary>
		public Node Name
		{
			get
			{
				return _name;
			}
		}

		#endregion

		#region EVENT FORWARDER: name:freeRespin
		///<summary>
		///Forwards "freeRespin" event to <see cref="_name"/>.
		///</summary>
		private void SendNameFreeRespin()
		{
			_name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
		}

		///<summary>
		///Forwards "freeRespin" event to <see cref="_name"/>.
		///</summary>
		public void name_freeRespin()
		{
			Log.Info("Sending event name freeRespin");
			// Queues the send on the game context and returns at once, so the title may not have
			// changed yet when this method returns.
			ContextMarshaller.MarshalAsync(Game,SendNameFreeRespin);
		}

		///<summary>
		///Forwards "freeRespin" event to <see cref="_name"/> synchronously by default and can be called with parameter marshal = false.
		///</summary>
		private void SendNameFreeRespinSync()
		{
			_name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
		}

		///<summary>
		///Forwards "freeRespin" event to <see cref="_name"/> synchronously by default and can be called with parameter marshal = false.
		///</summary>
		public void name_freeRespin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event name freeRespin");
				// Blocks until the send has run on the game context, so the state change is done
				// when this method returns.
				ContextMarshaller.Marshal(Game,SendNameFreeRespinSync);
			}
			else
			{
				// With marshal = false the event goes straight to the state machine and is not
				// logged, so the caller must already be on the game thread.
				_name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
			}
		}

		#endregion

		#region EVENT FORWARDER: name:default
		///<summary>
		///Forwards "default" event to <see cref="_name"/>.
		///</summary>
		private void SendNameDefault()
		{
			_name.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		///<summary>
		///Forwards "default" event to <see cref="_name"/>.
		///</summary>
		public void name_default()
		{
			Log.Info("Sending event name default");
			ContextMarshaller.MarshalAsync(Game,SendNameDefault);
		}

		///<summary>
		///Forwards "default" event to <see cref="_name"/> synchronously by default and can be called with parameter marshal = false.
		///</summary>
		private void SendNameDefaultSync()
		{
			_name.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		///<summary>
		///Forwards "default" event to <see cref="_name"/> synchronously by default and can be called with parameter marshal = false.
		///</summary>
		public void name_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event name default");
				ContextMarshaller.Marshal(Game,SendNameDefaultSync);
			}
			else
			{
				_name.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		#endregion

		#region ELEMENT: _count
		/// <summary>
		/// The [root.name.count] scene node.
		/// </summary>
		protected BitmapTextNode _count;

		/// <summary>
		/// The [root.name.count] scene node.
		/// </summary>
		public BitmapTextNode Count
		{
			get
			{
				return _count;
			}
		}

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public PopupsCompensationmachine_free_spinsViewBase(Pulse.Scene.Node root) : base(root.Game,root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounds so layout and hit testing treat this wrapper as the same
			// size as the scene it holds.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Runs after AddChild so the lookups search the root that is already attached; every
			// forwarder relies on the fields it sets.
			InitializeComponent(root);
		}

		/// <summary>
		/// Method invoked when [PopupsCompensationmachine_free_spins] is Initializing.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Method invoked when [PopupsCompensationmachine_free_spins] is Deinitializing.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		#region Element initialization
		/// <summary>
		/// Breadth-first search, so the nearest "name" under the root wins; "count" is searched
		/// only under that "name" node, not under the whole root.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{	
			_root = root;
			_name = _root.BfSearch<Node>("name");
			if (_name == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _name");
			_count = _name.BfSearch<BitmapTextNode>("count");
			if (_count == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
		}
		#endregion
	}
}
