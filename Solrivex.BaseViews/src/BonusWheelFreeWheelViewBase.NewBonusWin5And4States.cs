/*
 * Forwards named string events to several bonus-win state machines held in fields of this view,
 * with one public trigger per target field and event name. Each send builds a new
 * ParamEvent<string> whose payload is the literal shown and passes it to the field's
 * StateMachine.SendEvent. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with this.Game as context. The _Sync method either logs and uses
 * ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly without logging.
 * No state is kept here besides the target fields, and nothing checks a machine's current state
 * before sending.
 */
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;


namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase : Node
	{
		/// <summary>
		/// Sends "minutes" to the machine in _bonusWin_6_newXPDuration. The method neither awaits
		/// nor stores whatever MarshalAsync returns, so the caller gets no completion signal and no
		/// error from the send itself.
		/// </summary>
		public void BonusWin_6_newXPDuration_minutes()
		{
			// The log line is written before marshalling, so it records that a send was requested,
			// not that the machine accepted or handled the event.
			Log.Info("Sending event BonusWin_6_newXPDuration minutes");
			// The lambda captures this rather than the field's current value, so
			// _bonusWin_6_newXPDuration is read when the delegate runs. If the field is reassigned
			// before then, the new machine receives the event.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// Same target and payload as the method above, with a choice of route. The default marshal
		/// = true goes through ContextMarshaller.Marshal, and false sends on the caller's own
		/// thread.
		/// </summary>
		public void BonusWin_6_newXPDuration_minutes_Sync(bool marshal = true)
		{
			// Only this branch logs. A direct send with marshal false leaves no "Sending event"
			// line, so the log alone cannot account for every event a machine received.
			if( marshal )
			{
				Log.Info("Sending event BonusWin_6_newXPDuration minutes");
				// Target, payload and the this.Game context argument match the plain method; only
				// the ContextMarshaller entry point differs (Marshal instead of MarshalAsync).
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				// No marshalling here: SendEvent runs on the calling thread. If the field is null,
				// the NullReferenceException is thrown straight to this method's caller.
				_bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// First of the trigger pairs for _bonusWin_5_new. This file sends that field ten different
		/// payloads: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel,
		/// contest_booster, xp_booster_timer, contest_booster_multiplier, mega_wheel and coins.
		/// </summary>
		public void BonusWin_5_new_jackpot()
		{
			Log.Info("Sending event BonusWin_5_new jackpot");
			// The literal "jackpot" is all that tells this send apart from its siblings on the
			// same field. A misspelt literal still compiles and simply sends a different string.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// Calling BonusWin_5_new_jackpot_Sync() with no argument logs and goes through
		/// ContextMarshaller.Marshal. Calling BonusWin_5_new_jackpot_Sync(false) calls SendEvent
		/// immediately and writes nothing to the log.
		/// </summary>
		public void BonusWin_5_new_jackpot_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new jackpot");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				// Skips Log.Info as well as marshalling, so this path is silent in the log.
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		public void BonusWin_5_new_xp_booster()
		{
			// The log text is the field name without its leading underscore, a space, then the
			// payload. For BonusWin_5_new_xp_booster that gives "Sending event BonusWin_5_new
			// xp_booster", which separates field from event more clearly than the method name
			// does.
			Log.Info("Sending event BonusWin_5_new xp_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_5_new_xp_booster_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new xp_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// The method name joins field and payload with underscores, so the name alone does not
		/// show where the payload starts. The literal "xp_booster_multiplier" is sent whole, not
		/// "multiplier" or "booster_multiplier".
		/// </summary>
		public void BonusWin_5_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		/// <summary>
		/// With marshal true, the event is logged and marshalled exactly as in the other _Sync
		/// methods; only the payload string changes.
		/// </summary>
		public void BonusWin_5_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel". Like every trigger here, it allocates a fresh ParamEvent per call,
		/// so no event object is shared between two sends.
		/// </summary>
		public void BonusWin_5_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_5_new bonus_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		/// <summary>
		/// Two calls in a row send two separate events; nothing here collapses duplicates or checks
		/// whether the same payload was just sent.
		/// </summary>
		public void BonusWin_5_new_bonus_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new bonus_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// "epic_wheel", "bonus_wheel" and "mega_wheel" are distinct strings sent to the same
		/// _bonusWin_5_new machine; any one of them reaches it independently of the others.
		/// </summary>
		public void BonusWin_5_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_5_new epic_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		public void BonusWin_5_new_epic_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new epic_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_5_new through MarshalAsync, discarding any returned
		/// value as the other plain triggers do.
		/// </summary>
		public void BonusWin_5_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_5_new contest_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_5_new_contest_booster_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new contest_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_timer" is a third string sharing the xp_booster prefix with "xp_booster" and
		/// "xp_booster_multiplier". SendEvent receives the full literal, so each is a separate
		/// event.
		/// </summary>
		public void BonusWin_5_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_5_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		public void BonusWin_5_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new xp_booster_timer");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier", paired by name with "contest_booster" above; the two
		/// are separate payloads on the same field.
		/// </summary>
		public void BonusWin_5_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		public void BonusWin_5_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_5_new with the same log-then-MarshalAsync sequence.
		/// </summary>
		public void BonusWin_5_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_5_new mega_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_5_new_mega_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new mega_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins", the last of the ten payloads this file addresses to _bonusWin_5_new.
		/// </summary>
		public void BonusWin_5_new_coins()
		{
			Log.Info("Sending event BonusWin_5_new coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		/// <summary>
		/// The marshal flag is checked once per call, so a caller can pick a route per send; mixing
		/// routes on one field is allowed by this code.
		/// </summary>
		public void BonusWin_5_new_coins_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_new coins");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Targets _bonusWin_5_newXPDuration, a separate field from _bonusWin_5_new, with the
		/// payload "hours". Triggering either field never sends anything to the other.
		/// </summary>
		public void BonusWin_5_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_5_newXPDuration hours");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		/// <summary>
		/// The hours event on _bonusWin_5_newXPDuration uses the same three-way logic as the other
		/// _Sync methods: log and Marshal, or a direct, unlogged send.
		/// </summary>
		public void BonusWin_5_newXPDuration_hours_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_newXPDuration hours");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" to the same field as the hours trigger above. Each trigger sends one
		/// fixed string, so hours and minutes are separate calls.
		/// </summary>
		public void BonusWin_5_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_5_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		public void BonusWin_5_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_5_newXPDuration minutes");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Starts the _bonusWin_4_new group. It repeats the payload list of the _bonusWin_5_new
		/// group, with only the field and log prefix changed. A literal edited in one group is not
		/// changed in the other.
		/// </summary>
		public void BonusWin_4_new_jackpot()
		{
			Log.Info("Sending event BonusWin_4_new jackpot");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		public void BonusWin_4_new_jackpot_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new jackpot");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_4_new. The log prefix "BonusWin_4_new" is the only thing
		/// in the log that tells this apart from the _bonusWin_5_new send of the same string.
		/// </summary>
		public void BonusWin_4_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_4_new xp_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_4_new_xp_booster_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new xp_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_4_new via MarshalAsync.
		/// </summary>
		public void BonusWin_4_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_4_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_4_new. this.Game is read at call time and passed as the
		/// context argument.
		/// </summary>
		public void BonusWin_4_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_4_new bonus_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_4_new_bonus_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new bonus_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_4_new through the non-awaited MarshalAsync route.
		/// </summary>
		public void BonusWin_4_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_4_new epic_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		public void BonusWin_4_new_epic_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new epic_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_4_new contest_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_4_new_contest_booster_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new contest_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to _bonusWin_4_new, a separate string from "xp_booster" on the
		/// same field.
		/// </summary>
		public void BonusWin_4_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_4_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		public void BonusWin_4_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new xp_booster_timer");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		public void BonusWin_4_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_4_new mega_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_4_new_mega_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new mega_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_4_new, closing that field's payload list.
		/// </summary>
		public void BonusWin_4_new_coins()
		{
			Log.Info("Sending event BonusWin_4_new coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		public void BonusWin_4_new_coins_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_new coins");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Targets _bonusWin_4_newXPDuration with "hours", mirroring the _bonusWin_5_newXPDuration
		/// trigger but on its own field.
		/// </summary>
		public void BonusWin_4_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_4_newXPDuration hours");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		public void BonusWin_4_newXPDuration_hours_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_newXPDuration hours");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" to _bonusWin_4_newXPDuration.
		/// </summary>
		public void BonusWin_4_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_4_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// As elsewhere, marshal false sends on the calling thread without logging, and a null
		/// field throws to the caller.
		/// </summary>
		public void BonusWin_4_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_4_newXPDuration minutes");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Starts the _bonusWin_3_new group, which uses the same payload strings as the
		/// _bonusWin_4_new and _bonusWin_5_new groups, starting with "jackpot".
		/// </summary>
		public void BonusWin_3_new_jackpot()
		{
			Log.Info("Sending event BonusWin_3_new jackpot");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		public void BonusWin_3_new_jackpot_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_3_new jackpot");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_3_new xp_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_3_new_xp_booster_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_3_new xp_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_3_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_3_new bonus_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_3_new_bonus_wheel_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event BonusWin_3_new bonus_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_3_new through MarshalAsync. As with every plain trigger,
		/// the field is read when the marshalled delegate runs, not when this method returns.
		/// </summary>
		public void BonusWin_3_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_3_new epic_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}
	}
}
