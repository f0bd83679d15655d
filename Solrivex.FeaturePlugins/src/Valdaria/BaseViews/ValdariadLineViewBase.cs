/*
 * Wraps a scene root node for the d-line view and exposes event senders for two nodes found
 * beneath it, Modes and side. Construction attaches root as a child and then resolves both nodes
 * by name, throwing ViewVerificationException if either is absent. The Modes senders send anim,
 * hide and show, and the side senders send side_0 and side_1. Each event goes either through
 * ContextMarshaller (MarshalAsync, or Marshal in the _Sync form) or, when marshal is false,
 * directly with no log.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public class ValdariadLineViewBase : Node
	{
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}

		public Node Modes
		{
			get
			{
				return _modes;
			}
		}

		public Node Side
		{
			get
			{
				return _side;
			}
		}

		/// <summary>
		/// The base constructor takes Game and ContentManager from root. BoundingRect is copied so
		/// this node takes root's bounds, then root is attached as a child, and only then are the
		/// named nodes looked up.
		/// </summary>
		public ValdariadLineViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
		/// Finds _modes by the name Modes and then _side by the name side, searching from _modes
		/// rather than _root, so side must be found under Modes; either miss throws and aborts
		/// construction.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_side = _modes.BfSearch<Node>("side");
			if(_side == null) throw new ViewVerificationException("Can not find field _side");
		}

		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void Modes_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void Modes_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void Modes_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// side_1 and side_0 go to the side node's own state machine, which is separate from the
		/// one receiving the Modes events anim, hide and show.
		/// </summary>
		public void side_side_1()
		{
			Log.Info("Sending event side side_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _side.StateMachine.SendEvent(new ParamEvent<string>("side_1")));
		}

		/// <summary>
		/// A false marshal sends on the caller's thread and writes no Info log; a null _side would
		/// then throw directly to the caller.
		/// </summary>
		public void side_side_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event side side_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _side.StateMachine.SendEvent(new ParamEvent<string>("side_1")));
			}
			else
			{
				_side.StateMachine.SendEvent(new ParamEvent<string>("side_1"));
			}
		}

		public void side_side_0()
		{
			Log.Info("Sending event side side_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _side.StateMachine.SendEvent(new ParamEvent<string>("side_0")));
		}

		public void side_side_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event side side_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _side.StateMachine.SendEvent(new ParamEvent<string>("side_0")));
			}
			else
			{
				_side.StateMachine.SendEvent(new ParamEvent<string>("side_0"));
			}
		}
		#region scene definition
		/// <summary>
		/// These fields are set once in InitializeComponent and not reassigned in this class; they
		/// are protected so subclasses can reach the nodes directly.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _side;
		#endregion
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ValdariadLineViewBase>();
	}
}
