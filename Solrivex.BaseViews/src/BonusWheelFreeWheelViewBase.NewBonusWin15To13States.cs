/*
 * Exposes one public method per named event for several state machines held by the view:
 * _bonusWin_15_new, _bonusWin_15_newXPDuration, _bonusWin_14_new, _bonusWin_14_newXPDuration and
 * _bonusWin_13_new. Every method sends a new ParamEvent<string> carrying a fixed event name to
 * that field's StateMachine. Methods without a suffix log, pass the send to
 * ContextMarshaller.MarshalAsync together with Game, and return void. Methods ending in _Sync take
 * a marshal flag: when it is true they log and pass the same send to ContextMarshaller.Marshal,
 * and when it is false they call SendEvent directly without logging. The methods share only those
 * fields and Game, and none of them relies on another having been called first.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
			/// <summary>
			/// This is the fire-and-forget form. The lambda is given to MarshalAsync and the method
			/// returns void, so the caller gets nothing back that shows when or whether the event
			/// reached the state machine.
			/// </summary>
			public void BonusWin_15_new_xp_booster()
			{
				// The second argument fills MetroLog's exception slot, and null leaves only the
				// message. The message joins field and event with a space, for example
				// "BonusWin_15_new xp_booster", while the method name joins them with an
				// underscore.
				Log.Info("Sending event BonusWin_15_new xp_booster", null);
				// The lambda captures this, so _bonusWin_15_new is read when the lambda runs, not
				// when it is handed over. If the field is replaced in between, the new instance
				// gets the event. A fresh ParamEvent is also built on each run.
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}

			/// <summary>
			/// This sends the same event as BonusWin_15_new_xp_booster but lets the caller choose
			/// the path. Because marshal defaults to true, a call with no arguments goes through
			/// ContextMarshaller.Marshal, not MarshalAsync.
			/// </summary>
			public void BonusWin_15_new_xp_booster_Sync(bool marshal = true)
			{
				// Passing false skips both ContextMarshaller and the log entry. Nothing here
				// checks the calling thread, so whether a direct SendEvent fits the caller's
				// context is left to the caller.
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new xp_booster", null);
					// This is the same lambda as the async variant. The only difference on this
					// branch is which ContextMarshaller method receives it.
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
				}
				else
				{
					// Nothing is logged on this branch, so direct sends leave no trace in the log.
					// Any reconstruction of the event sequence from log lines will lack them.
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				}
			}

			/// <summary>
			/// The ParamEvent carries the literal xp_booster_multiplier. It is a separate string
			/// from xp_booster, and because the name is a plain string, a typo here still compiles.
			/// </summary>
			public void BonusWin_15_new_xp_booster_multiplier()
			{
				Log.Info("Sending event BonusWin_15_new xp_booster_multiplier", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}

			/// <summary>
			/// This is the _Sync pair of the method above, with the same flag handling as
			/// BonusWin_15_new_xp_booster_Sync.
			/// </summary>
			public void BonusWin_15_new_xp_booster_multiplier_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new xp_booster_multiplier", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				}
			}

			/// <summary>
			/// Methods for one field differ only in the string they pass. Adding an event means
			/// copying an async and _Sync pair and changing every literal in both: the two log
			/// messages, the two marshalled sends and the direct send.
			/// </summary>
			public void BonusWin_15_new_bonus_wheel()
			{
				Log.Info("Sending event BonusWin_15_new bonus_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}

			public void BonusWin_15_new_bonus_wheel_Sync(bool marshal = true)
			{
				// The default true path keeps the log entry, so a trace of _bonusWin_15_new events
				// is complete only while callers leave marshal at its default.
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new bonus_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				}
			}

			/// <summary>
			/// Two quick calls, such as epic_wheel and then bonus_wheel, each hand their own lambda
			/// to MarshalAsync. The order in which they reach the state machine is the order in
			/// which MarshalAsync runs them, which this code does not control.
			/// </summary>
			public void BonusWin_15_new_epic_wheel()
			{
				Log.Info("Sending event BonusWin_15_new epic_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}

			/// <summary>
			/// A caller that must be sure epic_wheel was sent before its next step can use this
			/// method, either marshalled through Marshal or, with marshal false, sent inline before
			/// returning.
			/// </summary>
			public void BonusWin_15_new_epic_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new epic_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				}
			}

			/// <summary>
			/// This sends contest_booster to _bonusWin_15_new. The body matches the xp_booster
			/// method except for the literal.
			/// </summary>
			public void BonusWin_15_new_contest_booster()
			{
				Log.Info("Sending event BonusWin_15_new contest_booster", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}

			/// <summary>
			/// The flag works as in BonusWin_15_new_xp_booster_Sync. Only the true branch writes to
			/// the log.
			/// </summary>
			public void BonusWin_15_new_contest_booster_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new contest_booster", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				}
			}

			/// <summary>
			/// xp_booster_timer is a separate event string from xp_booster. Both go to the same
			/// _bonusWin_15_new machine.
			/// </summary>
			public void BonusWin_15_new_xp_booster_timer()
			{
				Log.Info("Sending event BonusWin_15_new xp_booster_timer", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}

			/// <summary>
			/// With marshal false, the ParamEvent is built and sent on the calling thread within
			/// this call.
			/// </summary>
			public void BonusWin_15_new_xp_booster_timer_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new xp_booster_timer", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				}
			}

			/// <summary>
			/// This sends contest_booster_multiplier to _bonusWin_15_new. The log text and the
			/// event literal must match for the log to name the event actually sent.
			/// </summary>
			public void BonusWin_15_new_contest_booster_multiplier()
			{
				Log.Info("Sending event BonusWin_15_new contest_booster_multiplier", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}

			public void BonusWin_15_new_contest_booster_multiplier_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new contest_booster_multiplier", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				}
			}

			/// <summary>
			/// This sends mega_wheel to _bonusWin_15_new through MarshalAsync, reading the field
			/// when the lambda runs.
			/// </summary>
			public void BonusWin_15_new_mega_wheel()
			{
				Log.Info("Sending event BonusWin_15_new mega_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}

			public void BonusWin_15_new_mega_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new mega_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				}
			}

			/// <summary>
			/// This sends coins to _bonusWin_15_new. It is the last event in this file for that
			/// field.
			/// </summary>
			public void BonusWin_15_new_coins()
			{
				Log.Info("Sending event BonusWin_15_new coins", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}

			/// <summary>
			/// This is the _Sync pair for coins, with marshal defaulting to true.
			/// </summary>
			public void BonusWin_15_new_coins_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_new coins", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
				}
				else
				{
					_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				}
			}

			/// <summary>
			/// These methods target a different field, _bonusWin_15_newXPDuration, with the events
			/// hours and minutes. Its StateMachine is separate from _bonusWin_15_new's, so sending
			/// hours here does not reach _bonusWin_15_new.
			/// </summary>
			public void BonusWin_15_newXPDuration_hours()
			{
				Log.Info("Sending event BonusWin_15_newXPDuration hours", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}

			/// <summary>
			/// In the log text the field name and event are separated by a space, for example
			/// "BonusWin_15_newXPDuration hours", matching the async variant.
			/// </summary>
			public void BonusWin_15_newXPDuration_hours_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_newXPDuration hours", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
				}
				else
				{
					_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				}
			}

			/// <summary>
			/// minutes goes to the same XPDuration machine as hours. Sending one does not send the
			/// other.
			/// </summary>
			public void BonusWin_15_newXPDuration_minutes()
			{
				Log.Info("Sending event BonusWin_15_newXPDuration minutes", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}

			public void BonusWin_15_newXPDuration_minutes_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_15_newXPDuration minutes", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
				}
				else
				{
					_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				}
			}

			/// <summary>
			/// From here the pattern repeats for _bonusWin_14_new, with a jackpot event added. The
			/// field, the log text and the method name must all say 14 for the log to name the
			/// machine that actually receives the event.
			/// </summary>
			public void BonusWin_14_new_jackpot()
			{
				Log.Info("Sending event BonusWin_14_new jackpot", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}

			/// <summary>
			/// The flag works as in the 15 group. marshal false sends inline and writes no log
			/// entry.
			/// </summary>
			public void BonusWin_14_new_jackpot_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new jackpot", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				}
			}

			/// <summary>
			/// xp_booster here reaches _bonusWin_14_new only. The method of the same event name in
			/// the 15 group reaches a different machine.
			/// </summary>
			public void BonusWin_14_new_xp_booster()
			{
				Log.Info("Sending event BonusWin_14_new xp_booster", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}

			public void BonusWin_14_new_xp_booster_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new xp_booster", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				}
			}

			/// <summary>
			/// This sends xp_booster_multiplier to _bonusWin_14_new, with the lambda reading the
			/// field when it runs.
			/// </summary>
			public void BonusWin_14_new_xp_booster_multiplier()
			{
				Log.Info("Sending event BonusWin_14_new xp_booster_multiplier", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}

			public void BonusWin_14_new_xp_booster_multiplier_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new xp_booster_multiplier", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				}
			}

			/// <summary>
			/// This sends bonus_wheel to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_bonus_wheel()
			{
				Log.Info("Sending event BonusWin_14_new bonus_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}

			public void BonusWin_14_new_bonus_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new bonus_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				}
			}

			/// <summary>
			/// This sends epic_wheel to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_epic_wheel()
			{
				Log.Info("Sending event BonusWin_14_new epic_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}

			public void BonusWin_14_new_epic_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new epic_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				}
			}

			/// <summary>
			/// This sends contest_booster to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_contest_booster()
			{
				Log.Info("Sending event BonusWin_14_new contest_booster", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}

			public void BonusWin_14_new_contest_booster_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new contest_booster", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				}
			}

			/// <summary>
			/// This sends xp_booster_timer to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_xp_booster_timer()
			{
				Log.Info("Sending event BonusWin_14_new xp_booster_timer", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}

			public void BonusWin_14_new_xp_booster_timer_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new xp_booster_timer", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				}
			}

			/// <summary>
			/// This sends contest_booster_multiplier to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_contest_booster_multiplier()
			{
				Log.Info("Sending event BonusWin_14_new contest_booster_multiplier", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}

			public void BonusWin_14_new_contest_booster_multiplier_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new contest_booster_multiplier", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				}
			}

			/// <summary>
			/// This sends mega_wheel to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_mega_wheel()
			{
				Log.Info("Sending event BonusWin_14_new mega_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}

			public void BonusWin_14_new_mega_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new mega_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				}
			}

			/// <summary>
			/// This sends coins to _bonusWin_14_new.
			/// </summary>
			public void BonusWin_14_new_coins()
			{
				Log.Info("Sending event BonusWin_14_new coins", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}

			public void BonusWin_14_new_coins_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_new coins", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
				}
				else
				{
					_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				}
			}

			/// <summary>
			/// hours and minutes for the 14 group go to _bonusWin_14_newXPDuration. Its
			/// StateMachine is separate from the 15 group's XPDuration machine.
			/// </summary>
			public void BonusWin_14_newXPDuration_hours()
			{
				Log.Info("Sending event BonusWin_14_newXPDuration hours", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}

			public void BonusWin_14_newXPDuration_hours_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_newXPDuration hours", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
				}
				else
				{
					_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				}
			}

			public void BonusWin_14_newXPDuration_minutes()
			{
				Log.Info("Sending event BonusWin_14_newXPDuration minutes", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}

			/// <summary>
			/// With marshal false, minutes is sent directly and nothing is logged, as in every
			/// _Sync method here.
			/// </summary>
			public void BonusWin_14_newXPDuration_minutes_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_14_newXPDuration minutes", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
				}
				else
				{
					_bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				}
			}

			/// <summary>
			/// The 13 group starts here and targets _bonusWin_13_new with the same event names as
			/// the 14 group.
			/// </summary>
			public void BonusWin_13_new_jackpot()
			{
				Log.Info("Sending event BonusWin_13_new jackpot", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}

			/// <summary>
			/// The default marshal value of true routes jackpot through ContextMarshaller.Marshal
			/// with Game.
			/// </summary>
			public void BonusWin_13_new_jackpot_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_13_new jackpot", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
				}
				else
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				}
			}

			/// <summary>
			/// This sends xp_booster to _bonusWin_13_new.
			/// </summary>
			public void BonusWin_13_new_xp_booster()
			{
				Log.Info("Sending event BonusWin_13_new xp_booster", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}

			public void BonusWin_13_new_xp_booster_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_13_new xp_booster", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
				}
				else
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				}
			}

			/// <summary>
			/// This sends xp_booster_multiplier to _bonusWin_13_new.
			/// </summary>
			public void BonusWin_13_new_xp_booster_multiplier()
			{
				Log.Info("Sending event BonusWin_13_new xp_booster_multiplier", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}

			public void BonusWin_13_new_xp_booster_multiplier_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_13_new xp_booster_multiplier", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
				}
				else
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				}
			}

			/// <summary>
			/// This sends bonus_wheel to _bonusWin_13_new.
			/// </summary>
			public void BonusWin_13_new_bonus_wheel()
			{
				Log.Info("Sending event BonusWin_13_new bonus_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}

			public void BonusWin_13_new_bonus_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_13_new bonus_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
				}
				else
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				}
			}

			/// <summary>
			/// This sends epic_wheel to _bonusWin_13_new.
			/// </summary>
			public void BonusWin_13_new_epic_wheel()
			{
				Log.Info("Sending event BonusWin_13_new epic_wheel", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}

			public void BonusWin_13_new_epic_wheel_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_13_new epic_wheel", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
				}
				else
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				}
			}

			/// <summary>
			/// This sends contest_booster to _bonusWin_13_new.
			/// </summary>
			public void BonusWin_13_new_contest_booster()
			{
				Log.Info("Sending event BonusWin_13_new contest_booster", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}

			public void BonusWin_13_new_contest_booster_Sync(bool marshal = true)
			{
				if(marshal)
				{
					Log.Info("Sending event BonusWin_13_new contest_booster", null);
					ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
				}
				else
				{
					_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				}
			}

			/// <summary>
			/// This sends xp_booster_timer to _bonusWin_13_new through MarshalAsync. Like the other
			/// async methods, it returns before anything shows that the send happened.
			/// </summary>
			public void BonusWin_13_new_xp_booster_timer()
			{
				Log.Info("Sending event BonusWin_13_new xp_booster_timer", null);
				ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
    }
}
