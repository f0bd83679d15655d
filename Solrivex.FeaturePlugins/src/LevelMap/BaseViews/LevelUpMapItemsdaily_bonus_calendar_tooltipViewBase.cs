/*
 * Wraps a loaded tooltip scene and drives its "Modes" state machine with the events show_tooltip,
 * hide_tooltip and empty. The constructor adopts the root as its child, copies its bounds and
 * requires a node named Modes beneath it, throwing ViewVerificationException otherwise. Each event
 * has a variant posted through ContextMarshaller.MarshalAsync. It also has a _Sync variant that
 * uses ContextMarshaller.Marshal or, with marshal false, calls SendEvent directly.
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
	public class LevelUpMapItemsdaily_bonus_calendar_tooltipViewBase : Node
	{

		protected Node _root;
		protected Node _modes;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }

		/// <summary>
		/// InitializeComponent runs after AddChild, so a missing Modes node throws with root
		/// already attached to this object.
		/// </summary>
		public LevelUpMapItemsdaily_bonus_calendar_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Only Modes is resolved; no child nodes under it are required for this view.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
		}
		/// <summary>
		/// The lambda reads _modes when the marshaller executes it, not when it is queued.
		/// </summary>
		public void Modes_hide_tooltip()
		{
			Log.Info("Sending event Modes hide_tooltip");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"))
			);
		}

		public void Modes_hide_tooltip_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes hide_tooltip");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
			}
		}
		public void Modes_show_tooltip()
		{
			Log.Info("Sending event Modes show_tooltip");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"))
			);
		}

		public void Modes_show_tooltip_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes show_tooltip");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
			}
		}
		/// <summary>
		/// "empty" is sent as a ParamEvent&lt;string&gt; that carries only the name. The Modes
		/// state machine decides what the event does.
		/// </summary>
		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))
			);
		}

		/// <summary>
		/// marshal false skips both the log line and the marshaller, and SendEvent runs on the
		/// caller's thread.
		/// </summary>
		public void Modes_empty_Sync( bool marshal = true)
		{
			if(marshal)
			{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.Marshal(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))
			);
			}
			else
			{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		
		/// <summary>
		/// A static logger is shared by all instances of this tooltip view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsdaily_bonus_calendar_tooltipViewBase");
	}
}
