/*
 * Sends named string events to the state machines of six child nodes held in fields of this
 * partial class, with one method per node and event pair. Most pairs come in two forms. The plain
 * form logs the send and hands it to ContextMarshaller.MarshalAsync with Game. The _Sync form uses
 * its marshal flag to choose between ContextMarshaller.Marshal with Game and a direct SendEvent
 * call on the current thread. Every method builds a fresh ParamEvent<string> carrying the event
 * name. The node fields must be non-null by the time a send executes.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Autofac;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
		/// <summary>
		/// Sends "icon_wild_4" to the state machine of _reel_1icon_1_2. With marshal left at its
		/// default of true, the send goes through ContextMarshaller.Marshal bound to Game. Passing
		/// false calls SendEvent at once on whichever thread called this method, so that caller
		/// must already be where the state machine may be driven.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_4_Sync(bool marshal = true) {
			if (marshal) {
				// Logging happens only on the marshalled branch, so a direct send in the else
				// branch writes no log entry for the same event.
				Log.Info("Sending event reel_1icon_1_2 icon_wild_4");
				// The lambda captures this rather than the node itself, so _reel_1icon_1_2 is read
				// when the lambda runs. If the field is reassigned before then, the newer node
				// gets the event, and a null field throws at that moment.
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			} else {
				// On the direct path SendEvent is invoked before this method returns. A null
				// _reel_1icon_1_2 therefore raises NullReferenceException straight to the caller.
				_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		/// <summary>
		/// This is the fire-and-forget form: it logs and then passes the send of "icon_wild_5" to
		/// ContextMarshaller.MarshalAsync with Game. It returns void, so a caller has no handle to
		/// wait on and cannot tell when the state machine received the event.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_5() {
			// The log line is written before the event is handed on, so it records the request and
			// not the delivery.
			Log.Info("Sending event reel_1icon_1_2 icon_wild_5");
			// The event name is a plain string that the compiler does not check. It must stay
			// identical to the name the receiving state machine uses.
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		/// <summary>
		/// This has the same shape as every other _Sync method: one flag picks marshalled or direct
		/// delivery of "icon_wild_5" to _reel_1icon_1_2.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_2 icon_wild_5");
				// The log text repeats the field and event names by hand. When this method is
				// copied for another slot or event, both the lambda and the message must be
				// edited, or the log will name the wrong target.
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			} else {
				_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		/// <summary>
		/// The plain and _Sync forms of one event differ only in which ContextMarshaller call they
		/// use and in the direct option. A change to how "icon_wild_2" is sent should be made to
		/// both.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_2() {
			Log.Info("Sending event reel_1icon_1_2 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		/// <summary>
		/// For example, calling reel_1icon_1_2_icon_wild_2_Sync(false) skips both Log.Info and
		/// ContextMarshaller and invokes SendEvent on _reel_1icon_1_2 right away.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_2 icon_wild_2");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			} else {
				_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		/// <summary>
		/// This sends "icon_wild_3" to _reel_1icon_1_2 through MarshalAsync and gives no way to
		/// await completion.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_3() {
			Log.Info("Sending event reel_1icon_1_2 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		/// <summary>
		/// Choose marshal true whenever the calling thread is not the one the state machine is
		/// driven from. The false path performs no switch of context.
		/// </summary>
		public void reel_1icon_1_2_icon_wild_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_2 icon_wild_3");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			} else {
				_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// This sends "icon_empty" to _reel_1icon_1_2. Like the wild events, it only passes the
		/// name; what the node does with it is decided by its state machine.
		/// </summary>
		public void reel_1icon_1_2_icon_empty() {
			Log.Info("Sending event reel_1icon_1_2 icon_empty");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// This is the synchronous variant for "icon_empty" on _reel_1icon_1_2, following the same
		/// flag rule: true logs and marshals, false sends directly without logging.
		/// </summary>
		public void reel_1icon_1_2_icon_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_2 icon_empty");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			} else {
				_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// From here the same event names go to _reel_1icon_1_1, starting with "icon_wild". Only
		/// the target field and the log text differ from the methods above.
		/// </summary>
		public void reel_1icon_1_1_icon_wild() {
			Log.Info("Sending event reel_1icon_1_1 icon_wild");
			// A new ParamEvent<string> is allocated on each call, so repeated calls never share an
			// event instance.
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		/// <summary>
		/// This sends "icon_wild" to _reel_1icon_1_1, either marshalled via Game or directly,
		/// depending on marshal.
		/// </summary>
		public void reel_1icon_1_1_icon_wild_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_1 icon_wild");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			} else {
				_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_1icon_1_1_icon_wild_4() {
			Log.Info("Sending event reel_1icon_1_1 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_1icon_1_1_icon_wild_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_1 icon_wild_4");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			} else {
				_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		/// <summary>
		/// This queues "icon_wild_5" for _reel_1icon_1_1 through MarshalAsync. Calling it twice
		/// queues two separate sends, because nothing here removes duplicates.
		/// </summary>
		public void reel_1icon_1_1_icon_wild_5() {
			Log.Info("Sending event reel_1icon_1_1 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_1icon_1_1_icon_wild_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_1 icon_wild_5");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			} else {
				_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		public void reel_1icon_1_1_icon_wild_2() {
			Log.Info("Sending event reel_1icon_1_1 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_1icon_1_1_icon_wild_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_1 icon_wild_2");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			} else {
				_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_1icon_1_1_icon_wild_3() {
			Log.Info("Sending event reel_1icon_1_1 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		/// <summary>
		/// In this synchronous "icon_wild_3" sender for _reel_1icon_1_1, the direct branch bypasses
		/// Game entirely, so Game is only needed when marshal is true.
		/// </summary>
		public void reel_1icon_1_1_icon_wild_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_1 icon_wild_3");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			} else {
				_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// This sends "icon_empty" to _reel_1icon_1_1 asynchronously. Any exception from SendEvent
		/// occurs when the marshaller runs the lambda, not inside this method.
		/// </summary>
		public void reel_1icon_1_1_icon_empty() {
			Log.Info("Sending event reel_1icon_1_1 icon_empty");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		public void reel_1icon_1_1_icon_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_1 icon_empty");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			} else {
				_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The next group targets _reel_1icon_1_0 with the same six event names, beginning with
		/// "icon_wild".
		/// </summary>
		public void reel_1icon_1_0_icon_wild() {
			Log.Info("Sending event reel_1icon_1_0 icon_wild");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		/// <summary>
		/// This is the _Sync form of "icon_wild" for _reel_1icon_1_0. Because the flag has a
		/// default, existing calls with no argument keep the marshalled behaviour.
		/// </summary>
		public void reel_1icon_1_0_icon_wild_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_0 icon_wild");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			} else {
				_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_1icon_1_0_icon_wild_4() {
			Log.Info("Sending event reel_1icon_1_0 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_1icon_1_0_icon_wild_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_0 icon_wild_4");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			} else {
				_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		public void reel_1icon_1_0_icon_wild_5() {
			Log.Info("Sending event reel_1icon_1_0 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		/// <summary>
		/// This sends "icon_wild_5" to _reel_1icon_1_0, either marshalled with a log entry or
		/// directly with none.
		/// </summary>
		public void reel_1icon_1_0_icon_wild_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_0 icon_wild_5");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			} else {
				_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		public void reel_1icon_1_0_icon_wild_2() {
			Log.Info("Sending event reel_1icon_1_0 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_1icon_1_0_icon_wild_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_0 icon_wild_2");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			} else {
				_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_1icon_1_0_icon_wild_3() {
			Log.Info("Sending event reel_1icon_1_0 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_1icon_1_0_icon_wild_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_0 icon_wild_3");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			} else {
				_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// This sends "icon_empty" to _reel_1icon_1_0 through MarshalAsync bound to Game.
		/// </summary>
		public void reel_1icon_1_0_icon_empty() {
			Log.Info("Sending event reel_1icon_1_0 icon_empty");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		/// <summary>
		/// This is the synchronous "icon_empty" sender for _reel_1icon_1_0. A direct call from the
		/// wrong thread is not detected here.
		/// </summary>
		public void reel_1icon_1_0_icon_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_1_0 icon_empty");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			} else {
				_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The methods from here drive _reel_1icon_0_4 with the same event set, beginning with
		/// "icon_wild".
		/// </summary>
		public void reel_1icon_0_4_icon_wild() {
			Log.Info("Sending event reel_1icon_0_4 icon_wild");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		/// <summary>
		/// This sends "icon_wild" to _reel_1icon_0_4. With marshal true the call goes through
		/// ContextMarshaller.Marshal; with false, SendEvent is called directly.
		/// </summary>
		public void reel_1icon_0_4_icon_wild_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_4 icon_wild");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			} else {
				_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_1icon_0_4_icon_wild_4() {
			Log.Info("Sending event reel_1icon_0_4 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		public void reel_1icon_0_4_icon_wild_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_4 icon_wild_4");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			} else {
				_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		public void reel_1icon_0_4_icon_wild_5() {
			Log.Info("Sending event reel_1icon_0_4 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		/// <summary>
		/// The marshal flag decides whether "icon_wild_5" reaches _reel_1icon_0_4 via Game's
		/// marshaller, with a log entry, or by an immediate direct call.
		/// </summary>
		public void reel_1icon_0_4_icon_wild_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_4 icon_wild_5");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			} else {
				_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		public void reel_1icon_0_4_icon_wild_2() {
			Log.Info("Sending event reel_1icon_0_4 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_1icon_0_4_icon_wild_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_4 icon_wild_2");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			} else {
				_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_1icon_0_4_icon_wild_3() {
			Log.Info("Sending event reel_1icon_0_4 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_1icon_0_4_icon_wild_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_4 icon_wild_3");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			} else {
				_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// This sends "icon_empty" to _reel_1icon_0_4 asynchronously. The field is read only when
		/// the queued lambda executes.
		/// </summary>
		public void reel_1icon_0_4_icon_empty() {
			Log.Info("Sending event reel_1icon_0_4 icon_empty");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		public void reel_1icon_0_4_icon_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_4 icon_empty");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			} else {
				_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The methods below target _reel_1icon_0_3, again starting with "icon_wild".
		/// </summary>
		public void reel_1icon_0_3_icon_wild() {
			Log.Info("Sending event reel_1icon_0_3 icon_wild");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		public void reel_1icon_0_3_icon_wild_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_3 icon_wild");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			} else {
				_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		public void reel_1icon_0_3_icon_wild_4() {
			Log.Info("Sending event reel_1icon_0_3 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		/// <summary>
		/// This sends "icon_wild_4" to _reel_1icon_0_3. Only the marshalled branch writes the log
		/// line.
		/// </summary>
		public void reel_1icon_0_3_icon_wild_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_3 icon_wild_4");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			} else {
				_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		public void reel_1icon_0_3_icon_wild_5() {
			Log.Info("Sending event reel_1icon_0_3 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

		public void reel_1icon_0_3_icon_wild_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_3 icon_wild_5");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			} else {
				_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
		}

		public void reel_1icon_0_3_icon_wild_2() {
			Log.Info("Sending event reel_1icon_0_3 icon_wild_2");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
		}

		public void reel_1icon_0_3_icon_wild_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_3 icon_wild_2");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			} else {
				_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
		}

		public void reel_1icon_0_3_icon_wild_3() {
			Log.Info("Sending event reel_1icon_0_3 icon_wild_3");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
		}

		public void reel_1icon_0_3_icon_wild_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_3 icon_wild_3");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			} else {
				_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
		}

		/// <summary>
		/// This queues "icon_empty" for _reel_1icon_0_3 through MarshalAsync, with the log written
		/// beforehand.
		/// </summary>
		public void reel_1icon_0_3_icon_empty() {
			Log.Info("Sending event reel_1icon_0_3 icon_empty");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
		}

		public void reel_1icon_0_3_icon_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_3 icon_empty");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			} else {
				_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
		}

		/// <summary>
		/// The last group targets _reel_1icon_0_2 and follows the same event order as the groups
		/// above.
		/// </summary>
		public void reel_1icon_0_2_icon_wild() {
			Log.Info("Sending event reel_1icon_0_2 icon_wild");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
		}

		public void reel_1icon_0_2_icon_wild_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_2 icon_wild");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			} else {
				_reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
		}

		/// <summary>
		/// This queues "icon_wild_4" for _reel_1icon_0_2 through ContextMarshaller.MarshalAsync,
		/// logging first.
		/// </summary>
		public void reel_1icon_0_2_icon_wild_4() {
			Log.Info("Sending event reel_1icon_0_2 icon_wild_4");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
		}

		/// <summary>
		/// This is the synchronous "icon_wild_4" sender for _reel_1icon_0_2. Passing false sends
		/// immediately and unlogged on the calling thread.
		/// </summary>
		public void reel_1icon_0_2_icon_wild_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event reel_1icon_0_2 icon_wild_4");
				ContextMarshaller.Marshal(Game,() => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			} else {
				_reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
		}

		/// <summary>
		/// This queues "icon_wild_5" for _reel_1icon_0_2 through MarshalAsync bound to Game. It
		/// returns as soon as the send has been handed over.
		/// </summary>
		public void reel_1icon_0_2_icon_wild_5() {
			Log.Info("Sending event reel_1icon_0_2 icon_wild_5");
			ContextMarshaller.MarshalAsync(Game,() => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
		}

    }
}
