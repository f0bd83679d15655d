/*
 * Wraps a loaded scene node as a view over Modes, the tooltipType node nested in it, and a
 * timerTxt bitmap text node nested in tooltipType. The constructor attaches the root as a child,
 * copies its bounds and finds those nodes. A scene missing any of them throws
 * ViewVerificationException before the view exists. Only Modes receives events, show and hide,
 * each sent through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly
 * when a _Sync method gets marshal false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public class WheelOfWins_panelTooltipEnd_verticalViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltipEnd_verticalViewBase");

		protected Node _root;

		protected Node _modes;

		protected Node _tooltipType;

		protected BitmapTextNode _timerTxt;

		public Node SceneRoot => _root;

		public Node Modes => _modes;

		public Node TooltipType => _tooltipType;

		public BitmapTextNode TimerTxt => _timerTxt;

		public WheelOfWins_panelTooltipEnd_verticalViewBase(Node root)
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
		/// The lookups are chained: tooltipType is searched from Modes and timerTxt from
		/// tooltipType, so these checks must follow that nesting order.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
			_tooltipType = _modes.BfSearch<Node>("tooltipType");
			if (_tooltipType == null)
			{
				throw new ViewVerificationException("Can not find field _tooltipType");
			}
			_timerTxt = _tooltipType.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null)
			{
				throw new ViewVerificationException("Can not find field _timerTxt");
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			// The delegate reads _modes when it runs, not when this method is called.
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
				// This is a direct send on the caller's thread, and no Info log is written on this
				// path.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	}
}
