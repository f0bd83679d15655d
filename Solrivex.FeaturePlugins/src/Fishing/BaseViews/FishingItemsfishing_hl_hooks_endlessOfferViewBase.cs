using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Scene view base class for Endless_offer
	/// Generated code, do not modify
	/// </summary>
	public class FishingItemsfishing_hl_hooks_endlessOfferViewBase : Node
	{
		/// <summary>
		/// Named after this class so trace and info lines can be filtered per view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_endlessOfferViewBase));

		/// <summary>
		/// Set once in InitializeComponent and never reassigned; the constructor throws before any
		/// of these fields could be left null.
		/// </summary>
		protected Node _root;
		protected Node _hook_type;
		/// <summary>
		/// Root node that this view is bound to
		/// </summary>
		public Node SceneRoot => _root;
		/// <summary>
		/// Node: hook_type
		/// </summary>
		public Node Hook_type => _hook_type;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name='root'>Root node that this view is bound to</param>
		public FishingItemsfishing_hl_hooks_endlessOfferViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Trace only; nothing below depends on it.
			Log.Trace("Constructor");

			// Copied before the root is reparented, so the view takes the root's bounds as they
			// were when it was handed in.
			BoundingRect = root.BoundingRect;

			// The root becomes a child of this view before the lookup. If the lookup throws, the
			// root has already been attached.
			AddChild(root);
			// Throws ViewVerificationException if "hook_type" is not found under the root, so a
			// view that constructs always has a usable hook target.
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Only adds tracing around the base lifecycle. Keep the base call so Node's own setup
			// still runs.
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Same as OnInitialize: tracing only, and the base teardown must still run.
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
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4()
		{
			// Logged on the caller's side, before the send is handed off.
			Log.Info("Sending event hook_type HOOK_4");
			// Returns once the send is handed to Game.MarshalAsync; the state machine receives
			// "HOOK_4" later, not before this method returns.
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			// True by default: log and route the send through Game.Marshal. False sends straight
			// from the calling thread with no hop and no log line.
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_4");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				// Direct send with no marshalling and no logging; the caller picks when this is
				// used.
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
