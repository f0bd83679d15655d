/*
 * Wraps a loaded scene node as a view that only looks up the "hook_type" state-machine node and
 * sends it the string events HOOK_1 to HOOK_4. Construction copies the root's bounds, attaches the
 * root, then finds hook_type, throwing ViewVerificationException if it is missing. Every event has
 * a method going through ContextMarshaller.MarshalAsync and a _Sync method using Marshal or, with
 * marshal false, a direct SendEvent.
 */
using Solrivex.Common.Resources;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	public class FishingItemsfishing_hl_hooks_separate_itemViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// The only node resolved besides the root; every event method in this class sends to its
		/// state machine.
		/// </summary>
		protected Pulse.Scene.Node _hook_type;
		public Pulse.Scene.Node SceneRoot { get => _root; }
		public Pulse.Scene.Node Hook_type { get => _hook_type; }

		static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_separate_itemViewBase));
		/// <summary>
		/// Order matters: bounds are taken from root, root becomes a child, and only then is
		/// hook_type looked up.
		/// </summary>
		public FishingItemsfishing_hl_hooks_separate_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace($"Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		protected override void OnInitialize()
		{
			Log.Trace($"OnInitialize");
			base.OnInitialize();
		}
		protected override void OnDeinitialize()
		{
			Log.Trace($"OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// A missing "hook_type" node throws with the field name, so construction fails rather than
		/// leaving _hook_type null.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_hook_type = _root.BfSearch<Pulse.Scene.Node>("hook_type");
			if (_hook_type == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hook_type");

		}
		/// <summary>
		/// The Info line is written immediately, while the send itself runs later inside
		/// MarshalAsync with Game.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info($"Sending event hook_type HOOK_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")));
		}
		/// <summary>
		/// marshal true keeps logging and uses the blocking-style Marshal call with Game; false
		/// skips straight to the else branch.
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")));
			}
			else
			{
				// Called directly on the current thread with nothing logged.
				_hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4"));
			}
		}
		public void hook_type_HOOK_2()
		{
			Log.Info($"Sending event hook_type HOOK_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")));
		}
		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_2"));
			}
		}
		public void hook_type_HOOK_3()
		{
			Log.Info($"Sending event hook_type HOOK_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")));
		}
		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_3"));
			}
		}
		/// <summary>
		/// Same as the HOOK_4 pair except for the "HOOK_1" string in the ParamEvent.
		/// </summary>
		public void hook_type_HOOK_1()
		{
			Log.Info($"Sending event hook_type HOOK_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")));
		}
		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_1"));
			}
		}
	}
}
