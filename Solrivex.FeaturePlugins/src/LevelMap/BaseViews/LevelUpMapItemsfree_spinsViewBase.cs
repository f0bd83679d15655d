/*
 * Wraps a loaded scene node and drives its "Modes" state machine through named events: show, hide,
 * anim, avatar_anim and done_anim. The constructor adopts the root as its only child, copies its
 * bounds and resolves Modes, then c1 and c2 under Modes. Any missing node raises
 * ViewVerificationException, so a constructed instance holds all four. Each event has a method
 * that posts via ContextMarshaller.MarshalAsync and a _Sync method. The _Sync method uses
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
	public class LevelUpMapItemsfree_spinsViewBase : Node
	{

		/// <summary>
		/// All four fields are filled once by InitializeComponent; the properties below only read
		/// them.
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
		/// base(...) dereferences root for Game and ContentManager, so a null root throws first.
		/// Lookups run after AddChild, so a failed lookup throws with root already attached.
		/// </summary>
		public LevelUpMapItemsfree_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// c1 and c2 must lie inside the Modes subtree, because they are searched from _modes, not
		/// from _root. The checks stop at the first missing name.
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
		/// The string passed to ParamEvent must match an event the Modes state machine handles. The
		/// lambda reads _modes when it executes.
		/// </summary>
		public void Modes_done_anim()
		{
			Log.Info("Sending event Modes done_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"))
			);
		}

		/// <summary>
		/// marshal defaults to true. Passing false skips the Log.Info call and ContextMarshaller,
		/// and sends on the caller's thread.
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
		/// No visibility flag is kept; "hide" and "show" only forward to the state machine, which
		/// holds that state.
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
		/// A static logger is named after the class and shared by every instance; all trace and
		/// info output above uses it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsfree_spinsViewBase");
	}
}
