/*
 * Sends named string events into five bonus-win state machines: _bonusWin_15_new,
 * _bonusWin_15_newXPDuration, _bonusWin_14_new, _bonusWin_14_newXPDuration and _bonusWin_13_new.
 * Each event has a plain method and, for most, a _Sync twin. The plain method logs on the caller's
 * thread, then queues the send through ContextMarshaller.MarshalAsync with Game as the target. The
 * _Sync form either logs and goes through ContextMarshaller.Marshal, or, when marshal is false,
 * calls SendEvent directly with no logging. The methods keep no state of their own beyond reading
 * those fields, and the code here imposes no order between calls; whether an event changes
 * anything is decided inside each StateMachine.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node 
	{
		/// <summary>
		/// The send is handed to MarshalAsync with Game as its target. This method neither waits
		/// for nor inspects any result, so returning from it says nothing about whether the event
		/// has been handled.
		/// </summary>
		public void BonusWin_15_new_xp_booster()
		{
			// string.Format fills both slots from literals, so the line always reads "Sending
			// event BonusWin_15_new xp_booster". The first word is the target field's name without
			// its underscore, and the second is the event string sent below.
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "xp_booster"));
			// The lambda captures this, so _bonusWin_15_new is read when the queued action runs,
			// not when this method is called. If the field is reassigned in between, the newer
			// object receives the event.
			ContextMarshaller.MarshalAsync(Game, () => {
				// A fresh ParamEvent<string> is built on every call. Calling twice sends two
				// separate events, and how a repeated "xp_booster" is treated is left to the state
				// machine.
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		/// <summary>
		/// marshal defaults to true, so a call with no argument logs and goes through Marshal
		/// rather than MarshalAsync. That is the only difference from the plain method on that
		/// path.
		/// </summary>
		public void BonusWin_15_new_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "xp_booster"));
				// Same closure rule as the plain form: the field is read inside the lambda when
				// Marshal runs it, not when this branch is entered.
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			} else {
				// Unmarshalled path: there is no Log.Info call and no ContextMarshaller call.
				// SendEvent runs on whatever thread invoked this method, and sends made this way
				// leave no "Sending event" line.
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		public void BonusWin_15_new_xp_booster_multiplier()
		{
			// The string in the log call and the one in SendEvent are separate literals. Renaming
			// an event means editing both, or the log will name a different event than the one
			// actually sent.
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "xp_booster_multiplier"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		/// <summary>
		/// Mirrors the other _Sync methods. Any value Marshal might return is discarded here too,
		/// so the caller gets no success or failure signal from either branch.
		/// </summary>
		public void BonusWin_15_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "xp_booster_multiplier"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Each method pair is bound to one field, so this "bonus_wheel" reaches only the 15 state
		/// machine, even though the 14 and 13 groups send an identically named event.
		/// </summary>
		public void BonusWin_15_new_bonus_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "bonus_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		/// <summary>
		/// Nothing checks the machine's current state before sending. Whether "bonus_wheel" is
		/// accepted or ignored in the present state is decided inside SendEvent.
		/// </summary>
		public void BonusWin_15_new_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "bonus_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// The "epic_wheel" event follows the same log-then-queue sequence. The log entry is
		/// written before the queued action exists, so it records the request, not the outcome.
		/// </summary>
		public void BonusWin_15_new_epic_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "epic_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		/// <summary>
		/// Neither branch catches exceptions. A failure in SendEvent is left to ContextMarshaller
		/// on the marshalled path, and to this method's caller when marshal is false.
		/// </summary>
		public void BonusWin_15_new_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "epic_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Event names are plain strings with no compile-time link to the state machine. A typo in
		/// "contest_booster" would still compile and would send an event name the machine was never
		/// given.
		/// </summary>
		public void BonusWin_15_new_contest_booster()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "contest_booster"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		/// <summary>
		/// Like every _Sync method here, the log call sits inside the if branch. Toggling marshal
		/// therefore also toggles whether this event appears in the log.
		/// </summary>
		public void BonusWin_15_new_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "contest_booster"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// The "xp_booster_timer" event goes to the same field as "xp_booster" and
		/// "xp_booster_multiplier"; all three are separate string events on _bonusWin_15_new.
		/// </summary>
		public void BonusWin_15_new_xp_booster_timer()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "xp_booster_timer"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		/// <summary>
		/// The _Sync form of the timer event follows the same two-branch pattern, differing only in
		/// the event string.
		/// </summary>
		public void BonusWin_15_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "xp_booster_timer"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier", a string distinct from "contest_booster". Each is
		/// delivered as its own ParamEvent, with no relation between them expressed in this code.
		/// </summary>
		public void BonusWin_15_new_contest_booster_multiplier()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "contest_booster_multiplier"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		/// <summary>
		/// Marshalled or direct, the event object is created inside the branch that sends it, so no
		/// ParamEvent instance is shared between calls.
		/// </summary>
		public void BonusWin_15_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "contest_booster_multiplier"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_15_new through the same MarshalAsync queueing as the
		/// other reward events of this group.
		/// </summary>
		public void BonusWin_15_new_mega_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "mega_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		/// <summary>
		/// The _Sync "mega_wheel" method has the same structure, differing only in the literal it
		/// sends.
		/// </summary>
		public void BonusWin_15_new_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "mega_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_15_new, using the same queued pattern as the other reward
		/// events.
		/// </summary>
		public void BonusWin_15_new_coins()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "coins"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		/// <summary>
		/// The _Sync form for "coins" also ends the block of _bonusWin_15_new methods; the methods
		/// that follow address a different field.
		/// </summary>
		public void BonusWin_15_new_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_new", "coins"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			} else {
				_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Switches the target to _bonusWin_15_newXPDuration, a separate object from
		/// _bonusWin_15_new. Its "hours" and "minutes" events never reach the reward state machine.
		/// </summary>
		public void BonusWin_15_newXPDuration_hours()
		{
			// The first log slot here is "BonusWin_15_newXPDuration", so log lines keep the
			// duration field apart from the main one, e.g. "Sending event
			// BonusWin_15_newXPDuration hours".
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_newXPDuration", "hours"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		/// <summary>
		/// Sends "hours" on the duration field, with the same marshal flag and default as the other
		/// _Sync methods.
		/// </summary>
		public void BonusWin_15_newXPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_newXPDuration", "hours"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			} else {
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Counterpart to the "hours" method on the same field; the two differ only in the string
		/// they pass.
		/// </summary>
		public void BonusWin_15_newXPDuration_minutes()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_newXPDuration", "minutes"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// The marshal=false branch touches only _bonusWin_15_newXPDuration.StateMachine, so it has
		/// the same direct-call and no-log behaviour as elsewhere.
		/// </summary>
		public void BonusWin_15_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_15_newXPDuration", "minutes"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			} else {
				_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The 14 group repeats the same pattern against _bonusWin_14_new and
		/// _bonusWin_14_newXPDuration, starting here with a "jackpot" event.
		/// </summary>
		public void BonusWin_14_new_jackpot()
		{
			// For example, this logs "Sending event BonusWin_14_new jackpot" and then queues
			// "jackpot" for _bonusWin_14_new.
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "jackpot"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// The _Sync form of "jackpot" follows the same two-branch logic as the 15 group, pointed
		/// at _bonusWin_14_new.
		/// </summary>
		public void BonusWin_14_new_jackpot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "jackpot"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Same event name as BonusWin_15_new_xp_booster, but the closure reads _bonusWin_14_new,
		/// so the two methods affect different state machines.
		/// </summary>
		public void BonusWin_14_new_xp_booster()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "xp_booster"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_14_new_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "xp_booster"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_14_new, with log and send strings kept as
		/// separate literals as in the other methods.
		/// </summary>
		public void BonusWin_14_new_xp_booster_multiplier()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "xp_booster_multiplier"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_14_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "xp_booster_multiplier"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_14_new. A "bonus_wheel" event sent to the 15 or 13
		/// field has no effect through this method.
		/// </summary>
		public void BonusWin_14_new_bonus_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "bonus_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_14_new_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "bonus_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		public void BonusWin_14_new_epic_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "epic_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		public void BonusWin_14_new_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "epic_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_14_new; no exception handling wraps this call
		/// either.
		/// </summary>
		public void BonusWin_14_new_contest_booster()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "contest_booster"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_14_new_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "contest_booster"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to the 14 reward field, alongside the other booster events of
		/// that group.
		/// </summary>
		public void BonusWin_14_new_xp_booster_timer()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "xp_booster_timer"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		public void BonusWin_14_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "xp_booster_timer"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		public void BonusWin_14_new_contest_booster_multiplier()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "contest_booster_multiplier"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		public void BonusWin_14_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "contest_booster_multiplier"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to the 14 reward field; it is queued like the other events.
		/// </summary>
		public void BonusWin_14_new_mega_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "mega_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		public void BonusWin_14_new_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "mega_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins", the last reward event for _bonusWin_14_new before the duration methods.
		/// </summary>
		public void BonusWin_14_new_coins()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "coins"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		public void BonusWin_14_new_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_new", "coins"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			} else {
				_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Duration events for the 14 group go to _bonusWin_14_newXPDuration, kept separate from
		/// _bonusWin_14_new just as in the 15 group.
		/// </summary>
		public void BonusWin_14_newXPDuration_hours()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_newXPDuration", "hours"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		public void BonusWin_14_newXPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_newXPDuration", "hours"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			} else {
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" on the 14 duration field; it pairs with the "hours" method above.
		/// </summary>
		public void BonusWin_14_newXPDuration_minutes()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_newXPDuration", "minutes"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// With marshal false, this sends "minutes" to _bonusWin_14_newXPDuration on the calling
		/// thread and writes no log entry.
		/// </summary>
		public void BonusWin_14_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_14_newXPDuration", "minutes"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			} else {
				_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The 13 group targets _bonusWin_13_new; every method from here to the end of the class
		/// sends to that field.
		/// </summary>
		public void BonusWin_13_new_jackpot()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "jackpot"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		public void BonusWin_13_new_jackpot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "jackpot"));
				ContextMarshaller.Marshal(Game, () => {
					// The field is read inside the lambda, so this Marshal call delivers "jackpot"
					// to whatever _bonusWin_13_new holds when the action runs.
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			} else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_13_new; its log line reads "Sending event
		/// BonusWin_13_new xp_booster".
		/// </summary>
		public void BonusWin_13_new_xp_booster()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "xp_booster"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_13_new_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "xp_booster"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			} else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_13_new through the same MarshalAsync
		/// queueing.
		/// </summary>
		public void BonusWin_13_new_xp_booster_multiplier()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "xp_booster_multiplier"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_13_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "xp_booster_multiplier"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			} else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_13_new; whether it is acted on depends on that
		/// machine's current state.
		/// </summary>
		public void BonusWin_13_new_bonus_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "bonus_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_13_new_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "bonus_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			} else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_13_new, logging on the caller's thread before the send
		/// is queued.
		/// </summary>
		public void BonusWin_13_new_epic_wheel()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "epic_wheel"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		public void BonusWin_13_new_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "epic_wheel"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			} else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_13_new; failures are not caught here.
		/// </summary>
		public void BonusWin_13_new_contest_booster()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "contest_booster"));
			ContextMarshaller.MarshalAsync(Game, () => {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_13_new_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "contest_booster"));
				ContextMarshaller.Marshal(Game, () => {
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			} else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to _bonusWin_13_new. It follows the same queued,
		/// fire-and-forget pattern as every other plain method in this class.
		/// </summary>
		public void BonusWin_13_new_xp_booster_timer()
		{
			Log.Info(string.Format(@"Sending event {0} {1}", "BonusWin_13_new", "xp_booster_timer"));
			ContextMarshaller.MarshalAsync(Game, () => {
				// The closure reads _bonusWin_13_new when ContextMarshaller runs it, so the field
				// must be non-null by then, not just when this method is called.
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
	}
}
