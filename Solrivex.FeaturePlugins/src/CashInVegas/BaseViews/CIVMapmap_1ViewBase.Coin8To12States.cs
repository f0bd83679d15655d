/*
 * Forwards named string events to the state machines of the coin child nodes _coin_7 through
 * _coin_12, with one public method per coin and event name. The parameterless methods always write
 * a log line and then pass the send to ContextMarshaller.MarshalAsync with Game. The _Sync methods
 * take a marshal flag: true means logging plus ContextMarshaller.Marshal, and false means a
 * direct, unlogged SendEvent on the calling thread. Every call builds a fresh ParamEvent<string>
 * carrying the event name, so each coin field must be assigned before its delegate runs. No method
 * depends on another, so the methods can be called in any order.
 */
#pragma warning disable 1591 // disable warning about no xml docs
using Pulse.Scene;
using MetroLog;
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// A base class for CIVMapmap_1 views in the Cash in Vegas theme.
    /// </summary>
    public partial class CIVMapmap_1ViewBase : Node
    {
		/// <summary>
		/// Sends active_static to _coin_12. With marshal left at its default of true, it logs and
		/// dispatches through ContextMarshaller.Marshal for Game. With false, it skips both the log
		/// and the marshaller and calls SendEvent directly on the calling thread.
		/// </summary>
		public void coin_12_active_static_Sync(bool marshal=true)
			{
			// The flag is the only branch, and both arms send the identical event name. The choice
			// therefore changes only how SendEvent is dispatched and whether a log line is
			// written, never which event the coin receives.
			if (marshal) {
			    // Logging sits only inside the marshal branch. A log trace of coin events
			    // therefore shows marshalled sends only, and direct sends made with marshal set to
			    // false leave no entry.
			    Log.Info("Sending event coin_12 active_static", null);
			    // The lambda captures this, not the current _coin_12 value, so the field is read
			    // when the delegate executes. Reassigning _coin_12 between this call and that
			    // moment changes which node receives the event.
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			} else
			{
				// On the direct path, an exception thrown by SendEvent, or a null _coin_12 or
				// StateMachine, surfaces immediately in the caller. On the marshalled path, it
				// arises wherever the delegate is invoked.
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		/// <summary>
		/// Sends active_static_wheel to _coin_12. This form has no flag, so there is no
		/// unmarshalled path, and it writes its log line before scheduling anything.
		/// </summary>
		public void coin_12_active_static_wheel()
			{
			// The log text and the event argument are separate literals. Renaming an event or a
			// coin means editing both, or the log will no longer match what was actually sent.
			Log.Info("Sending event coin_12 active_static_wheel", null);
			// Whatever MarshalAsync returns is neither awaited nor stored here, so this method
			// returns without observing whether the send completed or threw.
			ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
		/// <summary>
		/// Worked example: coin_12_active_static_wheel_Sync() takes the default true, logs "Sending
		/// event coin_12 active_static_wheel" and calls Marshal.
		/// coin_12_active_static_wheel_Sync(false) goes straight to the else arm and sends the same
		/// event without a log line.
		/// </summary>
		public void coin_12_active_static_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_12 active_static_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			} else
			{
				// This is the same call the marshalled lambda makes, minus the indirection. Only
				// the thread it runs on and the missing log line differ.
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		/// <summary>
		/// Sends anim_wheel to _coin_12. Nothing here checks the state machine's current state or
		/// uses a result from SendEvent, so whether anim_wheel causes a transition is decided
		/// entirely inside the state machine.
		/// </summary>
		public void coin_12_anim_wheel()
			{
			Log.Info("Sending event coin_12 anim_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}
		/// <summary>
		/// The synchronous counterpart of coin_12_anim_wheel. It uses Marshal instead of
		/// MarshalAsync when marshal is true, and a direct SendEvent when it is false.
		/// </summary>
		public void coin_12_anim_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_12 anim_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			} else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		/// <summary>
		/// Sends the plain active event. active, active_wheel, active_static and
		/// active_static_wheel are four distinct literals, so choosing the wrong method sends a
		/// different event rather than failing.
		/// </summary>
		public void coin_12_active()
			{
			Log.Info("Sending event coin_12 active", null);
			// The ParamEvent is constructed inside the lambda, so a new instance is made each time
			// the delegate runs. No event object is shared between coins or between repeated
			// calls.
			ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		/// <summary>
		/// Example: coin_12_active_Sync(true) logs "Sending event coin_12 active" and marshals the
		/// send. Passing false sends "active" at once without logging.
		/// </summary>
		public void coin_12_active_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_12 active", null);
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
			} else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		/// <summary>
		/// Sends dis_wheel to _coin_12 through the log-then-MarshalAsync path shared by every
		/// parameterless method in this class part.
		/// </summary>
		public void coin_12_dis_wheel()
			{
			Log.Info("Sending event coin_12 dis_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}
		/// <summary>
		/// Marshalled or direct delivery of dis_wheel to _coin_12, selected by the marshal flag in
		/// the same way as the other _Sync methods.
		/// </summary>
		public void coin_12_dis_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_12 dis_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			} else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		/// <summary>
		/// Sends active_wheel to _coin_12. This literal differs from active_static_wheel, so the
		/// two are separate events to the state machine.
		/// </summary>
		public void coin_12_active_wheel()
			{
			Log.Info("Sending event coin_12 active_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}
		public void coin_12_active_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_12 active_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			} else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		/// <summary>
		/// Sends dis to _coin_12. This is distinct from dis_wheel, which the coin receives only
		/// through its own pair of methods.
		/// </summary>
		public void coin_12_dis()
			{
			Log.Info("Sending event coin_12 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// The last of the coin_12 _Sync methods. With false, the dis event reaches _coin_12
		/// without the log line the marshalled path would write.
		/// </summary>
		public void coin_12_dis_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_12 dis", null);
			    ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else
			{
				_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// The coin_11 methods mirror those for coin_12 event for event, differing only in the
		/// field read and the coin label in the log text. The same seven event names appear in the
		/// same order.
		/// </summary>
		public void coin_11_active_static()
			{
			Log.Info("Sending event coin_11 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		/// <summary>
		/// The marshal flag works as in every other _Sync method. Only _coin_11 is addressed, so
		/// sends here never affect the other coins' state machines.
		/// </summary>
		public void coin_11_active_static_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 active_static", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		/// <summary>
		/// Sends active_static_wheel to _coin_11 through MarshalAsync, after logging.
		/// </summary>
		public void coin_11_active_static_wheel()
			{
			Log.Info("Sending event coin_11 active_static_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
		public void coin_11_active_static_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 active_static_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		/// <summary>
		/// Sends anim_wheel to _coin_11. As with every method here, _coin_11 is read inside the
		/// lambda, so a null field fails when the delegate runs rather than when this method is
		/// called.
		/// </summary>
		public void coin_11_anim_wheel()
			{
			Log.Info("Sending event coin_11 anim_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}
		public void coin_11_anim_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 anim_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		/// <summary>
		/// Sends active to _coin_11, always logging first.
		/// </summary>
		public void coin_11_active()
			{
			Log.Info("Sending event coin_11 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		public void coin_11_active_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 active", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		/// <summary>
		/// Sends dis_wheel to _coin_11 through MarshalAsync with Game.
		/// </summary>
		public void coin_11_dis_wheel()
			{
			Log.Info("Sending event coin_11 dis_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}
		public void coin_11_dis_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 dis_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		/// <summary>
		/// Sends active_wheel to _coin_11.
		/// </summary>
		public void coin_11_active_wheel()
			{
			Log.Info("Sending event coin_11 active_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}
		public void coin_11_active_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 active_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		/// <summary>
		/// Sends dis to _coin_11. Together with dis_Sync, this completes the seven events routed to
		/// this coin.
		/// </summary>
		public void coin_11_dis()
			{
			Log.Info("Sending event coin_11 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void coin_11_dis_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_11 dis", null);
			    ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else
			{
				_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// The coin_10 methods repeat the same seven events for _coin_10. A caller that needs
		/// several coins to change together must call each coin's method separately, because no
		/// method here addresses more than one field.
		/// </summary>
		public void coin_10_active_static()
			{
			Log.Info("Sending event coin_10 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		/// <summary>
		/// Passing false sends active_static to _coin_10 immediately and unlogged. True logs and
		/// goes through Marshal.
		/// </summary>
		public void coin_10_active_static_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 active_static", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		public void coin_10_active_static_wheel()
			{
			Log.Info("Sending event coin_10 active_static_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
		public void coin_10_active_static_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 active_static_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		/// <summary>
		/// Sends anim_wheel to _coin_10.
		/// </summary>
		public void coin_10_anim_wheel()
			{
			Log.Info("Sending event coin_10 anim_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}
		public void coin_10_anim_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 anim_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		public void coin_10_active()
			{
			Log.Info("Sending event coin_10 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		public void coin_10_active_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 active", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		/// <summary>
		/// Sends dis_wheel to _coin_10.
		/// </summary>
		public void coin_10_dis_wheel()
			{
			Log.Info("Sending event coin_10 dis_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}
		public void coin_10_dis_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 dis_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		public void coin_10_active_wheel()
			{
			Log.Info("Sending event coin_10 active_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}
		public void coin_10_active_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 active_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		/// <summary>
		/// Sends dis to _coin_10 after logging, through MarshalAsync.
		/// </summary>
		public void coin_10_dis()
			{
			Log.Info("Sending event coin_10 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void coin_10_dis_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_10 dis", null);
			    ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else
			{
				_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// The coin_9 methods follow the same pattern for _coin_9 with the identical set of event
		/// names.
		/// </summary>
		public void coin_9_active_static()
			{
			Log.Info("Sending event coin_9 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		public void coin_9_active_static_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 active_static", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		public void coin_9_active_static_wheel()
			{
			Log.Info("Sending event coin_9 active_static_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
		public void coin_9_active_static_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 active_static_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		/// <summary>
		/// Sends anim_wheel to _coin_9. Repeated calls each queue a separate send with its own new
		/// ParamEvent, and no duplicate check is made here.
		/// </summary>
		public void coin_9_anim_wheel()
			{
			Log.Info("Sending event coin_9 anim_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}
		public void coin_9_anim_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 anim_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		public void coin_9_active()
			{
			Log.Info("Sending event coin_9 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		public void coin_9_active_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 active", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		public void coin_9_dis_wheel()
			{
			Log.Info("Sending event coin_9 dis_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}
		/// <summary>
		/// Marshalled or direct delivery of dis_wheel to _coin_9, depending on the flag.
		/// </summary>
		public void coin_9_dis_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 dis_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		public void coin_9_active_wheel()
			{
			Log.Info("Sending event coin_9 active_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}
		public void coin_9_active_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 active_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		public void coin_9_dis()
			{
			Log.Info("Sending event coin_9 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void coin_9_dis_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_9 dis", null);
			    ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else
			{
				_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// The coin_8 methods follow the same pattern for _coin_8, with each method again building
		/// its own ParamEvent inside the lambda.
		/// </summary>
		public void coin_8_active_static()
			{
			Log.Info("Sending event coin_8 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		public void coin_8_active_static_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 active_static", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		public void coin_8_active_static_wheel()
			{
			Log.Info("Sending event coin_8 active_static_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
		public void coin_8_active_static_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 active_static_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel"));
			}
		}
		public void coin_8_anim_wheel()
			{
			Log.Info("Sending event coin_8 anim_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
		}
		public void coin_8_anim_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 anim_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("anim_wheel"));
			}
		}
		/// <summary>
		/// Sends active to _coin_8 through MarshalAsync, after logging.
		/// </summary>
		public void coin_8_active()
			{
			Log.Info("Sending event coin_8 active", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}
		public void coin_8_active_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 active", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		public void coin_8_dis_wheel()
			{
			Log.Info("Sending event coin_8 dis_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
		}
		public void coin_8_dis_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 dis_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis_wheel"));
			}
		}
		public void coin_8_active_wheel()
			{
			Log.Info("Sending event coin_8 active_wheel", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
		}
		/// <summary>
		/// With marshal false, active_wheel reaches _coin_8 synchronously. With true, it is logged
		/// and handed to Marshal with Game.
		/// </summary>
		public void coin_8_active_wheel_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 active_wheel", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_wheel"));
			}
		}
		public void coin_8_dis()
			{
			Log.Info("Sending event coin_8 dis", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// Sends dis to _coin_8. The flag controls both whether the marshaller is used and whether
		/// the log line is written.
		/// </summary>
		public void coin_8_dis_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_8 dis", null);
			    ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else
			{
				_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Sends active_static to _coin_7 through the same log-then-MarshalAsync path used for the
		/// other coins.
		/// </summary>
		public void coin_7_active_static()
			{
			Log.Info("Sending event coin_7 active_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}
		/// <summary>
		/// The synchronous counterpart for _coin_7. The default true logs and marshals, and false
		/// sends directly without logging.
		/// </summary>
		public void coin_7_active_static_Sync(bool marshal=true)
			{
			if (marshal) {
			    Log.Info("Sending event coin_7 active_static", null);
			    ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			} else
			{
				_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}
		/// <summary>
		/// Sends active_static_wheel to _coin_7 with no flag, so it always logs and always goes
		/// through MarshalAsync.
		/// </summary>
		public void coin_7_active_static_wheel()
			{
			Log.Info("Sending event coin_7 active_static_wheel", null);
			// _coin_7 is read when the scheduled delegate runs, not when this method returns, so
			// the node must still be assigned at that point.
			ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static_wheel")));
		}
	}
}
