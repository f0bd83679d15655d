/*
 * Forwards fixed string events to several state machines held in fields of this partial class,
 * with one method per field-and-event pair. Each event usually has two entry points. The plain one
 * logs, then hands a delegate to Pulse.ContextMarshaller.MarshalAsync along with Game. The _Sync
 * one, by default, logs and uses Marshal instead; if marshal is false it calls SendEvent directly
 * and writes no log. No wrapper reads other state or returns a value, and the only payload is the
 * event literal wrapped in a new ParamEvent<string>. Every target field must reference an object
 * with a StateMachine by the time its delegate runs, because each send dereferences it.
 */
namespace Solrivex.BaseViews
{
	public partial class BonusWheelMegaWheelViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Fire-and-forget entry for the "minutes" event on _bonusWin_6_newXPDuration. It is void,
		/// so a caller cannot learn from it when, or whether, the machine handled the event.
		/// </summary>
		public void BonusWin_6_newXPDuration_minutes()
		{
			// The log is written before the delegate is handed off, so it records that a send was
			// requested, not that the state machine accepted it.
			Log.Info("Sending event BonusWin_6_newXPDuration minutes");
			// The lambda captures this rather than the field's current value, so
			// _bonusWin_6_newXPDuration is read when the marshalled delegate runs. If the field is
			// reassigned in between, the new object's machine receives the event.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// Same event with a choice of path. Because marshal defaults to true, a bare call goes
		/// through Marshal with Game, and only an explicit false bypasses ContextMarshaller.
		/// </summary>
		public void BonusWin_6_newXPDuration_minutes_Sync(bool marshal=true)
		{
			// The flag is the only branch in these _Sync methods. True routes through
			// ContextMarshaller, and false invokes the machine inline on the calling thread.
			if (marshal)
			{
				// Logging sits inside this branch only, so the marshal=false path below leaves no
				// log entry for the event.
				Log.Info("Sending event BonusWin_6_newXPDuration minutes");
				// Compared with the plain method, the only difference is Marshal in place of
				// MarshalAsync; the delegate body and event literal are identical.
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
			}
			else
			{
				// Runs SendEvent on whichever thread calls this method, without passing Game
				// anywhere. A null field throws here at the call site rather than inside a
				// marshalled delegate.
				_bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Starts the wrappers for _bonusWin_5_new. Each one sends a different literal to that same
		/// machine, and the literal is the only value it receives as the ParamEvent parameter.
		/// </summary>
		public void BonusWin_5_new_jackpot()
		{
			// The logged text repeats the event literal by hand. Changing one without the other
			// makes the log name an event that was not sent.
			Log.Info("Sending event BonusWin_5_new jackpot");
			// The ParamEvent<string> is constructed inside the lambda, so each call produces its
			// own event instance when the delegate executes, not when the method is called.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// With the default argument this matches BonusWin_5_new_jackpot except for the Marshal
		/// call; passing false skips both Game and the log.
		/// </summary>
		public void BonusWin_5_new_jackpot_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new jackpot");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
			}
			else
			{
				// Inline send of "jackpot", used when the caller passes marshal=false.
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// "xp_booster", "xp_booster_multiplier" and "xp_booster_timer" are separate literals. The
		/// machine receives the whole string, so these three events stay distinct.
		/// </summary>
		public void BonusWin_5_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_5_new xp_booster");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}

		/// <summary>
		/// Sync counterpart for "xp_booster". The marshal flag behaves as in every other _Sync
		/// method here.
		/// </summary>
		public void BonusWin_5_new_xp_booster_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new xp_booster");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_5_new through MarshalAsync.
		/// </summary>
		public void BonusWin_5_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}

		/// <summary>
		/// marshal=true goes through Marshal and logs; false sends inline without logging.
		/// </summary>
		public void BonusWin_5_new_xp_booster_multiplier_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel". It is one of three wheel events, along with "epic_wheel" and
		/// "mega_wheel", that this machine can receive from these wrappers.
		/// </summary>
		public void BonusWin_5_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_5_new bonus_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}

		/// <summary>
		/// Sync form of "bonus_wheel" with the same flag handling.
		/// </summary>
		public void BonusWin_5_new_bonus_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new bonus_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// "epic_wheel" event for _bonusWin_5_new, posted through MarshalAsync with Game.
		/// </summary>
		public void BonusWin_5_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_5_new epic_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}

		/// <summary>
		/// Sync variant of "epic_wheel". The unmarshalled branch dereferences _bonusWin_5_new
		/// immediately.
		/// </summary>
		public void BonusWin_5_new_epic_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new epic_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster". The later "contest_booster_multiplier" wrapper is a separate
		/// event, not a parameter of this one.
		/// </summary>
		public void BonusWin_5_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_5_new contest_booster");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}

		/// <summary>
		/// Sync form of "contest_booster".
		/// </summary>
		public void BonusWin_5_new_contest_booster_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new contest_booster");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_timer" goes to _bonusWin_5_new, the win-type machine, not to
		/// _bonusWin_5_newXPDuration, even though the name refers to time.
		/// </summary>
		public void BonusWin_5_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_5_new xp_booster_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}

