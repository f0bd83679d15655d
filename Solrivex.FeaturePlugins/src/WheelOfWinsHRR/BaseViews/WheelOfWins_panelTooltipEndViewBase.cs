/*
 * Wraps a loaded scene node as a view over a Modes node, a tooltipType node beneath it and a
 * timerTxt bitmap text node beneath that. Construction attaches the root as a child, copies its
 * bounds and finds the three nodes in order, throwing ViewVerificationException at the first
 * missing name. TooltipType and TimerTxt are only exposed as properties. Events go to the Modes
 * state machine alone, as show and hide, each with a queued form through
 * ContextMarshaller.MarshalAsync and a _Sync form.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public class WheelOfWins_panelTooltipEndViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltipEndViewBase");

		protected Node _root;

		protected Node _modes;

		protected Node _tooltipType;

		protected BitmapTextNode _timerTxt;

		public Node SceneRoot => _root;

		public Node Modes => _modes;

		public Node TooltipType => _tooltipType;

		public BitmapTextNode TimerTxt => _timerTxt;

		public WheelOfWins_panelTooltipEndViewBase(Node root)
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
		/// Each search runs on the node found before it, so the lookups expect timerTxt beneath
		/// tooltipType and tooltipType beneath Modes.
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
				// With marshal false the event is sent on the calling thread with no Info log.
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
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	}
}
