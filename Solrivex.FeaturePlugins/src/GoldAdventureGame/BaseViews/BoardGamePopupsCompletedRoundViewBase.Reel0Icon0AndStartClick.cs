/*
 * Drives two reel cell nodes, _reel_0icon_0_0 and _reel_0icon_0_1, by sending named string events
 * into their state machines, and forwards clicks on _startBtn to the startBtnClicked event. Each
 * event name has a pair of methods. The plain one logs and hands the send to
 * ContextMarshaller.MarshalAsync against Game. The _Sync one hands it to
 * ContextMarshaller.Marshal, or sends it straight away on the calling thread when told not to
 * marshal. Both cells are sent the same six event names, so the methods for _reel_0icon_0_0 mirror
 * those for _reel_0icon_0_1 with only the target node changed. Dispose detaches the click handler
 * before the base node's own disposal runs.
 */
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGamePopupsCompletedRoundViewBase : Node
	{
		/// <summary>
		/// The send is wrapped in a lambda rather than called here, so the node's state machine
		/// only receives icon_wild when ContextMarshaller runs that lambda for Game. The log line
		/// is written before the send is handed off, so seeing it does not show that the event has
		/// already taken effect.
		/// </summary>
		public void reel_0icon_0_1_icon_wild()
		{
			Log.Info("Sending event reel_0icon_0_1 icon_wild", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false the event is sent directly from the current thread and
		/// nothing is logged, so false bypasses ContextMarshaller entirely and the caller takes on
		/// whatever context it would have supplied.
		/// </summary>
		public void reel_0icon_0_1_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_1 icon_wild", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				_reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}
		
		public void reel_0icon_0_1_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_0_1 icon_wild_4", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_0icon_0_1_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_1 icon_wild_4", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}
		
		public void reel_0icon_0_1_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_0_1 icon_wild_5", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_0icon_0_1_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_1 icon_wild_5", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}
		
		public void reel_0icon_0_1_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_0_1 icon_wild_2", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_0icon_0_1_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_1 icon_wild_2", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}
		
		public void reel_0icon_0_1_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_0_1 icon_wild_3", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_0icon_0_1_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_1 icon_wild_3", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}
		
		/// <summary>
		/// The icon_empty pair follows the same pattern. As with every name here, the string has to
		/// match an event the node's state machine handles, since nothing in this class checks it.
		/// </summary>
		public void reel_0icon_0_1_icon_empty()
		{
			Log.Info("Sending event reel_0icon_0_1 icon_empty", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		public void reel_0icon_0_1_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_1 icon_empty", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_0icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}
		
		/// <summary>
		/// From here the same six events target _reel_0icon_0_0. Renaming an event means editing
		/// both groups, and each pair writes the string into three ParamEvent constructions and two
		/// log messages, so all five spots have to change together.
		/// </summary>
		public void reel_0icon_0_0_icon_wild()
		{
			Log.Info("Sending event reel_0icon_0_0 icon_wild", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}
		
		public void reel_0icon_0_0_icon_wild_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_0 icon_wild", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				_reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}
		
		public void reel_0icon_0_0_icon_wild_4()
		{
			Log.Info("Sending event reel_0icon_0_0 icon_wild_4", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}
		
		public void reel_0icon_0_0_icon_wild_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_0 icon_wild_4", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}
		
		public void reel_0icon_0_0_icon_wild_5()
		{
			Log.Info("Sending event reel_0icon_0_0 icon_wild_5", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}
		
		public void reel_0icon_0_0_icon_wild_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_0 icon_wild_5", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}
		
		public void reel_0icon_0_0_icon_wild_2()
		{
			Log.Info("Sending event reel_0icon_0_0 icon_wild_2", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}
		
		public void reel_0icon_0_0_icon_wild_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_0 icon_wild_2", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}
		
		public void reel_0icon_0_0_icon_wild_3()
		{
			Log.Info("Sending event reel_0icon_0_0 icon_wild_3", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}
		
		public void reel_0icon_0_0_icon_wild_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_0 icon_wild_3", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}
		
		public void reel_0icon_0_0_icon_empty()
		{
			Log.Info("Sending event reel_0icon_0_0 icon_empty", null);
			ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}
		
		public void reel_0icon_0_0_icon_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event reel_0icon_0_0 icon_empty", null);
				ContextMarshaller.Marshal(Game, () => _reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_0icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}
		
		/// <summary>
		/// This is protected virtual, so a derived view can react to the start click before, or
		/// instead of, raising startBtnClicked. The null-conditional Invoke makes a click with no
		/// subscribers do nothing beyond the log line.
		/// </summary>
		protected virtual void OnstartBtnClicked()
		{
			Log.Info("startBtnClicked", null);
			startBtnClicked?.Invoke();
		}
		
		/// <summary>
		/// Removing the handler stops the button from calling OnstartBtnClicked on a disposed view.
		/// The null check covers a view whose _startBtn was never set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose", null);
			if (_startBtn != null)
				_startBtn.Clicked -= OnstartBtnClicked;
			base.Dispose(disposing);
		}
		/// <summary>
		/// A single static logger is shared by every instance, named after the class so its entries
		/// can be told apart from other views'.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BoardGamePopupsCompletedRoundViewBase");
	}
}