		/// <summary>
		/// Sync form of "xp_booster_timer".
		/// </summary>
		public void BonusWin_5_new_xp_booster_timer_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new xp_booster_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier" through MarshalAsync.
		/// </summary>
		public void BonusWin_5_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}

		/// <summary>
		/// Sync form of "contest_booster_multiplier".
		/// </summary>
		public void BonusWin_5_new_contest_booster_multiplier_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// "mega_wheel" event for _bonusWin_5_new.
		/// </summary>
		public void BonusWin_5_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_5_new mega_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}

		/// <summary>
		/// Sync form of "mega_wheel".
		/// </summary>
		public void BonusWin_5_new_mega_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new mega_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins", the tenth literal in the _bonusWin_5_new group: jackpot, xp_booster,
		/// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
		/// contest_booster_multiplier, mega_wheel, coins.
		/// </summary>
		public void BonusWin_5_new_coins()
		{
			Log.Info("Sending event BonusWin_5_new coins");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}

		/// <summary>
		/// Sync form of "coins".
		/// </summary>
		public void BonusWin_5_new_coins_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_new coins");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_5_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Targets _bonusWin_5_newXPDuration, a separate field from _bonusWin_5_new, so "hours"
		/// reaches a different state machine than the win-type events above.
		/// </summary>
		public void BonusWin_5_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_5_newXPDuration hours");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}

		/// <summary>
		/// Sync form of "hours". With marshal=false, SendEvent runs before this method returns.
		/// </summary>
		public void BonusWin_5_newXPDuration_hours_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_newXPDuration hours");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_5_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// "minutes" on _bonusWin_5_newXPDuration. It uses the same literal as the
		/// _bonusWin_6_newXPDuration wrapper, and only the field decides which machine receives it.
		/// </summary>
		public void BonusWin_5_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_5_newXPDuration minutes");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// Sync form of "minutes" for the _5 duration machine.
		/// </summary>
		public void BonusWin_5_newXPDuration_minutes_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_5_newXPDuration minutes");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_5_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Starts the _bonusWin_4_new group, which sends the same ten literals as the
		/// _bonusWin_5_new group. Only the target field and the log prefix differ.
		/// </summary>
		public void BonusWin_4_new_jackpot()
		{
			Log.Info("Sending event BonusWin_4_new jackpot");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// Sync form of "jackpot" for _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_jackpot_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new jackpot");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_4_new xp_booster");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_4_new_xp_booster_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new xp_booster");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_4_new_xp_booster_multiplier_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_4_new bonus_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_4_new_bonus_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new bonus_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_4_new epic_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}

		public void BonusWin_4_new_epic_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new epic_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_4_new contest_booster");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_4_new_contest_booster_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new contest_booster");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to _bonusWin_4_new, the win-type machine, not to the duration
		/// machine.
		/// </summary>
		public void BonusWin_4_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_4_new xp_booster_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}

		public void BonusWin_4_new_xp_booster_timer_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new xp_booster_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}

		public void BonusWin_4_new_contest_booster_multiplier_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_4_new mega_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_4_new_mega_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new mega_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_new_coins()
		{
			Log.Info("Sending event BonusWin_4_new coins");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}

		public void BonusWin_4_new_coins_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_new coins");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_4_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// "hours" for _bonusWin_4_newXPDuration, the duration machine paired with _bonusWin_4_new.
		/// </summary>
		public void BonusWin_4_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_4_newXPDuration hours");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}

		public void BonusWin_4_newXPDuration_hours_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_newXPDuration hours");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_4_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// "minutes" for _bonusWin_4_newXPDuration.
		/// </summary>
		public void BonusWin_4_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_4_newXPDuration minutes");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// Sync form of "minutes". A false flag sends inline with no log line.
		/// </summary>
		public void BonusWin_4_newXPDuration_minutes_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4_newXPDuration minutes");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_4_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Starts the _bonusWin_3_new wrappers, which use the same literals and the same
		/// MarshalAsync/Marshal/inline pattern as the _4 and _5 groups.
		/// </summary>
		public void BonusWin_3_new_jackpot()
		{
			Log.Info("Sending event BonusWin_3_new jackpot");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// Sync form of "jackpot" for _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_jackpot_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new jackpot");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_3_new xp_booster");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_3_new_xp_booster_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new xp_booster");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_3_new_xp_booster_multiplier_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_3_new.
		/// </summary>
		public void BonusWin_3_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_3_new bonus_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_3_new_bonus_wheel_Sync(bool marshal=true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new bonus_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_3_new through MarshalAsync. As with the other plain
		/// wrappers, the field is read only when the marshalled delegate runs.
		/// </summary>
		public void BonusWin_3_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_3_new epic_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
	}
}
