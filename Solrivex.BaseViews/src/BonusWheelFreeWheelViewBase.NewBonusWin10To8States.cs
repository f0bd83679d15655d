/*
 * Sends fixed, string-named events to the StateMachine of the _bonusWin_10_new, _bonusWin_9_new
 * and _bonusWin_8_new fields and of their XPDuration companions, with one public method per event
 * name. Every method wraps its name in a new ParamEvent<string> and calls SendEvent on one field's
 * StateMachine. The plain variants log first and then pass the send to
 * ContextMarshaller.MarshalAsync along with this.Game. The _Sync variants take a marshal flag:
 * true logs and routes through ContextMarshaller.Marshal, and false calls SendEvent inline on the
 * calling thread with no log. Each lambda reads its target field only when it runs, so the field
 * must hold a live object at that moment, not just when the method is called.
 */
namespace Solrivex.BaseViews
{
	using Pulse;
	using Pulse.Audio;
	using Pulse.Components;
	using Pulse.Events;
	using Pulse.Scene;

	public partial class BonusWheelFreeWheelViewBase : Node
	{
		/// <summary>
		/// The event name is written twice, once in the log text and once in the ParamEvent.
		/// Renaming only one of them makes the log disagree with what is actually sent.
		/// </summary>
		public void BonusWin_10_new_jackpot()
		{
			// This is logged on the calling thread before MarshalAsync is invoked, so the entry
			// precedes the send and does not confirm that the send took place.
			Log.Info("Sending event BonusWin_10_new jackpot");
			// The lambda captures this, so _bonusWin_10_new is read and the ParamEvent is built
			// only when the marshaller invokes it. If the field is reassigned in between, the
			// newer object receives the event. Whatever MarshalAsync returns is discarded, and
			// callers cannot await or check the send.
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));

		}

		/// <summary>
		/// With marshal left at its default of true, the send goes through
		/// ContextMarshaller.Marshal. Passing false sends at once on the calling thread and writes
		/// no log line, so the two paths differ in both threading and tracing.
		/// </summary>
		public void BonusWin_10_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new jackpot");
				// The same this.Game is passed as on the async path, so both variants hand the
				// marshaller the same object and differ only in which Marshal call they use.
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				// On the inline path, an exception thrown by SendEvent propagates straight to the
				// caller of this method, and no Game object is involved.
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// The literals xp_booster, xp_booster_multiplier and xp_booster_timer are separate event
		/// names. Sending one of them does not send the others, and each needs its own method call.
		/// </summary>
		public void BonusWin_10_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_10_new xp_booster");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));

		}

		/// <summary>
		/// Example: BonusWin_10_new_xp_booster_Sync() logs and marshals.
		/// BonusWin_10_new_xp_booster_Sync(false) skips the log and calls SendEvent inline within
		/// that same call.
		/// </summary>
		public void BonusWin_10_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new xp_booster");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// This targets the same _bonusWin_10_new machine as xp_booster. A caller that wants both
		/// events must call both methods, and with the async variants their relative order is left
		/// to MarshalAsync.
		/// </summary>
		public void BonusWin_10_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));

		}

		/// <summary>
		/// Use false only where calling SendEvent directly from the current thread is acceptable,
		/// because this method adds no check of its own.
		/// </summary>
		public void BonusWin_10_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// bonus_wheel, epic_wheel and mega_wheel are three distinct names sent to one machine.
		/// Nothing here checks whether a name is accepted in the machine's current state.
		/// </summary>
		public void BonusWin_10_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_10_new bonus_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));

		}

		/// <summary>
		/// The parameter mirrors the other _Sync senders, so callers can toggle marshalling
		/// uniformly across every event name in this group.
		/// </summary>
		public void BonusWin_10_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new bonus_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// The event string is passed verbatim, so a typo in the literal goes unnoticed at compile
		/// time and only shows up in how the state machine reacts.
		/// </summary>
		public void BonusWin_10_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_10_new epic_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));

		}

		/// <summary>
		/// A new ParamEvent is allocated on each call, on either path, so no event instance is
		/// shared between sends.
		/// </summary>
		public void BonusWin_10_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new epic_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// This follows the same log-then-MarshalAsync sequence as the other plain senders, with
		/// contest_booster as the payload.
		/// </summary>
		public void BonusWin_10_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_10_new contest_booster");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));

		}

		/// <summary>
		/// When marshal is true, the delegate passed to Marshal builds its ParamEvent inside the
		/// lambda, so construction happens wherever Marshal runs it.
		/// </summary>
		public void BonusWin_10_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new contest_booster");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// xp_booster_timer goes to _bonusWin_10_new itself, not to the separate
		/// _bonusWin_10_newXPDuration machine that receives hours and minutes.
		/// </summary>
		public void BonusWin_10_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_10_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));

		}

		public void BonusWin_10_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new xp_booster_timer");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// contest_booster_multiplier and contest_booster are independent events. Sending the
		/// multiplier does not imply the booster event was sent first.
		/// </summary>
		public void BonusWin_10_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));

		}

		public void BonusWin_10_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// The mega_wheel sender has the same shape as the other wheel senders; only the literal
		/// and the log text change.
		/// </summary>
		public void BonusWin_10_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_10_new mega_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));

		}

		public void BonusWin_10_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new mega_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// coins is the last event name in the _bonusWin_10_new set; the methods below switch to a
		/// different target field.
		/// </summary>
		public void BonusWin_10_new_coins()
		{
			Log.Info("Sending event BonusWin_10_new coins");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));

		}

		public void BonusWin_10_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_new coins");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// From here the target is _bonusWin_10_newXPDuration, a field with its own StateMachine. A
		/// caller updating both this machine and _bonusWin_10_new makes one call per field.
		/// </summary>
		public void BonusWin_10_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_10_newXPDuration hours");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));

		}

		/// <summary>
		/// The log prefix names the XPDuration field, so log lines from this machine can be told
		/// apart from those of _bonusWin_10_new.
		/// </summary>
		public void BonusWin_10_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_newXPDuration hours");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// hours and minutes are separate events to the same machine. Choosing which one to send is
		/// left to the caller, since this method carries no value.
		/// </summary>
		public void BonusWin_10_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_10_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));

		}

		/// <summary>
		/// On the inline path, the minutes event reaches _bonusWin_10_newXPDuration before this
		/// method returns.
		/// </summary>
		public void BonusWin_10_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_10_newXPDuration minutes");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The _bonusWin_9_new group repeats the _bonusWin_10_new senders event for event; only the
		/// target field and the log prefix change. An edit to one group has to be copied to the
		/// others to keep them aligned.
		/// </summary>
		public void BonusWin_9_new_jackpot()
		{
			Log.Info("Sending event BonusWin_9_new jackpot");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));

		}

		/// <summary>
		/// The jackpot literal matches the one sent to _bonusWin_10_new, so the field, not the
		/// string, decides which machine receives it.
		/// </summary>
		public void BonusWin_9_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new jackpot");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		public void BonusWin_9_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_9_new xp_booster");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));

		}

		public void BonusWin_9_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new xp_booster");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Like its counterpart in the group above, this sends xp_booster_multiplier on its own
		/// without also sending xp_booster.
		/// </summary>
		public void BonusWin_9_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));

		}

		public void BonusWin_9_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		public void BonusWin_9_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_9_new bonus_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));

		}

		/// <summary>
		/// Wheel events for _bonusWin_9_new go only to that field. No method here fans one event
		/// out to several groups.
		/// </summary>
		public void BonusWin_9_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new bonus_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		public void BonusWin_9_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_9_new epic_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));

		}

		public void BonusWin_9_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new epic_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		public void BonusWin_9_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_9_new contest_booster");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));

		}

		public void BonusWin_9_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new contest_booster");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// The timer event is sent to _bonusWin_9_new, while its duration units go to
		/// _bonusWin_9_newXPDuration below.
		/// </summary>
		public void BonusWin_9_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_9_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));

		}

		public void BonusWin_9_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new xp_booster_timer");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		public void BonusWin_9_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));

		}

		public void BonusWin_9_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		public void BonusWin_9_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_9_new mega_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));

		}

		public void BonusWin_9_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new mega_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// coins closes the _bonusWin_9_new event set, ten names in all, the same ten used for the
		/// other main fields.
		/// </summary>
		public void BonusWin_9_new_coins()
		{
			Log.Info("Sending event BonusWin_9_new coins");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));

		}

		public void BonusWin_9_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_new coins");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// This machine is separate from _bonusWin_9_new, so updating both needs two calls, each
		/// marshalled on its own.
		/// </summary>
		public void BonusWin_9_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_9_newXPDuration hours");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));

		}

		public void BonusWin_9_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_newXPDuration hours");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		public void BonusWin_9_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_9_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));

		}

		/// <summary>
		/// As in the other _Sync senders, passing false here sends without logging, so such calls
		/// leave no trace in the log.
		/// </summary>
		public void BonusWin_9_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_9_newXPDuration minutes");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// The _bonusWin_8_new group starts here, with the same event names and the same log, wrap
		/// and send sequence as the groups above.
		/// </summary>
		public void BonusWin_8_new_jackpot()
		{
			Log.Info("Sending event BonusWin_8_new jackpot");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));

		}

		public void BonusWin_8_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8_new jackpot");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		public void BonusWin_8_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_8_new xp_booster");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));

		}

		/// <summary>
		/// If _bonusWin_8_new is null when SendEvent runs, the failure occurs wherever the send
		/// executes, which is inline when marshal is false.
		/// </summary>
		public void BonusWin_8_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8_new xp_booster");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		public void BonusWin_8_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));

		}

		public void BonusWin_8_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Only the field and the log prefix tie this sender to group 8; the bonus_wheel payload is
		/// identical to that of the other groups.
		/// </summary>
		public void BonusWin_8_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_8_new bonus_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));

		}

		public void BonusWin_8_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8_new bonus_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		public void BonusWin_8_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_8_new epic_wheel");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));

		}

		public void BonusWin_8_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_8_new epic_wheel");
				ContextMarshaller.Marshal(
					this.Game,
					() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Like the other plain senders, this hands the send to MarshalAsync and returns as soon as
		/// that call does, without waiting for the state machine.
		/// </summary>
		public void BonusWin_8_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_8_new contest_booster");
			ContextMarshaller.MarshalAsync(
				this.Game,
				() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));

		}
	}
}
