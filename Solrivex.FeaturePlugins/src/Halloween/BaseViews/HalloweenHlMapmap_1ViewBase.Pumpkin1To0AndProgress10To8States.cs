/*
 * Drives child state machines in this view by sending them fixed string events wrapped in
 * ParamEvent<string>. The targets are two pumpkins (0 and 1), each pumpkin's ghost timer and ghost
 * light, and the particle and anticipation effects of progress slots 10, 9 and 8. Every method
 * sends exactly one event to one target's StateMachine and returns nothing. Methods without a
 * suffix log the send and pass the delivery to ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync variants use ContextMarshaller.Marshal, or, when marshal is false, skip both
 * logging and marshalling and call SendEvent on the calling thread. Each lambda captures this and
 * reads the target field only when it runs, so the object the field holds at that moment is the
 * one that receives the event.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_1ViewBase : Node
	{
		/// <summary>
		/// Sends "pumpkin_miniGame" to pumpkin 1 through ContextMarshaller.Marshal rather than
		/// MarshalAsync, or directly when marshal is false. The parameter defaults to true, so a
		/// call with no argument takes the logged, marshalled path.
		/// </summary>
		public void pumpkin_1_pumpkin_miniGame_Sync(bool marshal = true)
		{
			// Only this branch writes a log line, so a call with marshal false leaves no trace in
			// the log.
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 pumpkin_miniGame", null);
				// The ParamEvent is constructed inside the lambda, so a new event object is
				// created at delivery time in the marshalled context, not in the caller's context.
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				// With marshal false the event goes straight to the state machine on the caller's
				// thread, and whatever context that thread is in is the one SendEvent runs in.
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Queues "miniGame_pumpkin" for pumpkin 1. The reverse direction, "pumpkin_miniGame", is
		/// handled by its own methods, and the two names differ only in word order.
		/// </summary>
		public void pumpkin_1_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_1 miniGame_pumpkin", null);
			// The log line is written before the delivery is handed to MarshalAsync, so the log
			// shows the request even if the event has not reached the state machine yet.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}

		/// <summary>
		/// Synchronous counterpart of pumpkin_1_miniGame_pumpkin, with the same marshal switch as
		/// the other _Sync methods.
		/// </summary>
		public void pumpkin_1_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "active" for pumpkin 1. Pumpkin 0 has a method sending the same literal, but each
		/// sends to its own field's StateMachine, so calling one leaves the other pumpkin
		/// unchanged.
		/// </summary>
		public void pumpkin_1_active()
		{
			Log.Info("Sending event pumpkin_1 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// Marshals or sends "active" to pumpkin 1. The log text and the event name are written out
		/// separately, so changing one does not change the other.
		/// </summary>
		public void pumpkin_1_active_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "miniGame" for pumpkin 1. This is a different literal from "pumpkin_miniGame" and
		/// "miniGame_pumpkin", and the compiler does not check any of these strings against
		/// anything.
		/// </summary>
		public void pumpkin_1_miniGame()
		{
			Log.Info("Sending event pumpkin_1 miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		/// <summary>
		/// Synchronous form of pumpkin_1_miniGame, sending "miniGame" through Marshal or directly
		/// when marshal is false.
		/// </summary>
		public void pumpkin_1_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "dis" for pumpkin 1 through MarshalAsync.
		/// </summary>
		public void pumpkin_1_dis()
		{
			Log.Info("Sending event pumpkin_1 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Synchronous form of pumpkin_1_dis. With marshal false no log entry is written.
		/// </summary>
		public void pumpkin_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 dis", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Queues "timer_on" for pumpkin 1's ghost timer. This target is a separate field from
		/// _pumpkin_1 with its own StateMachine, so timer events never reach the pumpkin's own
		/// state machine.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_on", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		/// <summary>
		/// Synchronous form of pumpkin_1ghostTimerStates_timer_on, with the same
		/// log-only-when-marshalled rule.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "timer_anim" for pumpkin 1's ghost timer. It is one of three timer events in this
		/// file, the others being "timer_on" and "timer_off".
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		/// <summary>
		/// Synchronous form of the "timer_anim" send for pumpkin 1's ghost timer.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "timer_off" for pumpkin 1's ghost timer.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		/// <summary>
		/// Synchronous form of the "timer_off" send for pumpkin 1's ghost timer.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Queues "light_hide" for pumpkin 1's ghost light, a third state machine for this pumpkin
		/// that is separate from both the pumpkin and its timer.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_1ghostLightStates light_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		/// <summary>
		/// Synchronous form of the "light_hide" send for pumpkin 1's ghost light.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "light_show" for pumpkin 1's ghost light.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_1ghostLightStates light_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		/// <summary>
		/// Synchronous form of the "light_show" send for pumpkin 1's ghost light.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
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
		/// Queues "light_off" for pumpkin 1's ghost light. "light_off" and "light_hide" are
		/// distinct literals and each goes out as its own event.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_1ghostLightStates light_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		/// <summary>
		/// Synchronous form of the "light_off" send for pumpkin 1's ghost light.
		/// </summary>
		public void pumpkin_1ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1ghostLightStates light_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				_pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// Queues "miniGame_active" for pumpkin 0. In this file only pumpkin 0 has methods for
		/// "miniGame_active" and "active_static"; the remaining pumpkin 0 events match the pumpkin
		/// 1 set.
		/// </summary>
		public void pumpkin_0_miniGame_active()
		{
			Log.Info("Sending event pumpkin_0 miniGame_active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}

		/// <summary>
		/// Synchronous form of the "miniGame_active" send for pumpkin 0.
		/// </summary>
		public void pumpkin_0_miniGame_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 miniGame_active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Queues "active_static" for pumpkin 0. It is a separate literal from "active", so sending
		/// one does not send the other.
		/// </summary>
		public void pumpkin_0_active_static()
		{
			Log.Info("Sending event pumpkin_0 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		/// <summary>
		/// Synchronous form of the "active_static" send for pumpkin 0.
		/// </summary>
		public void pumpkin_0_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 active_static", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Queues "pumpkin_miniGame" for pumpkin 0, mirroring the pumpkin 1 method but targeting
		/// _pumpkin_0.
		/// </summary>
		public void pumpkin_0_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_0 pumpkin_miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}

		public void pumpkin_0_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 pumpkin_miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Queues "miniGame_pumpkin" for pumpkin 0.
		/// </summary>
		public void pumpkin_0_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_0 miniGame_pumpkin", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}

		public void pumpkin_0_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 miniGame_pumpkin", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Queues "active" for pumpkin 0.
		/// </summary>
		public void pumpkin_0_active()
		{
			Log.Info("Sending event pumpkin_0 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void pumpkin_0_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 active", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Queues "miniGame" for pumpkin 0.
		/// </summary>
		public void pumpkin_0_miniGame()
		{
			Log.Info("Sending event pumpkin_0 miniGame", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}

		public void pumpkin_0_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 miniGame", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Queues "dis" for pumpkin 0.
		/// </summary>
		public void pumpkin_0_dis()
		{
			Log.Info("Sending event pumpkin_0 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void pumpkin_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0 dis", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Queues "timer_on" for pumpkin 0's ghost timer. The pumpkin 0 timer and light methods
		/// follow the same three-event sets as pumpkin 1 and target their own fields.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_0ghostTimerStates timer_on", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		public void pumpkin_0ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostTimerStates timer_on", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// Queues "timer_anim" for pumpkin 0's ghost timer.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}

		public void pumpkin_0ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// Queues "timer_off" for pumpkin 0's ghost timer.
		/// </summary>
		public void pumpkin_0ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_0ghostTimerStates timer_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		public void pumpkin_0ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostTimerStates timer_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				_pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Queues "light_hide" for pumpkin 0's ghost light.
		/// </summary>
		public void pumpkin_0ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_0ghostLightStates light_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}

		public void pumpkin_0ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostLightStates light_hide", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// Queues "light_show" for pumpkin 0's ghost light.
		/// </summary>
		public void pumpkin_0ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_0ghostLightStates light_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}

		public void pumpkin_0ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostLightStates light_show", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Queues "light_off" for pumpkin 0's ghost light.
		/// </summary>
		public void pumpkin_0ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_0ghostLightStates light_off", null);
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}

		public void pumpkin_0ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_0ghostLightStates light_off", null);
				ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				_pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// Queues "show" for the particle state machine of progress slot 10. The log message
		/// combines the field name and the event, for example "progress_10particleProgression
		/// show", so log searches can match on either part.
		/// </summary>
		public void progress_10particleProgression_show()
		{
			Log.Info("Sending event progress_10particleProgression show", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_10particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10particleProgression show", null);
				ContextMarshaller.Marshal(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for the particle state machine of progress slot 10.
		/// </summary>
		public void progress_10particleProgression_hide()
		{
			Log.Info("Sending event progress_10particleProgression hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void progress_10particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10particleProgression hide", null);
				ContextMarshaller.Marshal(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for the anticipation state machine of progress slot 10. This target is
		/// separate from the slot's particle target, so "anim" and "show" can be sent
		/// independently.
		/// </summary>
		public void progress_10progressAnticipation_anim()
		{
			Log.Info("Sending event progress_10progressAnticipation anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_10progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10progressAnticipation anim", null);
				ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for the anticipation state machine of progress slot 10. Despite the name,
		/// it sends the non-empty literal "empty" like any other event.
		/// </summary>
		public void progress_10progressAnticipation_empty()
		{
			Log.Info("Sending event progress_10progressAnticipation empty", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_10progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_10progressAnticipation empty", null);
				ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Queues "show" for progress slot 9's particle state machine. The slot 9 methods repeat
		/// the slot 10 pattern: show and hide for particles, and anim and empty for anticipation.
		/// </summary>
		public void progress_9particleProgression_show()
		{
			Log.Info("Sending event progress_9particleProgression show", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void progress_9particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9particleProgression show", null);
				ContextMarshaller.Marshal(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Queues "hide" for progress slot 9's particle state machine.
		/// </summary>
		public void progress_9particleProgression_hide()
		{
			Log.Info("Sending event progress_9particleProgression hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void progress_9particleProgression_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9particleProgression hide", null);
				ContextMarshaller.Marshal(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Queues "anim" for progress slot 9's anticipation state machine.
		/// </summary>
		public void progress_9progressAnticipation_anim()
		{
			Log.Info("Sending event progress_9progressAnticipation anim", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void progress_9progressAnticipation_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9progressAnticipation anim", null);
				ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}

		/// <summary>
		/// Queues "empty" for progress slot 9's anticipation state machine.
		/// </summary>
		public void progress_9progressAnticipation_empty()
		{
			Log.Info("Sending event progress_9progressAnticipation empty", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void progress_9progressAnticipation_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_9progressAnticipation empty", null);
				ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Queues "show" for progress slot 8's particle state machine, using the same MarshalAsync
		/// path with Game as the context.
		/// </summary>
		public void progress_8particleProgression_show()
		{
			Log.Info("Sending event progress_8particleProgression show", null);
			ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Synchronous form of the slot 8 "show" send. With marshal false it calls SendEvent
		/// directly and writes no log entry.
		/// </summary>
		public void progress_8particleProgression_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progress_8particleProgression show", null);
				ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	}
}
