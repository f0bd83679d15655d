/*
 * Exposes one public trigger per named event for eight state machines held by this view:
 * pumpkin_1, pumpkin_2 and pumpkin_3, the ghostTimerStates companion of each, and the
 * ghostLightStates companions of pumpkin_1 and pumpkin_3. Each trigger builds a ParamEvent<string>
 * carrying the event name and passes it to that field's StateMachine.SendEvent. Plain triggers
 * write a log line and hand the send to ContextMarshaller.MarshalAsync with Game as the context.
 * The _Sync variants take a marshal flag: when true they log and route through
 * ContextMarshaller.Marshal, and when false they call SendEvent directly without logging. The
 * methods keep no state of their own and only read the state-machine fields, so a null field makes
 * the send throw NullReferenceException, inside the delegate in the marshalled cases.
 */
using Pulse;
using Pulse.Events;
using Pulse.Graphics;
using Solrivex.Machines;
using Solrivex.Features;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_0ViewBase : Node
	{
		#region pumpkin_3 statemachine
		#region pumpkin_3 public methods

		/// <summary>
		/// The marshal flag defaults to true, so a bare call takes the logged path through
		/// ContextMarshaller.Marshal. Passing false calls SendEvent directly, skipping both
		/// ContextMarshaller and the log line. In this file this event for pumpkin_3 is offered
		/// only in this Sync form.
		/// </summary>
		public void pumpkin_3_miniGame_pumpkin_Sync(bool marshal = true)
		{
			// The flag picks between two routes that send the same event; the only differences are
			// the ContextMarshaller hop and the log entry.
			if(marshal)
			{
				// The log line is written before Marshal is called, so it appears even if the
				// delegate later throws inside SendEvent.
				Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
				// The lambda captures this rather than the field value, so _pumpkin_3 is read when
				// the delegate runs, not when this method is entered. A fresh ParamEvent is built
				// on each run.
				ContextMarshaller.Marshal(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				// On this branch nothing is logged, and any exception from SendEvent propagates
				// straight to the caller of this method.
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Returns as soon as the delegate is handed to MarshalAsync. Any value MarshalAsync
		/// returns is discarded, so this method does not observe when the send completes or whether
		/// it throws.
		/// </summary>
		public void pumpkin_3_active()
		{
			Log.Info("Sending event pumpkin_3 active", null);
			// The event is identified only by the string inside ParamEvent<string>. The method
			// name and the log text repeat it but play no part in dispatch, so renaming a method
			// does not change what is sent.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Sync counterpart of pumpkin_3_active. It sends the identical "active" string, so both
		/// methods must be kept in step if the event name changes.
		/// </summary>
		public void pumpkin_3_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				// Unlike the marshalled branch above, this call runs on whatever thread invoked
				// the method.
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Same pattern as pumpkin_3_active, sending "miniGame" to _pumpkin_3 through MarshalAsync.
		/// </summary>
		public void pumpkin_3_miniGame()
		{
			Log.Info("Sending event pumpkin_3 miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		/// <summary>
		/// The log text here matches the asynchronous twin's, so the log alone cannot tell which of
		/// the two methods produced an entry.
		/// </summary>
		public void pumpkin_3_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Sends "dis" to _pumpkin_3 through MarshalAsync, without waiting for the send.
		/// </summary>
		public void pumpkin_3_dis()
		{
			Log.Info("Sending event pumpkin_3 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// With marshal true this goes through Marshal rather than MarshalAsync. With false the
		/// event reaches SendEvent before this method returns.
		/// </summary>
		public void pumpkin_3_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 dis", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}


		#endregion pumpkin_3 public methods
		#endregion pumpkin_3 statemachine

		#region pumpkin_3ghostTimerStates statemachine
		#region pumpkin_3ghostTimerStates public methods

		/// <summary>
		/// Targets _pumpkin_3ghostTimerStates, a state machine separate from _pumpkin_3. Events
		/// sent here are not forwarded to _pumpkin_3 by this code, and the reverse is also true.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
			// The field name in the lambda and the prefix in the log text must name the same
			// machine. Only the lambda decides where the event actually goes.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		/// <summary>
		/// Sync form of timer_on for the pumpkin_3 timer machine, with the same flag semantics as
		/// the pumpkin_3 triggers above.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// Sends "timer_anim" to the pumpkin_3 timer machine through MarshalAsync.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		/// <summary>
		/// With marshal false, the timer machine receives "timer_anim" directly and no log line is
		/// written.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// Sends "timer_off" to the pumpkin_3 timer machine. Like the other plain triggers, it does
		/// not wait for the send to run.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		/// <summary>
		/// Sync form of timer_off. Marshal is used when the flag is true; otherwise SendEvent runs
		/// directly.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}


		#endregion pumpkin_3ghostTimerStates public methods
		#endregion pumpkin_3ghostTimerStates statemachine

		#region pumpkin_3ghostLightStates statemachine
		#region pumpkin_3ghostLightStates public methods

		/// <summary>
		/// Targets _pumpkin_3ghostLightStates, the third machine tied to pumpkin_3. Its events are
		/// light_hide, light_show and light_off.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		/// <summary>
		/// Sync form of light_hide. A false flag skips both ContextMarshaller and logging.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// Sends "light_show" to the pumpkin_3 light machine through MarshalAsync.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		/// <summary>
		/// Sync form of light_show, using the same two-branch layout as every Sync method in this
		/// file.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Sends "light_off" to the pumpkin_3 light machine through MarshalAsync.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		/// <summary>
		/// Sync form of light_off. When marshal is true the send goes through Marshal instead of
		/// MarshalAsync.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}


		#endregion pumpkin_3ghostLightStates public methods
		#endregion pumpkin_3ghostLightStates statemachine

		#region pumpkin_1 statemachine
		#region pumpkin_1 public methods

		/// <summary>
		/// The triggers for pumpkin_1 include miniGame_active, active_static and pumpkin_miniGame,
		/// which are not among the pumpkin_3 triggers in this file. They also include the shared
		/// active, miniGame, miniGame_pumpkin and dis.
		/// </summary>
		public void pumpkin_1_miniGame_active()
		{
			Log.Info("Sending event pumpkin_1 miniGame_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}

		/// <summary>
		/// Sync form of miniGame_active for _pumpkin_1. A false flag sends without logging.
		/// </summary>
		public void pumpkin_1_miniGame_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame_active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Sends "active_static" to _pumpkin_1. This is a different string from "active", so the
		/// two triggers send distinct events.
		/// </summary>
		public void pumpkin_1_active_static()
		{
			Log.Info("Sending event pumpkin_1 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Sync form of active_static. Both branches send the identical event and differ only in
		/// routing and logging.
		/// </summary>
		public void pumpkin_1_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 active_static", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// "pumpkin_miniGame" and "miniGame_pumpkin" are different strings. Calling one trigger in
		/// place of the other sends the other event.
		/// </summary>
		public void pumpkin_1_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_1 pumpkin_miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}

		/// <summary>
		/// Sync form of pumpkin_miniGame for _pumpkin_1.
		/// </summary>
		public void pumpkin_1_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 pumpkin_miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Sends "miniGame_pumpkin", the reverse-order counterpart of pumpkin_miniGame above, to
		/// _pumpkin_1.
		/// </summary>
		public void pumpkin_1_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_1 miniGame_pumpkin", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}

		/// <summary>
		/// Sync form of miniGame_pumpkin for _pumpkin_1, following the same layout as the pumpkin_3
		/// version.
		/// </summary>
		public void pumpkin_1_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame_pumpkin", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Sends "active" to _pumpkin_1. This is the same string the pumpkin_3 trigger uses, but on
		/// a different machine.
		/// </summary>
		public void pumpkin_1_active()
		{
			Log.Info("Sending event pumpkin_1 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Sync form of active for _pumpkin_1.
		/// </summary>
		public void pumpkin_1_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Sends "miniGame" to _pumpkin_1 through MarshalAsync.
		/// </summary>
		public void pumpkin_1_miniGame()
		{
			Log.Info("Sending event pumpkin_1 miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		/// <summary>
		/// Sync form of miniGame for _pumpkin_1.
		/// </summary>
		public void pumpkin_1_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Sends "dis" to _pumpkin_1 through MarshalAsync.
		/// </summary>
		public void pumpkin_1_dis()
		{
			Log.Info("Sending event pumpkin_1 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Sync form of dis for _pumpkin_1. A false flag makes the send happen before the method
		/// returns.
		/// </summary>
		public void pumpkin_1_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 dis", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}


		#endregion pumpkin_1 public methods
		#endregion pumpkin_1 statemachine

		#region pumpkin_1ghostTimerStates statemachine
		#region pumpkin_1ghostTimerStates public methods

		/// <summary>
		/// Targets _pumpkin_1ghostTimerStates and uses the same event strings as the pumpkin_3
		/// timer machine, so only the field decides which pumpkin's timer is affected.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_on", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		/// <summary>
		/// Sync form of timer_on for the pumpkin_1 timer machine.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_on", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// Sends "timer_anim" to the pumpkin_1 timer machine.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		/// <summary>
		/// Sync form of timer_anim for the pumpkin_1 timer machine.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// Sends "timer_off" to the pumpkin_1 timer machine through MarshalAsync.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		/// <summary>
		/// Sync form of timer_off for the pumpkin_1 timer machine.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}


		#endregion pumpkin_1ghostTimerStates public methods
		#endregion pumpkin_1ghostTimerStates statemachine

		#region pumpkin_1ghostLightStates statemachine
		#region pumpkin_1ghostLightStates public methods

		/// <summary>
		/// Targets _pumpkin_1ghostLightStates and uses the same three light events as the pumpkin_3
		/// light machine.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_1ghostLightStates light_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		/// <summary>
		/// Sync form of light_hide for the pumpkin_1 light machine.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1ghostLightStates light_hide", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// Sends "light_show" to the pumpkin_1 light machine.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_1ghostLightStates light_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		/// <summary>
		/// Sync form of light_show for the pumpkin_1 light machine.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1ghostLightStates light_show", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Sends "light_off" to the pumpkin_1 light machine.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_1ghostLightStates light_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		/// <summary>
		/// Sync form of light_off for the pumpkin_1 light machine.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1ghostLightStates light_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}


		#endregion pumpkin_1ghostLightStates public methods
		#endregion pumpkin_1ghostLightStates statemachine

		#region pumpkin_2 statemachine
		#region pumpkin_2 public methods

		/// <summary>
		/// The pumpkin_2 triggers mirror the pumpkin_1 event set exactly, differing only in the
		/// _pumpkin_2 field they read.
		/// </summary>
		public void pumpkin_2_miniGame_active()
		{
			Log.Info("Sending event pumpkin_2 miniGame_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}

		/// <summary>
		/// Sync form of miniGame_active for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_miniGame_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame_active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Sends "active_static" to _pumpkin_2.
		/// </summary>
		public void pumpkin_2_active_static()
		{
			Log.Info("Sending event pumpkin_2 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Sync form of active_static for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 active_static", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Sends "pumpkin_miniGame" to _pumpkin_2. Keep it distinct from miniGame_pumpkin below.
		/// </summary>
		public void pumpkin_2_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_2 pumpkin_miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}

		/// <summary>
		/// Sync form of pumpkin_miniGame for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 pumpkin_miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Sends "miniGame_pumpkin" to _pumpkin_2.
		/// </summary>
		public void pumpkin_2_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_2 miniGame_pumpkin", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}

		/// <summary>
		/// Sync form of miniGame_pumpkin for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame_pumpkin", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Sends "active" to _pumpkin_2.
		/// </summary>
		public void pumpkin_2_active()
		{
			Log.Info("Sending event pumpkin_2 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Sync form of active for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Sends "miniGame" to _pumpkin_2.
		/// </summary>
		public void pumpkin_2_miniGame()
		{
			Log.Info("Sending event pumpkin_2 miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		/// <summary>
		/// Sync form of miniGame for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Sends "dis" to _pumpkin_2.
		/// </summary>
		public void pumpkin_2_dis()
		{
			Log.Info("Sending event pumpkin_2 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Sync form of dis for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 dis", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}


		#endregion pumpkin_2 public methods
		#endregion pumpkin_2 statemachine

		#region pumpkin_2ghostTimerStates statemachine
		#region pumpkin_2ghostTimerStates public methods

		/// <summary>
		/// Targets _pumpkin_2ghostTimerStates. No light-state triggers for pumpkin_2 appear in this
		/// file.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_on", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		/// <summary>
		/// Sync form of timer_on for the pumpkin_2 timer machine.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_on", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// Sends "timer_anim" to the pumpkin_2 timer machine.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		/// <summary>
		/// Sync form of timer_anim for the pumpkin_2 timer machine.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// In this file, timer_off for the pumpkin_2 timer machine is offered only in this
		/// MarshalAsync form. A caller that needs the send done before returning has no Sync
		/// counterpart here.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}


		#endregion pumpkin_2ghostTimerStates public methods
		#endregion pumpkin_2ghostTimerStates statemachine
	}
}
