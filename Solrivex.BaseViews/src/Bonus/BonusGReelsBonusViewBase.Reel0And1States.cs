/*
 * Sends named string events to the state machines of reel 0, reel 1 and the item-state objects
 * belonging to each reel, one public method per target and event pair. Each pair has up to two
 * forms: a plain method that logs and passes the send to ContextMarshaller.MarshalAsync with Game,
 * and a _Sync method whose marshal flag picks between ContextMarshaller.Marshal with Game and a
 * direct call on the current thread. Every send builds a new ParamEvent<string> carrying one of
 * four literals: "reel_spin", "reel_stop", "text2" or "text_1". No state is kept here beyond the
 * reel and item-state fields read inside each call, and no method needs another to have been
 * called first.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Components;
using Pulse.Input;
using Pulse.Events;


using Solrivex.Common;

namespace Solrivex.BaseViews.Bonus
{
	public partial class BonusGReelsBonusViewBase : Node
	{
		#region ?

		/// <summary>
		/// With marshal left at its default of true, this logs and passes the "reel_spin" send to
		/// ContextMarshaller.Marshal with Game. With false it calls the reel 1 state machine
		/// directly on the calling thread. Reel 1's spin has only this _Sync form, so any caller
		/// that wants the MarshalAsync route must call Reel_0_reel_spin or add its own wrapper.
		/// </summary>
		public void Reel_1_reel_spin_Sync(bool marshal = true)
        {
			// Only the marshalled branch writes a log line, so sends made with marshal set to
			// false leave no "Sending event" entry in the log.
			if(marshal) {
				Log.Info("Sending event Reel_1 reel_spin");
				// The lambda captures this, not the current value of _reel_1, so the field is read
				// when the marshaller runs the delegate. If the field is reassigned or null at
				// that moment, the later value is used or the exception is raised inside the
				// delegate.
				ContextMarshaller.Marshal(Game, () => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")));
			} else {
				// The state machine is called straight away on the caller's thread with no
				// marshaller and no log. The caller therefore decides where this runs.
				_reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));			}
        }


		/// <summary>
		/// Fire-and-forget form: the log line is written here on the caller's thread before the
		/// delegate is handed to ContextMarshaller.MarshalAsync. The log entry therefore appears
		/// even if the queued send later fails.
		/// </summary>
		public void Reel_1_reel_stop()
        {
			Log.Info("Sending event Reel_1 reel_stop");
			// Whether "reel_stop" has reached the state machine by the time this returns is
			// decided by MarshalAsync, not by this method, so callers should not read reel state
			// right after calling it.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")));
        }

		/// <summary>
		/// Same three-way shape as Reel_1_reel_spin_Sync, with "reel_stop" as the event. Use this
		/// form when the caller wants the Marshal route or a direct send instead of MarshalAsync.
		/// </summary>
		public void Reel_1_reel_stop_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1 reel_stop");
				ContextMarshaller.Marshal(Game, () => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")));
			} else {
				_reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));			}
        }


		/// <summary>
		/// Item-state methods follow one naming pattern: the reel index, then ItemStates, then the
		/// item index, then the event literal. For example, Reel_1ItemStates_0_text2 targets the
		/// field _reel_1ItemStates_0 and sends "text2".
		/// </summary>
		public void Reel_1ItemStates_0_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_0 text2");
			// The string inside ParamEvent is the only link to the state machine's transition.
			// "text2" has no underscore while "text_1" does, so any rename must copy each literal
			// exactly.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		/// <summary>
		/// marshal defaults to true, so a bare call such as Reel_1ItemStates_0_text2_Sync() takes
		/// the logged Marshal path. Passing false is needed to send inline.
		/// </summary>
		public void Reel_1ItemStates_0_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_0 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		/// <summary>
		/// Sends "text_1" instead of "text2" to the same item-state object. The two events are
		/// separate methods, and nothing here stops both from being queued back to back.
		/// </summary>
		public void Reel_1ItemStates_0_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_0 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		/// <summary>
		/// In the direct branch no ContextMarshaller call is made, so the event is handled before
		/// this method returns, in whatever context the caller is in.
		/// </summary>
		public void Reel_1ItemStates_0_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_0 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 1 of reel 1; body identical to the index 0 version apart from the field it
		/// reads.
		/// </summary>
		public void Reel_1ItemStates_1_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_1 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_1ItemStates_1_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_1 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_1ItemStates_1_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_1 text_1");
			// As with every MarshalAsync call in this region, a new ParamEvent is allocated per
			// call, so two quick calls queue two distinct events rather than sharing one.
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_1ItemStates_1_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_1 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 2. The indices are declared in the order 0, 1, 2, 4, 5, 3, 6; declaration
		/// order has no effect on behaviour.
		/// </summary>
		public void Reel_1ItemStates_2_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_2 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_1ItemStates_2_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_2 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_1ItemStates_2_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_2 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_1ItemStates_2_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_2 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Index 4 comes before index 3 here. A maintainer looking up a method by index should
		/// search by name rather than rely on position.
		/// </summary>
		public void Reel_1ItemStates_4_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_4 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_1ItemStates_4_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_4 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_1ItemStates_4_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_4 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		/// <summary>
		/// The flag is read once at entry, so one call always takes exactly one of the two paths
		/// and never sends the event twice.
		/// </summary>
		public void Reel_1ItemStates_4_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_4 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		public void Reel_1ItemStates_5_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_5 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_1ItemStates_5_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_5 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_1ItemStates_5_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_5 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_1ItemStates_5_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_5 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 3 of reel 1, placed after index 5. It uses the same MarshalAsync pattern with
		/// _reel_1ItemStates_3.
		/// </summary>
		public void Reel_1ItemStates_3_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_3 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_1ItemStates_3_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_3 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_1ItemStates_3_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_3 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_1ItemStates_3_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_3 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 6 is the last item-state object handled for reel 1 in this region.
		/// </summary>
		public void Reel_1ItemStates_6_text2()
        {
			Log.Info("Sending event Reel_1ItemStates_6 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_1ItemStates_6_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_6 text2");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_1ItemStates_6_text_1()
        {
			Log.Info("Sending event Reel_1ItemStates_6 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		/// <summary>
		/// The final reel 1 method. From here the same set of methods repeats for reel 0, reading
		/// the _reel_0 fields instead.
		/// </summary>
		public void Reel_1ItemStates_6_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_1ItemStates_6 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Logs "Sending event Reel_0 reel_spin" and then queues "reel_spin" for the reel 0 state
		/// machine through MarshalAsync.
		/// </summary>
		public void Reel_0_reel_spin()
        {
			Log.Info("Sending event Reel_0 reel_spin");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")));
        }

		/// <summary>
		/// Marshal when marshal is true, a direct unlogged send when false. For example,
		/// Reel_0_reel_spin_Sync(false) skips both the log and the marshaller.
		/// </summary>
		public void Reel_0_reel_spin_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0 reel_spin");
				ContextMarshaller.Marshal(Game, () => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")));
			} else {
				_reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));			}
        }


		/// <summary>
		/// Stop counterpart of Reel_0_reel_spin. Spin and stop calls are not ordered against each
		/// other by this class; the order they take effect in depends on the marshaller.
		/// </summary>
		public void Reel_0_reel_stop()
        {
			Log.Info("Sending event Reel_0 reel_stop");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")));
        }

		public void Reel_0_reel_stop_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0 reel_stop");
				ContextMarshaller.Marshal(Game, () => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")));
			} else {
				_reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));			}
        }


		/// <summary>
		/// Reel 0 item-state methods mirror the reel 1 set, with the same event names and the same
		/// async and _Sync pairs, but they target the _reel_0ItemStates_N fields.
		/// </summary>
		public void Reel_0ItemStates_0_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_0 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_0ItemStates_0_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_0 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_0ItemStates_0_text_1()
        {
			Log.Info("Sending event Reel_0ItemStates_0 text_1");
			// The field _reel_0ItemStates_0 is read inside the lambda, so it must be set by the
			// time the marshaller runs the delegate, not only when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_0ItemStates_0_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_0 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		public void Reel_0ItemStates_1_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_1 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_0ItemStates_1_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_1 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_0ItemStates_1_text_1()
        {
			Log.Info("Sending event Reel_0ItemStates_1 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		/// <summary>
		/// Same branch rule as the other _Sync methods: logging and Marshal only when marshal is
		/// true.
		/// </summary>
		public void Reel_0ItemStates_1_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_1 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 2 of reel 0, in the same 0, 1, 2, 4, 5, 3, 6 order used for reel 1.
		/// </summary>
		public void Reel_0ItemStates_2_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_2 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_0ItemStates_2_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_2 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_0ItemStates_2_text_1()
        {
			Log.Info("Sending event Reel_0ItemStates_2 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_0ItemStates_2_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_2 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 4 of reel 0; only the field and the logged name differ from the index 2
		/// version.
		/// </summary>
		public void Reel_0ItemStates_4_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_4 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_0ItemStates_4_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_4 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_0ItemStates_4_text_1()
        {
			Log.Info("Sending event Reel_0ItemStates_4 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_0ItemStates_4_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_4 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 5 of reel 0. It sends "text2" through MarshalAsync after logging on the
		/// calling thread.
		/// </summary>
		public void Reel_0ItemStates_5_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_5 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_0ItemStates_5_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_5 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_0ItemStates_5_text_1()
        {
			Log.Info("Sending event Reel_0ItemStates_5 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		public void Reel_0ItemStates_5_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_5 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 3 of reel 0, placed after index 5 as in the reel 1 block.
		/// </summary>
		public void Reel_0ItemStates_3_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_3 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		public void Reel_0ItemStates_3_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_3 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }


		public void Reel_0ItemStates_3_text_1()
        {
			Log.Info("Sending event Reel_0ItemStates_3 text_1");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

		/// <summary>
		/// The direct branch gives the caller a way to send "text_1" without the log line or the
		/// marshaller, for code that already runs where this state machine may be called.
		/// </summary>
		public void Reel_0ItemStates_3_text_1_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_3 text_1");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
			} else {
				_reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));			}
        }


		/// <summary>
		/// Item index 6 of reel 0. Only "text2" is sent to this object in this region, through
		/// MarshalAsync here or through the _Sync form below.
		/// </summary>
		public void Reel_0ItemStates_6_text2()
        {
			Log.Info("Sending event Reel_0ItemStates_6 text2");
			ContextMarshaller.MarshalAsync(Game, () => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
        }

		/// <summary>
		/// The last method in the region. Passing true sends "text2" to item 6 of reel 0 through
		/// Marshal with a log line; passing false calls its state machine directly.
		/// </summary>
		public void Reel_0ItemStates_6_text2_Sync(bool marshal = true)
        {
			if(marshal) {
				Log.Info("Sending event Reel_0ItemStates_6 text2");
				ContextMarshaller.Marshal(Game, () => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")));
			} else {
				_reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));			}
        }
		#endregion
	}
}
