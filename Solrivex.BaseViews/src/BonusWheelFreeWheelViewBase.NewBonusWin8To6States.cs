/*
 * Routes string-named events to the state machines of six members of the bonus-wheel view:
 * _bonusWin_8_new, _bonusWin_7_new, _bonusWin_6_new and their XPDuration counterparts. Most events
 * have two entry points. One logs and hands the send to ContextMarshaller.MarshalAsync with Game.
 * The other is a _Sync method whose marshal flag chooses between ContextMarshaller.Marshal and a
 * direct SendEvent on the caller's thread. No method reads state that another writes, so the
 * methods can be called in any order, and each send wraps a fixed literal in a freshly built
 * ParamEvent<string>.
 */
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase : Node
	{
		/// <summary>
		/// Sends contest_booster to _bonusWin_8_new. With marshal left at its default of true, it
		/// logs and passes the send to ContextMarshaller.Marshal with Game. With false, it calls
		/// SendEvent inline before returning and writes no log entry, so that path leaves no trace
		/// in the log.
		/// </summary>
		public void BonusWin_8_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// The $ prefix has no placeholders, so this is fixed text. The entry is written
				// before Marshal is called, so it appears even if the delegate never runs or
				// throws.
				Log.Info($"Sending event BonusWin_8_new contest_booster");
				ContextMarshaller.Marshal(Game, () =>
				{
					// The lambda captures this, not the member's current value, so _bonusWin_8_new
					// is read only when the marshaller invokes the delegate. If the member is
					// reassigned in between, the new object receives the event.
					_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				// This branch repeats the literal from the marshalled branch. Edit both together,
				// or the marshal flag would also change which event name is sent.
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}

		}

		/// <summary>
		/// Fire-and-forget form: it logs, then gives the delegate to MarshalAsync. Whatever
		/// MarshalAsync returns is ignored, so this caller has nothing to await or inspect for the
		/// send.
		/// </summary>
		public void BonusWin_8_new_xp_booster_timer()
		{
			Log.Info($"Sending event BonusWin_8_new xp_booster_timer");
			// Game is the context argument on every marshalled call here, so all sends in this
			// file target the same context.
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		/// <summary>
		/// This differs from BonusWin_8_new_xp_booster_timer only in calling Marshal instead of
		/// MarshalAsync and in offering the marshal opt-out.
		/// </summary>
		public void BonusWin_8_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// The message matches the one in the async variant, so a log line alone does not
				// show which of the two methods ran.
				Log.Info($"Sending event BonusWin_8_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				// The unmarshalled path runs SendEvent synchronously inside this call, so any
				// exception from the state machine propagates straight to the caller.
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}

		}

		/// <summary>
		/// Sends contest_booster_multiplier, a separate literal from contest_booster. The two
		/// events are distinct even though one name contains the other.
		/// </summary>
		public void BonusWin_8_new_contest_booster_multiplier()
		{
			Log.Info($"Sending event BonusWin_8_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		/// <summary>
		/// The default argument makes a bare BonusWin_8_new_contest_booster_multiplier_Sync()
		/// equivalent to passing true, so it marshals and logs.
		/// </summary>
		public void BonusWin_8_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_8_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}

		}

		/// <summary>
		/// Queues mega_wheel for _bonusWin_8_new through MarshalAsync and returns straight after
		/// handing the delegate over.
		/// </summary>
		public void BonusWin_8_new_mega_wheel()
		{
			Log.Info($"Sending event BonusWin_8_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		/// <summary>
		/// With marshal false, no delegate is created at all: the ParamEvent is built and sent
		/// immediately.
		/// </summary>
		public void BonusWin_8_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_8_new mega_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}

		}

		/// <summary>
		/// Queues coins for _bonusWin_8_new. A new ParamEvent&lt;string&gt; is allocated inside the
		/// delegate on each run, not shared between calls.
		/// </summary>
		public void BonusWin_8_new_coins()
		{
			Log.Info($"Sending event BonusWin_8_new coins");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		/// <summary>
		/// This is the synchronous counterpart for coins, and the log text is identical in both
		/// methods.
		/// </summary>
		public void BonusWin_8_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_8_new coins");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}

		}

		/// <summary>
		/// Targets _bonusWin_8_newXPDuration, a different member from _bonusWin_8_new with its own
		/// StateMachine. hours and minutes therefore never reach the _bonusWin_8_new machine from
		/// these methods.
		/// </summary>
		public void BonusWin_8_newXPDuration_hours()
		{
			Log.Info($"Sending event BonusWin_8_newXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		/// <summary>
		/// This marshalled or direct choice works the same way as in the _bonusWin_8_new methods,
		/// only aimed at the XPDuration member.
		/// </summary>
		public void BonusWin_8_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_8_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}

		}

		/// <summary>
		/// Queues minutes for _bonusWin_8_newXPDuration through MarshalAsync.
		/// </summary>
		public void BonusWin_8_newXPDuration_minutes()
		{
			Log.Info($"Sending event BonusWin_8_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// With marshal false, minutes is delivered inline with no log entry. With true, the log
		/// names the XPDuration member, not _bonusWin_8_new.
		/// </summary>
		public void BonusWin_8_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_8_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}

		}

		/// <summary>
		/// Starts the methods for _bonusWin_7_new. Several literals here, such as contest_booster
		/// or coins, also appear in the _bonusWin_8_new methods, but each method is bound to one
		/// member, so the same name goes to a different state machine.
		/// </summary>
		public void BonusWin_7_new_jackpot()
		{
			Log.Info($"Sending event BonusWin_7_new jackpot");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// Example: BonusWin_7_new_jackpot_Sync() takes marshal = true, logs "Sending event
		/// BonusWin_7_new jackpot", then passes the delegate to Marshal with Game.
		/// BonusWin_7_new_jackpot_Sync(false) skips both steps and calls
		/// _bonusWin_7_new.StateMachine.SendEvent with "jackpot" before returning.
		/// </summary>
		public void BonusWin_7_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new jackpot");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				// The direct send reads _bonusWin_7_new at call time, unlike the marshalled
				// branch, which reads it when the delegate runs.
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}

		}

		/// <summary>
		/// Queues xp_booster for _bonusWin_7_new through MarshalAsync.
		/// </summary>
		public void BonusWin_7_new_xp_booster()
		{
			Log.Info($"Sending event BonusWin_7_new xp_booster");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		/// <summary>
		/// This is the synchronous or direct form of xp_booster, selected by the marshal flag.
		/// </summary>
		public void BonusWin_7_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new xp_booster");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}

		}

		public void BonusWin_7_new_xp_booster_multiplier()
		{
			Log.Info($"Sending event BonusWin_7_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_7_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}

		}

		/// <summary>
		/// Queues bonus_wheel for _bonusWin_7_new. This method and epic_wheel and mega_wheel differ
		/// only in the literal.
		/// </summary>
		public void BonusWin_7_new_bonus_wheel()
		{
			Log.Info($"Sending event BonusWin_7_new bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_7_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}

		}

		/// <summary>
		/// Queues epic_wheel for _bonusWin_7_new through MarshalAsync, with a log entry first.
		/// </summary>
		public void BonusWin_7_new_epic_wheel()
		{
			Log.Info($"Sending event BonusWin_7_new epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		public void BonusWin_7_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new epic_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}

		}

		/// <summary>
		/// Queues contest_booster for _bonusWin_7_new, and this member also has a MarshalAsync
		/// variant for it.
		/// </summary>
		public void BonusWin_7_new_contest_booster()
		{
			Log.Info($"Sending event BonusWin_7_new contest_booster");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_7_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new contest_booster");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}

		}

		public void BonusWin_7_new_xp_booster_timer()
		{
			Log.Info($"Sending event BonusWin_7_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		/// <summary>
		/// This is the synchronous or direct form of xp_booster_timer for _bonusWin_7_new.
		/// </summary>
		public void BonusWin_7_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}

		}

		public void BonusWin_7_new_contest_booster_multiplier()
		{
			Log.Info($"Sending event BonusWin_7_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		public void BonusWin_7_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}

		}

		/// <summary>
		/// Queues mega_wheel for _bonusWin_7_new through MarshalAsync.
		/// </summary>
		public void BonusWin_7_new_mega_wheel()
		{
			Log.Info($"Sending event BonusWin_7_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		public void BonusWin_7_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new mega_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}

		}

		/// <summary>
		/// Queues coins for _bonusWin_7_new through MarshalAsync.
		/// </summary>
		public void BonusWin_7_new_coins()
		{
			Log.Info($"Sending event BonusWin_7_new coins");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		public void BonusWin_7_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_new coins");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}

		}

		/// <summary>
		/// Targets _bonusWin_7_newXPDuration, which is kept separate from _bonusWin_7_new, so hours
		/// changes only that member's machine.
		/// </summary>
		public void BonusWin_7_newXPDuration_hours()
		{
			Log.Info($"Sending event BonusWin_7_newXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		public void BonusWin_7_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}

		}

		public void BonusWin_7_newXPDuration_minutes()
		{
			Log.Info($"Sending event BonusWin_7_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}

		/// <summary>
		/// With marshal false, minutes goes to _bonusWin_7_newXPDuration inline and unlogged.
		/// </summary>
		public void BonusWin_7_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_7_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
				});
			}
			else
			{
				_bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}

		}

		/// <summary>
		/// Starts the methods for _bonusWin_6_new. They use the same event literals and the same
		/// two-entry-point pattern as the _bonusWin_7_new block, bound to a third member.
		/// </summary>
		public void BonusWin_6_new_jackpot()
		{
			Log.Info($"Sending event BonusWin_6_new jackpot");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}

		/// <summary>
		/// The marshal flag chooses between Marshal with Game and an inline SendEvent, and only the
		/// marshalled branch logs.
		/// </summary>
		public void BonusWin_6_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new jackpot");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}

		}

		public void BonusWin_6_new_xp_booster()
		{
			Log.Info($"Sending event BonusWin_6_new xp_booster");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}

		public void BonusWin_6_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new xp_booster");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}

		}

		public void BonusWin_6_new_xp_booster_multiplier()
		{
			Log.Info($"Sending event BonusWin_6_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}

		public void BonusWin_6_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}

		}

		/// <summary>
		/// Queues bonus_wheel for _bonusWin_6_new through MarshalAsync.
		/// </summary>
		public void BonusWin_6_new_bonus_wheel()
		{
			Log.Info($"Sending event BonusWin_6_new bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}

		public void BonusWin_6_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}

		}

		public void BonusWin_6_new_epic_wheel()
		{
			Log.Info($"Sending event BonusWin_6_new epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}

		/// <summary>
		/// This is the synchronous or direct form of epic_wheel for _bonusWin_6_new.
		/// </summary>
		public void BonusWin_6_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new epic_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}

		}

		public void BonusWin_6_new_contest_booster()
		{
			Log.Info($"Sending event BonusWin_6_new contest_booster");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}

		public void BonusWin_6_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new contest_booster");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}

		}

		public void BonusWin_6_new_xp_booster_timer()
		{
			Log.Info($"Sending event BonusWin_6_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}

		/// <summary>
		/// This is the synchronous or direct form of xp_booster_timer for _bonusWin_6_new.
		/// </summary>
		public void BonusWin_6_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}

		}

		public void BonusWin_6_new_contest_booster_multiplier()
		{
			Log.Info($"Sending event BonusWin_6_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}

		public void BonusWin_6_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}

		}

		/// <summary>
		/// Queues mega_wheel for _bonusWin_6_new through MarshalAsync.
		/// </summary>
		public void BonusWin_6_new_mega_wheel()
		{
			Log.Info($"Sending event BonusWin_6_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}

		public void BonusWin_6_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new mega_wheel");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}

		}

		public void BonusWin_6_new_coins()
		{
			Log.Info($"Sending event BonusWin_6_new coins");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}

		/// <summary>
		/// This is the synchronous or direct form of coins for _bonusWin_6_new.
		/// </summary>
		public void BonusWin_6_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_new coins");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
				});
			}
			else
			{
				_bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}

		}

		/// <summary>
		/// Queues hours for _bonusWin_6_newXPDuration, a member separate from _bonusWin_6_new.
		/// </summary>
		public void BonusWin_6_newXPDuration_hours()
		{
			Log.Info($"Sending event BonusWin_6_newXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}

		/// <summary>
		/// With marshal true (the default), it logs and passes the hours send to Marshal with Game.
		/// With false, it sends inline with no log entry.
		/// </summary>
		public void BonusWin_6_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event BonusWin_6_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () =>
				{
					_bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
				});
			}
			else
			{
				_bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}

		}
	}
}
