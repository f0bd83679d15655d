/*
 * Forwards named string events to the state machines of six objects held in fields of this partial
 * Node: _bonusWin_12, _bonusWin_13 and _bonusWin_14, plus an XPDuration companion for each. Almost
 * every event has two methods. The plain one logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync one takes a marshal flag: when true it logs
 * and goes through ContextMarshaller.Marshal, and when false it calls SendEvent directly without
 * logging. No method returns a value, checks state or enforces a call order, so sequencing belongs
 * entirely to the callers.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Json;
using Pulse.Scene;
using System.Linq;

/// <summary>
/// Do not modify this file. It will be overwritten from the scene the next time this view is exported from the scene.
/// </summary>
namespace Solrivex.BaseViews
{
	public partial class BonusWheelMegaWheelViewBase : Node
	{
		/// <summary>
		/// Sends "epic_wheel" to the _bonusWin_14 state machine. With the default marshal = true
		/// the send goes through ContextMarshaller.Marshal with Game. Passing false calls SendEvent
		/// on whichever thread invoked this method.
		/// </summary>
		public void BonusWin_14_epic_wheel_Sync(bool marshal = true)
		{
			// The flag is the only branch, and both paths build the same new ParamEvent<string>,
			// so the event content never depends on it; only the route and the logging do.
			if (marshal)
			{
				// Logging happens only on the marshalled path. The direct branch below sends
				// without any Log.Info line, so a log trace lists only marshalled sends.
				Log.Info("Sending event BonusWin_14 epic_wheel");
				// The lambda captures this rather than the field's current value, so _bonusWin_14
				// and its StateMachine are read when the marshaller invokes the lambda. A null
				// there throws at that moment, not at the time of this call.
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
			}
			else
			{
				// Direct path: SendEvent runs before this method returns, and any exception it
				// throws propagates straight back to the caller.
				_bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
			}
		}
		/// <summary>
		/// Non-blocking form of the contest_booster send. It logs first, then passes the send to
		/// MarshalAsync. Because it returns void, the caller gets nothing to wait on and no way to
		/// observe a failure from here.
		/// </summary>
		public void BonusWin_14_contest_booster()
		{
			Log.Info("Sending event BonusWin_14 contest_booster");
			// Game is the context argument for every marshalled send in this class. A fresh
			// ParamEvent is created each time the lambda runs, so repeated calls never share an
			// event instance.
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		/// <summary>
		/// Same shape as the epic_wheel _Sync method above, with "contest_booster" as the payload.
		/// </summary>
		public void BonusWin_14_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 contest_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
			}
			else
			{
				// The caller selects this path by passing false. Nothing here checks which thread
				// is calling before touching the state machine.
				_bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
			}
		}
		/// <summary>
		/// Each event literal appears five times per pair: two log strings and three ParamEvent
		/// arguments. Renaming an event means editing all five, or the log text will disagree with
		/// what is actually sent.
		/// </summary>
		public void BonusWin_14_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_14 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		/// <summary>
		/// Example: BonusWin_14_xp_booster_timer_Sync(false) logs nothing and sends at once.
		/// BonusWin_14_xp_booster_timer_Sync() logs "Sending event BonusWin_14 xp_booster_timer"
		/// and routes the send through Marshal.
		/// </summary>
		public void BonusWin_14_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 xp_booster_timer");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
			}
		}
		/// <summary>
		/// "contest_booster_multiplier" and "contest_booster" are separate payloads. Sending one
		/// does not send the other, and this class imposes no order between them.
		/// </summary>
		public void BonusWin_14_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_14 contest_booster_multiplier");
			// Only the string differs from the contest_booster async method above; the target
			// field and marshaller call are identical.
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		public void BonusWin_14_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		/// <summary>
		/// The "mega_wheel" payload goes to _bonusWin_14. The XPDuration object is not touched by
		/// any event in the _bonusWin_14 group.
		/// </summary>
		public void BonusWin_14_mega_wheel()
		{
			Log.Info("Sending event BonusWin_14 mega_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		/// <summary>
		/// Calling this twice sends two separate events. Nothing here suppresses duplicates, so
		/// repeated calls reach the state machine as repeated events.
		/// </summary>
		public void BonusWin_14_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 mega_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
			}
		}
		/// <summary>
		/// "coins" is the last event sent to _bonusWin_14 itself; the methods that follow target a
		/// different field.
		/// </summary>
		public void BonusWin_14_coins()
		{
			Log.Info("Sending event BonusWin_14 coins");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		/// <summary>
		/// Same marshal rule as the other _Sync methods: true logs and uses Marshal, false sends
		/// directly and silently.
		/// </summary>
		public void BonusWin_14_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14 coins");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
			}
		}
		/// <summary>
		/// From here the target is _bonusWin_14XPDuration, a separate state machine from
		/// _bonusWin_14. Its only events are "hours" and "minutes".
		/// </summary>
		public void BonusWin_14XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_14XPDuration hours");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		/// <summary>
		/// Whether "hours" or "minutes" is sent is entirely the caller's choice. No duration value
		/// is read here to decide it, and the event carries only the word.
		/// </summary>
		public void BonusWin_14XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14XPDuration hours");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_14XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
			}
		}
		/// <summary>
		/// Sends "minutes" to the same duration object. It has no link to the hours method; calling
		/// both sends two events.
		/// </summary>
		public void BonusWin_14XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_14XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_14XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}
		/// <summary>
		/// The log prefix names the field without its underscore, which keeps these lines apart
		/// from _bonusWin_14 ones when reading logs.
		/// </summary>
		public void BonusWin_14XPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_14XPDuration minutes");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_14XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_14XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Start of the _bonusWin_13 group. Its methods match the _bonusWin_14 ones except for the
		/// target field and the log text, and its list begins with "jackpot".
		/// </summary>
		public void BonusWin_13_jackpot()
		{
			Log.Info("Sending event BonusWin_13 jackpot");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}
		/// <summary>
		/// Direct and marshalled sends of "jackpot" build identical events; only the execution
		/// route differs.
		/// </summary>
		public void BonusWin_13_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 jackpot");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
			}
		}
		/// <summary>
		/// Sends "xp_booster" through MarshalAsync. This is separate from the
		/// "xp_booster_multiplier" and "xp_booster_timer" events that follow.
		/// </summary>
		public void BonusWin_13_xp_booster()
		{
			Log.Info("Sending event BonusWin_13 xp_booster");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		public void BonusWin_13_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 xp_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
			}
		}
		/// <summary>
		/// "xp_booster_multiplier" is a distinct payload. This method does not send "xp_booster"
		/// first, so a caller needing both events must make both calls.
		/// </summary>
		public void BonusWin_13_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_13 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		public void BonusWin_13_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
			}
		}
		/// <summary>
		/// "bonus_wheel", "epic_wheel" and "mega_wheel" are three unrelated string payloads to the
		/// same state machine. Choosing one here does not clear or replace the others.
		/// </summary>
		public void BonusWin_13_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_13 bonus_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		public void BonusWin_13_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 bonus_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
			}
		}
		/// <summary>
		/// Async counterpart of the epic_wheel _Sync pattern, aimed at _bonusWin_13.
		/// </summary>
		public void BonusWin_13_epic_wheel()
		{
			Log.Info("Sending event BonusWin_13 epic_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		public void BonusWin_13_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 epic_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
			}
		}
		/// <summary>
		/// "contest_booster" for _bonusWin_13. It shares its literal with the _bonusWin_14 group,
		/// but the lambda reads the _bonusWin_13 field, so the two targets stay separate.
		/// </summary>
		public void BonusWin_13_contest_booster()
		{
			Log.Info("Sending event BonusWin_13 contest_booster");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		public void BonusWin_13_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 contest_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
			}
		}
		/// <summary>
		/// Sends "xp_booster_timer". Any timing behaviour belongs to the receiving state machine;
		/// this method only delivers the string.
		/// </summary>
		public void BonusWin_13_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_13 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		public void BonusWin_13_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 xp_booster_timer");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
			}
		}
		public void BonusWin_13_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_13 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		/// <summary>
		/// With marshal = false this sends without logging, as with every other _Sync method in
		/// this class.
		/// </summary>
		public void BonusWin_13_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		/// <summary>
		/// The "mega_wheel" payload goes to _bonusWin_13, marshalled asynchronously with Game.
		/// </summary>
		public void BonusWin_13_mega_wheel()
		{
			Log.Info("Sending event BonusWin_13 mega_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		public void BonusWin_13_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 mega_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
			}
		}
		/// <summary>
		/// "coins" closes the event list for _bonusWin_13 before the duration methods.
		/// </summary>
		public void BonusWin_13_coins()
		{
			Log.Info("Sending event BonusWin_13 coins");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		public void BonusWin_13_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13 coins");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
			}
		}
		/// <summary>
		/// These methods target _bonusWin_13XPDuration and send "hours" or "minutes". They are
		/// independent of the _bonusWin_13 events above.
		/// </summary>
		public void BonusWin_13XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_13XPDuration hours");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		public void BonusWin_13XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13XPDuration hours");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
			}
			else
			{
				_bonusWin_13XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
			}
		}
		public void BonusWin_13XPDuration_minutes()
		{
			Log.Info("Sending event BonusWin_13XPDuration minutes");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_13XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}
		/// <summary>
		/// Example: BonusWin_13XPDuration_minutes_Sync() logs "Sending event BonusWin_13XPDuration
		/// minutes" and goes through Marshal. Passing false skips both the log and the marshaller.
		/// </summary>
		public void BonusWin_13XPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_13XPDuration minutes");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_13XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
			}
			else
			{
				_bonusWin_13XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
			}
		}

		/// <summary>
		/// Start of the _bonusWin_12 group, with the same event list and the same two calling forms
		/// as the _bonusWin_13 group.
		/// </summary>
		public void BonusWin_12_jackpot()
		{
			Log.Info("Sending event BonusWin_12 jackpot");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}
		/// <summary>
		/// "jackpot" for _bonusWin_12. The marshal flag defaults to true, so a call with no
		/// argument takes the logged, marshalled route.
		/// </summary>
		public void BonusWin_12_jackpot_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 jackpot");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
			}
		}
		public void BonusWin_12_xp_booster()
		{
			Log.Info("Sending event BonusWin_12 xp_booster");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		public void BonusWin_12_xp_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 xp_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
			}
		}
		public void BonusWin_12_xp_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_12 xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		public void BonusWin_12_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 xp_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
			}
		}
		/// <summary>
		/// "bonus_wheel" for _bonusWin_12. Like its siblings, it gives the caller no sign of
		/// whether the state machine accepted the event.
		/// </summary>
		public void BonusWin_12_bonus_wheel()
		{
			Log.Info("Sending event BonusWin_12 bonus_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		public void BonusWin_12_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 bonus_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
			}
		}
		public void BonusWin_12_epic_wheel()
		{
			Log.Info("Sending event BonusWin_12 epic_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		public void BonusWin_12_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 epic_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
			}
		}
		public void BonusWin_12_contest_booster()
		{
			Log.Info("Sending event BonusWin_12 contest_booster");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		public void BonusWin_12_contest_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 contest_booster");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
			}
		}
		/// <summary>
		/// The "xp_booster_timer" payload goes to _bonusWin_12 through MarshalAsync.
		/// </summary>
		public void BonusWin_12_xp_booster_timer()
		{
			Log.Info("Sending event BonusWin_12 xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		public void BonusWin_12_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 xp_booster_timer");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
			}
		}
		public void BonusWin_12_contest_booster_multiplier()
		{
			Log.Info("Sending event BonusWin_12 contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		public void BonusWin_12_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 contest_booster_multiplier");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
			}
		}
		/// <summary>
		/// "mega_wheel" for _bonusWin_12. The lambda reads the field at run time, so a field
		/// reassigned before the marshaller runs receives the event instead of the old one.
		/// </summary>
		public void BonusWin_12_mega_wheel()
		{
			Log.Info("Sending event BonusWin_12 mega_wheel");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		public void BonusWin_12_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 mega_wheel");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
			}
		}
		/// <summary>
		/// "coins" is the last event of the _bonusWin_12 list.
		/// </summary>
		public void BonusWin_12_coins()
		{
			Log.Info("Sending event BonusWin_12 coins");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		public void BonusWin_12_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12 coins");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
			}
			else
			{
				_bonusWin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
			}
		}
		/// <summary>
		/// "hours" goes to _bonusWin_12XPDuration, the last of the six targets in this class.
		/// </summary>
		public void BonusWin_12XPDuration_hours()
		{
			Log.Info("Sending event BonusWin_12XPDuration hours");
			ContextMarshaller.MarshalAsync(Game,
				() => _bonusWin_12XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		/// <summary>
		/// Synchronous "hours" send for _bonusWin_12XPDuration. The flag controls routing and
		/// logging exactly as in the other _Sync methods.
		/// </summary>
		public void BonusWin_12XPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BonusWin_12XPDuration hours");
				ContextMarshaller.Marshal(Game,
					() => _bonusWin_12XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
			}
			else
			{
				// Direct send with no log line. This is the final method in the class; none of its
				// methods share state beyond the target fields and Game.
				_bonusWin_12XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
			}
		}
	}
}
