/*
 * Forwards named string events to the state machines held by the _map_4, _map_14, _map_15 and
 * _map_17 fields, one pair of methods per map and event. In each pair, the plain method logs and
 * then queues the send on the Game context through Pulse.ContextMarshaller.MarshalAsync, returning
 * before the event is handled. The _Sync method takes a marshal flag: when it is true it logs and
 * goes through ContextMarshaller.Marshal, and when it is false it calls SendEvent directly on the
 * caller's thread. Every send wraps the event name in a new ParamEvent<string>. The string literal
 * is the only link between a method and the state machine's transition, so the method names play
 * no part in which event is sent.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex;
using Solrivex.Shared;
using Newtonsoft.Json;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
public partial class BoardGameBoardGameViewBase : Node
{
		/// <summary>
		/// Both branches send the same event and differ only in how they reach the state machine.
		/// With marshal true, the send goes through ContextMarshaller.Marshal on the Game context
		/// rather than MarshalAsync. With marshal false, SendEvent runs on whatever thread called
		/// this method, and nothing here checks that thread. The default of true means a call with
		/// no argument takes the marshalled path.
		/// </summary>
		public void map_4_tile_finish_yellow_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_4 tile_finish_yellow");
					// The lambda reads the _map_4 field when it runs, not when this method is
					// called, so it sees whatever instance the field holds at that moment.
					Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
				} else {
					// This branch has no Log.Info call, so direct sends leave no log entry, while
					// both marshalled paths do.
					_map_4.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
				}
			}

		/// <summary>
		/// This is the fire-and-forget variant: it returns void and keeps nothing from
		/// MarshalAsync, so the caller cannot wait for the transition or learn whether it
		/// succeeded.
		/// </summary>
		public void map_4_tile_blue()
		{
			Log.Info("Sending event map_4 tile_blue");
			// The log line is written when the send is queued, before the state machine has
			// handled the event. A log entry therefore shows the request was made, not that a
			// transition happened.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_4.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
		}

		/// <summary>
		/// The event name "tile_blue" appears three times in this method, twice in log text and
		/// twice as the event itself. Renaming an event means editing both literals passed to
		/// ParamEvent; changing only the log text leaves the sent event as it was.
		/// </summary>
		public void map_4_tile_blue_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_4 tile_blue");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_4.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
				} else {
					// The unmarshalled call sends "tile_blue" to _map_4 at once, before this
					// method returns. It does not log first.
					_map_4.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
				}
			}

		/// <summary>
		/// The _map_14 group starts here. It has twelve events, each with a queued method and a
		/// _Sync method, and their bodies differ from the _map_4 ones only in the field and the
		/// literal.
		/// </summary>
		public void map_14_tile_finish_overlay()
		{
			Log.Info("Sending event map_14 tile_finish_overlay");
			// A new ParamEvent<string> is built inside the lambda, so each delivery gets its own
			// event object carrying "tile_finish_overlay".
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
		}

		/// <summary>
		/// Callers that already run on the Game context can pass false to send immediately. Passing
		/// true from there still goes through ContextMarshaller.Marshal with Game, whatever that
		/// call does when it is already on that context.
		/// </summary>
		public void map_14_tile_finish_overlay_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_finish_overlay");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
				}
			}

		public void map_14_tile_overlay()
		{
			Log.Info("Sending event map_14 tile_overlay");
			// The tile_overlay and tile_finish_overlay methods for a map target the same state
			// machine with different strings. Mixing them up sends the other event without any
			// error from this code.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
		}

		public void map_14_tile_overlay_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_overlay");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
				}
			}

		public void map_14_tile_yellow()
		{
			Log.Info("Sending event map_14 tile_yellow");
			// Queued sends from several of these methods reach the state machine in whatever order
			// MarshalAsync delivers them. These methods add no sequencing of their own.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
		}

		public void map_14_tile_yellow_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_yellow");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
				}
			}

		/// <summary>
		/// Green has both a "tile_green" and a "tile_finish_green" event for this map, sent by
		/// separate method pairs further down and here.
		/// </summary>
		public void map_14_tile_finish_green()
		{
			Log.Info("Sending event map_14 tile_finish_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
		}

		public void map_14_tile_finish_green_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_finish_green");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
				} else {
					// The direct send runs SendEvent synchronously, so an exception thrown by the
					// state machine surfaces in the caller of this method instead of on the Game
					// context.
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
				}
			}

		public void map_14_tile_finish_blue()
		{
			Log.Info("Sending event map_14 tile_finish_blue");
			// Like every queued variant, this captures no local state. The event string is a
			// literal inside the lambda, and only the _map_14 field is read later.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
		}

		public void map_14_tile_finish_blue_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_finish_blue");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
				}
			}

		/// <summary>
		/// The method name, the log text and the event string all spell this one
		/// "ttile_finish_white", with a doubled t. Only the string inside ParamEvent reaches the
		/// state machine, so renaming the method leaves the event as it is, while editing the
		/// literal changes which event is sent.
		/// </summary>
		public void map_14_ttile_finish_white()
		{
			Log.Info("Sending event map_14 ttile_finish_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
		}

		/// <summary>
		/// The _Sync variant of the doubled-t event keeps the same spelling in both branches. The
		/// marshalled and direct paths therefore deliver identical event text.
		/// </summary>
		public void map_14_ttile_finish_white_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 ttile_finish_white");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
				}
			}

		/// <summary>
		/// This sends "tile_red", which is separate from "tile_finish_red" sent by the next pair.
		/// </summary>
		public void map_14_tile_red()
		{
			Log.Info("Sending event map_14 tile_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
		}

		public void map_14_tile_red_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_red");
					// The marshalled branch passes the same Game object as the queued variants.
					// Both styles of call therefore target one context, and only the
					// ContextMarshaller method differs.
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
				}
			}

		public void map_14_tile_finish_red()
		{
			Log.Info("Sending event map_14 tile_finish_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
		}

		public void map_14_tile_finish_red_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_finish_red");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
				}
			}

		public void map_14_tile_green()
		{
			Log.Info("Sending event map_14 tile_green");
			// Each method reads _map_14.StateMachine at send time. If _map_14 is null or has no
			// state machine when the lambda runs, the failure happens on the Game context for the
			// queued variant and in the caller for a direct send.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
		}

		public void map_14_tile_green_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_green");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
				}
			}

		public void map_14_tile_white()
		{
			Log.Info("Sending event map_14 tile_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
		}

		public void map_14_tile_white_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_white");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
				}
			}

		/// <summary>
		/// A "tile_finish_yellow" event exists for _map_4 above and for _map_14, _map_15 and
		/// _map_17 in this file. Each pair sends only to its own map's state machine.
		/// </summary>
		public void map_14_tile_finish_yellow()
		{
			Log.Info("Sending event map_14 tile_finish_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
		}

		public void map_14_tile_finish_yellow_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_finish_yellow");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
				}
			}

		/// <summary>
		/// The tile_blue pair ends the _map_14 group. The _map_15 and _map_17 groups that follow
		/// carry the same twelve event strings in the same order.
		/// </summary>
		public void map_14_tile_blue()
		{
			Log.Info("Sending event map_14 tile_blue");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
		}

		public void map_14_tile_blue_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_14 tile_blue");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
				} else {
					_map_14.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
				}
			}

		/// <summary>
		/// The _map_15 group mirrors _map_14 method for method. Only the field receiving the event
		/// and the "map_15" text in the log messages change.
		/// </summary>
		public void map_15_tile_finish_overlay()
		{
			Log.Info("Sending event map_15 tile_finish_overlay");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
		}

		/// <summary>
		/// As with the other _Sync methods, passing false skips both logging and marshalling, and
		/// sends "tile_finish_overlay" to _map_15 on the current thread.
		/// </summary>
		public void map_15_tile_finish_overlay_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_finish_overlay");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
				}
			}

		public void map_15_tile_overlay()
		{
			Log.Info("Sending event map_15 tile_overlay");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
		}

		public void map_15_tile_overlay_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_overlay");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
				}
			}

		public void map_15_tile_yellow()
		{
			Log.Info("Sending event map_15 tile_yellow");
			// The log prefix "map_15" is typed by hand in each Log.Info call, separately from the
			// _map_15 field. Keep the two in step when editing, because a mismatch would log one
			// map while sending to another.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
		}

		public void map_15_tile_yellow_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_yellow");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
				}
			}

		public void map_15_tile_finish_green()
		{
			Log.Info("Sending event map_15 tile_finish_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
		}

		public void map_15_tile_finish_green_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_finish_green");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
				}
			}

		public void map_15_tile_finish_blue()
		{
			Log.Info("Sending event map_15 tile_finish_blue");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
		}

		public void map_15_tile_finish_blue_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_finish_blue");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
				}
			}

		/// <summary>
		/// The doubled-t "ttile_finish_white" is used for _map_15 as well. That is the exact text
		/// this map's state machine receives.
		/// </summary>
		public void map_15_ttile_finish_white()
		{
			Log.Info("Sending event map_15 ttile_finish_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
		}

		public void map_15_ttile_finish_white_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 ttile_finish_white");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
				}
			}

		public void map_15_tile_red()
		{
			Log.Info("Sending event map_15 tile_red");
			// Two calls in a row to the queued methods, for example tile_red and then
			// tile_finish_red, each create their own marshalled lambda and their own ParamEvent.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
		}

		public void map_15_tile_red_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_red");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
				}
			}

		public void map_15_tile_finish_red()
		{
			Log.Info("Sending event map_15 tile_finish_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
		}

		public void map_15_tile_finish_red_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_finish_red");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
				}
			}

		public void map_15_tile_green()
		{
			Log.Info("Sending event map_15 tile_green");
			// The queued variant writes its log line on the calling thread before MarshalAsync is
			// invoked. Log order therefore follows call order, not the order the state machine
			// handles the events.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
		}

		public void map_15_tile_green_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_green");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
				}
			}

		public void map_15_tile_white()
		{
			Log.Info("Sending event map_15 tile_white");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
		}

		public void map_15_tile_white_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_white");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
				}
			}

		public void map_15_tile_finish_yellow()
		{
			Log.Info("Sending event map_15 tile_finish_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
		}

		public void map_15_tile_finish_yellow_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_finish_yellow");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_yellow"));
				}
			}

		/// <summary>
		/// The last _map_15 event, "tile_blue", is sent through the same field and context as every
		/// other method in this group.
		/// </summary>
		public void map_15_tile_blue()
		{
			Log.Info("Sending event map_15 tile_blue");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
		}

		public void map_15_tile_blue_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_15 tile_blue");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_blue")));
				} else {
					_map_15.StateMachine.SendEvent(new ParamEvent<string>("tile_blue"));
				}
			}

		/// <summary>
		/// The _map_17 group repeats the pattern with the _map_17 field. Its list of events matches
		/// the other maps' groups in this file up to tile_white, where the file ends.
		/// </summary>
		public void map_17_tile_finish_overlay()
		{
			Log.Info("Sending event map_17 tile_finish_overlay");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
		}

		public void map_17_tile_finish_overlay_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_finish_overlay");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_overlay"));
				}
			}

		public void map_17_tile_overlay()
		{
			Log.Info("Sending event map_17 tile_overlay");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
		}

		/// <summary>
		/// Choosing marshal false here is only correct when the caller can touch _map_17's state
		/// machine directly. The method cannot tell and does not check.
		/// </summary>
		public void map_17_tile_overlay_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_overlay");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_overlay"));
				}
			}

		public void map_17_tile_yellow()
		{
			Log.Info("Sending event map_17 tile_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
		}

		public void map_17_tile_yellow_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_yellow");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_yellow"));
				}
			}

		public void map_17_tile_finish_green()
		{
			Log.Info("Sending event map_17 tile_finish_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
		}

		public void map_17_tile_finish_green_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_finish_green");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_green"));
				}
			}

		public void map_17_tile_finish_blue()
		{
			Log.Info("Sending event map_17 tile_finish_blue");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
		}

		public void map_17_tile_finish_blue_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_finish_blue");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_blue"));
				}
			}

		public void map_17_ttile_finish_white()
		{
			Log.Info("Sending event map_17 ttile_finish_white");
			// The doubled-t spelling holds for _map_17 too, so "ttile_finish_white" is the event
			// text in all three full groups.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
		}

		public void map_17_ttile_finish_white_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 ttile_finish_white");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("ttile_finish_white"));
				}
			}

		public void map_17_tile_red()
		{
			Log.Info("Sending event map_17 tile_red");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
		}

		public void map_17_tile_red_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_red");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_red")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_red"));
				}
			}

		public void map_17_tile_finish_red()
		{
			Log.Info("Sending event map_17 tile_finish_red");
			// For this map, "tile_finish_red" has its own queued method, and the _Sync method
			// after it sends the same literal.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
		}

		public void map_17_tile_finish_red_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_finish_red");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_finish_red"));
				}
			}

		public void map_17_tile_green()
		{
			Log.Info("Sending event map_17 tile_green");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
		}

		public void map_17_tile_green_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_green");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_green")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_green"));
				}
			}

		public void map_17_tile_white()
		{
			Log.Info("Sending event map_17 tile_white");
			// The queued "tile_white" send returns at once, and any failure inside SendEvent
			// occurs later on the Game context, out of reach of this caller.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
		}

		/// <summary>
		/// The final _Sync method follows the same two-branch contract as the rest. A logged,
		/// marshalled send happens by default, and a silent direct send happens when false is
		/// passed.
		/// </summary>
		public void map_17_tile_white_Sync(bool marshal = true) 			{
				if (marshal) {
					Log.Info("Sending event map_17 tile_white");
					Pulse.ContextMarshaller.Marshal(Game, () => _map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_white")));
				} else {
					_map_17.StateMachine.SendEvent(new ParamEvent<string>("tile_white"));
				}
			}

}
}
