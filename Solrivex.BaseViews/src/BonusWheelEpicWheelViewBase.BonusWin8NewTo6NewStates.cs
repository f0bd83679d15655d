/*
 * Gives callers one named method per event for three bonus-win state machines (8, 7 and 6 "new")
 * and their XPDuration companions, which only ever receive "hours" or "minutes". Each method wraps
 * the event name in a new ParamEvent<string> and sends it to the StateMachine of the matching
 * field. The plain methods log and pass the send to Pulse.ContextMarshaller.MarshalAsync with Game
 * as the context. The _Sync methods take a marshal flag: true logs and uses
 * Pulse.ContextMarshaller.Marshal, false sends at once on the calling thread with no log line. The
 * methods share only these fields and Game, and nothing here requires them to be called in any
 * order.
 */
#pragma warning disable

using MetroLog;
using Pulse;
using Pulse.Events;

namespace Solrivex.BaseViews {
public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node {

	/// <summary>
	/// With the default marshal = true, BonusWin_8_new_contest_booster_Sync() logs and sends
	/// "contest_booster" through Marshal. BonusWin_8_new_contest_booster_Sync(false) skips both the
	/// log and the marshaller.
	/// </summary>
	public void BonusWin_8_new_contest_booster_Sync(bool marshal = true) {
		// The flag is the only branch. Both arms send the same event name to the same machine, so
		// they differ only in how the send is dispatched and whether it is logged.
		if (marshal) {
			Log.Info("Sending event BonusWin_8_new contest_booster");
			// The lambda captures this, not the node, so _bonusWin_8_new is read when the lambda
			// runs. It sees whatever the field holds at that moment.
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		else {
			// Here SendEvent is called directly, so any exception it throws goes straight to this
			// method's caller instead of through the marshaller.
			_bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
	}

	/// <summary>
	/// The log line is written before MarshalAsync is called, so a log entry can appear before the
	/// machine has received the event.
	/// </summary>
	public void BonusWin_8_new_xp_booster_timer() {
		Log.Info("Sending event BonusWin_8_new xp_booster_timer");
		// Nothing from MarshalAsync is kept or returned. The caller has no handle to wait on the
		// send or to see whether it failed.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
	}

	/// <summary>
	/// Sends the same "xp_booster_timer" event as the method above, but the caller chooses the
	/// dispatch: logged Marshal by default, or an unlogged direct send when marshal is false.
	/// </summary>
	public void BonusWin_8_new_xp_booster_timer_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_8_new xp_booster_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		else {
			// The unmarshalled arm writes no log line, so sends made with marshal = false leave no
			// "Sending event" entry.
			_bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
	}

	/// <summary>
	/// The event name appears twice, in the log text and in the ParamEvent. Renaming one without
	/// the other makes the log disagree with what the machine receives.
	/// </summary>
	public void BonusWin_8_new_contest_booster_multiplier() {
		Log.Info("Sending event BonusWin_8_new contest_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
	}

	/// <summary>
	/// A call such as BonusWin_8_new_contest_booster_multiplier_Sync(false) reaches the direct send
	/// in the else arm below.
	/// </summary>
	public void BonusWin_8_new_contest_booster_multiplier_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_8_new contest_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		else {
			// A new ParamEvent is built on every call in each arm, so no event object is shared
			// between sends.
			_bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
	}

	/// <summary>
	/// Queues "mega_wheel" for _bonusWin_8_new through MarshalAsync and returns without waiting for
	/// it to be sent.
	/// </summary>
	public void BonusWin_8_new_mega_wheel() {
		Log.Info("Sending event BonusWin_8_new mega_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
	}

	/// <summary>
	/// The default value of marshal makes a bare call behave like the logged, marshalled path. Only
	/// an explicit false takes the direct path.
	/// </summary>
	public void BonusWin_8_new_mega_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_8_new mega_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		else {
			// The field is read here on the calling thread, at the time of the call, unlike the
			// marshalled arm, which reads it when the lambda runs.
			_bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
	}

	/// <summary>
	/// Targets _bonusWin_8_new with "coins". The XPDuration machine beside it receives only the
	/// time-unit events below.
	/// </summary>
	public void BonusWin_8_new_coins() {
		Log.Info("Sending event BonusWin_8_new coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
	}

	/// <summary>
	/// Both arms send "coins" to _bonusWin_8_new. With marshal true the send goes through Marshal
	/// after a log line; with false it happens here without one.
	/// </summary>
	public void BonusWin_8_new_coins_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_8_new coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		else {
			_bonusWin_8_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
	}

	/// <summary>
	/// Switches target to _bonusWin_8_newXPDuration, a separate field with its own StateMachine.
	/// Events sent here never reach _bonusWin_8_new.
	/// </summary>
	public void BonusWin_8_newXPDuration_hours() {
		Log.Info("Sending event BonusWin_8_newXPDuration hours");
		// The log text joins the group name and the event with a space, "BonusWin_8_newXPDuration
		// hours", which matches the method name with its underscore replaced.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
	}

	/// <summary>
	/// Sends "hours" to the XPDuration machine; the marshal flag chooses between logged Marshal and
	/// a direct unlogged send, as in the other _Sync methods.
	/// </summary>
	public void BonusWin_8_newXPDuration_hours_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_8_newXPDuration hours");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		else {
			// Direct send of "hours" with no context switch. The event is processed by SendEvent
			// in the caller's context before this method returns.
			_bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
	}

	/// <summary>
	/// The "minutes" companion of the hours method above. Same machine, same MarshalAsync dispatch,
	/// and only the event string changes.
	/// </summary>
	public void BonusWin_8_newXPDuration_minutes() {
		Log.Info("Sending event BonusWin_8_newXPDuration minutes");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
	}

	/// <summary>
	/// Passing false sends "minutes" straight to _bonusWin_8_newXPDuration. The default true logs
	/// and goes through Marshal with Game.
	/// </summary>
	public void BonusWin_8_newXPDuration_minutes_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_8_newXPDuration minutes");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}
		else {
			_bonusWin_8_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
	}

	/// <summary>
	/// Starts the _bonusWin_7_new group, which offers the same event names as the 8 group plus
	/// "jackpot", "xp_booster", "xp_booster_multiplier", "bonus_wheel" and "epic_wheel".
	/// </summary>
	public void BonusWin_7_new_jackpot() {
		Log.Info("Sending event BonusWin_7_new jackpot");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
	}

	/// <summary>
	/// BonusWin_7_new_jackpot_Sync() logs "Sending event BonusWin_7_new jackpot" and calls Marshal.
	/// With false it only calls SendEvent.
	/// </summary>
	public void BonusWin_7_new_jackpot_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new jackpot");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
	}

	/// <summary>
	/// Sends "xp_booster", which is a different string from "xp_booster_timer" and
	/// "xp_booster_multiplier", so each needs its own method.
	/// </summary>
	public void BonusWin_7_new_xp_booster() {
		Log.Info("Sending event BonusWin_7_new xp_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
	}

	/// <summary>
	/// Choose marshal = false only when calling SendEvent on the current thread is acceptable,
	/// because that arm bypasses ContextMarshaller entirely.
	/// </summary>
	public void BonusWin_7_new_xp_booster_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new xp_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
	}

	/// <summary>
	/// Queues "xp_booster_multiplier" for _bonusWin_7_new. No value travels with it; the event
	/// carries only its name.
	/// </summary>
	public void BonusWin_7_new_xp_booster_multiplier() {
		Log.Info("Sending event BonusWin_7_new xp_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
	}

	/// <summary>
	/// Mirrors the async method above. The flag's true arm also logs; the false arm sends silently.
	/// </summary>
	public void BonusWin_7_new_xp_booster_multiplier_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new xp_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
	}

	/// <summary>
	/// Sends "bonus_wheel" to _bonusWin_7_new through MarshalAsync, and returns as soon as the
	/// lambda has been handed over.
	/// </summary>
	public void BonusWin_7_new_bonus_wheel() {
		Log.Info("Sending event BonusWin_7_new bonus_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
	}

	/// <summary>
	/// Both arms build an identical ParamEvent for "bonus_wheel", so switching the flag changes the
	/// dispatch path, not the event.
	/// </summary>
	public void BonusWin_7_new_bonus_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new bonus_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
	}

	/// <summary>
	/// Queues "epic_wheel" for _bonusWin_7_new, using the same MarshalAsync path as every plain
	/// method in this file.
	/// </summary>
	public void BonusWin_7_new_epic_wheel() {
		Log.Info("Sending event BonusWin_7_new epic_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
	}

	/// <summary>
	/// With marshal true the send runs through Marshal with Game as its context; with false the
	/// event goes straight to the machine.
	/// </summary>
	public void BonusWin_7_new_epic_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new epic_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
	}

	/// <summary>
	/// Same event name, "contest_booster", as the 8 group, but aimed at _bonusWin_7_new, so only
	/// that machine receives it.
	/// </summary>
	public void BonusWin_7_new_contest_booster() {
		Log.Info("Sending event BonusWin_7_new contest_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
	}

	/// <summary>
	/// BonusWin_7_new_contest_booster_Sync(false) produces no log entry, unlike every marshalled
	/// path.
	/// </summary>
	public void BonusWin_7_new_contest_booster_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new contest_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
	}

	/// <summary>
	/// Queues "xp_booster_timer" for _bonusWin_7_new and does not wait for the send.
	/// </summary>
	public void BonusWin_7_new_xp_booster_timer() {
		Log.Info("Sending event BonusWin_7_new xp_booster_timer");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
	}

	/// <summary>
	/// Three outcomes follow from the flag and the method choice: an async queue, a Marshal call,
	/// or a direct send. This method offers the last two.
	/// </summary>
	public void BonusWin_7_new_xp_booster_timer_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new xp_booster_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
	}

	/// <summary>
	/// Sends "contest_booster_multiplier" through MarshalAsync. The log text and the event name
	/// must stay in step if either is edited.
	/// </summary>
	public void BonusWin_7_new_contest_booster_multiplier() {
		Log.Info("Sending event BonusWin_7_new contest_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
	}

	/// <summary>
	/// Default true logs and marshals; false skips the log and sends directly to _bonusWin_7_new.
	/// </summary>
	public void BonusWin_7_new_contest_booster_multiplier_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new contest_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
	}

	/// <summary>
	/// Queues "mega_wheel" for _bonusWin_7_new. The 6 and 8 groups each have a method of the same
	/// form for their own field.
	/// </summary>
	public void BonusWin_7_new_mega_wheel() {
		Log.Info("Sending event BonusWin_7_new mega_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
	}

	/// <summary>
	/// Both arms address _bonusWin_7_new, so the event reaches the same machine whatever the flag.
	/// </summary>
	public void BonusWin_7_new_mega_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new mega_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
	}

	/// <summary>
	/// Sends "coins" to _bonusWin_7_new via MarshalAsync with Game as the marshalling context.
	/// </summary>
	public void BonusWin_7_new_coins() {
		Log.Info("Sending event BonusWin_7_new coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
	}

	/// <summary>
	/// A flag of false calls SendEvent inline, so its work happens before this method returns.
	/// </summary>
	public void BonusWin_7_new_coins_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_new coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		else {
			_bonusWin_7_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
	}

	/// <summary>
	/// Targets _bonusWin_7_newXPDuration rather than _bonusWin_7_new, and sends the "hours" unit
	/// event through MarshalAsync.
	/// </summary>
	public void BonusWin_7_newXPDuration_hours() {
		Log.Info("Sending event BonusWin_7_newXPDuration hours");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
	}

	/// <summary>
	/// Same "hours" event with a caller-chosen dispatch: logged Marshal, or an unlogged direct
	/// send.
	/// </summary>
	public void BonusWin_7_newXPDuration_hours_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_newXPDuration hours");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		else {
			_bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
	}

	/// <summary>
	/// Queues "minutes" for _bonusWin_7_newXPDuration, the counterpart of the hours method above.
	/// </summary>
	public void BonusWin_7_newXPDuration_minutes() {
		Log.Info("Sending event BonusWin_7_newXPDuration minutes");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
	}

	/// <summary>
	/// Passing false sends "minutes" to the XPDuration machine at once and writes nothing to the
	/// log.
	/// </summary>
	public void BonusWin_7_newXPDuration_minutes_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_7_newXPDuration minutes");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
		}
		else {
			_bonusWin_7_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
	}

	/// <summary>
	/// Starts the _bonusWin_6_new group, whose events carry the same names as the 7 group's, routed
	/// to the 6 field.
	/// </summary>
	public void BonusWin_6_new_jackpot() {
		Log.Info("Sending event BonusWin_6_new jackpot");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
	}

	/// <summary>
	/// BonusWin_6_new_jackpot_Sync() logs and uses Marshal. Passing false calls SendEvent directly
	/// on _bonusWin_6_new.
	/// </summary>
	public void BonusWin_6_new_jackpot_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new jackpot");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
	}

	/// <summary>
	/// Queues "xp_booster" for _bonusWin_6_new through MarshalAsync.
	/// </summary>
	public void BonusWin_6_new_xp_booster() {
		Log.Info("Sending event BonusWin_6_new xp_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
	}

	/// <summary>
	/// Both arms send "xp_booster". Only the marshal flag decides whether Marshal and the log line
	/// are involved.
	/// </summary>
	public void BonusWin_6_new_xp_booster_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new xp_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
	}

	/// <summary>
	/// Queues "xp_booster_multiplier" for _bonusWin_6_new; the event carries only its name.
	/// </summary>
	public void BonusWin_6_new_xp_booster_multiplier() {
		Log.Info("Sending event BonusWin_6_new xp_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
	}

	/// <summary>
	/// Unlogged when marshal is false; logged and marshalled through Game otherwise.
	/// </summary>
	public void BonusWin_6_new_xp_booster_multiplier_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new xp_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
	}

	/// <summary>
	/// Sends "bonus_wheel" to _bonusWin_6_new without waiting for delivery.
	/// </summary>
	public void BonusWin_6_new_bonus_wheel() {
		Log.Info("Sending event BonusWin_6_new bonus_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
	}

	/// <summary>
	/// The flag selects between Marshal and an inline SendEvent, and both arms build the same
	/// "bonus_wheel" event.
	/// </summary>
	public void BonusWin_6_new_bonus_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new bonus_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
	}

	/// <summary>
	/// Queues "epic_wheel" for _bonusWin_6_new through MarshalAsync with Game.
	/// </summary>
	public void BonusWin_6_new_epic_wheel() {
		Log.Info("Sending event BonusWin_6_new epic_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
	}

	/// <summary>
	/// BonusWin_6_new_epic_wheel_Sync(false) bypasses the marshaller and the log.
	/// </summary>
	public void BonusWin_6_new_epic_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new epic_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
	}

	/// <summary>
	/// Sends "contest_booster" to _bonusWin_6_new only; the 7 and 8 machines are untouched.
	/// </summary>
	public void BonusWin_6_new_contest_booster() {
		Log.Info("Sending event BonusWin_6_new contest_booster");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
	}

	/// <summary>
	/// Default true logs, then calls Marshal; false sends directly.
	/// </summary>
	public void BonusWin_6_new_contest_booster_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new contest_booster");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
	}

