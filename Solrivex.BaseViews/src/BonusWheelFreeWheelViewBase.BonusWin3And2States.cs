/*
 * Forwards fixed string events to several child state machines of the bonus wheel view, one public
 * method per target and event name. Each call builds a new ParamEvent<string> carrying a literal
 * and passes it to the StateMachine of one of the _bonusWin_1 to _bonusWin_4 fields or of the
 * XPDuration fields paired with 2, 3 and 4. Methods without a suffix log the event and hand the
 * send to ContextMarshaller.MarshalAsync with this.Game. The _Sync methods take a marshal flag,
 * true by default, that chooses between ContextMarshaller.Marshal and a direct SendEvent on the
 * calling thread. The methods keep no state of their own beyond reading those fields, and no call
 * here depends on another having run first.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase : Node
	{
		/// <summary>
		/// With marshal left at its default of true, the event goes through
		/// ContextMarshaller.Marshal rather than MarshalAsync. Passing false bypasses the
		/// marshaller entirely and calls SendEvent on whatever thread invoked this method.
		/// </summary>
		public void BonusWin_4_xp_booster_timer_Sync(bool marshal = true)
		{

			// The flag is the only branch. The "Sending event" log line is written only inside the
			// marshalled path, so a call with marshal set to false leaves no trace in the log.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_4 xp_booster_timer");
				// The lambda captures this, not the current value of _bonusWin_4. The field and
				// its StateMachine are therefore read when Marshal runs the delegate, so if the
				// field is reassigned before then, the new instance receives the event.
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				// Direct path: nothing here checks which thread or context the call comes from
				// before SendEvent runs, and no log line is written.
				this._bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Non-Sync variant: it logs first and then passes the send to MarshalAsync. Anything
		/// MarshalAsync returns is discarded, so this method cannot report whether or when the
		/// state machine handled the event.
		/// </summary>
		public void BonusWin_4_contest_booster_multiplier()
		{

			Log.Info("Sending event BonusWin_4 contest_booster_multiplier");
			// The log is written before the send is scheduled. Its presence shows only that this
			// method was called, not that contest_booster_multiplier reached the state machine.
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		/// <summary>
		/// Sends the same literal as the method above. The two differ only in which
		/// ContextMarshaller call is used and in offering the unmarshalled path.
		/// </summary>
		public void BonusWin_4_contest_booster_multiplier_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_4 contest_booster_multiplier");
				// Marshal is given this.Game, the same first argument the MarshalAsync variants
				// use, so both variants route through the same game object.
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				this._bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// A new ParamEvent&lt;string&gt; is created on every call. Two quick calls send two
		/// separate event objects with the same "mega_wheel" payload, and the state machine alone
		/// decides whether the second has any effect.
		/// </summary>
		public void BonusWin_4_mega_wheel()
		{

			Log.Info("Sending event BonusWin_4 mega_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		/// <summary>
		/// Mirrors BonusWin_4_mega_wheel. Code that needs the direct, unlogged send can call this
		/// with marshal false.
		/// </summary>
		public void BonusWin_4_mega_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_4 mega_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				this._bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Same pattern as the other _bonusWin_4 events, with "coins" as the payload. The method
		/// name and log text are kept in step with the literal by hand only.
		/// </summary>
		public void BonusWin_4_coins()
		{

			Log.Info("Sending event BonusWin_4 coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		/// <summary>
		/// When marshal is true, the log line comes before the Marshal call, matching the order
		/// used in BonusWin_4_coins.
		/// </summary>
		public void BonusWin_4_coins_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_4 coins");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				this._bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Targets _bonusWin_4XPDuration, a separate field from _bonusWin_4, with the events
		/// "hours" and "minutes" instead of the win-type names. Sending "hours" here does not touch
		/// _bonusWin_4's state machine.
		/// </summary>
		public void BonusWin_4XPDuration_hours()
		{

			Log.Info("Sending event BonusWin_4XPDuration hours");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		/// <summary>
		/// Both branches address _bonusWin_4XPDuration. Only the marshalled branch logs, under the
		/// "BonusWin_4XPDuration" prefix.
		/// </summary>
		public void BonusWin_4XPDuration_hours_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_4XPDuration hours");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				// Unmarshalled send of "hours" straight to the duration state machine on the
				// current thread.
				this._bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Differs from the hours method only in the literal. That literal is passed unchanged as
		/// the ParamEvent payload, so editing it changes which event the state machine receives.
		/// </summary>
		public void BonusWin_4XPDuration_minutes()
		{

			Log.Info("Sending event BonusWin_4XPDuration minutes");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		public void BonusWin_4XPDuration_minutes_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_4XPDuration minutes");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				this._bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Start of the _bonusWin_3 methods: the same shape as the _bonusWin_4 ones, with every
		/// send going to the _bonusWin_3 field. Its event literals are jackpot, xp_booster,
		/// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
		/// contest_booster_multiplier, mega_wheel and coins.
		/// </summary>
		public void BonusWin_3_jackpot()
		{

			Log.Info("Sending event BonusWin_3 jackpot");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// Sync counterpart of BonusWin_3_jackpot. With marshal true it logs and uses Marshal; with
		/// false it sends directly and writes no log.
		/// </summary>
		public void BonusWin_3_jackpot_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 jackpot");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// "xp_booster" is a complete literal of its own, not a prefix that gets combined with
		/// anything. "xp_booster_multiplier" and "xp_booster_timer" are separate events sent by
		/// their own methods.
		/// </summary>
		public void BonusWin_3_xp_booster()
		{

			Log.Info("Sending event BonusWin_3 xp_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_3_xp_booster_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 xp_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" as a single string payload. No multiplier value travels
		/// with the event, only the name.
		/// </summary>
		public void BonusWin_3_xp_booster_multiplier()
		{

			Log.Info("Sending event BonusWin_3 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_3_xp_booster_multiplier_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 xp_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// "bonus_wheel", "epic_wheel" and "mega_wheel" are three distinct payloads sent to the
		/// same _bonusWin_3 state machine by separate method pairs.
		/// </summary>
		public void BonusWin_3_bonus_wheel()
		{

			Log.Info("Sending event BonusWin_3 bonus_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_3_bonus_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 bonus_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Fire-and-forget send of "epic_wheel" through MarshalAsync, logged before scheduling.
		/// </summary>
		public void BonusWin_3_epic_wheel()
		{

			Log.Info("Sending event BonusWin_3 epic_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		public void BonusWin_3_epic_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 epic_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// "contest_booster" and "contest_booster_multiplier" are different literals, so calling
		/// this method does not send the multiplier event as well.
		/// </summary>
		public void BonusWin_3_contest_booster()
		{

			Log.Info("Sending event BonusWin_3 contest_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_3_contest_booster_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 contest_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Same "xp_booster_timer" literal that BonusWin_4_xp_booster_timer_Sync sends, but
		/// delivered to _bonusWin_3's state machine instead.
		/// </summary>
		public void BonusWin_3_xp_booster_timer()
		{

			Log.Info("Sending event BonusWin_3 xp_booster_timer");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		public void BonusWin_3_xp_booster_timer_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 xp_booster_timer");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Async variant: the log text and payload both read contest_booster_multiplier, and the
		/// send goes to _bonusWin_3.
		/// </summary>
		public void BonusWin_3_contest_booster_multiplier()
		{

			Log.Info("Sending event BonusWin_3 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		public void BonusWin_3_contest_booster_multiplier_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 contest_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_3. The lambda reads the field at execution time, as in
		/// the _bonusWin_4 methods.
		/// </summary>
		public void BonusWin_3_mega_wheel()
		{

			Log.Info("Sending event BonusWin_3 mega_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_3_mega_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 mega_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// "coins" event for _bonusWin_3, which is the last of its win-type events before its
		/// duration pair.
		/// </summary>
		public void BonusWin_3_coins()
		{

			Log.Info("Sending event BonusWin_3 coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		public void BonusWin_3_coins_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3 coins");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				this._bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Duration pair for 3: "hours" and "minutes" go to _bonusWin_3XPDuration, which is kept
		/// separate from _bonusWin_3 as the 4 variants are.
		/// </summary>
		public void BonusWin_3XPDuration_hours()
		{

			Log.Info("Sending event BonusWin_3XPDuration hours");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		public void BonusWin_3XPDuration_hours_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3XPDuration hours");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				this._bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Async send of "minutes" to _bonusWin_3XPDuration, with the log written first.
		/// </summary>
		public void BonusWin_3XPDuration_minutes()
		{

			Log.Info("Sending event BonusWin_3XPDuration minutes");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		public void BonusWin_3XPDuration_minutes_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_3XPDuration minutes");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				this._bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Start of the _bonusWin_2 methods: the same ten event literals as _bonusWin_3, with every
		/// send aimed at the _bonusWin_2 field.
		/// </summary>
		public void BonusWin_2_jackpot()
		{

			Log.Info("Sending event BonusWin_2 jackpot");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		public void BonusWin_2_jackpot_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 jackpot");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Logs "BonusWin_2 xp_booster" and schedules the send through MarshalAsync.
		/// </summary>
		public void BonusWin_2_xp_booster()
		{

			Log.Info("Sending event BonusWin_2 xp_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_2_xp_booster_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 xp_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_multiplier" event for _bonusWin_2, kept separate from the plain xp_booster
		/// event above.
		/// </summary>
		public void BonusWin_2_xp_booster_multiplier()
		{

			Log.Info("Sending event BonusWin_2 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_2_xp_booster_multiplier_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 xp_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		public void BonusWin_2_bonus_wheel()
		{

			Log.Info("Sending event BonusWin_2 bonus_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_2_bonus_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 bonus_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// "epic_wheel" for _bonusWin_2. The async form returns before the state machine
		/// necessarily sees the event.
		/// </summary>
		public void BonusWin_2_epic_wheel()
		{

			Log.Info("Sending event BonusWin_2 epic_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		public void BonusWin_2_epic_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 epic_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		public void BonusWin_2_contest_booster()
		{

			Log.Info("Sending event BonusWin_2 contest_booster");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_2_contest_booster_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 contest_booster");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// "xp_booster_timer" for _bonusWin_2 through MarshalAsync.
		/// </summary>
		public void BonusWin_2_xp_booster_timer()
		{

			Log.Info("Sending event BonusWin_2 xp_booster_timer");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		public void BonusWin_2_xp_booster_timer_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 xp_booster_timer");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		public void BonusWin_2_contest_booster_multiplier()
		{

			Log.Info("Sending event BonusWin_2 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		public void BonusWin_2_contest_booster_multiplier_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 contest_booster_multiplier");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// "mega_wheel" for _bonusWin_2. A new ParamEvent is built on every call, as elsewhere in
		/// this class.
		/// </summary>
		public void BonusWin_2_mega_wheel()
		{

			Log.Info("Sending event BonusWin_2 mega_wheel");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_2_mega_wheel_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 mega_wheel");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		public void BonusWin_2_coins()
		{

			Log.Info("Sending event BonusWin_2 coins");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		public void BonusWin_2_coins_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2 coins");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				this._bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Duration pair for 2: "hours" goes to _bonusWin_2XPDuration, not to _bonusWin_2.
		/// </summary>
		public void BonusWin_2XPDuration_hours()
		{

			Log.Info("Sending event BonusWin_2XPDuration hours");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		public void BonusWin_2XPDuration_hours_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2XPDuration hours");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				this._bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// "minutes" for _bonusWin_2XPDuration, differing from the hours method only in the literal
		/// and the log text.
		/// </summary>
		public void BonusWin_2XPDuration_minutes()
		{

			Log.Info("Sending event BonusWin_2XPDuration minutes");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		public void BonusWin_2XPDuration_minutes_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_2XPDuration minutes");
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				this._bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// _bonusWin_1 methods: in this file only the "jackpot" event is sent to it, in both the
		/// async and Sync forms.
		/// </summary>
		public void BonusWin_1_jackpot()
		{

			Log.Info("Sending event BonusWin_1 jackpot");
			ContextMarshaller.MarshalAsync(this.Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// With the default marshal true, logs and sends "jackpot" to _bonusWin_1 through Marshal.
		/// With false, it skips both the log and the marshaller.
		/// </summary>
		public void BonusWin_1_jackpot_Sync(bool marshal = true)
		{

			if (marshal)
			{
				Log.Info("Sending event BonusWin_1 jackpot");
				// As in the other Sync methods, the lambda captures this, so _bonusWin_1 is read
				// when Marshal runs the delegate.
				ContextMarshaller.Marshal(this.Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				// Direct send of "jackpot" to _bonusWin_1's state machine on the calling thread.
				this._bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}
	}
}
