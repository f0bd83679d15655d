/*
 * Wraps a loaded scene node as a view that exposes its Modes child and sends that child's state
 * machine show and hide string events. The constructor attaches the given root as a child and
 * copies its bounds, then finds Modes by name. A scene without Modes fails construction with
 * ViewVerificationException. Each event has a plain method that hands the send to
 * ContextMarshaller.MarshalAsync, and a _Sync method that uses ContextMarshaller.Marshal or, with
 * marshal false, sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public class WheelOfWins_panelParticlesViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelParticlesViewBase");

		protected Node _root;

		protected Node _modes;

		public Node SceneRoot => _root;

		public Node Modes => _modes;

		public WheelOfWins_panelParticlesViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// The lookup runs after AddChild, and a throw here means the constructor never returns
			// a view.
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, delegate
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				// The unmarshalled branch sends on the caller's thread and skips the Info log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, delegate
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	}
}
