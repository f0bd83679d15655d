/*
 * Wraps a loaded scene node so callers can drive its "Modes" state machine by event name. The
 * constructor adopts the given root as its only child and copies its bounds. It then resolves
 * Modes, and c1 and c2 inside Modes, throwing ViewVerificationException if any is missing, so
 * later calls can use _modes without a null check. Each event has two methods: one posts the
 * string event through ContextMarshaller.MarshalAsync. The other goes through
 * ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly.
 */
using Autofac;

using Solrivex.Network;
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;
using System.Reflection.Emit;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	public class LevelUpMapItemsdaily_bonus_calendarViewBase : Node
	{

		/// <summary>
		/// All four nodes are assigned once, in InitializeComponent during construction; the
		/// properties below only return them.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _c1;
		protected Node _c2;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node C1 { get { return _c1; } }
		public Node C2 { get { return _c2; } }

		/// <summary>
		/// Order matters: base(...) reads Game and ContentManager from root, so a null root throws
		/// before anything else. InitializeComponent runs after AddChild, so a missing node throws
		/// with root already attached to this object.
		/// </summary>
		public LevelUpMapItemsdaily_bonus_calendarViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both lifecycle overrides only add a trace line before delegating to the base Node.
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
		/// The lookups are chained: c1 and c2 are searched under Modes, not under the root, so they
		/// must sit inside the Modes subtree. The checks run in order, and the first missing name
		/// stops the rest.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_c1 = _modes.BfSearch<Node>("c1");
			if (_c1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _c1");
			_c2 = _modes.BfSearch<Node>("c2");
			if (_c2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _c2");
		}
		/// <summary>
		/// The lambda captures this and reads _modes when the marshaller runs it. The string
		/// "done_anim" must match an event the Modes state machine handles.
		/// </summary>
		public void Modes_done_anim()
		{
			Log.Info("Sending event Modes done_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"))
			);
		}

		/// <summary>
		/// With marshal false, both the Log.Info call and the ContextMarshaller hop are skipped,
		/// and SendEvent runs on whichever thread calls this method.
		/// </summary>
		public void Modes_done_anim_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes done_anim");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"));
			}
		}
		public void Modes_avatar_anim()
		{
			Log.Info("Sending event Modes avatar_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"))
			);
		}

		public void Modes_avatar_anim_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes avatar_anim");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"));
			}
		}
		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"))
			);
		}

		public void Modes_anim_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes anim");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		/// <summary>
		/// "hide" and "show" are separate events, so this class keeps no visibility flag; the state
		/// machine alone holds that state.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
		}

		public void Modes_hide_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
			);
		}

		public void Modes_show_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes show");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		
		/// <summary>
		/// A single static logger is named after this class and shared by every instance; all trace
		/// and info lines above go through it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsdaily_bonus_calendarViewBase");
	}
}
