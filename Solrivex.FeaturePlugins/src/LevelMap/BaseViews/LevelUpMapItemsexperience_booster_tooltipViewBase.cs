/*
 * Wraps a loaded tooltip scene and sends its "Modes" state machine the events show_tooltip,
 * hide_tooltip and empty. The constructor adopts the root as its child, copies its bounds and
 * requires a Modes node beneath it, throwing ViewVerificationException if none is found. Each
 * event can be posted through ContextMarshaller.MarshalAsync or sent via a _Sync method. That
 * method uses ContextMarshaller.Marshal, or calls SendEvent directly when marshal is false.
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
	public class LevelUpMapItemsexperience_booster_tooltipViewBase : Node
	{

		protected Node _root;
		protected Node _modes;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }

		/// <summary>
		/// Because AddChild runs before InitializeComponent, a missing Modes node throws with root
		/// already attached to this object.
		/// </summary>
		public LevelUpMapItemsexperience_booster_tooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Only Modes is required; this view resolves no children beneath it.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
		}
		/// <summary>
		/// The lambda captures this, so _modes is read when the marshaller runs it.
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
		/// "empty" travels as a ParamEvent&lt;string&gt; carrying only its name, and the Modes
		/// state machine decides its effect.
		/// </summary>
		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))
			);
		}

		/// <summary>
		/// With marshal false, both the log line and the marshaller are bypassed.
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
		/// One static logger is shared by every instance of this view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsexperience_booster_tooltipViewBase");
	}
}
