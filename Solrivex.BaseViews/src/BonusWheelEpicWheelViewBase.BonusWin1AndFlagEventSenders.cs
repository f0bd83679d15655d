/*
 * Each handler sends one fixed string, wrapped in a new ParamEvent, to the state machine of one of
 * four child elements: _bonusWin_1, _bonusWin_1XPDuration, _flag or _flag_content. Most handlers
 * come in pairs whose "Back" member sends exactly the same string as its partner, so the receiving
 * state machine cannot tell which of the two was called. The handlers keep no state of their own,
 * and calling one does not depend on any earlier call.
 */
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Text;
using Solrivex.Common;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelEpicWheelViewBase : Node
	{
		/// <summary>
		/// The string is the only thing that reaches _bonusWin_1's state machine, and it selects
		/// what that element changes to.
		/// </summary>
		private void OnBonusWIn1Jackpot() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); }
		private void OnBonusWIn1JackpotXP() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); }
		/// <summary>
		/// The XP pair is named Jackpot and Back rather than Jackpot and JackpotBack, yet both send
		/// "xp_booster" just as the handler above does.
		/// </summary>
		private void OnBonusWIn1BackXP() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); }
		private void OnBonusWIn1JackpotXPMult() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); }
		private void OnBonusWIn1BackXPMult() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); }
		private void OnBonusWIn1JackpotBonusWheel() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); }
		private void OnBonusWIn1JackpotBonusWheelBack() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); }
		private void OnBonusWIn1JackpotEpicWheel() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); }
		private void OnBonusWIn1JackpotEpicWheelBack() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); }
		private void OnBonusWIn1JackpotContestBooster() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); }
		private void OnBonusWIn1JackpotContestBoosterBack() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); }
		/// <summary>
		/// These bonus wheel duration handlers still target _bonusWin_1, with "xp_booster_timer",
		/// whereas the hours and minutes handlers below target a different element.
		/// </summary>
		private void OnBonusWin1XPDurationBonusWheel() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); }
		private void OnBonusWin1XPDurationBonusWheelBack() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); }
		private void OnBonusWIn1BackContestBoosterMult() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); }
		private void OnBonusWIn1JackpotContestBoosterMult() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); }
		private void OnBonusWIn1JackpotMegaWheel() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); }
		private void OnBonusWIn1JackpotMegaWheelBack() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); }
		private void OnBonusWIn1JackpotCoins() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins")); }
		private void OnBonusWIn1JackpotCoinsBack() { _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins")); }
		/// <summary>
		/// Only _bonusWin_1XPDuration receives "hours" and "minutes", so whatever _bonusWin_1 was
		/// last sent is left unchanged.
		/// </summary>
		private void OnBonusWin1XPDurationHours() { _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); }
		private void OnBonusWin1XPDurationHoursBack() { _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); }
		private void OnBonusWin1XPDurationMinutes() { _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); }
		private void OnBonusWin1XPDurationMinutesBack() { _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); }
		/// <summary>
		/// On and off are separate events rather than a toggle, so calling the same handler twice
		/// sends the same event twice instead of alternating.
		/// </summary>
		private void OnFlagOn() { _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on")); }
		private void OnFlagOnBack() { _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on")); }
		private void OnFlagOff() { _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off")); }
		private void OnFlagOffBack() { _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off")); }
		/// <summary>
		/// _flag_content is a different element from _flag, so sending "sale" or "multiplier" here
		/// does not also send "flag_on".
		/// </summary>
		private void OnFlagContentSale() { _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale")); }
		private void OnFlagContentSaleBack() { _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale")); }
		private void OnFlagContentMultiplier() { _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")); }
		private void OnFlagContentMultiplierBack() { _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")); }
	}
}
