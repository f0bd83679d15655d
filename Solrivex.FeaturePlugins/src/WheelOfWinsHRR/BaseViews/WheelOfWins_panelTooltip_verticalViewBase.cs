/*
 * Wraps a loaded scene node as a view over halloweenTooltip, the halloweenTooltipStates node
 * within it and the candyProgress progress bar within that. Construction attaches the root as a
 * child, copies its bounds and looks up the three in nesting order. A scene lacking any of them
 * throws ViewVerificationException, and no view is returned. The halloweenTooltip state machine
 * receives hide, show and empty, and the halloweenTooltipStates one receives text_1 and text_0.
 * Each event is offered queued through ContextMarshaller.MarshalAsync, and as a _Sync method using
 * ContextMarshaller.Marshal or a direct send when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public class WheelOfWins_panelTooltip_verticalViewBase : Pulse.Scene.Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltip_verticalViewBase");

		protected Node _root;

		protected Node _halloweenTooltip;

		protected Node _halloweenTooltipStates;

		/// <summary>
		/// Exposed through CandyProgress only; none of the event methods touch it.
		/// </summary>
		protected ProgressBarNode _candyProgress;

		public Node SceneRoot => _root;

		public Node HalloweenTooltip => _halloweenTooltip;

		public Node HalloweenTooltipStates => _halloweenTooltipStates;

		public ProgressBarNode CandyProgress => _candyProgress;

		public WheelOfWins_panelTooltip_verticalViewBase(Node root)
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
		/// Each BfSearch runs on the previous result, so the checks must stay in this order: a
		/// later search on a null node would throw NullReferenceException instead of
		/// ViewVerificationException.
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
			// Hands ContextMarshaller.MarshalAsync the Game and a delegate that reads
			// _halloweenTooltip at the time it runs.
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
				// Skips both the marshalling and the Info log, sending on the caller's thread.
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
		/// empty shares the halloweenTooltip state machine with hide and show.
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
		/// This event and text_0 target halloweenTooltipStates, the nested node, rather than
		/// halloweenTooltip.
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
				// A direct send with no log, matching the other unmarshalled branches.
				_halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
			}
		}
	}
}
