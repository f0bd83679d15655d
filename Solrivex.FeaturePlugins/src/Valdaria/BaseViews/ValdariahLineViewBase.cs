/*
 * Wraps a scene root node for the h-line view and exposes anim, hide and show senders for its
 * single Modes node. Construction attaches root as a child and finds Modes by name, throwing
 * ViewVerificationException if it is absent. Sends go through ContextMarshaller (MarshalAsync, or
 * Marshal in the _Sync form), or directly with no log when marshal is false.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
	public class ValdariahLineViewBase : Node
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

		/// <summary>
		/// Follows the same order as ValdariadLineViewBase: the base constructor takes root's Game
		/// and ContentManager, bounds are copied, root is added as a child, and then the lookup
		/// runs.
		/// </summary>
		public ValdariahLineViewBase(Node root)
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
		/// Only Modes is required here; a scene without a node of that name fails construction with
		/// ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
		}

		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		/// <summary>
		/// With marshal false the event is sent on the caller's thread and no Info line is logged.
		/// </summary>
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
		#region scene definition
		protected Node _root;
		protected Node _modes;
		#endregion
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ValdariahLineViewBase>();
	}
}
