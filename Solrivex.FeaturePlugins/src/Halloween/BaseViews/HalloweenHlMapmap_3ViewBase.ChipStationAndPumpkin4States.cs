/*
 * Turns named method calls into string events for state machines held in fields of this node, one
 * region per machine: _challengeTimerStates, _indicatorChallenge, _chip_type, three station
 * fields, two pumpkin fields and two ghost timer and light fields tied to pumpkin_4. Every event
 * has two entry points built on one pattern. The plain method logs, then passes a lambda that
 * calls StateMachine.SendEvent to Pulse.ContextMarshaller.MarshalAsync with Game as the context.
 * The _Sync method does the same through ContextMarshaller.Marshal, or, when marshal is false,
 * sends at once on the calling thread without logging. The methods keep no state of their own;
 * each reads one field and sends one event.
 */
using Pulse;
using MetroLog;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews {
	public partial class HalloweenHlMapmap_3ViewBase : Node {
		#region challengeTimerStates state machine events
		/// <summary>
		/// Queues the default_timer event for _challengeTimerStates. The method returns after
		/// handing the lambda to MarshalAsync, so the caller gets no signal that the event has been
		/// delivered or accepted.
		/// </summary>
		public void challengeTimerStates_default_timer() {
			// The log line is written before the lambda is handed over, so it records the request,
			// not a completed send. An exception thrown later inside the lambda is not seen by
			// this method.
			Log.Info("Sending event challengeTimerStates default_timer");
			// Game is passed as the context for the marshaller. The lambda captures this, not the
			// field value, so _challengeTimerStates is read when the lambda runs; if the field is
			// reassigned in between, the newer value receives the event.
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
				}
			);
		}
		
		/// <summary>
		/// Same event as challengeTimerStates_default_timer, but routed through
		/// ContextMarshaller.Marshal, or sent directly. The marshal flag defaults to true, so a
		/// call with no argument takes the marshalled branch.
		/// </summary>
		public void challengeTimerStates_default_timer_Sync(bool marshal=true) {
			// Only this branch logs. Callers passing false get no "Sending event" line, so tracing
			// by log output misses these sends.
			if (marshal){
				Log.Info("Sending event challengeTimerStates default_timer");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
					}
				);
			} else {
				// Direct path: SendEvent runs inside this call on the current thread, and any
				// exception from the state machine reaches the caller, unlike the lambda paths,
				// where it is raised wherever the marshaller runs the delegate.
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}
		
		#endregion
		#region indicatorChallenge state machine events
		/// <summary>
		/// _indicatorChallenge has three events in this region: hide, static and show. Each is a
		/// separate method pair, and each pair differs from the others only in the string literal.
		/// </summary>
		public void indicatorChallenge_hide() {
			// The text after the machine name is typed twice: once in this log message and once in
			// the ParamEvent below. Renaming an event means changing both literals, or the log
			// will name a different event than the one sent.
			Log.Info("Sending event indicatorChallenge hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}
			);
		}
		
		/// <summary>
		/// With marshal true this mirrors indicatorChallenge_hide except for the Marshal call in
		/// place of MarshalAsync; with false it skips logging and marshalling.
		/// </summary>
		public void indicatorChallenge_hide_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event indicatorChallenge hide");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
					}
				);
			} else {
				_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "static" to _indicatorChallenge. The event name is a plain string with no
		/// compile-time check, so a typo in the literal still compiles and only shows up when the
		/// machine receives it.
		/// </summary>
		public void indicatorChallenge_static() {
			Log.Info("Sending event indicatorChallenge static");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
				}
			);
		}
		
		/// <summary>
		/// Synchronous or direct counterpart of indicatorChallenge_static, selected by the marshal
		/// flag.
		/// </summary>
		public void indicatorChallenge_static_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event indicatorChallenge static");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
					}
				);
			} else {
				_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
			}
		}
		
		/// <summary>
		/// Sends "show" to _indicatorChallenge through MarshalAsync with Game as context.
		/// </summary>
		public void indicatorChallenge_show() {
			Log.Info("Sending event indicatorChallenge show");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
				}
			);
		}
		
		/// <summary>
		/// Pair of indicatorChallenge_show; the false branch is for callers that want the send to
		/// happen within this call and without the log entry.
		/// </summary>
		public void indicatorChallenge_show_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event indicatorChallenge show");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
					}
				);
			} else {
				_indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		#endregion
		#region chip_type state machine events
		/// <summary>
		/// _chip_type has five event methods, one per chip value, declared in the order CHIP_3,
		/// CHIP_2, CHIP_5, CHIP_4, CHIP_1. The declaration order has no effect; each method is
		/// independent and sends only its own literal.
		/// </summary>
		public void chip_type_CHIP_3() {
			Log.Info("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					// A new ParamEvent is built each time the lambda runs, so two quick calls send
					// two separate event objects rather than sharing one.
					_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
				}
			);
		}
		
		/// <summary>
		/// For example, chip_type_CHIP_3_Sync(false) calls SendEvent with "CHIP_3" right away and
		/// writes nothing to the log, while chip_type_CHIP_3_Sync() logs and goes through Marshal.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event chip_type CHIP_3");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
					}
				);
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}
		
		/// <summary>
		/// Sends "CHIP_2" to _chip_type via MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_2() {
			Log.Info("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
				}
			);
		}
		
		/// <summary>
		/// Pair of chip_type_CHIP_2; behaviour of each branch follows the same rules as the other
		/// _Sync methods in this file.
		/// </summary>
		public void chip_type_CHIP_2_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event chip_type CHIP_2");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
					}
				);
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}
		
		/// <summary>
		/// Sends "CHIP_5" to _chip_type via MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_5() {
			Log.Info("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
				}
			);
		}
		
		/// <summary>
		/// Pair of chip_type_CHIP_5 selected by the marshal flag.
		/// </summary>
		public void chip_type_CHIP_5_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event chip_type CHIP_5");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
					}
				);
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}
		
		/// <summary>
		/// Sends "CHIP_4" to _chip_type via MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_4() {
			Log.Info("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
				}
			);
		}
		
		/// <summary>
		/// Pair of chip_type_CHIP_4 selected by the marshal flag.
		/// </summary>
		public void chip_type_CHIP_4_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event chip_type CHIP_4");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
					}
				);
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}
		
		/// <summary>
		/// Sends "CHIP_1" to _chip_type via MarshalAsync.
		/// </summary>
		public void chip_type_CHIP_1() {
			Log.Info("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
				}
			);
		}
		
		/// <summary>
		/// Pair of chip_type_CHIP_1 selected by the marshal flag.
		/// </summary>
		public void chip_type_CHIP_1_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event chip_type CHIP_1");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
					}
				);
			} else {
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}
		
		#endregion
		#region station_2 state machine events
		/// <summary>
		/// The three station regions share one set of event names: reached, reached_static and dis.
		/// The strings are identical across _station_2, _station_1 and _station_0; only the target
		/// field differs, so copying a method to a new station means changing the field, not the
		/// literal.
		/// </summary>
		public void station_2_reached() {
			Log.Info("Sending event station_2 reached");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					// Only _station_2 receives this event; the other stations' machines are
					// untouched by it.
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_2_reached; marshal false sends within this call without logging.
		/// </summary>
		public void station_2_reached_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_2 reached");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
					}
				);
			} else {
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "reached_static" to _station_2. It is a separate string from "reached", so the
		/// machine sees them as two distinct events.
		/// </summary>
		public void station_2_reached_static() {
			Log.Info("Sending event station_2 reached_static");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_2_reached_static selected by the marshal flag.
		/// </summary>
		public void station_2_reached_static_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_2 reached_static");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
					}
				);
			} else {
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _station_2 via MarshalAsync.
		/// </summary>
		public void station_2_dis() {
			Log.Info("Sending event station_2 dis");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_2_dis selected by the marshal flag.
		/// </summary>
		public void station_2_dis_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_2 dis");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
					}
				);
			} else {
				_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		#endregion
		#region station_1 state machine events
		/// <summary>
		/// Same three events as the station_2 region, here aimed at _station_1.
		/// </summary>
		public void station_1_reached() {
			Log.Info("Sending event station_1 reached");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_1_reached selected by the marshal flag.
		/// </summary>
		public void station_1_reached_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_1 reached");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
					}
				);
			} else {
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "reached_static" to _station_1 via MarshalAsync.
		/// </summary>
		public void station_1_reached_static() {
			Log.Info("Sending event station_1 reached_static");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_1_reached_static selected by the marshal flag.
		/// </summary>
		public void station_1_reached_static_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_1 reached_static");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
					}
				);
			} else {
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _station_1 via MarshalAsync.
		/// </summary>
		public void station_1_dis() {
			Log.Info("Sending event station_1 dis");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_1_dis selected by the marshal flag.
		/// </summary>
		public void station_1_dis_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_1 dis");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
					}
				);
			} else {
				_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		#endregion
		#region station_0 state machine events
		/// <summary>
		/// Same three events again, aimed at _station_0.
		/// </summary>
		public void station_0_reached() {
			Log.Info("Sending event station_0 reached");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_0_reached selected by the marshal flag.
		/// </summary>
		public void station_0_reached_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_0 reached");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
					}
				);
			} else {
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
			}
		}
		
		/// <summary>
		/// Sends "reached_static" to _station_0 via MarshalAsync.
		/// </summary>
		public void station_0_reached_static() {
			Log.Info("Sending event station_0 reached_static");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_0_reached_static selected by the marshal flag.
		/// </summary>
		public void station_0_reached_static_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_0 reached_static");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
					}
				);
			} else {
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _station_0 via MarshalAsync.
		/// </summary>
		public void station_0_dis() {
			Log.Info("Sending event station_0 dis");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			);
		}
		
		/// <summary>
		/// Pair of station_0_dis selected by the marshal flag.
		/// </summary>
		public void station_0_dis_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event station_0 dis");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
					}
				);
			} else {
				_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		#endregion
		#region pumpkin_4 state machine events
		/// <summary>
		/// _pumpkin_4 has seven events in this region: miniGame_active, active_static,
		/// pumpkin_miniGame, miniGame_pumpkin, active, miniGame and dis. Several names are similar,
		/// such as pumpkin_miniGame and miniGame_pumpkin, yet each is a distinct literal and a
		/// distinct event.
		/// </summary>
		public void pumpkin_4_miniGame_active() {
			Log.Info("Sending event pumpkin_4 miniGame_active");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_miniGame_active selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_miniGame_active_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 miniGame_active");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}
		
		/// <summary>
		/// Sends "active_static" to _pumpkin_4 via MarshalAsync.
		/// </summary>
		public void pumpkin_4_active_static() {
			Log.Info("Sending event pumpkin_4 active_static");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_active_static selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_active_static_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 active_static");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		/// <summary>
		/// Sends "pumpkin_miniGame" to _pumpkin_4; not to be confused with
		/// pumpkin_4_miniGame_pumpkin below, which sends the words in reverse order.
		/// </summary>
		public void pumpkin_4_pumpkin_miniGame() {
			Log.Info("Sending event pumpkin_4 pumpkin_miniGame");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_pumpkin_miniGame selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_pumpkin_miniGame_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 pumpkin_miniGame");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}
		
		/// <summary>
		/// Sends "miniGame_pumpkin" to _pumpkin_4 via MarshalAsync.
		/// </summary>
		public void pumpkin_4_miniGame_pumpkin() {
			Log.Info("Sending event pumpkin_4 miniGame_pumpkin");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_miniGame_pumpkin selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_miniGame_pumpkin_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 miniGame_pumpkin");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}
		
		/// <summary>
		/// Sends "active" to _pumpkin_4 via MarshalAsync.
		/// </summary>
		public void pumpkin_4_active() {
			Log.Info("Sending event pumpkin_4 active");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_active selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_active_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 active");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		
		/// <summary>
		/// Sends "miniGame" to _pumpkin_4 via MarshalAsync.
		/// </summary>
		public void pumpkin_4_miniGame() {
			Log.Info("Sending event pumpkin_4 miniGame");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_miniGame selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_miniGame_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 miniGame");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _pumpkin_4 via MarshalAsync.
		/// </summary>
		public void pumpkin_4_dis() {
			Log.Info("Sending event pumpkin_4 dis");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4_dis selected by the marshal flag.
		/// </summary>
		public void pumpkin_4_dis_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4 dis");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
					}
				);
			} else {
				_pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		#endregion
		#region pumpkin_4ghostTimerStates state machine events
		/// <summary>
		/// _pumpkin_4ghostTimerStates is a machine separate from _pumpkin_4, so these timer events
		/// do not reach _pumpkin_4 itself; callers that need both to change send to each one.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_on() {
			Log.Info("Sending event pumpkin_4ghostTimerStates timer_on");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4ghostTimerStates_timer_on selected by the marshal flag.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_on_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4ghostTimerStates timer_on");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
					}
				);
			} else {
				_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}
		
		/// <summary>
		/// Sends "timer_anim" to _pumpkin_4ghostTimerStates via MarshalAsync.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_anim() {
			Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4ghostTimerStates_timer_anim selected by the marshal flag.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_anim_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
					}
				);
			} else {
				_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}
		
		/// <summary>
		/// Sends "timer_off" to _pumpkin_4ghostTimerStates via MarshalAsync.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_off() {
			Log.Info("Sending event pumpkin_4ghostTimerStates timer_off");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4ghostTimerStates_timer_off selected by the marshal flag.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_off_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4ghostTimerStates timer_off");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
					}
				);
			} else {
				_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}
		
		#endregion
		#region pumpkin_4ghostLightStates state machine events
		/// <summary>
		/// _pumpkin_4ghostLightStates is again its own machine with three events: light_hide,
		/// light_show and light_off.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_hide() {
			Log.Info("Sending event pumpkin_4ghostLightStates light_hide");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4ghostLightStates_light_hide selected by the marshal flag.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_hide_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4ghostLightStates light_hide");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
					}
				);
			} else {
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}
		
		/// <summary>
		/// Sends "light_show" to _pumpkin_4ghostLightStates via MarshalAsync.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_show() {
			Log.Info("Sending event pumpkin_4ghostLightStates light_show");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4ghostLightStates_light_show selected by the marshal flag.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_show_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4ghostLightStates light_show");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
					}
				);
			} else {
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}
		
		/// <summary>
		/// Sends "light_off" to _pumpkin_4ghostLightStates via MarshalAsync.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_off() {
			Log.Info("Sending event pumpkin_4ghostLightStates light_off");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_4ghostLightStates_light_off selected by the marshal flag.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_off_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_4ghostLightStates light_off");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
					}
				);
			} else {
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}
		
		#endregion
		#region pumpkin_0 state machine events
		/// <summary>
		/// This region has only three methods for _pumpkin_0: miniGame_active, active_static and
		/// pumpkin_miniGame. The other four names used for _pumpkin_4 have no method here, so
		/// sending them to _pumpkin_0 would need a new method pair.
		/// </summary>
		public void pumpkin_0_miniGame_active() {
			Log.Info("Sending event pumpkin_0 miniGame_active");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_0_miniGame_active selected by the marshal flag.
		/// </summary>
		public void pumpkin_0_miniGame_active_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_0 miniGame_active");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
					}
				);
			} else {
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}
		
		/// <summary>
		/// Sends "active_static" to _pumpkin_0 via MarshalAsync.
		/// </summary>
		public void pumpkin_0_active_static() {
			Log.Info("Sending event pumpkin_0 active_static");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_0_active_static selected by the marshal flag.
		/// </summary>
		public void pumpkin_0_active_static_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_0 active_static");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
					}
				);
			} else {
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		
		/// <summary>
		/// Sends "pumpkin_miniGame" to _pumpkin_0 via MarshalAsync.
		/// </summary>
		public void pumpkin_0_pumpkin_miniGame() {
			Log.Info("Sending event pumpkin_0 pumpkin_miniGame");
			Pulse.ContextMarshaller.MarshalAsync(
				Game, 
				() => {
					_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
				}
			);
		}
		
		/// <summary>
		/// Pair of pumpkin_0_pumpkin_miniGame; as everywhere in this file, marshal false sends
		/// within this call and skips the log line.
		/// </summary>
		public void pumpkin_0_pumpkin_miniGame_Sync(bool marshal=true) {
			if (marshal){
				Log.Info("Sending event pumpkin_0 pumpkin_miniGame");
				Pulse.ContextMarshaller.Marshal(
					Game, 
					() => {
						_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
					}
				);
			} else {
				_pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}
		
		#endregion
	}
}
