/*
 * Sends named string events to six state machines: the ones held by _bonusWin_13_new,
 * _bonusWin_12_new and _bonusWin_11_new, and by their XPDuration counterparts. Each event has up
 * to two entry points. The plain one logs and hands the send to Game.MarshalAsync, discarding the
 * result. The _Sync one uses its marshal flag to choose between logging and routing through
 * Game.Marshal, or calling SendEvent directly on the caller's thread. These methods keep no state
 * of their own, and which event goes out depends only on the string literal inside each body, not
 * on the method name.
 */
using Solrivex.Common;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		/// <summary>
		/// The marshal flag defaults to true, which logs and routes the send through Game.Marshal.
		/// Passing false calls SendEvent on the caller's own thread before this method returns and
		/// writes nothing to the log.
		/// </summary>
		public void BonusWin_13_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_13_new xp_booster_timer");
				// The lambda captures this, so _bonusWin_13_new is read when Game.Marshal runs the
				// delegate, not when this method is entered. If the field is reassigned in
				// between, the object it then holds gets the event.
				this.Game.Marshal(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				// No log line is written on this branch, so sends made with marshal set to false
				// leave no trace in the "Sending event" log that the other paths produce.
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		/// <summary>
		/// Returns as soon as the delegate is handed to Game.MarshalAsync. Its return value is
		/// dropped, so the caller has no way to learn when the state machine handled
		/// contest_booster_multiplier, or whether the send threw.
		/// </summary>
		public void BonusWin_13_new_contest_booster_multiplier()
		{
			// The message is logged before the send is queued, so it records that the event was
			// requested, not that the state machine acted on it.
			Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
			// A new ParamEvent<string> is built inside the delegate each time it runs, so no event
			// object is shared between calls or between state machines.
			this.Game.MarshalAsync(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		/// <summary>
		/// This has the same two-way split as the xp_booster_timer method above; only the event
		/// literal and the log text change.
		/// </summary>
		public void BonusWin_13_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
				this.Game.Marshal(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		/// <summary>
		/// Fire-and-forget counterpart of BonusWin_13_new_mega_wheel_Sync. Calling both sends
		/// mega_wheel twice, and the order in which the two arrive depends on when
		/// Game.MarshalAsync runs its delegate.
		/// </summary>
		public void BonusWin_13_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_13_new mega_wheel");
			this.Game.MarshalAsync(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		/// <summary>
		/// Use this variant instead of the plain one when the caller needs the send to go through
		/// Game.Marshal rather than MarshalAsync, or, with false, straight to SendEvent.
		/// </summary>
		public void BonusWin_13_new_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_13_new mega_wheel");
				this.Game.Marshal(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				// With marshal false, this call runs inline, so any exception from SendEvent
				// surfaces directly in the caller.
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		/// <summary>
		/// The coins event goes to _bonusWin_13_new. The 12 and 11 groups send the same literal to
		/// their own fields, so the target field is the only thing that separates them.
		/// </summary>
		public void BonusWin_13_new_coins()
		{
			Log.Info("Sending event BonusWin_13_new coins");
			this.Game.MarshalAsync(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		public void BonusWin_13_new_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_13_new coins");
				this.Game.Marshal(() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}



		/// <summary>
		/// Targets the separate _bonusWin_13_newXPDuration state machine, not _bonusWin_13_new. In
		/// this file, the hours and minutes events are sent only to the XPDuration fields.
		/// </summary>
		public void BonusWin_13_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_13_newXPDuration hours");
			this.Game.MarshalAsync(() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		/// <summary>
		/// For example, BonusWin_13_newXPDuration_hours_Sync(false) calls SendEvent with "hours" on
		/// the XPDuration machine at once, while the default call logs and then routes the same
		/// send through Game.Marshal.
		/// </summary>
		public void BonusWin_13_newXPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_13_newXPDuration hours");
				this.Game.Marshal(() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		/// <summary>
		/// The minutes event uses the same shape as hours above; both events go to the same
		/// XPDuration field, so their order is decided by the order in which the queued delegates
		/// run.
		/// </summary>
		public void BonusWin_13_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_13_newXPDuration minutes");
			this.Game.MarshalAsync(() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		public void BonusWin_13_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_13_newXPDuration minutes");
				this.Game.Marshal(() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}



		/// <summary>
		/// The BonusWin_12_new methods differ from their 13 and 11 counterparts only in the field
		/// they target and the text they log. An edit made to one group is not carried over to the
		/// others.
		/// </summary>
		public void BonusWin_12_new_jackpot()
		{
			Log.Info("Sending event BonusWin_12_new jackpot");
			// The jackpot literal here must stay identical to the one in the _Sync variant below,
			// or the two entry points would send different events to the same machine.
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		public void BonusWin_12_new_jackpot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new jackpot");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		/// <summary>
		/// xp_booster, xp_booster_multiplier and xp_booster_timer are three separate literals. A
		/// typo in any of them still compiles and simply sends a different string.
		/// </summary>
		public void BonusWin_12_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_12_new xp_booster");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		/// <summary>
		/// For example, BonusWin_12_new_xp_booster_Sync(false) sends "xp_booster" before returning
		/// and logs nothing, whereas BonusWin_12_new_xp_booster() logs first and returns once the
		/// delegate is handed to MarshalAsync.
		/// </summary>
		public void BonusWin_12_new_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new xp_booster");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		public void BonusWin_12_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_12_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// bonus_wheel, epic_wheel and mega_wheel are each sent as their own event; nothing in
		/// these methods links one to another.
		/// </summary>
		public void BonusWin_12_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_12_new bonus_wheel");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_12_new_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new bonus_wheel");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		public void BonusWin_12_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_12_new epic_wheel");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		/// <summary>
		/// The log text names the field and the event, so when searching the log for these sends,
		/// look for "BonusWin_12_new epic_wheel" with a space, not the method name.
		/// </summary>
		public void BonusWin_12_new_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new epic_wheel");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		/// <summary>
		/// Sends contest_booster, which is separate from contest_booster_multiplier further down;
		/// calling one does not trigger the other.
		/// </summary>
		public void BonusWin_12_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_12_new contest_booster");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_12_new_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new contest_booster");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		public void BonusWin_12_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_12_new xp_booster_timer");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		/// <summary>
		/// The logged text matches the one in BonusWin_12_new_xp_booster_timer, so the log alone
		/// does not show which of the two methods made the request.
		/// </summary>
		public void BonusWin_12_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new xp_booster_timer");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		public void BonusWin_12_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		/// <summary>
		/// When the flag is true, the delegate is built with the field still unread; the field is
		/// read only when Game.Marshal invokes it.
		/// </summary>
		public void BonusWin_12_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		public void BonusWin_12_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_12_new mega_wheel");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_12_new_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new mega_wheel");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		public void BonusWin_12_new_coins()
		{
			Log.Info("Sending event BonusWin_12_new coins");
			this.Game.MarshalAsync(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		/// <summary>
		/// Both branches send the same coins literal; the flag changes only the routing and whether
		/// a log line is written.
		/// </summary>
		public void BonusWin_12_new_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_new coins");
				this.Game.Marshal(() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}



		/// <summary>
		/// Sends to _bonusWin_12_newXPDuration, which is a separate state machine from
		/// _bonusWin_12_new; an hours event does not reach the main BonusWin_12_new machine.
		/// </summary>
		public void BonusWin_12_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_12_newXPDuration hours");
			this.Game.MarshalAsync(() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		public void BonusWin_12_newXPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_newXPDuration hours");
				this.Game.Marshal(() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		public void BonusWin_12_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_12_newXPDuration minutes");
			this.Game.MarshalAsync(() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// In this _Sync method, marshal false makes minutes reach _bonusWin_12_newXPDuration
		/// before the method returns. Any send queued earlier through MarshalAsync may still be
		/// pending at that point.
		/// </summary>
		public void BonusWin_12_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_12_newXPDuration minutes");
				this.Game.Marshal(() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}



		/// <summary>
		/// BonusWin_11_new mirrors the 12 group event for event. Only the field and log prefix
		/// change, so when renaming or adding an event, update all three groups together.
		/// </summary>
		public void BonusWin_11_new_jackpot()
		{
			Log.Info("Sending event BonusWin_11_new jackpot");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}

		/// <summary>
		/// With the default marshal value, the jackpot send goes through Game.Marshal, not
		/// MarshalAsync, which is the one difference from BonusWin_11_new_jackpot above besides the
		/// flag.
		/// </summary>
		public void BonusWin_11_new_jackpot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new jackpot");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

		public void BonusWin_11_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_11_new xp_booster");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}

		public void BonusWin_11_new_xp_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new xp_booster");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

		public void BonusWin_11_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}

		public void BonusWin_11_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

		/// <summary>
		/// Sends bonus_wheel to _bonusWin_11_new through MarshalAsync and returns. A later call on
		/// the same field queues another event and does not replace this one.
		/// </summary>
		public void BonusWin_11_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_11_new bonus_wheel");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}

		public void BonusWin_11_new_bonus_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new bonus_wheel");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

		public void BonusWin_11_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_11_new epic_wheel");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}

		public void BonusWin_11_new_epic_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new epic_wheel");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

		public void BonusWin_11_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_11_new contest_booster");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}

		public void BonusWin_11_new_contest_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new contest_booster");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

		public void BonusWin_11_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_11_new xp_booster_timer");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}

		/// <summary>
		/// A direct send with marshal set to false runs SendEvent inside this call, so the state
		/// machine sees xp_booster_timer before any work queued later by the caller.
		/// </summary>
		public void BonusWin_11_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new xp_booster_timer");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

		public void BonusWin_11_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}

		public void BonusWin_11_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

		public void BonusWin_11_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_11_new mega_wheel");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}

		public void BonusWin_11_new_mega_wheel_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new mega_wheel");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

		public void BonusWin_11_new_coins()
		{
			Log.Info("Sending event BonusWin_11_new coins");
			this.Game.MarshalAsync(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		/// <summary>
		/// This is the last event method for _bonusWin_11_new; the hours and minutes methods below
		/// target the XPDuration field instead.
		/// </summary>
		public void BonusWin_11_new_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_new coins");
				this.Game.Marshal(() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}



		/// <summary>
		/// Logs and queues hours for _bonusWin_11_newXPDuration. The method returns before the
		/// delegate is known to have run.
		/// </summary>
		public void BonusWin_11_newXPDuration_hours()
		{
			Log.Info("Sending event BonusWin_11_newXPDuration hours");
			this.Game.MarshalAsync(() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}

		public void BonusWin_11_newXPDuration_hours_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_newXPDuration hours");
				this.Game.Marshal(() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

		public void BonusWin_11_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_11_newXPDuration minutes");
			this.Game.MarshalAsync(() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}

		/// <summary>
		/// This is the final method of the class part: a _Sync minutes send for the 11 XPDuration
		/// machine, with the same flag behaviour as the other _Sync methods.
		/// </summary>
		public void BonusWin_11_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event BonusWin_11_newXPDuration minutes");
				this.Game.Marshal(() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				// Like each unmarshalled branch in this file, this one sends without logging and
				// without going through Game.
				_bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}



	}
}
