/*
 * Wraps a loaded scene node as a view, exposing its "amount" text node and two state-machine
 * nodes, "hook_type" and "textItemStates", and sending them named string events. The constructor
 * copies the root's bounding rectangle, attaches the root as a child, then looks up the three
 * nodes; a missing one throws ViewVerificationException, so a constructed instance holds all three
 * non-null. Each event has a pair of methods: one hands the send to ContextMarshaller.MarshalAsync
 * with Game, and a _Sync one uses Marshal or, with marshal false, calls SendEvent directly.
 */
using Solrivex.Common.Resources;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	public class FishingItemsfishing_hl_hooks_po_itemViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Filled once during construction from the node named "amount" under root and not
		/// reassigned in this class.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _hook_type;
		protected Pulse.Scene.Node _textItemStates;
		public Pulse.Scene.Node SceneRoot { get => _root; }
		public Pulse.Scene.BitmapTextNode Amount { get => _amount; }
		public Pulse.Scene.Node Hook_type { get => _hook_type; }
		public Pulse.Scene.Node TextItemStates { get => _textItemStates; }

		static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_po_itemViewBase));
		/// <summary>
		/// BoundingRect is copied before root is attached, and the lookups run last, so the fields
		/// are set before any event method can be reached.
		/// </summary>
		public FishingItemsfishing_hl_hooks_po_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// Each lookup is checked right away and throws with the field's name, so the first missing
		/// node stops construction and any later fields stay unset.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_amount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
			_hook_type = _root.BfSearch<Pulse.Scene.Node>("hook_type");
			if (_hook_type == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hook_type");
			_textItemStates = _root.BfSearch<Pulse.Scene.Node>("textItemStates");
			if (_textItemStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _textItemStates");

		}
		/// <summary>
		/// Returns without waiting for the event; the Info line is written on the calling thread,
		/// while the lambda reads _hook_type only when the marshaller runs it.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info($"Sending event hook_type HOOK_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HOOK_4")));
		}
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal with Game instead of
		/// MarshalAsync; HOOK_2, HOOK_3 and HOOK_1 below repeat this pattern with only the event
		/// string changed.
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
				// Skips both the marshaller and the Info log, so SendEvent runs on the calling
				// thread and nothing is logged.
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
		/// <summary>
		/// Targets the separate state machine found by "textItemStates", following the same async
		/// and _Sync pattern as the hook_type events.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info($"Sending event textItemStates text_off");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off")));
		}
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event textItemStates text_off");
				Pulse.ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off"));
			}
		}
		/// <summary>
		/// Only the event string differs from textItemStates_text_off; "main_text_on" is passed
		/// verbatim in a ParamEvent&lt;string&gt;.
		/// </summary>
		public void textItemStates_main_text_on()
		{
			Log.Info($"Sending event textItemStates main_text_on");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on")));
		}
		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event textItemStates main_text_on");
				Pulse.ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on"));
			}
		}
	}
}
