/*
 * Maps named bonus-wheel outcomes to string events and sends them to five slot state machines.
 * Three are reward slots: _bonusWin_1_new, _bonusWin_2_new and _bonusWin_3_new. Two are duration
 * slots: _bonusWin_2_newXPDuration and _bonusWin_3_newXPDuration. Most outcomes come as a pair: a
 * queued method that logs and hands the send to ContextMarshaller.MarshalAsync on Game, and a
 * _Sync method whose marshal flag picks ContextMarshaller.Marshal or a direct SendEvent call. The
 * methods hold no state of their own, so the slot fields and Game are all they share, and the
 * lambdas read them when each send runs.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase : Node
	{
	#region Events
		/// <summary>
		/// Synchronous variant: with marshal true the event is sent through
		/// ContextMarshaller.Marshal on Game; with marshal false it goes straight to the state
		/// machine on the calling thread and is not logged.
		/// </summary>
		public void BonusWin_3_new_epic_wheel_Sync(bool marshal = true)
		{
			// On the false branch Game and ContextMarshaller are never read, so the choice of flag
			// also decides whether Game takes part in the send at all.
			if (marshal)
			{
				// The log line is written on the calling thread before the send is marshalled, so
				// it can appear even if the marshalled send later fails or is delayed.
				Log.Info("Sending event BonusWin_3_new epic_wheel");
				// The event name passed to ParamEvent must match a transition the slot's state
				// machine knows; these strings are used verbatim.
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				// The unmarshalled branch logs nothing, so events sent with marshal false leave no
				// "Sending event" line in the log.
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}
		/// <summary>
		/// Queued variant: logs, then hands the send to ContextMarshaller.MarshalAsync on Game, so
		/// the event reaches the state machine after this method returns, in the order it was
		/// queued.
		/// </summary>
		public void BonusWin_3_new_contest_booster()
		{
			// The log line is written at call time and records only the request; the SendEvent
			// call happens later inside the lambda, at whatever point MarshalAsync runs it.
			Log.Info("Sending event BonusWin_3_new contest_booster");
			// Because the lambda captures the field, it reads _bonusWin_3_new when it runs rather
			// than when it is queued; if the field changes before then, the new slot receives the
			// event.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}
		/// <summary>
		/// Every reward event has this pair: a queued method and a _Sync method whose marshal flag
		/// defaults to true. The same event string is sent by both, so they stay interchangeable
		/// apart from timing.
		/// </summary>
		public void BonusWin_3_new_contest_booster_Sync(bool marshal = true)
		{
			// Calling BonusWin_3_new_contest_booster_Sync() with no argument is the same as
			// passing true: one log line, then the send through Marshal.
			if (marshal)
			{
				// The log text and the event string are separate literals, so renaming an event
				// means editing the ParamEvent argument and the log lines in both methods of the
				// pair.
				Log.Info("Sending event BonusWin_3_new contest_booster");
				// A fresh ParamEvent<string> is built inside the lambda on every call, so repeated
				// sends of the same outcome each deliver their own event object.
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				// If _bonusWin_3_new or its StateMachine is null, the NullReferenceException is
				// thrown here, straight into the caller. On the marshalled branches it is raised
				// only when the lambda runs.
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}
		/// <summary>
		/// For slot 3 the hours or minutes event goes through the BonusWin_3_newXPDuration methods.
		/// A caller that wants both a reward and a unit sent must make two separate calls.
		/// </summary>
		public void BonusWin_3_new_xp_booster_timer()
		{
			// Logging comes before MarshalAsync is called, so the line is written even if queuing
			// the lambda throws.
			Log.Info("Sending event BonusWin_3_new xp_booster_timer");
			// This method returns void and drops any result of MarshalAsync, so the caller has
			// nothing to wait on for this send.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}
		/// <summary>
		/// Example: BonusWin_3_new_xp_booster_timer_Sync(false) writes no log. It calls
		/// _bonusWin_3_new.StateMachine.SendEvent with ParamEvent&lt;string&gt;("xp_booster_timer")
		/// before returning.
		/// </summary>
		public void BonusWin_3_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}
		/// <summary>
		/// The whole literal contest_booster_multiplier is sent as one string. It shares a prefix
		/// with contest_booster but is a different event name.
		/// </summary>
		public void BonusWin_3_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_3_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
		/// <summary>
		/// Like every _Sync method here, the marshal flag alone decides the path: logged and
		/// marshalled, or silent and direct.
		/// </summary>
		public void BonusWin_3_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		/// <summary>
		/// mega_wheel goes to the reward slot _bonusWin_3_new, the same field used for the other
		/// reward names, not to a duration slot.
		/// </summary>
		public void BonusWin_3_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_3_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
		/// <summary>
		/// With marshal true, the log line is written before Marshal is entered, whatever Marshal
		/// then does with the lambda.
		/// </summary>
		public void BonusWin_3_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				// This direct branch sends the same "mega_wheel" string as the marshalled branch,
				// so the two paths differ only in logging and in how the call reaches the state
				// machine.
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}
		/// <summary>
		/// The coins event carries only the word coins. No amount travels with it, since
		/// ParamEvent&lt;string&gt; is given nothing else.
		/// </summary>
		public void BonusWin_3_new_coins()
		{
			Log.Info("Sending event BonusWin_3_new coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
		/// <summary>
		/// The queued and _Sync methods for coins send the identical string "coins", so the state
		/// machine cannot tell which path produced the event.
		/// </summary>
		public void BonusWin_3_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
		/// <summary>
		/// Duration events go to the separate _bonusWin_3_newXPDuration slot, not to
		/// _bonusWin_3_new, and carry only the unit name "hours" or "minutes".
		/// </summary>
		public void BonusWin_3_newXPDuration_hours()
		{
			// The log names BonusWin_3_newXPDuration rather than BonusWin_3_new, which keeps
			// duration sends apart from reward sends on slot 3 in the log.
			Log.Info("Sending event BonusWin_3_newXPDuration hours");
			// Only the unit is sent here; this event carries no count of hours or minutes.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}
		/// <summary>
		/// Example: BonusWin_3_newXPDuration_hours_Sync() logs "Sending event
		/// BonusWin_3_newXPDuration hours". It then sends ParamEvent&lt;string&gt;("hours") to
		/// _bonusWin_3_newXPDuration through Marshal.
		/// </summary>
		public void BonusWin_3_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				// Sending hours and then minutes gives the duration machine two events in call
				// order. Nothing in these methods withdraws the earlier one.
				_bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}
		/// <summary>
		/// hours and minutes are the only duration events these methods send, for either duration
		/// slot.
		/// </summary>
		public void BonusWin_3_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_3_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}
		public void BonusWin_3_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_3_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
		/// <summary>
		/// Slot 2 receives the same reward names as slot 3 and adds "jackpot", "xp_booster",
		/// "xp_booster_multiplier" and "bonus_wheel", all sent to _bonusWin_2_new.
		/// </summary>
		public void BonusWin_2_new_jackpot()
		{
			// The lambda reads _bonusWin_2_new. To reuse this shape for another slot, change the
			// field in the lambda, the field in the direct branch and both log strings together.
			Log.Info("Sending event BonusWin_2_new jackpot");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}
		/// <summary>
		/// Called with marshal true from the game's own context, Marshal runs the send on that same
		/// context; marshal false skips the marshaller entirely.
		/// </summary>
		public void BonusWin_2_new_jackpot_Sync(bool marshal = true)
		{
			// The jackpot pair follows the same split as slot 3: a logged, marshalled send or a
			// silent, direct send, chosen by the flag.
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new jackpot");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}
		/// <summary>
		/// xp_booster goes to the reward slot _bonusWin_2_new. The unit for slot 2 goes to
		/// _bonusWin_2_newXPDuration, so the two values arrive as separate events.
		/// </summary>
		public void BonusWin_2_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_2_new xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}
		public void BonusWin_2_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new xp_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}
		/// <summary>
		/// xp_booster_multiplier is its own literal, separate from xp_booster. Sending one does not
		/// send the other.
		/// </summary>
		public void BonusWin_2_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_2_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}
		public void BonusWin_2_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}
		/// <summary>
		/// bonus_wheel is sent to _bonusWin_2_new like any other reward name. This method does not
		/// start or spin anything itself.
		/// </summary>
		public void BonusWin_2_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_2_new bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}
		public void BonusWin_2_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}
		/// <summary>
		/// Slot 2 sends epic_wheel through both a queued method and a _Sync method. Both end in the
		/// same SendEvent call on _bonusWin_2_new.StateMachine.
		/// </summary>
		public void BonusWin_2_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_2_new epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}
		public void BonusWin_2_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new epic_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}
		public void BonusWin_2_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_2_new contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}
		public void BonusWin_2_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new contest_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}
		/// <summary>
		/// xp_booster_timer on slot 2 sends only the name. Any length of time is not part of the
		/// event, and hours or minutes goes separately to _bonusWin_2_newXPDuration.
		/// </summary>
		public void BonusWin_2_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_2_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}
		public void BonusWin_2_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}
		/// <summary>
		/// As with slot 3, contest_booster_multiplier is sent verbatim to _bonusWin_2_new as one
		/// string.
		/// </summary>
		public void BonusWin_2_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_2_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
		public void BonusWin_2_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		public void BonusWin_2_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_2_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
		public void BonusWin_2_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}
		/// <summary>
		/// The coins pair ends the reward events for slot 2. The methods that follow target the
		/// duration slot instead.
		/// </summary>
		public void BonusWin_2_new_coins()
		{
			Log.Info("Sending event BonusWin_2_new coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
		public void BonusWin_2_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}
		/// <summary>
		/// Slot 2 has its own duration state machine, _bonusWin_2_newXPDuration, kept apart from
		/// the reward-type machine so unit and reward can be set independently.
		/// </summary>
		public void BonusWin_2_newXPDuration_hours()
		{
			// The log names BonusWin_2_newXPDuration, matching the field the lambda reads, so log
			// and target stay aligned when the two are edited together.
			Log.Info("Sending event BonusWin_2_newXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}
		/// <summary>
		/// Example: BonusWin_2_newXPDuration_hours_Sync(false) sends
		/// ParamEvent&lt;string&gt;("hours") straight to _bonusWin_2_newXPDuration.StateMachine and
		/// writes no log line.
		/// </summary>
		public void BonusWin_2_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}
		/// <summary>
		/// The minutes event goes to the same duration machine as hours. A later call of either one
		/// sends a new event after the earlier one.
		/// </summary>
		public void BonusWin_2_newXPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_2_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}
		public void BonusWin_2_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_2_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
		/// <summary>
		/// Slot 1 receives the same event set as slot 2; no duration events target a slot-1
		/// duration machine here.
		/// </summary>
		public void BonusWin_1_new_jackpot()
		{
			// Each slot-1 method sends only to _bonusWin_1_new. Reward events for slots 2 and 3 go
			// through their own methods.
			Log.Info("Sending event BonusWin_1_new jackpot");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}
		/// <summary>
		/// Sending the same event twice sends it twice; no check here drops repeats, so any
		/// deduplication depends on the state machine.
		/// </summary>
		public void BonusWin_1_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new jackpot");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}
		/// <summary>
		/// xp_booster for slot 1 has no duration call to pair with it here, since only slots 2 and
		/// 3 have XPDuration methods.
		/// </summary>
		public void BonusWin_1_new_xp_booster()
		{
			Log.Info("Sending event BonusWin_1_new xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}
		public void BonusWin_1_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new xp_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}
		public void BonusWin_1_new_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_1_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}
		public void BonusWin_1_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}
		/// <summary>
		/// bonus_wheel, epic_wheel and mega_wheel are three separate names. Each is sent to
		/// _bonusWin_1_new as its own event.
		/// </summary>
		public void BonusWin_1_new_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_1_new bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}
		public void BonusWin_1_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}
		public void BonusWin_1_new_epic_wheel()
		{
			Log.Info("Sending event BonusWin_1_new epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}
		public void BonusWin_1_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new epic_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}
		public void BonusWin_1_new_contest_booster()
		{
			Log.Info("Sending event BonusWin_1_new contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}
		public void BonusWin_1_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new contest_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}
		/// <summary>
		/// A timer event for slot 1 sends the name xp_booster_timer and nothing more. Callers
		/// cannot attach a value through this method.
		/// </summary>
		public void BonusWin_1_new_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_1_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}
		public void BonusWin_1_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}
		public void BonusWin_1_new_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_1_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
		public void BonusWin_1_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		/// <summary>
		/// Like the other slot-1 methods, mega_wheel reads _bonusWin_1_new inside the lambda, so
		/// the field's value at run time decides which machine receives the event.
		/// </summary>
		public void BonusWin_1_new_mega_wheel()
		{
			Log.Info("Sending event BonusWin_1_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
		public void BonusWin_1_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}
		/// <summary>
		/// Mixing queued and _Sync calls for one slot can reorder events, since a _Sync call with
		/// marshal false runs at once while earlier queued sends are still pending.
		/// </summary>
		public void BonusWin_1_new_coins()
		{
			Log.Info("Sending event BonusWin_1_new coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
		/// <summary>
		/// With the default flag, this _Sync call logs and marshals. With false it behaves like a
		/// plain SendEvent call on _bonusWin_1_new.StateMachine.
		/// </summary>
		public void BonusWin_1_new_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_1_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				// A null _bonusWin_1_new throws here on the caller. The queued
				// BonusWin_1_new_coins would raise the same error only when its lambda runs.
				_bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

	#endregion

	}
}
