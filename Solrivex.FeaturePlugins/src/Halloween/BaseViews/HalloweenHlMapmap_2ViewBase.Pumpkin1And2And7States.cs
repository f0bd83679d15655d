/*
 * Turns named commands into string events for the StateMachine of nine fields: _pumpkin_1,
 * _pumpkin_2 and _pumpkin_7, plus a ghostTimerStates and a ghostLightStates field for each. Most
 * events come as a pair of methods. The plain method logs and hands a sending lambda to
 * ContextMarshaller.MarshalAsync together with Game. The _Sync method by default logs and uses
 * ContextMarshaller.Marshal instead; with marshal set to false it calls SendEvent directly in the
 * caller's context. None of the methods keeps state of its own; they only read the node fields
 * when a lambda runs. Event names are string literals, so the compiler does not check them against
 * what a machine accepts.
 */
using Pulse.Input;
using Pulse.Resource;
using Pulse.Scene;
using Pulse;
using Pulse.Events;

using Pulse.Events;
using MetroLog;
	
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_2ViewBase : Node
	{
		/// <summary>
		/// The method is void and awaits nothing, so it returns as soon as
		/// ContextMarshaller.MarshalAsync returns. A caller cannot rely on _pumpkin_7 having
		/// changed state by then.
		/// </summary>
		public void pumpkin_7_miniGame_pumpkin()
		{
			// The log entry is written before marshalling. It records that a send was requested,
			// not that the state machine handled it, so an event the machine ignores still leaves
			// this entry.
			Log.Info("Sending event pumpkin_7 miniGame_pumpkin");
			// The lambda captures this rather than the current _pumpkin_7 value, so the field is
			// read only when ContextMarshaller invokes the lambda. If the field were reassigned in
			// between, the newer object would receive the event. The ParamEvent is also built at
			// that moment.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}
		
		/// <summary>
		/// Counterpart of pumpkin_7_miniGame_pumpkin that lets the caller pick the path. Because
		/// marshal defaults to true, a call with no argument goes through ContextMarshaller.Marshal
		/// instead of MarshalAsync.
		/// </summary>
		public void pumpkin_7_miniGame_pumpkin_Sync(bool marshal = true)
		{
			// The flag is the only switch. Nothing here checks which thread or context the caller
			// is on, so with false the event is sent from wherever the call is made.
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7 miniGame_pumpkin");
				// This is the same lambda as in the async method; only the ContextMarshaller entry
				// point differs. Any difference in timing between the two methods therefore comes
				// from Marshal versus MarshalAsync alone.
				ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				// The direct branch writes no log entry. Events sent with marshal set to false
				// leave no trace in the log, unlike both marshalled paths.
				_pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}
		
		/// <summary>
		/// Sends "active" to _pumpkin_7. The pumpkin_2 and pumpkin_1 methods with the same suffix
		/// target their own fields, so the method prefix, not the event string, decides which
		/// machine is reached.
		/// </summary>
		public void pumpkin_7_active()
		{
			Log.Info("Sending event pumpkin_7 active");
			// The event name appears twice as a literal, once here and once in the log message
			// above. Changing one without the other makes the log report an event that was never
			// sent.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		
		/// <summary>
		/// The default marshal value of true keeps existing argument-less calls on the logged,
		/// marshalled path. Changing that default would silently move them to the direct, unlogged
		/// branch.
		/// </summary>
		public void pumpkin_7_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7 active");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				// Here SendEvent runs before this method returns, so any state change it causes
				// has happened by the time the caller continues.
				_pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		/// <summary>
		/// For _pumpkin_7 itself this file sends four events: miniGame_pumpkin, active, miniGame
		/// and dis. pumpkin_2 and pumpkin_1 additionally get miniGame_active, active_static and
		/// pumpkin_miniGame.
		/// </summary>
		public void pumpkin_7_miniGame()
		{
			Log.Info("Sending event pumpkin_7 miniGame");
			// "miniGame" and "miniGame_pumpkin" are separate strings, each passed whole in its own
			// ParamEvent, so they reach the machine as two distinct events.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}
		
		public void pumpkin_7_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7 miniGame");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _pumpkin_7 through the asynchronous path. Like the other senders it
		/// returns nothing, so success or failure is not reported to the caller.
		/// </summary>
		public void pumpkin_7_dis()
		{
			Log.Info("Sending event pumpkin_7 dis");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		/// <summary>
		/// Sync form of the "dis" sender. With the default argument it logs and marshals; with
		/// false it sends immediately without logging.
		/// </summary>
		public void pumpkin_7_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7 dis");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Begins the ghost timer group for pumpkin 7. _pumpkin_7ghostTimerStates is a field with
		/// its own StateMachine, and the events sent here go to that machine only, not to
		/// _pumpkin_7.
		/// </summary>
		public void pumpkin_7ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_7ghostTimerStates timer_on");
			// Worked example: this logs "Sending event pumpkin_7ghostTimerStates timer_on", then
			// queues a lambda that sends ParamEvent "timer_on" to
			// _pumpkin_7ghostTimerStates.StateMachine.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}
		
		/// <summary>
		/// Sync form of timer_on. With marshal false, the event reaches the timer machine before
		/// this method returns.
		/// </summary>
		public void pumpkin_7ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7ghostTimerStates timer_on");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}
		
		/// <summary>
		/// timer_anim is the second of the three timer events, alongside timer_on and timer_off.
		/// This code enforces no order between them; whether a sequence is valid is up to the state
		/// machine.
		/// </summary>
		public void pumpkin_7ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_7ghostTimerStates timer_anim");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}
		
		/// <summary>
		/// Sync form of timer_anim, with the same three-way behaviour as the other _Sync methods:
		/// log and Marshal by default, or a direct, unlogged send.
		/// </summary>
		public void pumpkin_7ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7ghostTimerStates timer_anim");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}
		
		/// <summary>
		/// Sends timer_off asynchronously. Because it goes through MarshalAsync, a timer_on sent
		/// afterwards by a _Sync call with marshal false may reach the machine first, depending on
		/// when ContextMarshaller runs queued lambdas.
		/// </summary>
		public void pumpkin_7ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_7ghostTimerStates timer_off");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}
		
		public void pumpkin_7ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7ghostTimerStates timer_off");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				_pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}
		
		/// <summary>
		/// Begins the ghost light group for pumpkin 7, sending light_hide, light_show and light_off
		/// to _pumpkin_7ghostLightStates.StateMachine. That machine is separate from both
		/// _pumpkin_7 and its timer machine.
		/// </summary>
		public void pumpkin_7ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_7ghostLightStates light_hide");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}
		
		/// <summary>
		/// Sync form of light_hide. The log line is only in the marshalled branch, as in every
		/// _Sync method here.
		/// </summary>
		public void pumpkin_7ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7ghostLightStates light_hide");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				_pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}
		
		/// <summary>
		/// Sends light_show. Sending it twice queues two lambdas and two ParamEvent instances; how
		/// a repeated event is handled is left to the state machine.
		/// </summary>
		public void pumpkin_7ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_7ghostLightStates light_show");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}
		
		public void pumpkin_7ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7ghostLightStates light_show");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				_pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}
		
		/// <summary>
		/// Sends light_off, which is a different string from light_hide, so the machine receives
		/// them as different events.
		/// </summary>
		public void pumpkin_7ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_7ghostLightStates light_off");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}
		
		/// <summary>
		/// Sync form of light_off, completing the light group for pumpkin 7.
		/// </summary>
		public void pumpkin_7ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_7ghostLightStates light_off");
				ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				_pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}
		
		/// <summary>
		/// Begins the pumpkin_2 group. _pumpkin_2 receives seven events from this file, and the
		/// first is miniGame_active.
		/// </summary>
		public void pumpkin_2_miniGame_active()
		{
			Log.Info("Sending event pumpkin_2 miniGame_active");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}
		
		public void pumpkin_2_miniGame_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame_active");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}
		
		/// <summary>
		/// "active_static" and "active" are both sent to _pumpkin_2 as separate events; this code
		/// does nothing to relate one to the other.
		/// </summary>
		public void pumpkin_2_active_static()
		{
			Log.Info("Sending event pumpkin_2 active_static");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		
		public void pumpkin_2_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 active_static");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		/// <summary>
		/// "pumpkin_miniGame" and "miniGame_pumpkin", a few methods below, use the same words in
		/// reverse order. They are different strings and therefore different events, so the method
		/// name must match the event exactly.
		/// </summary>
		public void pumpkin_2_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_2 pumpkin_miniGame");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}
		
		public void pumpkin_2_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 pumpkin_miniGame");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}
		
		/// <summary>
		/// Sends miniGame_pumpkin to _pumpkin_2, the same event string that
		/// pumpkin_7_miniGame_pumpkin sends to _pumpkin_7.
		/// </summary>
		public void pumpkin_2_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_2 miniGame_pumpkin");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}
		
		public void pumpkin_2_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame_pumpkin");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}
		
		/// <summary>
		/// Sends "active" to _pumpkin_2 asynchronously; it has the same shape as the pumpkin_7
		/// sender but reads a different field.
		/// </summary>
		public void pumpkin_2_active()
		{
			Log.Info("Sending event pumpkin_2 active");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		
		public void pumpkin_2_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 active");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		/// <summary>
		/// Sends "miniGame" to _pumpkin_2. The log message names the field and the event, so log
		/// lines from different pumpkins can be told apart.
		/// </summary>
		public void pumpkin_2_miniGame()
		{
			Log.Info("Sending event pumpkin_2 miniGame");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}
		
		public void pumpkin_2_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}
		
		/// <summary>
		/// Sends "dis", the last of the seven main events for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_dis()
		{
			Log.Info("Sending event pumpkin_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void pumpkin_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2 dis");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Begins the ghost timer group for pumpkin 2. It sends the same three timer strings as
		/// pumpkin 7, but to _pumpkin_2ghostTimerStates.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_on");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}
		
		public void pumpkin_2ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_on");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}
		
		/// <summary>
		/// Sends timer_anim to the pumpkin 2 timer machine through MarshalAsync.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}
		
		public void pumpkin_2ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}
		
		/// <summary>
		/// Sends timer_off to the pumpkin 2 timer machine. Its _Sync form below follows the usual
		/// flag rule.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_off");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}
		
		public void pumpkin_2ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_off");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}
		
		/// <summary>
		/// Begins the ghost light group for pumpkin 2, sending to
		/// _pumpkin_2ghostLightStates.StateMachine.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_hide");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
		}
		
		public void pumpkin_2ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_hide");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
			}
			else
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}
		
		/// <summary>
		/// Sends light_show to the pumpkin 2 light machine.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_show");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
		}
		
		public void pumpkin_2ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_show");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
			}
			else
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}
		
		/// <summary>
		/// Sends light_off to the pumpkin 2 light machine; its _Sync form below closes the pumpkin
		/// 2 senders.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_off");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
		}
		
		public void pumpkin_2ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_off");
				ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
			}
			else
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}
		
		/// <summary>
		/// Begins the pumpkin_1 group, which mirrors pumpkin_2 event for event; only the target
		/// field and log text change. Worked example: pumpkin_1_miniGame_active() logs "Sending
		/// event pumpkin_1 miniGame_active", then sends ParamEvent "miniGame_active" to
		/// _pumpkin_1.StateMachine.
		/// </summary>
		public void pumpkin_1_miniGame_active()
		{
			Log.Info("Sending event pumpkin_1 miniGame_active");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
		}
		
		public void pumpkin_1_miniGame_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame_active");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}
		
		/// <summary>
		/// Sends active_static to _pumpkin_1.
		/// </summary>
		public void pumpkin_1_active_static()
		{
			Log.Info("Sending event pumpkin_1 active_static");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		
		public void pumpkin_1_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 active_static");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		/// <summary>
		/// Sends pumpkin_miniGame to _pumpkin_1. Mind the word order compared with miniGame_pumpkin
		/// below.
		/// </summary>
		public void pumpkin_1_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_1 pumpkin_miniGame");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
		}
		
		public void pumpkin_1_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 pumpkin_miniGame");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}
		
		/// <summary>
		/// Sends miniGame_pumpkin to _pumpkin_1.
		/// </summary>
		public void pumpkin_1_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_1 miniGame_pumpkin");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
		}
		
		public void pumpkin_1_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame_pumpkin");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}
		
		/// <summary>
		/// Sends "active" to _pumpkin_1.
		/// </summary>
		public void pumpkin_1_active()
		{
			Log.Info("Sending event pumpkin_1 active");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		
		public void pumpkin_1_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 active");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		/// <summary>
		/// Sends "miniGame" to _pumpkin_1.
		/// </summary>
		public void pumpkin_1_miniGame()
		{
			Log.Info("Sending event pumpkin_1 miniGame");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
		}
		
		public void pumpkin_1_miniGame_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}
		
		/// <summary>
		/// Sends "dis", the last main event for _pumpkin_1.
		/// </summary>
		public void pumpkin_1_dis()
		{
			Log.Info("Sending event pumpkin_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		public void pumpkin_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1 dis");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Begins the ghost timer group for pumpkin 1, sending to
		/// _pumpkin_1ghostTimerStates.StateMachine.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_on");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}
		
		public void pumpkin_1ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_on");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
			}
			else
			{
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}
		
		/// <summary>
		/// Sends timer_anim to the pumpkin 1 timer machine; its _Sync form below follows the usual
		/// flag rule.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim");
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
		}
		
		public void pumpkin_1ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim");
				ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
			}
			else
			{
				_pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}
		
		/// <summary>
		/// Only an asynchronous sender for this machine's timer_off appears here. A caller that
		/// wants the Marshal path or an immediate send calls
		/// _pumpkin_1ghostTimerStates.StateMachine.SendEvent with a ParamEvent itself.
		/// </summary>
		public void pumpkin_1ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_1ghostTimerStates timer_off");
			// As in every asynchronous sender here, the lambda reads _pumpkin_1ghostTimerStates
			// only when ContextMarshaller runs it.
			ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

	}
	
}
