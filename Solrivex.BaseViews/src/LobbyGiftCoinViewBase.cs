/*
 * Wraps a loaded scene node and drives its "SceneCoin" child through named state machine events.
 * The constructor copies the root's bounds, adopts the root as a child and resolves SceneCoin, and
 * Coin inside it, failing construction if either is absent. Each public trigger comes in two
 * forms. The first hands a private handler to ContextMarshaller.MarshalAsync for the Game. The
 * _Sync form uses Marshal, or, when marshal is false, sends the event directly on the caller's
 * thread.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews
{
	public class LobbyGiftCoinViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyGiftCoinViewBase");
		protected Node _root;
		public Node SceneRoot { 
			get {
				return _root;
			}
		}
		protected Node _sceneCoin;
		public Node SceneCoin { 
			get {
				return _sceneCoin;
			}
		}
		protected Node _coin;
		public Node Coin { 
			get {
				return _coin;
			}
		}

        /// <summary>
        /// BoundingRect is copied before AddChild. InitializeComponent must finish before any
        /// SceneCoin_* call, since each of those calls dereferences _sceneCoin.
        /// </summary>
        public LobbyGiftCoinViewBase(Node root) : base(root.Game, root.ContentManager)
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

	    private void SceneCoin_OnAnimationEnd()
		{ 
			_sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("end_anim"));
		}
		
	    /// <summary>
	    /// The _Quick handlers send the same events as their plain counterparts.
	    /// </summary>
	    private void SceneCoin_OnAnimationEnd_Quick()
		{ 
			_sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("end_anim"));
		}
		
	    private void SceneCoin_OnAnimationStart()
		{ 
			_sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("start_anim"));
		}
		
	    private void SceneCoin_OnAnimationStart_Quick()
		{ 
			_sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("start_anim"));
		}
		
	    private void SceneCoin_OnClientEndAnimation_Hide()
		{ 
			_sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
		
	    private void SceneCoin_OnClientEndAnimation_Hide_Quick()
		{ 
			_sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
		
		
		public void SceneCoin_end_anim()
		{ 
			Log.Info("Sending event SceneCoin end_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, SceneCoin_OnAnimationEnd);
		}

		/// <summary>
		/// With marshal false, no log entry is written and the event goes straight to the state
		/// machine, so the caller must already be on the Game's context.
		/// </summary>
		public void SceneCoin_end_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event SceneCoin end_anim");
				Pulse.ContextMarshaller.Marshal(Game, SceneCoin_OnAnimationEnd);
			}
			else
			{
			    _sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("end_anim"));
			}
		}
		
		public void SceneCoin_start_anim()
		{ 
			Log.Info("Sending event SceneCoin start_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, SceneCoin_OnAnimationStart);
		}

		public void SceneCoin_start_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event SceneCoin start_anim");
				Pulse.ContextMarshaller.Marshal(Game, SceneCoin_OnAnimationStart);
			}
			else
			{
			    _sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("start_anim"));
			}
		}
		
		public void SceneCoin_hide()
		{ 
			Log.Info("Sending event SceneCoin hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, SceneCoin_OnClientEndAnimation_Hide);
		}

		public void SceneCoin_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event SceneCoin hide");
				Pulse.ContextMarshaller.Marshal(Game, SceneCoin_OnClientEndAnimation_Hide);
			}
			else
			{
			    _sceneCoin.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		

		/// <summary>
		/// Coin is searched only within the SceneCoin subtree, not the whole root. A failed lookup
		/// throws ViewVerificationException, which escapes the constructor.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_sceneCoin = _root.BfSearch<Node>("SceneCoin");
			if (_sceneCoin == null)
			    throw new ViewVerificationException("Can not find field _sceneCoin");
			_coin = _sceneCoin.BfSearch<Node>("Coin");
			if (_coin == null)
			    throw new ViewVerificationException("Can not find field _coin");
		}
    }
}
