/*
 * Sends fixed text events to this view's per-tier state machines. Each private, parameterless
 * method builds a fresh ParamEvent<string> around one literal and hands it to the StateMachine of
 * one _bonusWin field. Methods come in pairs whose names differ only by a trailing 1 or 2, and
 * both members of a pair send the same literal to the same target. The hours and minutes literals
 * go to a tier's separate XPDuration field, while the rest go to that tier's main field. No method
 * keeps state or returns a value, so any effect of call order lies in the receiving state machine.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		//3_new events
		private void SendBonusWin3NewContestBoosterMultiplier2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		/// <summary>
		/// Both mega_wheel senders for the 3_new tier build identical events, so whichever one a
		/// caller picks makes no difference to what _bonusWin_3_new receives.
		/// </summary>
		private void SendBonusWin3NewMegaWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin3NewMegaWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// The new expression runs on every call, so sending coins twice gives the state machine
		/// two separate event objects rather than one reused instance.
		/// </summary>
		private void SendBonusWin3NewCoins1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin3NewCoins2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// The target here is _bonusWin_3_newXPDuration, not _bonusWin_3_new, so sending hours
		/// delivers nothing to the main 3_new state machine.
		/// </summary>
		private void SendBonusWin3NewXPDurationHours1() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin3NewXPDurationHours2() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		/// <summary>
		/// minutes shares its target with hours, so a caller that sends hours and then minutes
		/// makes two SendEvent calls on _bonusWin_3_newXPDuration, in that order.
		/// </summary>
		private void SendBonusWin3NewXPDurationMinutes1() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin3NewXPDurationMinutes2() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		//2_new events
		private void SendBonusWin2NewJackpot1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// With Jackpot1 just above, this pair opens the 2_new tier's full set of twelve literals:
		/// ten go to _bonusWin_2_new and two go to _bonusWin_2_newXPDuration, each through two
		/// methods, giving twenty-four senders in all.
		/// </summary>
		private void SendBonusWin2NewJackpot2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// The literal is passed exactly as written, and the compiler cannot check that it matches
		/// a name the state machine handles, so xp_booster must keep its exact spelling,
		/// underscores included.
		/// </summary>
		private void SendBonusWin2NewXpBooster1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin2NewXpBooster2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		/// <summary>
		/// xp_booster_multiplier is a different string from xp_booster, so these two senders and
		/// the pair above deliver different events to the same _bonusWin_2_new state machine.
		/// </summary>
		private void SendBonusWin2NewXpBoosterMultiplier1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin2NewXpBoosterMultiplier2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// Because the method is void and expression-bodied, anything SendEvent might return is
		/// discarded, and callers cannot learn from this method whether the event was acted on.
		/// </summary>
		private void SendBonusWin2NewBonusWheel1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin2NewBonusWheel2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		/// <summary>
		/// Nothing here checks for null: if _bonusWin_2_new or its StateMachine is null when this
		/// runs, the member access throws NullReferenceException before any event is built.
		/// </summary>
		private void SendBonusWin2NewEpicWheel1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin2NewEpicWheel2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		/// <summary>
		/// contest_booster is sent on the main 2_new field, like every other non-duration literal
		/// in this tier.
		/// </summary>
		private void SendBonusWin2NewContestBooster1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin2NewContestBooster2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// xp_booster_timer goes to _bonusWin_2_new, not the XPDuration field, so the "timer" in
		/// the text does not route it with hours and minutes.
		/// </summary>
		private void SendBonusWin2NewXpBoosterTimer1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin2NewXpBoosterTimer2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		/// <summary>
		/// The 2_new contest_booster_multiplier pair builds the same literal that the 3_new tier
		/// uses, but sends it to _bonusWin_2_new, so each tier's state machine is addressed only
		/// through its own field.
		/// </summary>
		private void SendBonusWin2NewContestBoosterMultiplier1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin2NewContestBoosterMultiplier2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		/// <summary>
		/// Calling MegaWheel1 and then MegaWheel2 sends mega_wheel twice in a row to
		/// _bonusWin_2_new, because no method in this set ignores repeats.
		/// </summary>
		private void SendBonusWin2NewMegaWheel1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin2NewMegaWheel2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// coins is the last literal this tier sends to its main field; the next four methods
		/// change target.
		/// </summary>
		private void SendBonusWin2NewCoins1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin2NewCoins2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin2NewXPDurationHours1() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin2NewXPDurationHours2() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		/// <summary>
		/// Sending minutes alone is allowed here: no method in this set requires hours to be sent
		/// first.
		/// </summary>
		private void SendBonusWin2NewXPDurationMinutes1() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin2NewXPDurationMinutes2() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		//1_new events
		private void SendBonusWin1NewJackpot1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// The 1_new tier repeats the 2_new layout literal for literal, pointing at _bonusWin_1_new
		/// and _bonusWin_1_newXPDuration, so renaming a literal in one tier does not change the
		/// other tiers.
		/// </summary>
		private void SendBonusWin1NewJackpot2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin1NewXpBooster1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin1NewXpBooster2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin1NewXpBoosterMultiplier1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin1NewXpBoosterMultiplier2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin1NewBonusWheel1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin1NewBonusWheel2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin1NewEpicWheel1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin1NewEpicWheel2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		/// <summary>
		/// Changing contest_booster here affects only the two 1_new senders, since every tier
		/// writes out its own copy of each literal.
		/// </summary>
		private void SendBonusWin1NewContestBooster1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin1NewContestBooster2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin1NewXpBoosterTimer1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin1NewXpBoosterTimer2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin1NewContestBoosterMultiplier1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin1NewContestBoosterMultiplier2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin1NewMegaWheel1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin1NewMegaWheel2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin1NewCoins1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin1NewCoins2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Duration events for tier 1_new go to _bonusWin_1_newXPDuration; both this method and
		/// Hours2 below pass the same hours text.
		/// </summary>
		private void SendBonusWin1NewXPDurationHours1() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin1NewXPDurationHours2() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin1NewXPDurationMinutes1() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin1NewXPDurationMinutes2() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		//0 events
		private void SendBonusWin0Jackpot1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// Tier 0 has no "new" in its field names: it targets _bonusWin_0, and its duration pair
		/// goes to _bonusWin_0XPDuration, which has no underscore before XPDuration.
		/// </summary>
		private void SendBonusWin0Jackpot2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin0XpBooster1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin0XpBooster2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin0XpBoosterMultiplier1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin0XpBoosterMultiplier2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin0BonusWheel1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin0BonusWheel2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin0EpicWheel1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin0EpicWheel2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin0ContestBooster1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin0ContestBooster2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// xp_booster_timer for tier 0 goes to _bonusWin_0's state machine, matching the routing of
		/// the same literal in the 2_new and 1_new tiers.
		/// </summary>
		private void SendBonusWin0XpBoosterTimer1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin0XpBoosterTimer2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin0ContestBoosterMultiplier1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin0ContestBoosterMultiplier2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin0MegaWheel1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin0MegaWheel2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin0Coins1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin0Coins2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// SendBonusWin0XPDurationHours1 and Hours2 both call SendEvent with hours on
		/// _bonusWin_0XPDuration, so either can replace the other without changing behavior.
		/// </summary>
		private void SendBonusWin0XPDurationHours1() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin0XPDurationHours2() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin0XPDurationMinutes1() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin0XPDurationMinutes2() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		//15 events
		private void SendBonusWin15Jackpot1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// Tier 15 follows the tier 0 naming: _bonusWin_15 for the ten main literals and
		/// _bonusWin_15XPDuration for hours and minutes.
		/// </summary>
		private void SendBonusWin15Jackpot2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin15XpBooster1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin15XpBooster2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin15XpBoosterMultiplier1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin15XpBoosterMultiplier2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin15BonusWheel1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin15BonusWheel2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin15EpicWheel1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin15EpicWheel2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin15ContestBooster1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin15ContestBooster2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// As in the other tiers, both xp_booster_timer senders here target _bonusWin_15 rather
		/// than its XPDuration field.
		/// </summary>
		private void SendBonusWin15XpBoosterTimer1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin15XpBoosterTimer2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin15ContestBoosterMultiplier1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin15ContestBoosterMultiplier2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin15MegaWheel1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin15MegaWheel2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin15Coins1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin15Coins2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin15XPDurationHours1() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin15XPDurationHours2() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin15XPDurationMinutes1() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin15XPDurationMinutes2() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		//14 events
		private void SendBonusWin14Jackpot1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// Tier 14 uses the same literals as tier 15 but targets _bonusWin_14 and
		/// _bonusWin_14XPDuration; each group keeps its sender and its field in step only by name.
		/// </summary>
		private void SendBonusWin14Jackpot2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin14XpBooster1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin14XpBooster2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin14XpBoosterMultiplier1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin14XpBoosterMultiplier2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin14BonusWheel1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin14BonusWheel2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin14EpicWheel1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin14EpicWheel2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin14ContestBooster1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin14ContestBooster2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin14XpBoosterTimer1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin14XpBoosterTimer2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		/// <summary>
		/// Sending contest_booster_multiplier does not send contest_booster; the two are separate
		/// strings, and each reaches _bonusWin_14 only through its own pair of methods.
		/// </summary>
		private void SendBonusWin14ContestBoosterMultiplier1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin14ContestBoosterMultiplier2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin14MegaWheel1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin14MegaWheel2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin14Coins1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin14Coins2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Hours and minutes for tier 14 go to _bonusWin_14XPDuration; a null there throws on the
		/// StateMachine access, just as with the main field.
		/// </summary>
		private void SendBonusWin14XPDurationHours1() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin14XPDurationHours2() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin14XPDurationMinutes1() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin14XPDurationMinutes2() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		//13 events
		private void SendBonusWin13Jackpot1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// Tier 13 targets _bonusWin_13 for these senders, and this pair sends jackpot exactly as
		/// the other tiers do.
		/// </summary>
		private void SendBonusWin13Jackpot2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin13XpBooster1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin13XpBooster2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin13XpBoosterMultiplier1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin13XpBoosterMultiplier2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// bonus_wheel and epic_wheel are delivered to _bonusWin_13 through separate pairs, so a
		/// caller must pick the method whose literal names the wanted event.
		/// </summary>
		private void SendBonusWin13BonusWheel1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin13BonusWheel2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin13EpicWheel1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin13EpicWheel2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		/// <summary>
		/// Like its counterparts in the other tiers, this method sends contest_booster to its
		/// tier's main field, here _bonusWin_13.
		/// </summary>
		private void SendBonusWin13ContestBooster1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
	}
}
