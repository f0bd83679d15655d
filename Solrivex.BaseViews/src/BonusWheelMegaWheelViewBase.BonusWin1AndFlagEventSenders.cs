/*
 * Drives child nodes' state machines by sending each one a single string-tagged ParamEvent per
 * call, with no parameters and no state kept here. Four fields are targeted: _bonusWin_1, which
 * takes most of the reward-kind events, _bonusWin_1XPDuration for the time unit, and _flag and
 * _flag_content for a flag's visibility and its content. Apart from bonusWins_eventNames, methods
 * come in pairs that send the identical string, so either member of a pair gives the same result.
 * Nothing in these methods requires a call order.
 */
using MetroLog;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelMegaWheelViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends "jackpot", the only reward kind here with no duplicate sender.
		/// </summary>
		private void bonusWins_eventNames() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		/// <summary>
		/// Sends "xp_booster", the same string as bonusWins_eventNames3.
		/// </summary>
		private void bonusWins_eventNames2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		private void bonusWins_eventNames3() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		/// <summary>
		/// Sends "xp_booster_multiplier", a different event from the plain "xp_booster" above, so
		/// each needs its own matching name in the target state machine.
		/// </summary>
		private void bonusWin_1_XpBoosterMultiplier() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		private void bonusWin_1_XpBoosterMultiplier2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		/// <summary>
		/// Sends "bonus_wheel" to the same reward node, selecting the same state as
		/// bonusWin_1_BonusWheel2.
		/// </summary>
		private void bonusWin_1_BonusWheel() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		private void bonusWin_1_BonusWheel2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		private void bonusWin_1_EpicWheel() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		private void bonusWin_1_EpicWheel2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		private void bonusWin_1_ContestBooster() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		private void bonusWin_1_ContestBooster2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		/// <summary>
		/// Sends "xp_booster_timer"; the time unit itself is set separately on
		/// _bonusWin_1XPDuration.
		/// </summary>
		private void bonusWin_1_XpBoosterTimer() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		private void bonusWin_1_XpBoosterTimer2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		private void bonusWin_1_ContestBoosterMultiplier() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		private void bonusWin_1_ContestBoosterMultiplier2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_1, as bonusWin_1_MegaWheel2 does.
		/// </summary>
		private void bonusWin_1_MegaWheel() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		private void bonusWin_1_MegaWheel2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		/// <summary>
		/// Sends "coins", the same as bonusWin_1_Coins2.
		/// </summary>
		private void bonusWin_1_Coins() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		private void bonusWin_1_Coins2() 
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// Sends "hours" to the duration node rather than to _bonusWin_1.
		/// </summary>
		private void bonusWin_1XPDuration_Hours() 
		{
			_bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		private void bonusWin_1XPDuration_Hours2() 
		{
			_bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		/// <summary>
		/// Sends "minutes" to the same duration node, the alternative to "hours".
		/// </summary>
		private void bonusWin_1XPDuration_Minutes() 
		{
			_bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		private void bonusWin_1XPDuration_Minutes2() 
		{
			_bonusWin_1XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// Sends "flag_on" to _flag, whose counterpart is "flag_off".
		/// </summary>
		private void flag_FlagOn() 
		{
			_flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_on"));
		}
		private void flag_FlagOn2() 
		{
			_flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_on"));
		}
		private void flag_FlagOff() 
		{
			_flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_off"));
		}
		private void flag_FlagOff2() 
		{
			_flag.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_off"));
		}
		/// <summary>
		/// Sends "sale" to _flag_content, a node separate from _flag, so the content and the flag's
		/// on/off state are set by separate events.
		/// </summary>
		private void flag_content_Sale() 
		{
			_flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
		}
		private void flag_content_Sale2() 
		{
			_flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
		}
		/// <summary>
		/// Sends "multiplier", the other content choice for _flag_content besides "sale".
		/// </summary>
		private void flag_content_Multiplier() 
		{
			_flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));
		}
		private void flag_content_Multiplier2() 
		{
			_flag_content.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));
		}
	}
}
