/*
 * Wraps a loaded scene node as a view over a halloweenTooltip node, a halloweenTooltipStates node
 * inside it and a candyProgress progress bar inside that. The constructor attaches the root as a
 * child, copies its bounds and finds the three through chained name searches, throwing
 * ViewVerificationException at the first one missing. Events go to two state machines:
 * halloweenTooltip takes hide, show and empty, while halloweenTooltipStates takes text_1 and
 * text_0. Every event has a queued form through ContextMarshaller.MarshalAsync, and a _Sync form
 * that uses ContextMarshaller.Marshal or, with marshal false, sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public class WheelOfWins_panelTooltipViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltipViewBase");

		protected Node _root;

		protected Node _halloweenTooltip;

		/// <summary>
		/// Searched for under _halloweenTooltip, not from the root.
		/// </summary>
		protected Node _halloweenTooltipStates;

		/// <summary>
		/// Only exposed through CandyProgress; no method here changes it.
		/// </summary>
		protected ProgressBarNode _candyProgress;

		public Node SceneRoot => _root;

		public Node HalloweenTooltip => _halloweenTooltip;

		public Node HalloweenTooltipStates => _halloweenTooltipStates;

		public ProgressBarNode CandyProgress => _candyProgress;

		public WheelOfWins_panelTooltipViewBase(Node root)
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
		/// A throw stops at the first missing node, so the message names only that one even if
		/// later nodes are also absent.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
			if (_halloweenTooltip == null)
			{
				throw new ViewVerificationException("Can not find field _halloweenTooltip");
			}
			_halloweenTooltipStates = _halloweenTooltip.BfSearch<Node>("halloweenTooltipStates");
			if (_halloweenTooltipStates == null)
			{
				throw new ViewVerificationException("Can not find field _halloweenTooltipStates");
			}
			_candyProgress = _halloweenTooltipStates.BfSearch<ProgressBarNode>("candyProgress");
			if (_candyProgress == null)
			{
				throw new ViewVerificationException("Can not find field _candyProgress");
			}
		}

		public void halloweenTooltip_hide()
		{
			Log.Info("Sending event halloweenTooltip hide");
			// The delegate captures this and reads _halloweenTooltip when it runs.
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		public void halloweenTooltip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip hide");
				ContextMarshaller.Marshal(Game, delegate
				{
					_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				// Sends on the caller's thread without the Info log.
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void halloweenTooltip_show()
		{
			Log.Info("Sending event halloweenTooltip show");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}

		public void halloweenTooltip_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip show");
				ContextMarshaller.Marshal(Game, delegate
				{
					_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// empty is a third event on the same halloweenTooltip state machine as show and hide.
		/// </summary>
		public void halloweenTooltip_empty()
		{
			Log.Info("Sending event halloweenTooltip empty");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			});
		}

		public void halloweenTooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltip empty");
				ContextMarshaller.Marshal(Game, delegate
				{
					_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
				});
			}
			else
			{
				_halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// text_1 and text_0 are sent to the inner states node's state machine rather than to
		/// halloweenTooltip's.
		/// </summary>
		public void halloweenTooltipStates_text_1()
		{
			Log.Info("Sending event halloweenTooltipStates text_1");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
			});
		}

		public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltipStates text_1");
				ContextMarshaller.Marshal(Game, delegate
				{
					_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
				});
			}
			else
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
			}
		}

		public void halloweenTooltipStates_text_0()
		{
			Log.Info("Sending event halloweenTooltipStates text_0");
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
			});
		}

		public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event halloweenTooltipStates text_0");
				ContextMarshaller.Marshal(Game, delegate
				{
					_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
				});
			}
			else
			{
				// This takes the same direct path as the other _Sync methods, with no marshalling
				// and no log.
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
			}
		}
	}
}
