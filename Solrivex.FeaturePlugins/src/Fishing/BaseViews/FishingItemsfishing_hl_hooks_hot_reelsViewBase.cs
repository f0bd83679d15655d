using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Scene view base class for Hot_reels
	/// Generated code, do not modify
	/// </summary>
	public class FishingItemsfishing_hl_hooks_hot_reelsViewBase : Node
	{
		/// <summary>
		/// Logger keyed by this class name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_hot_reelsViewBase));

		/// <summary>
		/// Set only in InitializeComponent. A constructed view never holds a null here.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _hook_type;
		/// <summary>
		/// Root node that this view is bound to
		/// </summary>
		public Node SceneRoot => _root;
		/// <summary>
		/// Node: amount
		/// </summary>
		public BitmapTextNode Amount => _amount;
		/// <summary>
		/// Node: hook_type
		/// </summary>
		public Node Hook_type => _hook_type;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name='root'>Root node that this view is bound to</param>
		public FishingItemsfishing_hl_hooks_hot_reelsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Trace only.
			Log.Trace("Constructor");

			// Bounds are captured from the root before reparenting.
			BoundingRect = root.BoundingRect;

			// Attach before lookup. A ViewVerificationException thrown later leaves the root
			// already added.
			AddChild(root);
			// Requires a BitmapTextNode "amount" and a node "hook_type" under the root. "amount"
			// is checked first.
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Tracing wrapper around the base lifecycle.
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Tracing wrapper around the base teardown.
			base.OnDeinitialize();
		}

		/// <summary>
		/// Initializes all references and bindings that this view contains
		/// </summary>
		/// <param name='root'></param>
		void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>(@"amount");
			if (_amount == null)
				throw new ViewVerificationException("Can not find field _amount");
			_hook_type = _root.BfSearch<Node>(@"hook_type");
			if (_hook_type == null)
				throw new ViewVerificationException("Can not find field _hook_type");
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info("Sending event hook_type HOOK_4");
			// Async hand-off through Game.MarshalAsync. The event arrives after this method
			// returns.
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			// True (the default) logs and uses Game.Marshal. False sends directly from the caller,
			// unlogged.
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_4");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				// Direct, unmarshalled send with no log line.
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
			}
		}
		/// <summary>
		/// Sending event HOOK_2 to hook_type
		/// </summary>
		public void hook_type_HOOK_2()
		{
			Log.Info("Sending event hook_type HOOK_2");
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
		}

		/// <summary>
		/// Sending event HOOK_2 to hook_type
		/// </summary>
		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_2");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
			}
		}
		/// <summary>
		/// Sending event HOOK_3 to hook_type
		/// </summary>
		public void hook_type_HOOK_3()
		{
			Log.Info("Sending event hook_type HOOK_3");
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
		}

		/// <summary>
		/// Sending event HOOK_3 to hook_type
		/// </summary>
		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_3");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
			}
		}
		/// <summary>
		/// Sending event HOOK_1 to hook_type
		/// </summary>
		public void hook_type_HOOK_1()
		{
			Log.Info("Sending event hook_type HOOK_1");
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
		}

		/// <summary>
		/// Sending event HOOK_1 to hook_type
		/// </summary>
		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_1");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
			}
		}
	}
}
