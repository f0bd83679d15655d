/*
 * Wraps a loaded scene node and drives its "Modes" state machine by named events such as show,
 * hide, anim, avatar_anim and done_anim. The constructor makes the root its only child, copies its
 * bounds and resolves Modes, then ca1 and ca2 inside it. Any miss raises
 * ViewVerificationException, so a constructed instance always holds all four nodes. Every event
 * has a method that posts through ContextMarshaller.MarshalAsync and a _Sync method that uses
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
	public class LevelUpMapItemsexperience_boosterViewBase : Node
	{

		/// <summary>
		/// These fields are set once during construction; the properties below expose them
		/// read-only.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _ca1;
		protected Node _ca2;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node Ca1 { get { return _ca1; } }
		public Node Ca2 { get { return _ca2; } }

		/// <summary>
		/// base(...) takes Game and ContentManager from root, so root must not be null. Lookups
		/// happen after AddChild, so a failed lookup throws with root already attached.
		/// </summary>
		public LevelUpMapItemsexperience_boosterViewBase(Node root) : base(root.Game, root.ContentManager)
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

		/// <summary>
		/// ca1 and ca2 are searched under Modes, not under the root, so a node of that name
		/// elsewhere in the scene would not satisfy the check. The first missing name throws and
		/// stops the remaining lookups.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_ca1 = _modes.BfSearch<Node>("ca1");
			if (_ca1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ca1");
			_ca2 = _modes.BfSearch<Node>("ca2");
			if (_ca2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ca2");
		}
		/// <summary>
		/// Event strings must match events the Modes state machine handles. The lambda reads _modes
		/// at execution time.
		/// </summary>
		public void Modes_done_anim()
		{
			Log.Info("Sending event Modes done_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"))
			);
		}

		/// <summary>
		/// marshal defaults to true. When it is false, no Log.Info line is written and SendEvent
		/// runs immediately on the calling thread.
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
		/// Visibility is not tracked here; sending "hide" or "show" leaves the state to the Modes
		/// state machine.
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
		/// A static logger is named after the class and shared by all instances.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsexperience_boosterViewBase");
	}
}
