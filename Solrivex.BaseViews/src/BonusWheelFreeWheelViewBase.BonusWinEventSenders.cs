/*
 * Sends fixed string events to the state machines of the bonus-win nodes held by this partial
 * class, with one small method per node and event. Each method creates a new ParamEvent<string>
 * whose only payload is a literal such as "coins" or "mega_wheel", and passes it to SendEvent on
 * the StateMachine of one field. Nothing is returned, checked or stored. Fields named _bonusWin_N
 * receive reward-kind strings, while each matching _bonusWin_NXPDuration field receives only
 * "hours" or "minutes". Every method has a twin with a 2 suffix whose body is identical, so either
 * one produces the same event.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase : Node
	{
		/// <summary>
		/// Sends "epic_wheel" to the state machine of _bonusWin_13. The field and its StateMachine
		/// are read without a null check, so both must be assigned before this runs; otherwise the
		/// call throws a NullReferenceException.
		/// </summary>
		private void SendBonusWin13EpicWheel()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		/// <summary>
		/// Uses the same field and literal as SendBonusWin13EpicWheel. Editing one body does not
		/// change the other, so the two would then send different events.
		/// </summary>
		private void SendBonusWin13EpicWheel2()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		/// <summary>
		/// The literal is the event's whole payload and the compiler does not check it. A
		/// misspelled string still builds and simply sends a different event name, so copy it
		/// exactly when adding a method of this shape.
		/// </summary>
		private void SendBonusWin13ContestBooster()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		/// <summary>
		/// Has the same body as SendBonusWin13ContestBooster: each call creates one new
		/// ParamEvent&lt;string&gt; holding "contest_booster".
		/// </summary>
		private void SendBonusWin13ContestBooster2()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		/// <summary>
		/// "xp_booster_timer" goes to the main _bonusWin_13 node. The "hours" and "minutes" units
		/// for the XP duration go to the separate _bonusWin_13XPDuration node further down.
		/// </summary>
		private void SendBonusWin13XpBoosterTimer()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin13XpBoosterTimer2()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		/// <summary>
		/// "contest_booster_multiplier" is a different string from "contest_booster". They are
		/// separate events even though one name contains the other.
		/// </summary>
		private void SendBonusWin13ContestBoosterMultiplier()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin13ContestBoosterMultiplier2()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_13 only. Each field gets its own copy of this method, so
		/// a new node needs new methods rather than a parameter.
		/// </summary>
		private void SendBonusWin13MegaWheel()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin13MegaWheel2()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		/// <summary>
		/// Trace: a call creates new ParamEvent&lt;string&gt;("coins") and hands it to
		/// _bonusWin_13.StateMachine.SendEvent. The method returns void, so the caller learns
		/// nothing here about how the event was handled.
		/// </summary>
		private void SendBonusWin13Coins()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin13Coins2()
		{
			_bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		/// <summary>
		/// Targets _bonusWin_13XPDuration rather than _bonusWin_13. Sending "hours" here therefore
		/// reaches a different state machine from the one that received the reward events above.
		/// </summary>
		private void SendBonusWin13XPDurationHours()
		{
			_bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin13XPDurationHours2()
		{
			_bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		/// <summary>
		/// "minutes" is the other unit sent to the duration node. The unit methods touch only
		/// _bonusWin_13XPDuration and never _bonusWin_13 itself.
		/// </summary>
		private void SendBonusWin13XPDurationMinutes()
		{
			_bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		private void SendBonusWin13XPDurationMinutes2()
		{
			_bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		/// <summary>
		/// Begins the _bonusWin_12 group, which sends ten distinct strings from "jackpot" through
		/// "coins". _bonusWin_11, _bonusWin_10, _bonusWin_9 and _bonusWin_8 use the same ten
		/// strings.
		/// </summary>
		private void SendBonusWin12Jackpot()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin12Jackpot2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		/// <summary>
		/// "xp_booster" and "xp_booster_multiplier" differ only by a suffix. Choose the method by
		/// the exact string the state machine should receive, not by the shared prefix.
		/// </summary>
		private void SendBonusWin12XpBooster()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin12XpBooster2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin12XpBoosterMultiplier()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin12XpBoosterMultiplier2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		/// <summary>
		/// Each call creates a fresh event object, so repeated calls send separate events rather
		/// than reusing one instance.
		/// </summary>
		private void SendBonusWin12BonusWheel()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin12BonusWheel2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin12EpicWheel()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin12EpicWheel2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin12ContestBooster()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin12ContestBooster2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		/// <summary>
		/// Sends the same "xp_booster_timer" string as the _bonusWin_13 version, only to
		/// _bonusWin_12. The field, not the string, tells the two methods apart.
		/// </summary>
		private void SendBonusWin12XpBoosterTimer()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin12XpBoosterTimer2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin12ContestBoosterMultiplier()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin12ContestBoosterMultiplier2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin12MegaWheel()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin12MegaWheel2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		/// <summary>
		/// "coins" goes to _bonusWin_12, while hour and minute units for this node go to
		/// _bonusWin_12XPDuration in the next two pairs.
		/// </summary>
		private void SendBonusWin12Coins()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin12Coins2()
		{
			_bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		/// <summary>
		/// Reads _bonusWin_12XPDuration. That field is separate from _bonusWin_12 and must be
		/// assigned on its own before this call.
		/// </summary>
		private void SendBonusWin12XPDurationHours()
		{
			_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin12XPDurationHours2()
		{
			_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		/// <summary>
		/// Has the same shape as the "hours" sender above. Only the literal differs, so the
		/// duration node tells the unit apart by this string alone.
		/// </summary>
		private void SendBonusWin12XPDurationMinutes()
		{
			_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		private void SendBonusWin12XPDurationMinutes2()
		{
			_bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		/// <summary>
		/// Begins the _bonusWin_11 group. It is a copy of the _bonusWin_12 group with only the
		/// field changed, so renaming an event string means editing it in every group.
		/// </summary>
		private void SendBonusWin11Jackpot()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin11Jackpot2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin11XpBooster()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin11XpBooster2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		/// <summary>
		/// "xp_booster_multiplier" for _bonusWin_11. This literal recurs in every reward group from
		/// _bonusWin_12 down to _bonusWin_8.
		/// </summary>
		private void SendBonusWin11XpBoosterMultiplier()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin11XpBoosterMultiplier2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin11BonusWheel()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin11BonusWheel2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin11EpicWheel()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin11EpicWheel2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		/// <summary>
		/// Sends "contest_booster" to _bonusWin_11. As elsewhere, the event carries no amount or
		/// index, only the string.
		/// </summary>
		private void SendBonusWin11ContestBooster()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin11ContestBooster2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin11XpBoosterTimer()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin11XpBoosterTimer2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin11ContestBoosterMultiplier()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin11ContestBoosterMultiplier2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_11. If _bonusWin_11.StateMachine is null when this runs,
		/// the call throws a NullReferenceException.
		/// </summary>
		private void SendBonusWin11MegaWheel()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin11MegaWheel2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin11Coins()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin11Coins2()
		{
			_bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		/// <summary>
		/// Duration units for _bonusWin_11 go to _bonusWin_11XPDuration. A unit string sent to
		/// _bonusWin_11 by mistake would reach the reward state machine instead.
		/// </summary>
		private void SendBonusWin11XPDurationHours()
		{
			_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin11XPDurationHours2()
		{
			_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin11XPDurationMinutes()
		{
			_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		private void SendBonusWin11XPDurationMinutes2()
		{
			_bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		/// <summary>
		/// Begins the _bonusWin_10 group, which mirrors the groups above with the field set to
		/// _bonusWin_10.
		/// </summary>
		private void SendBonusWin10Jackpot()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin10Jackpot2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin10XpBooster()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin10XpBooster2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin10XpBoosterMultiplier()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin10XpBoosterMultiplier2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_10. Each call builds a new
		/// ParamEvent&lt;string&gt;("bonus_wheel") and passes it straight to SendEvent.
		/// </summary>
		private void SendBonusWin10BonusWheel()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin10BonusWheel2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin10EpicWheel()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin10EpicWheel2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin10ContestBooster()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin10ContestBooster2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		/// <summary>
		/// "xp_booster_timer" for _bonusWin_10. The matching hours and minutes for this node go to
		/// _bonusWin_10XPDuration.
		/// </summary>
		private void SendBonusWin10XpBoosterTimer()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin10XpBoosterTimer2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin10ContestBoosterMultiplier()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin10ContestBoosterMultiplier2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin10MegaWheel()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin10MegaWheel2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_10. Its twin SendBonusWin10Coins2 sends exactly the same
		/// event.
		/// </summary>
		private void SendBonusWin10Coins()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin10Coins2()
		{
			_bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin10XPDurationHours()
		{
			_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin10XPDurationHours2()
		{
			_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		/// <summary>
		/// Sends "minutes" to _bonusWin_10XPDuration, the last duration sender for this node.
		/// </summary>
		private void SendBonusWin10XPDurationMinutes()
		{
			_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		private void SendBonusWin10XPDurationMinutes2()
		{
			_bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		/// <summary>
		/// Begins the _bonusWin_9 group, with the same ten reward strings routed to _bonusWin_9.
		/// </summary>
		private void SendBonusWin9Jackpot()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin9Jackpot2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin9XpBooster()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin9XpBooster2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin9XpBoosterMultiplier()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin9XpBoosterMultiplier2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin9BonusWheel()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin9BonusWheel2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		/// <summary>
		/// "epic_wheel" for _bonusWin_9. The same literal is sent by the epic-wheel methods of
		/// every reward group in this file.
		/// </summary>
		private void SendBonusWin9EpicWheel()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin9EpicWheel2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin9ContestBooster()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin9ContestBooster2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin9XpBoosterTimer()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin9XpBoosterTimer2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		/// <summary>
		/// "contest_booster_multiplier" for _bonusWin_9. This string differs from
		/// "xp_booster_multiplier" only in its first word.
		/// </summary>
		private void SendBonusWin9ContestBoosterMultiplier()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin9ContestBoosterMultiplier2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin9MegaWheel()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin9MegaWheel2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin9Coins()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin9Coins2()
		{
			_bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		/// <summary>
		/// Duration node for _bonusWin_9. Both "hours" methods here have identical bodies.
		/// </summary>
		private void SendBonusWin9XPDurationHours()
		{
			_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin9XPDurationHours2()
		{
			_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin9XPDurationMinutes()
		{
			_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		private void SendBonusWin9XPDurationMinutes2()
		{
			_bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		/// <summary>
		/// Begins the _bonusWin_8 group, which routes the same strings to _bonusWin_8.
		/// </summary>
		private void SendBonusWin8Jackpot()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin8Jackpot2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin8XpBooster()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin8XpBooster2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin8XpBoosterMultiplier()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin8XpBoosterMultiplier2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		}

		private void SendBonusWin8BonusWheel()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		private void SendBonusWin8BonusWheel2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		}

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_8. Like every method here, it takes no arguments, so
		/// nothing about the win can vary per call.
		/// </summary>
		private void SendBonusWin8EpicWheel()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin8EpicWheel2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		}

		private void SendBonusWin8ContestBooster()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin8ContestBooster2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		}

		private void SendBonusWin8XpBoosterTimer()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin8XpBoosterTimer2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		}

		private void SendBonusWin8ContestBoosterMultiplier()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin8ContestBoosterMultiplier2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		}

		private void SendBonusWin8MegaWheel()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		private void SendBonusWin8MegaWheel2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		}

		/// <summary>
		/// Sends "coins" to _bonusWin_8. Hour and minute units for this node follow and target
		/// _bonusWin_8XPDuration.
		/// </summary>
		private void SendBonusWin8Coins()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin8Coins2()
		{
			_bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		}

		private void SendBonusWin8XPDurationHours()
		{
			_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		private void SendBonusWin8XPDurationHours2()
		{
			_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		}

		/// <summary>
		/// Sends "minutes" to _bonusWin_8XPDuration. The field must be assigned before this call,
		/// like the others.
		/// </summary>
		private void SendBonusWin8XPDurationMinutes()
		{
			_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		private void SendBonusWin8XPDurationMinutes2()
		{
			_bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		}

		/// <summary>
		/// Begins the _bonusWin_7 methods, which send "jackpot" and then "xp_booster" to
		/// _bonusWin_7.
		/// </summary>
		private void SendBonusWin7Jackpot()
		{
			_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		private void SendBonusWin7Jackpot2()
		{
			_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		}

		/// <summary>
		/// Sends "xp_booster" to _bonusWin_7. Its twin below has the same body, so either produces
		/// the same event.
		/// </summary>
		private void SendBonusWin7XpBooster()
		{
			_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}

		private void SendBonusWin7XpBooster2()
		{
			_bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		}
	}
}