	/// <summary>
	/// Queues "xp_booster_timer" for _bonusWin_6_new and returns at once.
	/// </summary>
	public void BonusWin_6_new_xp_booster_timer() {
		Log.Info("Sending event BonusWin_6_new xp_booster_timer");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
	}

	/// <summary>
	/// Both arms target _bonusWin_6_new with "xp_booster_timer"; only the dispatch differs.
	/// </summary>
	public void BonusWin_6_new_xp_booster_timer_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new xp_booster_timer");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
	}

	/// <summary>
	/// Sends "contest_booster_multiplier" to _bonusWin_6_new through MarshalAsync.
	/// </summary>
	public void BonusWin_6_new_contest_booster_multiplier() {
		Log.Info("Sending event BonusWin_6_new contest_booster_multiplier");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
	}

	/// <summary>
	/// The false arm gives no log trace of the send, which matters when reading logs to follow the
	/// machine's events.
	/// </summary>
	public void BonusWin_6_new_contest_booster_multiplier_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new contest_booster_multiplier");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
	}

	/// <summary>
	/// Queues "mega_wheel" for _bonusWin_6_new.
	/// </summary>
	public void BonusWin_6_new_mega_wheel() {
		Log.Info("Sending event BonusWin_6_new mega_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
	}

	/// <summary>
	/// Logged Marshal by default; an inline, unlogged SendEvent when marshal is false.
	/// </summary>
	public void BonusWin_6_new_mega_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new mega_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
	}

	/// <summary>
	/// Sends "coins" to _bonusWin_6_new via MarshalAsync.
	/// </summary>
	public void BonusWin_6_new_coins() {
		Log.Info("Sending event BonusWin_6_new coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
	}

	/// <summary>
	/// Both arms send "coins"; the flag picks Marshal with a log, or a direct send without one.
	/// </summary>
	public void BonusWin_6_new_coins_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_new coins");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}
		else {
			_bonusWin_6_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
	}

	/// <summary>
	/// Targets _bonusWin_6_newXPDuration with the "hours" unit event through MarshalAsync.
	/// </summary>
	public void BonusWin_6_newXPDuration_hours() {
		Log.Info("Sending event BonusWin_6_newXPDuration hours");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
	}

	/// <summary>
	/// Sends "hours" to _bonusWin_6_newXPDuration. The default true logs and marshals; false sends
	/// inline.
	/// </summary>
	public void BonusWin_6_newXPDuration_hours_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event BonusWin_6_newXPDuration hours");
			Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
		}
		else {
			// Inline send with no log: the event is handled in the caller's context before the
			// method returns.
			_bonusWin_6_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
	}
}
}
