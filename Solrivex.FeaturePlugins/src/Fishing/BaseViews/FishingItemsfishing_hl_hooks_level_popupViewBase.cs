using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Scene view base class for level_popup
	/// Generated code, do not modify
	/// </summary>
	public class FishingItemsfishing_hl_hooks_level_popupViewBase : Node
	{
		/// <summary>
		/// Logger keyed by this class name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_level_popupViewBase));

		/// <summary>
		/// Both child references are set in InitializeComponent, or construction throws.
		/// </summary>
		protected Node _root;
		protected Node _hook_type;
		protected BitmapTextNode _amount;
		/// <summary>
		/// Root node that this view is bound to
		/// </summary>
		public Node SceneRoot => _root;
		/// <summary>
		/// Node: hook_type
		/// </summary>
		public Node Hook_type => _hook_type;
		/// <summary>
		/// Node: amount
		/// </summary>
		public BitmapTextNode Amount => _amount;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name='root'>Root node that this view is bound to</param>
		public FishingItemsfishing_hl_hooks_level_popupViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Trace only.
			Log.Trace("Constructor");

			// Bounds are taken from the root before reparenting.
			BoundingRect = root.BoundingRect;

			// The root is attached before lookup, so a failed lookup still leaves it attached.
			AddChild(root);
			// Here "hook_type" is checked before "amount", the reverse of the item views, so the
			// exception names _hook_type first.
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Tracing wrapper; keep the base call.
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Tracing wrapper; keep the base call.
			base.OnDeinitialize();
		}

		/// <summary>
		/// Initializes all references and bindings that this view contains
		/// </summary>
		/// <param name='root'></param>
		void InitializeComponent(Node root)
		{
			_root = root;
			_hook_type = _root.BfSearch<Node>(@"hook_type");
			if (_hook_type == null)
				throw new ViewVerificationException("Can not find field _hook_type");
			_amount = _root.BfSearch<BitmapTextNode>(@"amount");
			if (_amount == null)
				throw new ViewVerificationException("Can not find field _amount");
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info("Sending event hook_type HOOK_4");
			// Async hand-off through Game.MarshalAsync. Returns before the event is handled.
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			// True logs and marshals through Game.Marshal. False sends directly, unlogged.
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_4");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				// Unmarshalled, unlogged send.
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
