/*
 * Wraps a prebuilt scene subtree for a fishing collect panel and lets callers reach its named
 * child nodes and drive their state machines with string events. The constructor adopts the given
 * root as a child and then resolves every child node by name beneath Modes. If any lookup fails, a
 * ViewVerificationException aborts construction, so a constructed instance holds non-null
 * references for all seven fields. Each event has two entry points. One logs and hands the send to
 * ContextMarshaller.MarshalAsync with the Game. The other, a _Sync form, uses
 * ContextMarshaller.Marshal, or with marshal false sends on the caller's thread without logging.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Node subclass whose protected fields let derived views reach the resolved children directly,
	/// while the public properties give read-only access to the same references.
	/// </summary>
	public class Fishing_panelCollectViewBase : Node
	{
		/// <summary>
		/// Holds the root passed to the constructor, which is also the node added as this wrapper's
		/// child.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Scope for every other lookup in InitializeComponent and the target of all Modes_*
		/// events.
		/// </summary>
		protected Node _modes;
		protected Node _snowflakeHolder;
		/// <summary>
		/// _amountPiggy and _amount are the only BitmapTextNode fields; the rest are plain Node.
		/// </summary>
		protected BitmapTextNode _amountPiggy;
		/// <summary>
		/// Receives the HOOK_1 to HOOK_4 events sent by the hook_typePiggy_* methods.
		/// </summary>
		protected Node _hook_typePiggy;
		protected BitmapTextNode _amount;
		protected Node _hook_type;

		/// <summary>
		/// The getters return the current field values; derived classes can still reassign the
		/// protected fields behind them.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node SnowflakeHolder { get { return _snowflakeHolder; } }
		public BitmapTextNode AmountPiggy { get { return _amountPiggy; } }
		public Node Hook_typePiggy { get { return _hook_typePiggy; } }
		public BitmapTextNode Amount { get { return _amount; } }
		public Node Hook_type { get { return _hook_type; } }

		/// <summary>
		/// One logger shared by all instances; lifecycle steps log at Trace, event sends at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panelCollectViewBase");

		/// <summary>
		/// Passing root.Game and root.ContentManager to the base makes the wrapper share the root's
		/// game and content manager; a null root fails with NullReferenceException before any of
		/// this runs. BoundingRect is copied so the wrapper covers the same area as the wrapped
		/// subtree.
		/// </summary>
		public Fishing_panelCollectViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base behaviour; the same holds for OnDeinitialize.
		/// </summary>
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
		/// Modes is looked up from the root and each later field is searched from _modes, so Modes
		/// must be found first. A throw midway leaves earlier fields assigned, but the constructor
		/// never returns the object.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
			if(_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
			_amountPiggy = _modes.BfSearch<BitmapTextNode>("amountPiggy");
			if(_amountPiggy == null) throw new ViewVerificationException("Can not find field _amountPiggy");
			_hook_typePiggy = _modes.BfSearch<Node>("hook_typePiggy");
			if(_hook_typePiggy == null) throw new ViewVerificationException("Can not find field _hook_typePiggy");
			_amount = _modes.BfSearch<BitmapTextNode>("amount");
			if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
			_hook_type = _modes.BfSearch<Node>("hook_type");
			if(_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
		}

		/// <summary>
		/// The lambda captures this and reads _modes when the marshalled call runs, not when
		/// Modes_indicator is called.
		/// </summary>
		public void Modes_indicator()
		{
			Log.Info("Sending event Modes indicator");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal. With false it calls
		/// SendEvent directly and skips the log, so such sends leave no Info trace.
		/// </summary>
		public void Modes_indicator_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes indicator");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
			}
		}

		/// <summary>
		/// The same async/_Sync pair repeats for anim, anim_end, anim_piggy, indicator_piggy and
		/// empty; only the event string differs, and all go to the Modes state machine.
		/// </summary>
		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void Modes_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		public void Modes_anim_end()
		{
			Log.Info("Sending event Modes anim_end");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_end")));
		}

		public void Modes_anim_end_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes anim_end");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_end")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim_end"));
			}
		}

		public void Modes_anim_piggy()
		{
			Log.Info("Sending event Modes anim_piggy");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
		}

		public void Modes_anim_piggy_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes anim_piggy");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim_piggy"));
			}
		}

		public void Modes_indicator_piggy()
		{
			Log.Info("Sending event Modes indicator_piggy");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
		}

		public void Modes_indicator_piggy_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes indicator_piggy");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("indicator_piggy"));
			}
		}

		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void Modes_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Sends the same HOOK_n strings as the hook_type_* methods, but to _hook_typePiggy's state
		/// machine instead of _hook_type's.
		/// </summary>
		public void hook_typePiggy_HOOK_4()
		{
			Log.Info("Sending event hook_typePiggy HOOK_4");
			ContextMarshaller.MarshalAsync(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		public void hook_typePiggy_HOOK_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_typePiggy HOOK_4");
				ContextMarshaller.Marshal(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				_hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
			}
		}

		public void hook_typePiggy_HOOK_2()
		{
			Log.Info("Sending event hook_typePiggy HOOK_2");
			ContextMarshaller.MarshalAsync(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
		}

		public void hook_typePiggy_HOOK_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_typePiggy HOOK_2");
				ContextMarshaller.Marshal(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
			}
		}

		public void hook_typePiggy_HOOK_3()
		{
			Log.Info("Sending event hook_typePiggy HOOK_3");
			ContextMarshaller.MarshalAsync(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
		}

		public void hook_typePiggy_HOOK_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_typePiggy HOOK_3");
				ContextMarshaller.Marshal(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
			}
		}

		public void hook_typePiggy_HOOK_1()
		{
			Log.Info("Sending event hook_typePiggy HOOK_1");
			ContextMarshaller.MarshalAsync(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
		}

		public void hook_typePiggy_HOOK_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_typePiggy HOOK_1");
				ContextMarshaller.Marshal(Game, () => _hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook_typePiggy.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
			}
		}

		/// <summary>
		/// Same HOOK_n event names as above, now addressed to _hook_type; pick the method by target
		/// node, not by event name.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info("Sending event hook_type HOOK_4");
			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
		}

		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_type HOOK_4");
				ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
			}
		}

		public void hook_type_HOOK_2()
		{
			Log.Info("Sending event hook_type HOOK_2");
			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
		}

		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_type HOOK_2");
				ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
			}
		}

		public void hook_type_HOOK_3()
		{
			Log.Info("Sending event hook_type HOOK_3");
			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
		}

		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_type HOOK_3");
				ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
			}
		}

		/// <summary>
		/// HOOK_1 completes the four hook_type events and follows the same marshalled or direct
		/// pattern as the others.
		/// </summary>
		public void hook_type_HOOK_1()
		{
			Log.Info("Sending event hook_type HOOK_1");
			ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
		}

		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event hook_type HOOK_1");
				ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
			}
		}
	}
}
