/*
 * Exposes one public method per string event for several child nodes' state machines, so callers
 * can change those nodes' states by calling a named method instead of building events themselves.
 * Each plain method logs the event, then hands a lambda to ContextMarshaller.MarshalAsync with
 * Game as the context. Each _Sync twin does the same through ContextMarshaller.Marshal, or, when
 * marshal is false, calls SendEvent directly on the current thread without logging. Every send
 * wraps a fixed string literal in a new ParamEvent<string> and passes it to the StateMachine of
 * one node field. The methods share only those node fields and Game, and need no particular call
 * order among themselves.
 */
using System.Linq;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;

using Solrivex.Common;

using MetroLog;

namespace Solrivex.BaseViews
{
////////////////////////////////////////////////////////////////////////////////

/// <summary>
/// Has placeholder nodes addressable from code.
/// </summary>
public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
{
#region Generated
	/// <summary>
	/// MarshalAsync's return value is discarded, so the caller gets nothing to wait on and cannot
	/// tell from this method when the event reaches the state machine.
	/// </summary>
	public void BonusWin_15_new_xp_booster()
	{
		// The log line is written on the caller's thread before the send is handed to
		// MarshalAsync, so it can appear before the state machine handles the event.
		Log.Info("Sending event BonusWin_15_new xp_booster");
		// The lambda reads _bonusWin_15_new when it runs, not when this method is called, so if
		// the field is reassigned in between, the newer node gets the event. A fresh ParamEvent is
		// built on each run.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
	}
	/// <summary>
	/// marshal defaults to true, so a bare call logs and routes through Marshal. Passing false
	/// calls SendEvent directly on the current thread.
	/// </summary>
	public void BonusWin_15_new_xp_booster_Sync(bool marshal = true)
	{
		// This flag controls both routing and logging: true logs and marshals, false does neither.
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new xp_booster");
			// Like the async form, this goes through Game's context, but uses Marshal instead of
			// MarshalAsync. Each _Sync method differs from its plain twin only in this call and
			// the optional direct path.
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		else
		{
			// This direct path writes no log line, so sends made with marshal false are absent
			// from the "Sending event" log output.
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
	}
	/// <summary>
	/// Same shape as BonusWin_15_new_xp_booster. Only the literal "xp_booster_multiplier" differs,
	/// and it goes to the same _bonusWin_15_new node.
	/// </summary>
	public void BonusWin_15_new_xp_booster_multiplier()
	{
		Log.Info("Sending event BonusWin_15_new xp_booster_multiplier");
		// The event string appears here and in the log text as separate literals, and twice more
		// in the _Sync twin. Renaming one does not change the others, so keep all four matching.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
	}
	/// <summary>
	/// Three copies of "xp_booster_multiplier" live in this method, one per branch and one in the
	/// log message.
	/// </summary>
	public void BonusWin_15_new_xp_booster_multiplier_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new xp_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		else
		{
			// The event object is constructed here on the calling thread, unlike the marshalled
			// branch, where construction happens inside the lambda.
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
	}
	/// <summary>
	/// Sends "bonus_wheel" to _bonusWin_15_new; the node and marshalling behaviour match every
	/// other _bonusWin_15_new sender here.
	/// </summary>
	public void BonusWin_15_new_bonus_wheel()
	{
		Log.Info("Sending event BonusWin_15_new bonus_wheel");
		// Example: a call logs "Sending event BonusWin_15_new bonus_wheel", then MarshalAsync is
		// given a lambda that calls _bonusWin_15_new.StateMachine.SendEvent with a ParamEvent
		// carrying "bonus_wheel".
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
	}
	/// <summary>
	/// With marshal true the call matches BonusWin_15_new_bonus_wheel except that Marshal replaces
	/// MarshalAsync.
	/// </summary>
	public void BonusWin_15_new_bonus_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new bonus_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		else
		{
			// Unlogged direct send of "bonus_wheel"; nothing here checks that the node or its
			// StateMachine is non-null before dereferencing.
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
	}
	/// <summary>
	/// Sends "epic_wheel" to _bonusWin_15_new through MarshalAsync after logging.
	/// </summary>
	public void BonusWin_15_new_epic_wheel()
	{
		Log.Info("Sending event BonusWin_15_new epic_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
	}
	/// <summary>
	/// Example: BonusWin_15_new_epic_wheel_Sync(false) skips the log and the marshaller and calls
	/// SendEvent with "epic_wheel" immediately.
	/// </summary>
	public void BonusWin_15_new_epic_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new epic_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		else
		{
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
	}
	/// <summary>
	/// Sends "contest_booster" to _bonusWin_15_new; like the rest, it carries no argument beyond
	/// the fixed event name.
	/// </summary>
	public void BonusWin_15_new_contest_booster()
	{
		Log.Info("Sending event BonusWin_15_new contest_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
	}
	/// <summary>
	/// marshal picks between a logged Marshal call and an unlogged direct SendEvent for
	/// "contest_booster".
	/// </summary>
	public void BonusWin_15_new_contest_booster_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new contest_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		else
		{
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
	}
	/// <summary>
	/// Sends "xp_booster_timer" to _bonusWin_15_new through MarshalAsync after logging.
	/// </summary>
	public void BonusWin_15_new_xp_booster_timer()
	{
		Log.Info("Sending event BonusWin_15_new xp_booster_timer");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
	}
	/// <summary>
	/// Synchronous counterpart for "xp_booster_timer"; the false branch is the only path here that
	/// skips both the log and the marshaller.
	/// </summary>
	public void BonusWin_15_new_xp_booster_timer_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new xp_booster_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		else
		{
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
	}
	/// <summary>
	/// Sends "contest_booster_multiplier" to _bonusWin_15_new; the name and literal are long, so a
	/// typo in one copy would still compile.
	/// </summary>
	public void BonusWin_15_new_contest_booster_multiplier()
	{
		Log.Info("Sending event BonusWin_15_new contest_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
	}
	/// <summary>
	/// Both branches send the same "contest_booster_multiplier" literal; only routing and logging
	/// differ.
	/// </summary>
	public void BonusWin_15_new_contest_booster_multiplier_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new contest_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		else
		{
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
	}
	/// <summary>
	/// Sends "mega_wheel" to _bonusWin_15_new via MarshalAsync.
	/// </summary>
	public void BonusWin_15_new_mega_wheel()
	{
		Log.Info("Sending event BonusWin_15_new mega_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
	}
	/// <summary>
	/// With the default argument this logs and uses Marshal; with false it calls SendEvent directly
	/// with "mega_wheel".
	/// </summary>
	public void BonusWin_15_new_mega_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new mega_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		else
		{
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
	}
	/// <summary>
	/// "coins" is the last of nine events sent to _bonusWin_15_new in this file, and none of those
	/// nine is "jackpot".
	/// </summary>
	public void BonusWin_15_new_coins()
	{
		Log.Info("Sending event BonusWin_15_new coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
	}
	/// <summary>
	/// Example: BonusWin_15_new_coins_Sync() logs "Sending event BonusWin_15_new coins" and passes
	/// the SendEvent lambda to Marshal with Game.
	/// </summary>
	public void BonusWin_15_new_coins_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_new coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		else
		{
			_bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
	}
	/// <summary>
	/// Targets a different node, _bonusWin_15_newXPDuration, so "hours" goes to that node's own
	/// state machine and leaves _bonusWin_15_new untouched.
	/// </summary>
	public void BonusWin_15_newXPDuration_hours()
	{
		Log.Info("Sending event BonusWin_15_newXPDuration hours");
		// The log text names the XPDuration node so these sends can be told apart from those to
		// _bonusWin_15_new.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
	}
	/// <summary>
	/// Synchronous or unmarshalled send of "hours" to _bonusWin_15_newXPDuration.
	/// </summary>
	public void BonusWin_15_newXPDuration_hours_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_newXPDuration hours");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		else
		{
			_bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
	}
	/// <summary>
	/// Sends "minutes" to _bonusWin_15_newXPDuration, the second of the two events this file
	/// defines for that node.
	/// </summary>
	public void BonusWin_15_newXPDuration_minutes()
	{
		Log.Info("Sending event BonusWin_15_newXPDuration minutes");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
	}
	/// <summary>
	/// With marshal false, "minutes" reaches _bonusWin_15_newXPDuration directly and without a log
	/// entry.
	/// </summary>
	public void BonusWin_15_newXPDuration_minutes_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_15_newXPDuration minutes");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}
		else
		{
			_bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
	}
	/// <summary>
	/// Starts the senders for _bonusWin_14_new, which in this file cover ten events: "jackpot" plus
	/// the same nine sent to _bonusWin_15_new.
	/// </summary>
	public void BonusWin_14_new_jackpot()
	{
		Log.Info("Sending event BonusWin_14_new jackpot");
		// Same routing as the _bonusWin_15_new senders, but the lambda reads _bonusWin_14_new when
		// it runs.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
	}
	/// <summary>
	/// Logged Marshal route by default, unlogged direct SendEvent of "jackpot" when marshal is
	/// false.
	/// </summary>
	public void BonusWin_14_new_jackpot_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new jackpot");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
	}
	/// <summary>
	/// Sends "xp_booster" to _bonusWin_14_new. It shares the literal with the _bonusWin_15_new
	/// version, but each goes to its own node's state machine.
	/// </summary>
	public void BonusWin_14_new_xp_booster()
	{
		Log.Info("Sending event BonusWin_14_new xp_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
	}
	public void BonusWin_14_new_xp_booster_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new xp_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
	}
	/// <summary>
	/// Sends "xp_booster_multiplier" to _bonusWin_14_new after logging.
	/// </summary>
	public void BonusWin_14_new_xp_booster_multiplier()
	{
		Log.Info("Sending event BonusWin_14_new xp_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
	}
	public void BonusWin_14_new_xp_booster_multiplier_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new xp_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
	}
	/// <summary>
	/// Sends "bonus_wheel" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_bonus_wheel()
	{
		Log.Info("Sending event BonusWin_14_new bonus_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
	}
	public void BonusWin_14_new_bonus_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new bonus_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
	}
	/// <summary>
	/// Sends "epic_wheel" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_epic_wheel()
	{
		Log.Info("Sending event BonusWin_14_new epic_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
	}
	public void BonusWin_14_new_epic_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new epic_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
	}
	/// <summary>
	/// Sends "contest_booster" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_contest_booster()
	{
		Log.Info("Sending event BonusWin_14_new contest_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
	}
	public void BonusWin_14_new_contest_booster_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new contest_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
	}
	/// <summary>
	/// Sends "xp_booster_timer" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_xp_booster_timer()
	{
		Log.Info("Sending event BonusWin_14_new xp_booster_timer");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
	}
	public void BonusWin_14_new_xp_booster_timer_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new xp_booster_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
	}
	/// <summary>
	/// Sends "contest_booster_multiplier" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_contest_booster_multiplier()
	{
		Log.Info("Sending event BonusWin_14_new contest_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
	}
	public void BonusWin_14_new_contest_booster_multiplier_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new contest_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
	}
	/// <summary>
	/// Sends "mega_wheel" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_mega_wheel()
	{
		Log.Info("Sending event BonusWin_14_new mega_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
	}
	public void BonusWin_14_new_mega_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new mega_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
	}
	/// <summary>
	/// Sends "coins" to _bonusWin_14_new via MarshalAsync.
	/// </summary>
	public void BonusWin_14_new_coins()
	{
		Log.Info("Sending event BonusWin_14_new coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
	}
	/// <summary>
	/// Example: BonusWin_14_new_coins_Sync(false) immediately calls
	/// _bonusWin_14_new.StateMachine.SendEvent with "coins". BonusWin_14_new_coins_Sync() first
	/// logs "Sending event BonusWin_14_new coins", then routes the same call through Marshal.
	/// </summary>
	public void BonusWin_14_new_coins_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_new coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		else
		{
			_bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
	}
	/// <summary>
	/// Sends "hours" to _bonusWin_14_newXPDuration, a separate node from _bonusWin_14_new.
	/// </summary>
	public void BonusWin_14_newXPDuration_hours()
	{
		Log.Info("Sending event BonusWin_14_newXPDuration hours");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
	}
	public void BonusWin_14_newXPDuration_hours_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_newXPDuration hours");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		else
		{
			_bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
	}
	/// <summary>
	/// Sends "minutes" to _bonusWin_14_newXPDuration via MarshalAsync.
	/// </summary>
	public void BonusWin_14_newXPDuration_minutes()
	{
		Log.Info("Sending event BonusWin_14_newXPDuration minutes");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
	}
	public void BonusWin_14_newXPDuration_minutes_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_14_newXPDuration minutes");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}
		else
		{
			_bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
	}
	/// <summary>
	/// Starts the senders for _bonusWin_13_new, which in this file cover "jackpot" through
	/// "xp_booster_timer", seven events in all.
	/// </summary>
	public void BonusWin_13_new_jackpot()
	{
		Log.Info("Sending event BonusWin_13_new jackpot");
		// The lambda reads _bonusWin_13_new only when the marshaller runs it.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
	}
	public void BonusWin_13_new_jackpot_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_13_new jackpot");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}
		else
		{
			_bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
	}
	/// <summary>
	/// Sends "xp_booster" to _bonusWin_13_new via MarshalAsync.
	/// </summary>
	public void BonusWin_13_new_xp_booster()
	{
		Log.Info("Sending event BonusWin_13_new xp_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
	}
	public void BonusWin_13_new_xp_booster_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_13_new xp_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		else
		{
			_bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
	}
	/// <summary>
	/// Sends "xp_booster_multiplier" to _bonusWin_13_new via MarshalAsync.
	/// </summary>
	public void BonusWin_13_new_xp_booster_multiplier()
	{
		Log.Info("Sending event BonusWin_13_new xp_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
	}
	public void BonusWin_13_new_xp_booster_multiplier_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_13_new xp_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		else
		{
			_bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
	}
	/// <summary>
	/// Sends "bonus_wheel" to _bonusWin_13_new via MarshalAsync.
	/// </summary>
	public void BonusWin_13_new_bonus_wheel()
	{
		Log.Info("Sending event BonusWin_13_new bonus_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
	}
	public void BonusWin_13_new_bonus_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_13_new bonus_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		else
		{
			_bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
	}
	/// <summary>
	/// Sends "epic_wheel" to _bonusWin_13_new via MarshalAsync.
	/// </summary>
	public void BonusWin_13_new_epic_wheel()
	{
		Log.Info("Sending event BonusWin_13_new epic_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
	}
	public void BonusWin_13_new_epic_wheel_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_13_new epic_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		else
		{
			_bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
	}
	/// <summary>
	/// Sends "contest_booster" to _bonusWin_13_new via MarshalAsync.
	/// </summary>
	public void BonusWin_13_new_contest_booster()
	{
		Log.Info("Sending event BonusWin_13_new contest_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
	}
	public void BonusWin_13_new_contest_booster_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event BonusWin_13_new contest_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		else
		{
			_bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
	}
	/// <summary>
	/// Only this async form exists for "xp_booster_timer" on _bonusWin_13_new among these members,
	/// so this event is always logged and always goes through MarshalAsync with Game.
	/// </summary>
	public void BonusWin_13_new_xp_booster_timer()
	{
		Log.Info("Sending event BonusWin_13_new xp_booster_timer");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
	}
#endregion
}

////////////////////////////////////////////////////////////////////////////////
} // Solrivex.BaseViews
