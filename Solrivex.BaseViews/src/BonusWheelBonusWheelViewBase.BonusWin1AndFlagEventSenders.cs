/*
 * Each method sends one fixed string, wrapped in a new ParamEvent<string>, to the state machine of
 * one of four child nodes: _bonusWin_1, _bonusWin_1XPDuration, _flag or _flag_content. The methods
 * take no arguments, keep no state of their own and do not call one another, so the shown code
 * sets no order between them. Most come in pairs where the Alt method sends exactly the same
 * string as its partner.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using Pulse.Audio;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		/// <summary>
		/// The xp_booster_multiplier sender has no Alt partner, while every other _bonusWin_1
		/// sender below, bonus_wheel through coins, is paired with an Alt that sends the identical
		/// event.
		/// </summary>
		private void SetBonusWinXpBoosterMultiplier() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWinBonusWheel() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWinBonusWheelAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWinEpicWheel() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWinEpicWheelAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWinContestBooster() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
	    private void SetBonusWinContestBoosterAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
	    private void SetBonusWinXpBoosterTimer() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
	    private void SetBonusWinXpBoosterTimerAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
	    private void SetBonusWinContestBoosterMultiplier() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
	    private void SetBonusWinContestBoosterMultiplierAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
	    private void SetBonusWinMegaWheel() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
	    private void SetBonusWinMegaWheelAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
	    private void SetBonusWinCoins() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
	    private void SetBonusWinCoinsAlt() => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
	    /// <summary>
	    /// The hours and minutes events go to _bonusWin_1XPDuration, not _bonusWin_1, so the win
	    /// type and the duration unit are set by separate calls on separate state machines.
	    /// </summary>
	    private void SetXpDurationHours() => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
	    private void SetXpDurationHoursAlt() => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
	    private void SetXpDurationMinutes() => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
	    private void SetXpDurationMinutesAlt() => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
	    /// <summary>
	    /// The flag_on and flag_off events go to _flag, while sale and multiplier go to
	    /// _flag_content, so switching the flag and choosing its content are separate calls.
	    /// </summary>
	    private void SetFlagOn() => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
	    private void SetFlagOnAlt() => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
	    private void SetFlagOff() => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
	    private void SetFlagOffAlt() => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
	    /// <summary>
	    /// As above, the sale and multiplier senders and their Alt versions send identical strings
	    /// to _flag_content.
	    /// </summary>
	    private void SetFlagContentSale() => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
	    private void SetFlagContentSaleAlt() => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
	    private void SetFlagContentMultiplier() => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
	    private void SetFlagContentMultiplierAlt() => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
	}
}
