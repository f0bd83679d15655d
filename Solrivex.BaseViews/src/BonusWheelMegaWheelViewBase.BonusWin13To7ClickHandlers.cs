/*
 * Routes clicks from a bank of on-screen buttons to state machines, one handler per button, with
 * no state of its own. Each handler builds a new ParamEvent<string> whose payload names a reward
 * kind, such as "coins", "jackpot" or "mega_wheel", and sends it to the StateMachine of one field.
 * The _bonusWin_N fields take reward events and the matching _bonusWin_NXPDuration fields take
 * only "hours" or "minutes", so each group of buttons drives two machines. The payloads are string
 * literals, so the compiler does not check them against anything, and each field must be assigned
 * before its buttons can fire, or the call throws NullReferenceException.
 */
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelMegaWheelViewBase : Node
	{
		/// <summary>
		/// The only handler in this file with no twin: every other event string below is sent by
		/// exactly two handlers to the same machine, but "bonus_wheel" reaches _bonusWin_13 from
		/// this one method alone. The event is built fresh on each click, so repeated clicks send
		/// separate objects with equal payloads.
		/// </summary>
		void BonusWheel_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		/// <summary>
		/// EpicWheel1 and EpicWheel2 are interchangeable. Both send "epic_wheel" to _bonusWin_13,
		/// so whatever tells the two buttons apart has to live in the state machine or the scene,
		/// not in this code.
		/// </summary>
		void EpicWheel1_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void EpicWheel2_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		/// <summary>
		/// Both contest-booster buttons of the _bonusWin_13 group send the same "contest_booster"
		/// payload.
		/// </summary>
		void ContestBooster1_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void ContestBooster2_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// The number in a handler name does not choose the payload. XPBooster1 and XPBooster2 send
		/// "xp_booster_timer", while XPBooster3 and XPBooster4 further down send "xp_booster" to a
		/// different machine. Check the body, not the name, before rewiring a button.
		/// </summary>
		void XPBooster1_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void XPBooster2_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		/// <summary>
		/// "contest_booster_multiplier" is a separate payload from "contest_booster". A handler
		/// sending one cannot stand in for a handler sending the other.
		/// </summary>
		void ContestMultiplier1_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void ContestMultiplier2_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		/// <summary>
		/// Megawheel1 and Megawheel2 both send "mega_wheel" to _bonusWin_13.
		/// </summary>
		void Megawheel1_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Megawheel2_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		/// <summary>
		/// Coins1 and Coins2 close the reward buttons of the _bonusWin_13 group. The duration
		/// buttons that follow target a different field.
		/// </summary>
		void Coins1_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void Coins2_Onclick() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Duration buttons talk to _bonusWin_13XPDuration, a state machine separate from
		/// _bonusWin_13. Events sent here never reach the reward machine, and the reverse also
		/// holds. Handlers 1 and 2 send "hours".
		/// </summary>
		void XPBoosterDuration1_Onclick() => _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration2_Onclick() => _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		/// <summary>
		/// Duration handlers 3 and 4 send "minutes" to the same machine as 1 and 2. Each duration
		/// group in this file has two "hours" handlers followed by two "minutes" handlers.
		/// </summary>
		void XPBoosterDuration3_Onclick() => _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void XPBoosterDuration4_Onclick() => _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// The _bonusWin_12 group starts here. It adds "jackpot", "xp_booster" and
		/// "xp_booster_multiplier", which the _bonusWin_13 group never sends, and then repeats all
		/// of that group's payloads in the same order.
		/// </summary>
		void Jackpot1_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void Jackpot2_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		/// <summary>
		/// XPBooster3 and XPBooster4 send "xp_booster", not the "xp_booster_timer" sent by
		/// XPBooster1 and XPBooster2.
		/// </summary>
		void XPBooster3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBooster4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		/// <summary>
		/// XPBoosterMultiplier numbering restarts at 1 in this group, because the _bonusWin_13
		/// group has no handlers of this kind.
		/// </summary>
		void XPBoosterMultiplier1_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void XPBoosterMultiplier2_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		/// <summary>
		/// BonusWheel3 and BonusWheel4 follow on from the single BonusWheel_Onclick, which is why
		/// numbering here begins at 3.
		/// </summary>
		void BonusWheel3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void BonusWheel4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void EpicWheel3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void EpicWheel4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void ContestBooster3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void ContestBooster4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// XPBooster5 and XPBooster6 send "xp_booster_timer". In each group from _bonusWin_12 down
		/// to _bonusWin_8, the XPBooster numbers alternate by pair between "xp_booster" and
		/// "xp_booster_timer".
		/// </summary>
		void XPBooster5_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void XPBooster6_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void ContestMultiplier3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void ContestMultiplier4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void Megawheel3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Megawheel4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		/// <summary>
		/// Coins3 and Coins4 end the _bonusWin_12 reward handlers.
		/// </summary>
		void Coins3_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void Coins4_Onclick() => _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Duration handlers 5 to 8 drive _bonusWin_12XPDuration, using the same hours-then-minutes
		/// layout as the _bonusWin_13 duration handlers.
		/// </summary>
		void XPBoosterDuration5_Onclick() => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration6_Onclick() => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration7_Onclick() => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void XPBoosterDuration8_Onclick() => _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// The _bonusWin_11 group has the same twenty reward handlers in the same order as the
		/// _bonusWin_12 group. Only the target field and the numeric suffixes differ, with each
		/// kind's suffixes moving up by two per group.
		/// </summary>
		void Jackpot3_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void Jackpot4_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		/// <summary>
		/// XPBooster7 and XPBooster8 send "xp_booster". The timer pair of this group is XPBooster9
		/// and XPBooster10.
		/// </summary>
		void XPBooster7_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBooster8_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBoosterMultiplier3_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void XPBoosterMultiplier4_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void BonusWheel5_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void BonusWheel6_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void EpicWheel5_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void EpicWheel6_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void ContestBooster5_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void ContestBooster6_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// XPBooster9 and XPBooster10 send "xp_booster_timer" to _bonusWin_11.
		/// </summary>
		void XPBooster9_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void XPBooster10_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void ContestMultiplier5_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void ContestMultiplier6_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void Megawheel5_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Megawheel6_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Coins5_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void Coins6_Onclick() => _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Duration handlers 9 to 12 belong to _bonusWin_11XPDuration. Handlers 9 and 10 send
		/// "hours".
		/// </summary>
		void XPBoosterDuration9_Onclick() => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration10_Onclick() => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration11_Onclick() => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void XPBoosterDuration12_Onclick() => _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// The _bonusWin_10 group follows the same layout. For example, Jackpot5 is the first
		/// jackpot handler here because the 12 and 11 groups used Jackpot1 to Jackpot4.
		/// </summary>
		void Jackpot5_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void Jackpot6_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void XPBooster11_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBooster12_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBoosterMultiplier5_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void XPBoosterMultiplier6_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void BonusWheel7_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void BonusWheel8_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void EpicWheel7_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void EpicWheel8_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void ContestBooster7_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void ContestBooster8_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// XPBooster13 and XPBooster14 are this group's timer pair, sending "xp_booster_timer".
		/// </summary>
		void XPBooster13_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void XPBooster14_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void ContestMultiplier7_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void ContestMultiplier8_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void Megawheel7_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Megawheel8_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Coins7_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void Coins8_Onclick() => _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Duration handlers 13 to 16 drive _bonusWin_10XPDuration, 13 and 14 with "hours" and 15
		/// and 16 with "minutes".
		/// </summary>
		void XPBoosterDuration13_Onclick() => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration14_Onclick() => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration15_Onclick() => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void XPBoosterDuration16_Onclick() => _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// The _bonusWin_9 group, following the same twenty-handler layout.
		/// </summary>
		void Jackpot7_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void Jackpot8_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void XPBooster15_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBooster16_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBoosterMultiplier7_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void XPBoosterMultiplier8_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void BonusWheel9_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void BonusWheel10_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void EpicWheel9_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void EpicWheel10_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void ContestBooster9_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void ContestBooster10_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// XPBooster17 and XPBooster18 send "xp_booster_timer", while XPBooster15 and XPBooster16
		/// above send "xp_booster".
		/// </summary>
		void XPBooster17_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void XPBooster18_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void ContestMultiplier9_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void ContestMultiplier10_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void Megawheel9_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Megawheel10_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Coins9_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void Coins10_Onclick() => _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Duration handlers 17 to 20 target _bonusWin_9XPDuration, with 17 and 18 sending "hours".
		/// </summary>
		void XPBoosterDuration17_Onclick() => _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration18_Onclick() => _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration19_Onclick() => _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void XPBoosterDuration20_Onclick() => _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// The _bonusWin_8 group, laid out like the groups above it.
		/// </summary>
		void Jackpot9_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void Jackpot10_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void XPBooster19_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBooster20_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBoosterMultiplier9_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void XPBoosterMultiplier10_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void BonusWheel11_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void BonusWheel12_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void EpicWheel11_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void EpicWheel12_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void ContestBooster11_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void ContestBooster12_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// XPBooster21 and XPBooster22 send "xp_booster_timer" to _bonusWin_8.
		/// </summary>
		void XPBooster21_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void XPBooster22_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void ContestMultiplier11_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void ContestMultiplier12_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void Megawheel11_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Megawheel12_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void Coins11_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void Coins12_Onclick() => _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Duration handlers 21 to 24 target _bonusWin_8XPDuration: 21 and 22 send "hours", 23 and
		/// 24 send "minutes".
		/// </summary>
		void XPBoosterDuration21_Onclick() => _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration22_Onclick() => _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void XPBoosterDuration23_Onclick() => _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void XPBoosterDuration24_Onclick() => _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// The _bonusWin_7 handlers here cover only the jackpot and xp_booster pairs. Jackpot11 and
		/// Jackpot12 continue the jackpot numbering from the _bonusWin_8 group.
		/// </summary>
		void Jackpot11_Onclick() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void Jackpot12_Onclick() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		/// <summary>
		/// XPBooster23 and XPBooster24 send "xp_booster" to _bonusWin_7, keeping the pairwise
		/// alternation, with the timer pair following in the next number range.
		/// </summary>
		void XPBooster23_Onclick() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void XPBooster24_Onclick() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));


	}
}
