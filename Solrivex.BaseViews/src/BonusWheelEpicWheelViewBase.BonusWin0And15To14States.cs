/*
 * Forwards fixed string events to the state machines of six objects held in fields of this node:
 * `_bonusWin_0`, `_bonusWin_14` and `_bonusWin_15`, plus `_bonusWin_0XPDuration`,
 * `_bonusWin_15XPDuration` and `_bonusWin_1_newXPDuration`. Each public method writes a log line,
 * then wraps a single `StateMachine.SendEvent` call carrying a new `ParamEvent<string>` in a
 * delegate handed to `Pulse.ContextMarshaller` together with `Game`. Methods without a suffix use
 * `MarshalAsync`. Methods ending in `_Sync` take a `marshal` flag that picks `Marshal`, or, when
 * false, sends at once on the calling thread with no log. The fields and `Game` come from the
 * class's other parts and must be non-null by the time each send runs.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common;

#region USING_DIRECTIVES
using System;
#endregion

namespace Solrivex.BaseViews
{
	public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
	{

	#region GENERATED_CODE
		/// <summary>
		/// Sends "hours" to the `_bonusWin_1_newXPDuration` machine through `MarshalAsync`. The log
		/// line is written before the delegate is handed over, so it records the request, not the
		/// state change.
		/// </summary>
		public void BonusWin_1_newXPDuration_hours()
		{
			// Passes null as the second argument, so no exception is attached to the entry. The
			// line is written even if the delegate later throws.
			Log.Info("Sending event BonusWin_1_newXPDuration hours"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// The lambda captures `this`, not a copy of the field, so `_bonusWin_1_newXPDuration`
			// is read when the delegate runs rather than when it is created. Reassigning the field
			// in between changes which machine receives the event.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// A new `ParamEvent` is built for every send, so no event object is shared between
				// calls or between machines.
				_bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		/// <summary>
		/// Counterpart of the method above. With the default `marshal = true` it logs and routes
		/// the same send through `Marshal` instead of `MarshalAsync`. Passing false skips both the
		/// log and the marshaller.
		/// </summary>
		public void BonusWin_1_newXPDuration_hours_Sync(bool marshal = true)
		{
			// The flag decides both logging and routing. Both branches deliver the same "hours"
			// payload to the same machine.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_newXPDuration hours"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				// Whether `Marshal` runs the delegate on another context, and whether it waits for
				// it, is decided by `Pulse.ContextMarshaller`, not by this method.
				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				// Direct path: any exception from `SendEvent` reaches the caller unchanged,
				// including a `NullReferenceException` when the field is unset. Nothing is logged
				// first.
				_bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Targets the same machine as the hours methods. Only the payload string differs, so the
		/// machine tells the two apart solely by "minutes" versus "hours".
		/// </summary>
		public void BonusWin_1_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_1_newXPDuration minutes"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// Same capture rule as the hours variant: the field is read inside the delegate, at
			// run time.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// With `marshal` left true this logs and uses `Marshal`. With false it calls `SendEvent`
		/// directly and writes nothing to the log.
		/// </summary>
		public void BonusWin_1_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_newXPDuration minutes"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				// No marshalling here, so this line runs on whatever thread called the method.
				_bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// First of ten payloads sent to the `_bonusWin_0` machine: jackpot, xp_booster,
		/// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
		/// contest_booster_multiplier, mega_wheel and coins. Each one has an async method and a
		/// `_Sync` method.
		/// </summary>
		public void BonusWin_0_jackpot()
		{
			// The message is a literal, not built from the payload. Renaming "jackpot" for
			// `_bonusWin_0` therefore means editing five literals across this pair: two log
			// messages and three `SendEvent` arguments.
			Log.Info("Sending event BonusWin_0 jackpot"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// `Game` is passed to the marshaller alongside the delegate. The delegate itself
			// touches only `_bonusWin_0`.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// Default true logs and routes through `Marshal`. False bypasses both and delivers
		/// "jackpot" immediately.
		/// </summary>
		public void BonusWin_0_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 jackpot"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				// The unmarshalled branch writes no log line, so sends made this way leave no
				// trace in the log.
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to `_bonusWin_0`, the same machine that receives
		/// "xp_booster_multiplier" and "xp_booster_timer". The three are distinct strings and
		/// distinct events.
		/// </summary>
		public void BonusWin_0_xp_booster()
		{
			Log.Info("Sending event BonusWin_0 xp_booster"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// The delegate sends exactly one event. Log and send are not atomic: the log line
			// exists even if this delegate never runs.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		/// <summary>
		/// Same three-way shape as the other `_Sync` methods. Only the payload literal "xp_booster"
		/// distinguishes it.
		/// </summary>
		public void BonusWin_0_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 xp_booster"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				// Called synchronously on the caller's thread when `marshal` is false. Exceptions
				// surface here rather than inside the marshaller.
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// The payload "xp_booster_multiplier" has "xp_booster" as its prefix, but `SendEvent`
		/// receives the whole string, so the two stay separate events.
		/// </summary>
		public void BonusWin_0_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_0 xp_booster_multiplier"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		/// <summary>
		/// Mirrors `BonusWin_0_xp_booster_multiplier`, adding the choice between `Marshal` and a
		/// direct, unlogged send.
		/// </summary>
		public void BonusWin_0_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 xp_booster_multiplier"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to `_bonusWin_0`. The same literal is also sent to `_bonusWin_14`
		/// and `_bonusWin_15` by their own methods, so each machine handles it independently.
		/// </summary>
		public void BonusWin_0_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_0 bonus_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// A fresh delegate and a fresh event object are created on every call. Repeated calls
			// produce repeated sends, and nothing here removes duplicates.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		/// <summary>
		/// `marshal` defaults to true, so a bare call behaves like the async variant except that it
		/// goes through `Marshal`.
		/// </summary>
		public void BonusWin_0_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 bonus_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to `_bonusWin_0`. This is the same pattern as `bonus_wheel`, with a
		/// different payload literal.
		/// </summary>
		public void BonusWin_0_epic_wheel()
		{
			Log.Info("Sending event BonusWin_0 epic_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		/// <summary>
		/// When `marshal` is false, both the log and `ContextMarshaller` are skipped. Only the
		/// `SendEvent` call remains.
		/// </summary>
		public void BonusWin_0_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 epic_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to `_bonusWin_0`. The related "contest_booster_multiplier" is a
		/// separate method with its own literal.
		/// </summary>
		public void BonusWin_0_contest_booster()
		{
			Log.Info("Sending event BonusWin_0 contest_booster"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		/// <summary>
		/// Default path logs, then marshals. The false path sends directly with no log.
		/// </summary>
		public void BonusWin_0_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 contest_booster"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to `_bonusWin_0`. Like every method in this group, it only
		/// raises the event; what the machine does with it is defined elsewhere.
		/// </summary>
		public void BonusWin_0_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_0 xp_booster_timer"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		/// <summary>
		/// Three literals of "xp_booster_timer" appear in this method. All must stay identical for
		/// the marshalled and direct paths to send the same event.
		/// </summary>
		public void BonusWin_0_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 xp_booster_timer"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier" to `_bonusWin_0` through `MarshalAsync`, after
		/// writing the log line.
		/// </summary>
		public void BonusWin_0_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_0 contest_booster_multiplier"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		/// <summary>
		/// `_Sync` form of the contest booster multiplier send. The flag chooses between `Marshal`
		/// with logging and a direct, unlogged call.
		/// </summary>
		public void BonusWin_0_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 contest_booster_multiplier"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to `_bonusWin_0`. Together with "bonus_wheel" and "epic_wheel", this
		/// machine accepts three wheel-related payload strings from this file.
		/// </summary>
		public void BonusWin_0_mega_wheel()
		{
			Log.Info("Sending event BonusWin_0 mega_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		/// <summary>
		/// If `marshal` is true, the send goes through `Marshal` with `Game`. Otherwise
		/// `_bonusWin_0` is read and used right away.
		/// </summary>
		public void BonusWin_0_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 mega_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Last of the ten `_bonusWin_0` payloads, "coins", sent through `MarshalAsync`.
		/// </summary>
		public void BonusWin_0_coins()
		{
			Log.Info("Sending event BonusWin_0 coins"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		/// <summary>
		/// Passing false runs `SendEvent` on the caller's thread and fails immediately if
		/// `_bonusWin_0` is null.
		/// </summary>
		public void BonusWin_0_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0 coins"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Sends "hours" to `_bonusWin_0XPDuration`, a different machine from
		/// `_bonusWin_1_newXPDuration` although it takes the same pair of payloads, "hours" and
		/// "minutes".
		/// </summary>
		public void BonusWin_0XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_0XPDuration hours"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// Only `_bonusWin_0XPDuration` is touched. `_bonusWin_0` receives nothing from this
			// method.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		/// <summary>
		/// Marshalled or direct send of "hours" to `_bonusWin_0XPDuration`, chosen by `marshal`.
		/// </summary>
		public void BonusWin_0XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0XPDuration hours"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" to `_bonusWin_0XPDuration`. It shares the machine with the hours methods
		/// just above.
		/// </summary>
		public void BonusWin_0XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_0XPDuration minutes"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// Same branching as the other `_Sync` methods. The direct branch writes no log line.
		/// </summary>
		public void BonusWin_0XPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_0XPDuration minutes"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Start of the `_bonusWin_15` group, which sends the same ten payload strings as the
		/// `_bonusWin_0` group, each through an async method and a `_Sync` method.
		/// </summary>
		public void BonusWin_15_jackpot()
		{
			// The log text names `BonusWin_15`. It must be kept in step by hand with the field
			// used below, because nothing links the two.
			Log.Info("Sending event BonusWin_15 jackpot"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			// The delegate reads `_bonusWin_15` when it runs, so the machine receiving "jackpot"
			// is whatever the field holds at that moment.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// Default true logs and uses `Marshal`. False sends "jackpot" directly and logs nothing.
		/// </summary>
		public void BonusWin_15_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 jackpot"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to `_bonusWin_15`. Apart from the target field and log text, this is
		/// identical to `BonusWin_0_xp_booster`.
		/// </summary>
		public void BonusWin_15_xp_booster()
		{
			Log.Info("Sending event BonusWin_15 xp_booster"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_15_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 xp_booster"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to `_bonusWin_15` through `MarshalAsync`.
		/// </summary>
		public void BonusWin_15_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_15 xp_booster_multiplier"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_15_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 xp_booster_multiplier"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to `_bonusWin_15`.
		/// </summary>
		public void BonusWin_15_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_15 bonus_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_15_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 bonus_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to `_bonusWin_15`, logging first.
		/// </summary>
		public void BonusWin_15_epic_wheel()
		{
			Log.Info("Sending event BonusWin_15 epic_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		public void BonusWin_15_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 epic_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends "contest_booster" to `_bonusWin_15`.
		/// </summary>
		public void BonusWin_15_contest_booster()
		{
			Log.Info("Sending event BonusWin_15 contest_booster"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_15_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 contest_booster"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_timer" to `_bonusWin_15`.
		/// </summary>
		public void BonusWin_15_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_15 xp_booster_timer"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		public void BonusWin_15_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 xp_booster_timer"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Sends "contest_booster_multiplier" to `_bonusWin_15` through `MarshalAsync`.
		/// </summary>
		public void BonusWin_15_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_15 contest_booster_multiplier"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		public void BonusWin_15_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 contest_booster_multiplier"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "mega_wheel" to `_bonusWin_15`.
		/// </summary>
		public void BonusWin_15_mega_wheel()
		{
			Log.Info("Sending event BonusWin_15 mega_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		public void BonusWin_15_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 mega_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// Sends "coins", the last of the ten `_bonusWin_15` payloads.
		/// </summary>
		public void BonusWin_15_coins()
		{
			Log.Info("Sending event BonusWin_15 coins"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		/// <summary>
		/// False skips logging and marshalling. An exception from `SendEvent` then reaches the
		/// caller directly.
		/// </summary>
		public void BonusWin_15_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15 coins"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Sends "hours" to `_bonusWin_15XPDuration`, the duration machine paired by name with
		/// `_bonusWin_15`. The send goes only to the duration field.
		/// </summary>
		public void BonusWin_15XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_15XPDuration hours"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		public void BonusWin_15XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15XPDuration hours"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// Sends "minutes" to `_bonusWin_15XPDuration`.
		/// </summary>
		public void BonusWin_15XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_15XPDuration minutes"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// Marshalled or direct send of "minutes", chosen by `marshal`. Only the marshalled branch
		/// logs.
		/// </summary>
		public void BonusWin_15XPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_15XPDuration minutes"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Start of the `_bonusWin_14` group. It uses the same payload literals and call pattern as
		/// the `_bonusWin_0` and `_bonusWin_15` groups.
		/// </summary>
		public void BonusWin_14_jackpot()
		{
			Log.Info("Sending event BonusWin_14 jackpot"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// Default true logs and routes through `Marshal`. False sends "jackpot" to `_bonusWin_14`
		/// directly.
		/// </summary>
		public void BonusWin_14_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 jackpot"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// Sends "xp_booster" to `_bonusWin_14` through `MarshalAsync`.
		/// </summary>
		public void BonusWin_14_xp_booster()
		{
			Log.Info("Sending event BonusWin_14 xp_booster"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_14_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 xp_booster"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		/// <summary>
		/// Sends "xp_booster_multiplier" to `_bonusWin_14`.
		/// </summary>
		public void BonusWin_14_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_14 xp_booster_multiplier"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_14_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 xp_booster_multiplier"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends "bonus_wheel" to `_bonusWin_14`.
		/// </summary>
		public void BonusWin_14_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_14 bonus_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		/// <summary>
		/// False path calls `SendEvent` on the caller's thread, unlogged.
		/// </summary>
		public void BonusWin_14_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 bonus_wheel"
				#region SENDEVENT_EXCEPTION
                , null
                #endregion
				);

				Pulse.ContextMarshaller.Marshal(Game, () => 
				{
					_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		/// <summary>
		/// Sends "epic_wheel" to `_bonusWin_14` through `MarshalAsync`, after the log line.
		/// </summary>
		public void BonusWin_14_epic_wheel()
		{
			Log.Info("Sending event BonusWin_14 epic_wheel"
			#region SENDEVENT_EXCEPTION
            , null
            #endregion
			);

			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// Like every delegate in this file, this reads the field at run time and builds a
				// new `ParamEvent` for this single send.
				_bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
	#endregion


	};
}
