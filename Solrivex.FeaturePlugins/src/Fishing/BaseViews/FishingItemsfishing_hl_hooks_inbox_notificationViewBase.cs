using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Scene view base class for inbox_notification
	/// Generated code, do not modify
	/// </summary>
	public class FishingItemsfishing_hl_hooks_inbox_notificationViewBase : Node
	{
		/// <summary>
		/// Logger keyed by this class name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_inbox_notificationViewBase));

		/// <summary>
		/// The lookups are chained: _rootModes is found under the root, _modesModes under
		/// _rootModes, and _hook_type under _modesModes.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Found by the name "Modes" from the root.
		/// </summary>
		protected Node _rootModes;
		/// <summary>
		/// Also named "Modes", but searched from _rootModes, so it must sit at or below that first
		/// match.
		/// </summary>
		protected Node _modesModes;
		protected Node _hook_type;
		/// <summary>
		/// Root node that this view is bound to
		/// </summary>
		public Node SceneRoot => _root;
		/// <summary>
		/// Node: RootModes
		/// </summary>
		public Node RootModes => _rootModes;
		/// <summary>
		/// Node: ModesModes
		/// </summary>
		public Node ModesModes => _modesModes;
		/// <summary>
		/// Node: hook_type
		/// </summary>
		public Node Hook_type => _hook_type;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name='root'>Root node that this view is bound to</param>
		public FishingItemsfishing_hl_hooks_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Trace only.
			Log.Trace("Constructor");

			// Bounds are copied from the root before it is attached.
			BoundingRect = root.BoundingRect;

			// The root is attached before the chained lookup. If any step throws, it stays
			// attached.
			AddChild(root);
			// Fails on the first missing link of the chain. The exception names the field that was
			// being looked up.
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
			_rootModes = _root.BfSearch<Node>(@"Modes");
			if (_rootModes == null)
				throw new ViewVerificationException("Can not find field _rootModes");
			_modesModes = _rootModes.BfSearch<Node>(@"Modes");
			if (_modesModes == null)
				throw new ViewVerificationException("Can not find field _modesModes");
			_hook_type = _modesModes.BfSearch<Node>(@"hook_type");
			if (_hook_type == null)
				throw new ViewVerificationException("Can not find field _hook_type");
		}

		/// <summary>
		/// Sending event hide to RootModes
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			// "hide", "show" and "empty" all go to the outer Modes node's state machine, not to
			// hook_type.
			Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Sending event hide to RootModes
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			// True logs and uses Game.Marshal. False sends directly on the calling thread,
			// unlogged.
			if (marshal)
			{
				Log.Info("Sending event RootModes hide");
				Game.Marshal(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// Unmarshalled, unlogged send.
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Sending event show to RootModes
		/// </summary>
		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			// Queued through Game.MarshalAsync. Order relative to a Sync send made right after
			// this is not set by this method.
			Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Sending event show to RootModes
		/// </summary>
		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes show");
				Game.Marshal(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Sending event empty to RootModes
		/// </summary>
		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			// The "empty" event string is passed through unchanged to the Modes state machine.
			Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		/// <summary>
		/// Sending event empty to RootModes
		/// </summary>
		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes empty");
				Game.Marshal(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info("Sending event hook_type HOOK_4");
			// The hook events target the innermost hook_type, which is found through both Modes
			// levels.
			Game.MarshalAsync(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		/// <summary>
		/// Sending event HOOK_4 to hook_type
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			// Same switch as the Modes events: true logs and marshals, false sends directly.
			if (marshal)
			{
				Log.Info("Sending event hook_type HOOK_4");
				Game.Marshal(() => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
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
