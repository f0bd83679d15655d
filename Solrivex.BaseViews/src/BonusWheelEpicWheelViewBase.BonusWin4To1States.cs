/*
 * Sends named outcome events to state machines held in the fields _bonusWin_1 to _bonusWin_4 and
 * the matching XPDuration fields. The win fields take outcome names such as jackpot, coins or
 * mega_wheel, and the XPDuration fields take hours or minutes. Most outcomes come as a pair of
 * methods. The plain method logs, then hands the send to ContextMarshaller.MarshalAsync with Game.
 * The _Sync method, by default, logs and goes through ContextMarshaller.Marshal with Game; with
 * marshal set to false it calls SendEvent directly on the current thread and logs nothing. The
 * methods share only these fields and Game, and none returns a value.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
public partial class BonusWheelEpicWheelViewBase : Node
{
	/// <summary>
	/// With marshal left true, the send goes through ContextMarshaller.Marshal with Game. Passing
	/// false skips both the log line and the marshaller, so false suits only callers that already
	/// run in the context the marshalled path would otherwise supply.
	/// </summary>
	public void BonusWin_4_xp_booster_timer_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			// The log call runs on the calling thread before the marshaller takes over, so the
			// entry records the request whether or not the send later succeeds.
			Log.Info("Sending event BonusWin_4 xp_booster_timer");
			ContextMarshaller.Marshal(Game, () =>
			{
			// The lambda captures this, so _bonusWin_4 is read when the delegate runs, not when it
			// is handed to the marshaller; if the field is replaced in between, the new object
			// receives the event.
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		else
		{
			// This unmarshalled branch sends the same event but writes no log entry, so these
			// sends leave no trace in the log.
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}
	}
	/// <summary>
	/// Nothing returned by MarshalAsync is kept or awaited, and the method returns without
	/// reporting whether the event reached the state machine.
	/// </summary>
	public void BonusWin_4_contest_booster_multiplier() 
	{
		Log.Info("Sending event BonusWin_4 contest_booster_multiplier");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		// A new ParamEvent is built on every call. The string must match an event name the state
		// machine reacts to, because nothing here checks it.
		_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		});
	}
	/// <summary>
	/// Calling both this and the plain contest_booster_multiplier method for the same slot sends
	/// the event twice, because neither method checks for an earlier send.
	/// </summary>
	public void BonusWin_4_contest_booster_multiplier_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_4 contest_booster_multiplier");
			ContextMarshaller.Marshal(Game, () =>
			{
			// Only the delegate is marshalled; the log line above runs on the caller's side first.
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		else
		{
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}
	}
	/// <summary>
	/// This method sends mega_wheel to slot 4 only. The same outcome for slots 3 and 2 is sent by
	/// separate methods that read their own fields.
	/// </summary>
	public void BonusWin_4_mega_wheel() 
	{
		Log.Info("Sending event BonusWin_4 mega_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		});
	}
	public void BonusWin_4_mega_wheel_Sync(bool marshal = true) 
	{
		// Example: BonusWin_4_mega_wheel_Sync() uses the default marshal value of true, so it logs
		// and passes the send to Marshal. BonusWin_4_mega_wheel_Sync(false) jumps to the else
		// branch and sends mega_wheel immediately.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_4 mega_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		else
		{
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}
	}
	/// <summary>
	/// The event name coins is passed as a bare string literal, so a typo here becomes a different
	/// event name rather than a compile error.
	/// </summary>
	public void BonusWin_4_coins() 
	{
		Log.Info("Sending event BonusWin_4 coins");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		});
	}
	public void BonusWin_4_coins_Sync(bool marshal = true) 
	{
		// This check alone chooses between logging plus marshalling and a bare direct send; there
		// is no third path.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_4 coins");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		else
		{
			_bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}
	}
	/// <summary>
	/// This method targets _bonusWin_4XPDuration, which is a separate state machine from
	/// _bonusWin_4. A duration unit and a win outcome for the same slot are therefore independent
	/// sends, and nothing here ties their order together.
	/// </summary>
	public void BonusWin_4XPDuration_hours() 
	{
		Log.Info("Sending event BonusWin_4XPDuration hours");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		});
	}
	/// <summary>
	/// This is the same marshal switch as the win events, applied to the duration state machine.
	/// </summary>
	public void BonusWin_4XPDuration_hours_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_4XPDuration hours");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		else
		{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}
	}
	/// <summary>
	/// The hours and minutes events carry only a unit name; no amount travels with the event.
	/// </summary>
	public void BonusWin_4XPDuration_minutes() 
	{
		Log.Info("Sending event BonusWin_4XPDuration minutes");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		});
	}
	public void BonusWin_4XPDuration_minutes_Sync(bool marshal = true) 
	{
		// With marshal false, the minutes event goes straight to _bonusWin_4XPDuration on the
		// current thread.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_4XPDuration minutes");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		else
		{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}
	}
	/// <summary>
	/// From here on the methods target _bonusWin_3 with the same event strings used for slot 4.
	/// Renaming an event therefore means editing each slot's copy separately.
	/// </summary>
	public void BonusWin_3_jackpot() 
	{
		Log.Info("Sending event BonusWin_3 jackpot");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		});
	}
	public void BonusWin_3_jackpot_Sync(bool marshal = true) 
	{
		// The default of true keeps existing callers on the marshalled, logged path; an explicit
		// false is needed to bypass it.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 jackpot");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}
	}
	/// <summary>
	/// xp_booster, xp_booster_multiplier and xp_booster_timer are distinct event names on the same
	/// machine, so sending one does not imply the others.
	/// </summary>
	public void BonusWin_3_xp_booster() 
	{
		Log.Info("Sending event BonusWin_3 xp_booster");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		});
	}
	public void BonusWin_3_xp_booster_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 xp_booster");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}
	}
	/// <summary>
	/// Like every plain method here, this one gives the caller no way to know when the event is
	/// handled.
	/// </summary>
	public void BonusWin_3_xp_booster_multiplier() 
	{
		Log.Info("Sending event BonusWin_3 xp_booster_multiplier");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		});
	}
	public void BonusWin_3_xp_booster_multiplier_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 xp_booster_multiplier");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}
	}
	/// <summary>
	/// bonus_wheel, epic_wheel and mega_wheel are three separate events on _bonusWin_3, chosen by
	/// which method the caller invokes.
	/// </summary>
	public void BonusWin_3_bonus_wheel() 
	{
		Log.Info("Sending event BonusWin_3 bonus_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		});
	}
	public void BonusWin_3_bonus_wheel_Sync(bool marshal = true) 
	{
		// Example: BonusWin_3_bonus_wheel_Sync(true) logs "Sending event BonusWin_3 bonus_wheel"
		// and then marshals the send.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 bonus_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}
	}
	/// <summary>
	/// The log text and the event string are written out separately. Changing one without the other
	/// makes the log disagree with what was sent.
	/// </summary>
	public void BonusWin_3_epic_wheel() 
	{
		Log.Info("Sending event BonusWin_3 epic_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		});
	}
	public void BonusWin_3_epic_wheel_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 epic_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}
	}
	/// <summary>
	/// This method sends contest_booster to _bonusWin_3. The multiplier variant further down is a
	/// different event, not a parameter of this one.
	/// </summary>
	public void BonusWin_3_contest_booster() 
	{
		Log.Info("Sending event BonusWin_3 contest_booster");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		});
	}
	public void BonusWin_3_contest_booster_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 contest_booster");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}
	}
	/// <summary>
	/// The log message repeats the slot label and the event name so that entries from different
	/// slots can be told apart.
	/// </summary>
	public void BonusWin_3_xp_booster_timer() 
	{
		Log.Info("Sending event BonusWin_3 xp_booster_timer");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		});
	}
	public void BonusWin_3_xp_booster_timer_Sync(bool marshal = true) 
	{
		// With false, the xp_booster_timer event reaches _bonusWin_3 synchronously and without a
		// log line.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 xp_booster_timer");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}
	}
	/// <summary>
	/// The send is scheduled via MarshalAsync, so code after this call may run before the state
	/// machine sees contest_booster_multiplier.
	/// </summary>
	public void BonusWin_3_contest_booster_multiplier() 
	{
		Log.Info("Sending event BonusWin_3 contest_booster_multiplier");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		});
	}
	public void BonusWin_3_contest_booster_multiplier_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 contest_booster_multiplier");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}
	}
	/// <summary>
	/// mega_wheel for slot 3 reads _bonusWin_3 inside the lambda, never _bonusWin_4.
	/// </summary>
	public void BonusWin_3_mega_wheel() 
	{
		Log.Info("Sending event BonusWin_3 mega_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		});
	}
	public void BonusWin_3_mega_wheel_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 mega_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}
	}
	/// <summary>
	/// Example: BonusWin_3_coins_Sync(false) skips the if, goes to the else branch and sends coins
	/// directly, with no log entry.
	/// </summary>
	public void BonusWin_3_coins() 
	{
		Log.Info("Sending event BonusWin_3 coins");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		});
	}
	public void BonusWin_3_coins_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3 coins");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		else
		{
			_bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}
	}
	/// <summary>
	/// This method targets the slot 3 duration machine, _bonusWin_3XPDuration, with the same hours
	/// and minutes events as slot 4.
	/// </summary>
	public void BonusWin_3XPDuration_hours() 
	{
		Log.Info("Sending event BonusWin_3XPDuration hours");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		});
	}
	public void BonusWin_3XPDuration_hours_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3XPDuration hours");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		else
		{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}
	}
	/// <summary>
	/// Sending minutes after hours does not merge them; each call is a separate event.
	/// </summary>
	public void BonusWin_3XPDuration_minutes() 
	{
		Log.Info("Sending event BonusWin_3XPDuration minutes");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		});
	}
	public void BonusWin_3XPDuration_minutes_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_3XPDuration minutes");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		else
		{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}
	}
	/// <summary>
	/// Slot 2 methods read _bonusWin_2 with the same event names and the same log pattern as slots
	/// 3 and 4.
	/// </summary>
	public void BonusWin_2_jackpot() 
	{
		Log.Info("Sending event BonusWin_2 jackpot");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		});
	}
	public void BonusWin_2_jackpot_Sync(bool marshal = true) 
	{
		// The marshal flag again chooses between logging plus Marshal and a silent direct send.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 jackpot");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}
	}
	/// <summary>
	/// Only the target field changes from slot 3's xp_booster; the event string is identical.
	/// </summary>
	public void BonusWin_2_xp_booster() 
	{
		Log.Info("Sending event BonusWin_2 xp_booster");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		});
	}
	public void BonusWin_2_xp_booster_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 xp_booster");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}
	}
	public void BonusWin_2_xp_booster_multiplier() 
	{
		Log.Info("Sending event BonusWin_2 xp_booster_multiplier");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		});
	}
	public void BonusWin_2_xp_booster_multiplier_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 xp_booster_multiplier");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}
	}
	/// <summary>
	/// bonus_wheel for slot 2 is independent of bonus_wheel for slot 3; each slot's state machine
	/// keeps its own state.
	/// </summary>
	public void BonusWin_2_bonus_wheel() 
	{
		Log.Info("Sending event BonusWin_2 bonus_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		});
	}
	public void BonusWin_2_bonus_wheel_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 bonus_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}
	}
	/// <summary>
	/// The send is queued through MarshalAsync with Game and is not awaited here.
	/// </summary>
	public void BonusWin_2_epic_wheel() 
	{
		Log.Info("Sending event BonusWin_2 epic_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		});
	}
	public void BonusWin_2_epic_wheel_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 epic_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}
	}
	/// <summary>
	/// Callers choose contest_booster or contest_booster_multiplier by calling the matching method;
	/// no argument selects between them.
	/// </summary>
	public void BonusWin_2_contest_booster() 
	{
		Log.Info("Sending event BonusWin_2 contest_booster");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		});
	}
	public void BonusWin_2_contest_booster_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 contest_booster");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}
	}
	/// <summary>
	/// xp_booster_timer on slot 2 travels the same asynchronous route as the other plain methods.
	/// </summary>
	public void BonusWin_2_xp_booster_timer() 
	{
		Log.Info("Sending event BonusWin_2 xp_booster_timer");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		});
	}
	public void BonusWin_2_xp_booster_timer_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 xp_booster_timer");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}
	}
	/// <summary>
	/// Here the log line precedes scheduling, so it appears even if the queued send never runs.
	/// </summary>
	public void BonusWin_2_contest_booster_multiplier() 
	{
		Log.Info("Sending event BonusWin_2 contest_booster_multiplier");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		});
	}
	public void BonusWin_2_contest_booster_multiplier_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 contest_booster_multiplier");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}
	}
	/// <summary>
	/// mega_wheel for slot 2 reads _bonusWin_2 when the delegate executes.
	/// </summary>
	public void BonusWin_2_mega_wheel() 
	{
		Log.Info("Sending event BonusWin_2 mega_wheel");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		});
	}
	public void BonusWin_2_mega_wheel_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 mega_wheel");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}
	}
	/// <summary>
	/// Each call allocates a new ParamEvent, so repeated coins calls send repeated events.
	/// </summary>
	public void BonusWin_2_coins() 
	{
		Log.Info("Sending event BonusWin_2 coins");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		});
	}
	public void BonusWin_2_coins_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2 coins");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			});
		}
		else
		{
			_bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}
	}
	/// <summary>
	/// This method targets _bonusWin_2XPDuration, the slot 2 duration state machine.
	/// </summary>
	public void BonusWin_2XPDuration_hours() 
	{
		Log.Info("Sending event BonusWin_2XPDuration hours");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		});
	}
	public void BonusWin_2XPDuration_hours_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2XPDuration hours");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		else
		{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}
	}
	/// <summary>
	/// The minutes event for slot 2 goes to the duration machine, not to _bonusWin_2.
	/// </summary>
	public void BonusWin_2XPDuration_minutes() 
	{
		Log.Info("Sending event BonusWin_2XPDuration minutes");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		});
	}
	public void BonusWin_2XPDuration_minutes_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_2XPDuration minutes");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		else
		{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}
	}
	/// <summary>
	/// Slot 1 methods read _bonusWin_1 and follow the same log-then-marshal pattern.
	/// </summary>
	public void BonusWin_1_jackpot() 
	{
		Log.Info("Sending event BonusWin_1 jackpot");
		ContextMarshaller.MarshalAsync(Game, () =>
		{
		_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		});
	}
	/// <summary>
	/// As for the other slots, marshal false sends jackpot to _bonusWin_1 directly and writes
	/// nothing to the log.
	/// </summary>
	public void BonusWin_1_jackpot_Sync(bool marshal = true) 
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_1 jackpot");
			ContextMarshaller.Marshal(Game, () =>
			{
			_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			});
		}
		else
		{
			_bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}
	}

}
}
