/*
 * Forwards named animation events, such as "active", "dis", "anim_wheel" and their wheel and
 * static forms, to the state machines of the coin nodes coin_7 down to coin_2 held by this map
 * view. Every method builds a new Pulse ParamEvent<string> that carries one event name and
 * delivers it to one coin's StateMachine. The plain methods always route delivery through
 * ContextMarshaller.MarshalAsync with the view's Game. The _Sync methods route through
 * ContextMarshaller.Marshal by default, or, when marshal is false, call SendEvent directly in the
 * caller's context and write no log line. No method checks a coin's current state before sending,
 * so the order of events is left to the caller.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public partial class CIVMapmap_0ViewBase : Node
	{
		// Animation Start Method: coin_7 active_static_wheel (Sync)
		public void coin_7_active_static_wheel_Sync(bool marshal = true)
		{
			// With the default of true the call goes through ContextMarshaller; passing false
			// bypasses both the marshaller and this.Game, so SendEvent on coin_7 is invoked before
			// this method returns, in whatever context the caller happens to be running.
			if (marshal)
			{
				// Logging happens only on the marshalled branch. The direct branch below is
				// silent, so a log trace will not show events sent with marshal set to false.
				Log.Info("Sending event coin_7 active_static_wheel");
				// The lambda captures this and reads the _coin_7 field when the marshaller runs
				// it, not when this line executes. If _coin_7 is reassigned in between, the new
				// node receives the event.
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				// The event name is the same as on the marshalled branch, and a fresh
				// ParamEvent<string> is constructed on every call rather than shared between
				// calls.
				_coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		// Animation Start Method: coin_7 anim_wheel
		public void coin_7_anim_wheel()
		{
			// This plain variant has no marshal flag, so delivery always goes through
			// ContextMarshaller. The log line is written on the calling side before the event is
			// handed off.
			Log.Info("Sending event coin_7 anim_wheel");
			// This variant uses MarshalAsync where the Sync variant uses Marshal, and both pass
			// this.Game alongside the lambda. Whatever MarshalAsync returns is discarded, so the
			// caller has no handle to wait on or observe the send.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		// Animation Start Method: coin_7 anim_wheel (Sync)
		public void coin_7_anim_wheel_Sync(bool marshal = true)
		{
			// Because marshal defaults to true, a call with no argument takes this branch. For
			// example, coin_7_anim_wheel_Sync() logs and marshals, while
			// coin_7_anim_wheel_Sync(false) skips straight to the direct SendEvent below.
			if (marshal)
			{
				Log.Info("Sending event coin_7 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				// The direct path does not use this.Game at all, so it behaves the same regardless
				// of which game the view belongs to.
				_coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		// Animation Start Method: coin_7 active
		public void coin_7_active()
		{
			// "active" differs from "active_wheel" and "active_static_wheel" only by its suffix.
			// The string is the only payload the ParamEvent carries, so a typo here sends a
			// different event name rather than failing to compile.
			Log.Info("Sending event coin_7 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		// Animation Start Method: coin_7 active (Sync)
		public void coin_7_active_Sync(bool marshal = true)
		{
			// The branch structure is the same for every _Sync method in this class. Only the
			// target coin field and the event string change between them.
			if (marshal)
			{
				Log.Info("Sending event coin_7 active");
				// Marshal receives a closure and not the event itself, so the ParamEvent is built
				// inside the closure when it runs, not here.
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		// Animation Start Method: coin_7 dis_wheel
		public void coin_7_dis_wheel()
		{
			// "dis_wheel" is sent to the same _coin_7 state machine as "active_wheel". This method
			// only dispatches; how the two events interact is decided by the state machine, not
			// here.
			Log.Info("Sending event coin_7 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		// Animation Start Method: coin_7 dis_wheel (Sync)
		public void coin_7_dis_wheel_Sync(bool marshal = true)
		{
			// When marshal is false the caller must already hold a valid _coin_7, because the
			// field is dereferenced immediately on the calling thread instead of inside a deferred
			// lambda.
			if (marshal)
			{
				Log.Info("Sending event coin_7 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		// Animation Start Method: coin_7 active_wheel
		public void coin_7_active_wheel()
		{
			// The log text repeats the coin and event name exactly as they are sent, which is how
			// a log line can be matched back to the method that produced it.
			Log.Info("Sending event coin_7 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		// Animation Start Method: coin_7 active_wheel (Sync)
		public void coin_7_active_wheel_Sync(bool marshal = true)
		{
			// Passing marshal explicitly as true is equivalent to omitting it.
			if (marshal)
			{
				Log.Info("Sending event coin_7 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		// Animation Start Method: coin_7 dis
		public void coin_7_dis()
		{
			// "dis" is the last coin_7 event in this file. Like the other plain methods, it
			// returns as soon as MarshalAsync accepts the closure.
			Log.Info("Sending event coin_7 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		// Animation Start Method: coin_7 dis (Sync)
		public void coin_7_dis_Sync(bool marshal = true)
		{
			// The Sync and plain variants of "dis" send the identical event, so switching a caller
			// between them changes only the marshalling route, not what coin_7 receives.
			if (marshal)
			{
				Log.Info("Sending event coin_7 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		// Animation Start Method: coin_6 active_static
		public void coin_6_active_static()
		{
			// Methods for coin_6 begin here. The set includes "active_static" alongside the wheel
			// events, and each one targets the _coin_6 field instead of _coin_7.
			Log.Info("Sending event coin_6 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		// Animation Start Method: coin_6 active_static (Sync)
		public void coin_6_active_static_Sync(bool marshal = true)
		{
			// As with every _Sync method here, false skips both the log call and
			// ContextMarshaller, and the two branches differ in nothing else.
			if (marshal)
			{
				Log.Info("Sending event coin_6 active_static");
				// The closure references _coin_6 through this, so the view instance stays
				// reachable until the marshaller has run or dropped the closure.
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		// Animation Start Method: coin_6 active_static_wheel
		public void coin_6_active_static_wheel()
		{
			// "active_static_wheel" is a distinct string from "active_static" and "active_wheel".
			// Both halves of the name must be present for the state machine to receive this exact
			// event.
			Log.Info("Sending event coin_6 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		// Animation Start Method: coin_6 active_static_wheel (Sync)
		public void coin_6_active_static_wheel_Sync(bool marshal = true)
		{
			// Choosing the marshal flag only affects how SendEvent is reached. The event object
			// and its name are the same on both branches.
			if (marshal)
			{
				Log.Info("Sending event coin_6 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		// Animation Start Method: coin_6 anim_wheel
		public void coin_6_anim_wheel()
		{
			// A fresh closure and a fresh ParamEvent are allocated per call, so calling this
			// repeatedly queues repeated, independent sends to _coin_6.
			Log.Info("Sending event coin_6 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		// Animation Start Method: coin_6 anim_wheel (Sync)
		public void coin_6_anim_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		// Animation Start Method: coin_6 active
		public void coin_6_active()
		{
			// The plain coin_6 "active" sends the same name as coin_6_active_Sync; only the
			// marshaller method differs.
			Log.Info("Sending event coin_6 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		// Animation Start Method: coin_6 active (Sync)
		public void coin_6_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 active");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				// The unmarshalled send runs synchronously, so any exception thrown by SendEvent
				// propagates straight to this method's caller rather than surfacing inside the
				// marshaller.
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		// Animation Start Method: coin_6 dis_wheel
		public void coin_6_dis_wheel()
		{
			// Only the event string distinguishes this method from coin_6_active_wheel; both share
			// the same logging and marshalling shape.
			Log.Info("Sending event coin_6 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		// Animation Start Method: coin_6 dis_wheel (Sync)
		public void coin_6_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		// Animation Start Method: coin_6 active_wheel
		public void coin_6_active_wheel()
		{
			Log.Info("Sending event coin_6 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		// Animation Start Method: coin_6 active_wheel (Sync)
		public void coin_6_active_wheel_Sync(bool marshal = true)
		{
			// The default parameter keeps existing callers on the marshalled route. A call site
			// has to opt out explicitly with false.
			if (marshal)
			{
				Log.Info("Sending event coin_6 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		// Animation Start Method: coin_6 dis
		public void coin_6_dis()
		{
			// "dis" for coin_6 follows the same pattern as for coin_7: log first, then hand the
			// closure to MarshalAsync with this.Game.
			Log.Info("Sending event coin_6 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		// Animation Start Method: coin_6 dis (Sync)
		public void coin_6_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		// Animation Start Method: coin_5 active_static
		public void coin_5_active_static()
		{
			// Methods for coin_5 begin here. The event set and order match coin_6, and only the
			// target field _coin_5 and the log text change.
			Log.Info("Sending event coin_5 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		// Animation Start Method: coin_5 active_static (Sync)
		public void coin_5_active_static_Sync(bool marshal = true)
		{
			// With marshal true the log line precedes the Marshal call, so the message appears
			// even if the marshalled send later fails.
			if (marshal)
			{
				Log.Info("Sending event coin_5 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				// This direct send leaves no log entry, unlike the marshalled branch above it.
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		// Animation Start Method: coin_5 active_static_wheel
		public void coin_5_active_static_wheel()
		{
			// The coin index lives in both the method name and the log string, so renaming a coin
			// field means updating the method name, the log text and the lambda target together.
			Log.Info("Sending event coin_5 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		// Animation Start Method: coin_5 active_static_wheel (Sync)
		public void coin_5_active_static_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		// Animation Start Method: coin_5 anim_wheel
		public void coin_5_anim_wheel()
		{
			// As with every plain method here, there is no parameter, so callers cannot choose
			// synchronous delivery; they must use coin_5_anim_wheel_Sync instead.
			Log.Info("Sending event coin_5 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		// Animation Start Method: coin_5 anim_wheel (Sync)
		public void coin_5_anim_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		// Animation Start Method: coin_5 active
		public void coin_5_active()
		{
			// The "active" event name is shared by coin_7 through coin_2; which coin reacts
			// depends only on the field the lambda targets.
			Log.Info("Sending event coin_5 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		// Animation Start Method: coin_5 active (Sync)
		public void coin_5_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 active");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		// Animation Start Method: coin_5 dis_wheel
		public void coin_5_dis_wheel()
		{
			// MarshalAsync is called with this.Game, so the same Game object serves every coin
			// method on this view.
			Log.Info("Sending event coin_5 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		// Animation Start Method: coin_5 dis_wheel (Sync)
		public void coin_5_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		// Animation Start Method: coin_5 active_wheel
		public void coin_5_active_wheel()
		{
			Log.Info("Sending event coin_5 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		// Animation Start Method: coin_5 active_wheel (Sync)
		public void coin_5_active_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		// Animation Start Method: coin_5 dis
		public void coin_5_dis()
		{
			// For example, coin_5_dis() and coin_5_dis_Sync() both log "Sending event coin_5 dis"
			// and send "dis" to _coin_5. They differ only in calling MarshalAsync versus Marshal.
			Log.Info("Sending event coin_5 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		// Animation Start Method: coin_5 dis (Sync)
		public void coin_5_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		// Animation Start Method: coin_4 active_static
		public void coin_4_active_static()
		{
			// Methods for coin_4 begin here, with the same seven event names as coin_5 and coin_6,
			// each in a plain and a _Sync form.
			Log.Info("Sending event coin_4 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		// Animation Start Method: coin_4 active_static (Sync)
		public void coin_4_active_static_Sync(bool marshal = true)
		{
			// The marshal parameter is read once at entry. Nothing between the check and the send
			// can change which branch runs.
			if (marshal)
			{
				Log.Info("Sending event coin_4 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		// Animation Start Method: coin_4 active_static_wheel
		public void coin_4_active_static_wheel()
		{
			Log.Info("Sending event coin_4 active_static_wheel");
			// The event string is a literal inside the lambda, so it is fixed at compile time and
			// cannot be supplied by the caller.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		// Animation Start Method: coin_4 active_static_wheel (Sync)
		public void coin_4_active_static_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		// Animation Start Method: coin_4 anim_wheel
		public void coin_4_anim_wheel()
		{
			Log.Info("Sending event coin_4 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		// Animation Start Method: coin_4 anim_wheel (Sync)
		public void coin_4_anim_wheel_Sync(bool marshal = true)
		{
			// Both branches send "anim_wheel" to _coin_4. The flag changes the route, not the
			// target or the payload.
			if (marshal)
			{
				Log.Info("Sending event coin_4 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		// Animation Start Method: coin_4 active
		public void coin_4_active()
		{
			Log.Info("Sending event coin_4 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		// Animation Start Method: coin_4 active (Sync)
		public void coin_4_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 active");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		// Animation Start Method: coin_4 dis_wheel
		public void coin_4_dis_wheel()
		{
			// The log call runs synchronously on the caller's thread, even though the send itself
			// is deferred to MarshalAsync.
			Log.Info("Sending event coin_4 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		// Animation Start Method: coin_4 dis_wheel (Sync)
		public void coin_4_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		// Animation Start Method: coin_4 active_wheel
		public void coin_4_active_wheel()
		{
			// The plain and _Sync forms appear in adjacent pairs throughout the file, plain first
			// and Sync second, for every coin and event.
			Log.Info("Sending event coin_4 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		// Animation Start Method: coin_4 active_wheel (Sync)
		public void coin_4_active_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		// Animation Start Method: coin_4 dis
		public void coin_4_dis()
		{
			Log.Info("Sending event coin_4 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		// Animation Start Method: coin_4 dis (Sync)
		public void coin_4_dis_Sync(bool marshal = true)
		{
			// The last coin_4 method. Passing false delivers "dis" at once, with no log entry and
			// no use of ContextMarshaller.
			if (marshal)
			{
				Log.Info("Sending event coin_4 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		// Animation Start Method: coin_3 active_static
		public void coin_3_active_static()
		{
			// Methods for coin_3 begin here, again with the same event set, targeting _coin_3.
			Log.Info("Sending event coin_3 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		// Animation Start Method: coin_3 active_static (Sync)
		public void coin_3_active_static_Sync(bool marshal = true)
		{
			// Neither branch inspects the result of SendEvent, so this method reports nothing back
			// to its caller either way.
			if (marshal)
			{
				Log.Info("Sending event coin_3 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		// Animation Start Method: coin_3 active_static_wheel
		public void coin_3_active_static_wheel()
		{
			Log.Info("Sending event coin_3 active_static_wheel");
			// The lambda is the only place _coin_3 is touched on this path, so the field is read
			// only when the marshaller invokes the closure.
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		// Animation Start Method: coin_3 active_static_wheel (Sync)
		public void coin_3_active_static_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_3 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		// Animation Start Method: coin_3 anim_wheel
		public void coin_3_anim_wheel()
		{
			Log.Info("Sending event coin_3 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}

		// Animation Start Method: coin_3 anim_wheel (Sync)
		public void coin_3_anim_wheel_Sync(bool marshal = true)
		{
			// For example, coin_3_anim_wheel_Sync(false) calls _coin_3.StateMachine.SendEvent with
			// "anim_wheel" directly, bypassing ContextMarshaller.
			if (marshal)
			{
				Log.Info("Sending event coin_3 anim_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
			}
		}

		// Animation Start Method: coin_3 active
		public void coin_3_active()
		{
			Log.Info("Sending event coin_3 active");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}

		// Animation Start Method: coin_3 active (Sync)
		public void coin_3_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_3 active");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}

		// Animation Start Method: coin_3 dis_wheel
		public void coin_3_dis_wheel()
		{
			// "dis_wheel" for coin_3 follows the same route as for the other coins: log the name,
			// then hand a closure to MarshalAsync.
			Log.Info("Sending event coin_3 dis_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
		}

		// Animation Start Method: coin_3 dis_wheel (Sync)
		public void coin_3_dis_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_3 dis_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
			}
		}

		// Animation Start Method: coin_3 active_wheel
		public void coin_3_active_wheel()
		{
			Log.Info("Sending event coin_3 active_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
		}

		// Animation Start Method: coin_3 active_wheel (Sync)
		public void coin_3_active_wheel_Sync(bool marshal = true)
		{
			// The branch choice is the same as for every other _Sync method, so changing the
			// pattern means editing every pair in this file consistently.
			if (marshal)
			{
				Log.Info("Sending event coin_3 active_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
			}
		}

		// Animation Start Method: coin_3 dis
		public void coin_3_dis()
		{
			Log.Info("Sending event coin_3 dis");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		// Animation Start Method: coin_3 dis (Sync)
		public void coin_3_dis_Sync(bool marshal = true)
		{
			// With the default true, coin_3 "dis" is logged and marshalled through Marshal; with
			// false, it is sent inline without a log line.
			if (marshal)
			{
				Log.Info("Sending event coin_3 dis");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			}
			else
			{
				_coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		// Animation Start Method: coin_2 active_static
		public void coin_2_active_static()
		{
			// Methods for coin_2 begin here and target _coin_2. This file covers its
			// "active_static", "active_static_wheel" and "anim_wheel" events.
			Log.Info("Sending event coin_2 active_static");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
		}

		// Animation Start Method: coin_2 active_static (Sync)
		public void coin_2_active_static_Sync(bool marshal = true)
		{
			// Same default as the other coins: no argument means the marshalled, logged route.
			if (marshal)
			{
				Log.Info("Sending event coin_2 active_static");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
			}
			else
			{
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
			}
		}

		// Animation Start Method: coin_2 active_static_wheel
		public void coin_2_active_static_wheel()
		{
			// The plain variant never takes the direct path; only the _Sync variants expose that
			// option.
			Log.Info("Sending event coin_2 active_static_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
		}

		// Animation Start Method: coin_2 active_static_wheel (Sync)
		public void coin_2_active_static_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 active_static_wheel");
				Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
			}
			else
			{
				_coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
			}
		}

		// Animation Start Method: coin_2 anim_wheel
		public void coin_2_anim_wheel()
		{
			// Last method in this file. It dispatches "anim_wheel" to _coin_2 through MarshalAsync
			// and returns without waiting for the send.
			Log.Info("Sending event coin_2 anim_wheel");
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
		}
	}
}
