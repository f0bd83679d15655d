/*
 * Turns numbered, argument-less handler methods into string events for several wheel nodes of this
 * view. Each handler builds a fresh ParamEvent<string> carrying a fixed key and passes it to
 * SendEvent on the StateMachine of one node field. The handler's name chooses both the target
 * field and the key, and those node fields are the only state the handlers touch. Main wheels such
 * as _bonusWin_13_new receive keys like "jackpot", "mega_wheel" or "coins", while each companion
 * XPDuration node receives only "hours" or "minutes". No handler keeps state of its own, so they
 * can run in any order and any number of times.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Utils;
using Pulse.Events;
namespace Solrivex.BaseViews
{
public partial class BonusWheelBonusWheelViewBase : Pulse.Scene.Node
{
	/// <summary>
	/// The _bonusWin_14_new wheel has 17 handlers and no "jackpot" key. Only its slot 1 sends
	/// "xp_booster", while every later key comes in a pair. Because of this, each key sits three
	/// slot numbers lower than on the twenty-slot wheels further down. For example, "coins" is
	/// slots 16 and 17 here but slots 19 and 20 on _bonusWin_13_new. When you renumber or add a
	/// slot, check this wheel's list on its own rather than copying another wheel's list onto it.
	/// </summary>
	void _onBonusWin_14_newWheel_1() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
/// <summary>
/// Slots 2 and 3 send the identical string, so the state machine gets the same event whichever of
/// the two fires. Only the key reaches SendEvent, never the slot number.
/// </summary>
void _onBonusWin_14_newWheel_2() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_14_newWheel_3() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
/// <summary>
/// From here the pairs line up with the other wheels shifted by three. Slot 4 here matches slot 7
/// of _bonusWin_13_new, and both send "bonus_wheel".
/// </summary>
void _onBonusWin_14_newWheel_4() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_14_newWheel_5() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
/// <summary>
/// Each call allocates a new ParamEvent, so no event object is shared between sends, between slots
/// or between wheels.
/// </summary>
void _onBonusWin_14_newWheel_6() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_14_newWheel_7() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
/// <summary>
/// The key is a string literal, so a misspelling compiles but sends a different event.
/// "contest_booster" here and "contest_booster_multiplier" at slots 12 and 13 are separate keys.
/// </summary>
void _onBonusWin_14_newWheel_8() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_14_newWheel_9() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
/// <summary>
/// This "xp_booster_timer" pair goes to the main wheel's state machine. It is separate from the
/// _bonusWin_14_newXPDuration handlers below, which send to a different node.
/// </summary>
void _onBonusWin_14_newWheel_10() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_14_newWheel_11() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_14_newWheel_12() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_14_newWheel_13() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
/// <summary>
/// "mega_wheel" occupies slots 14 and 15 on this wheel, the same key that slots 17 and 18 carry on
/// each twenty-slot wheel.
/// </summary>
void _onBonusWin_14_newWheel_14() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_14_newWheel_15() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
/// <summary>
/// Slot 17 is the highest number this wheel uses, and its last pair sends "coins".
/// </summary>
void _onBonusWin_14_newWheel_16() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
void _onBonusWin_14_newWheel_17() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
/// <summary>
/// Duration handlers send to _bonusWin_14_newXPDuration, not to _bonusWin_14_new, so they drive a
/// separate state machine from the main wheel. The duration nodes for 14, 13, 12, 11 and 10 share
/// one layout: slots 1 and 2 send "hours", and slots 3 and 4 send "minutes".
/// </summary>
void _onBonusWin_14_newXPDurationWheel_1() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_14_newXPDurationWheel_2() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
/// <summary>
/// Slot 3 is where the duration keys switch. A handler numbered 3 or 4 on any of these duration
/// nodes sends "minutes".
/// </summary>
void _onBonusWin_14_newXPDurationWheel_3() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
void _onBonusWin_14_newXPDurationWheel_4() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
/// <summary>
/// From _bonusWin_13_new through _bonusWin_9_new, each main wheel has 20 handlers with the same key
/// order: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster,
/// xp_booster_timer, contest_booster_multiplier, mega_wheel, coins. Each key takes two consecutive
/// slots, so the k-th key sits on slots 2k-1 and 2k. For example, "mega_wheel" is ninth and so uses
/// slots 17 and 18.
/// </summary>
void _onBonusWin_13_newWheel_1() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_13_newWheel_2() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
/// <summary>
/// Slots 3 and 4 carry "xp_booster", the key that appears only once, at slot 1, on
/// _bonusWin_14_new.
/// </summary>
void _onBonusWin_13_newWheel_3() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_13_newWheel_4() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_13_newWheel_5() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_13_newWheel_6() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_13_newWheel_7() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_13_newWheel_8() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_13_newWheel_9() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_13_newWheel_10() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_13_newWheel_11() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_13_newWheel_12() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
/// <summary>
/// "xp_booster_timer" is the seventh key, so the 2k-1, 2k rule puts it at slots 13 and 14.
/// </summary>
void _onBonusWin_13_newWheel_13() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_13_newWheel_14() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_13_newWheel_15() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_13_newWheel_16() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_13_newWheel_17() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_13_newWheel_18() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_13_newWheel_19() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
void _onBonusWin_13_newWheel_20() => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
/// <summary>
/// If _bonusWin_13_newXPDuration or its StateMachine is null when one of these handlers runs, the
/// member access throws NullReferenceException and no event is delivered.
/// </summary>
void _onBonusWin_13_newXPDurationWheel_1() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_13_newXPDurationWheel_2() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_13_newXPDurationWheel_3() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
void _onBonusWin_13_newXPDurationWheel_4() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
/// <summary>
/// _bonusWin_12_new repeats the _bonusWin_13_new layout key for key. Its handlers differ only in
/// which field's state machine receives the event.
/// </summary>
void _onBonusWin_12_newWheel_1() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_12_newWheel_2() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_12_newWheel_3() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_12_newWheel_4() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_12_newWheel_5() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_12_newWheel_6() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_12_newWheel_7() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_12_newWheel_8() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_12_newWheel_9() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_12_newWheel_10() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_12_newWheel_11() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_12_newWheel_12() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_12_newWheel_13() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_12_newWheel_14() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_12_newWheel_15() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_12_newWheel_16() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_12_newWheel_17() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_12_newWheel_18() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_12_newWheel_19() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
void _onBonusWin_12_newWheel_20() => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
/// <summary>
/// The duration handlers for 12 use the same hours-then-minutes split, and they send to
/// _bonusWin_12_newXPDuration rather than the main wheel.
/// </summary>
void _onBonusWin_12_newXPDurationWheel_1() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_12_newXPDurationWheel_2() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_12_newXPDurationWheel_3() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
void _onBonusWin_12_newXPDurationWheel_4() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
/// <summary>
/// _bonusWin_11_new uses the twenty-slot layout. "jackpot" is the first key, so it takes slots 1
/// and 2.
/// </summary>
void _onBonusWin_11_newWheel_1() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_11_newWheel_2() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_11_newWheel_3() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_11_newWheel_4() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_11_newWheel_5() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_11_newWheel_6() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_11_newWheel_7() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_11_newWheel_8() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_11_newWheel_9() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_11_newWheel_10() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_11_newWheel_11() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_11_newWheel_12() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_11_newWheel_13() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_11_newWheel_14() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_11_newWheel_15() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_11_newWheel_16() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_11_newWheel_17() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_11_newWheel_18() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_11_newWheel_19() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
void _onBonusWin_11_newWheel_20() => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
/// <summary>
/// The duration node for 11 follows the shared layout: slots 1 and 2 send "hours", and slots 3 and
/// 4 send "minutes".
/// </summary>
void _onBonusWin_11_newXPDurationWheel_1() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_11_newXPDurationWheel_2() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_11_newXPDurationWheel_3() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
void _onBonusWin_11_newXPDurationWheel_4() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
/// <summary>
/// _bonusWin_10_new also uses the twenty-slot layout. To find the key for a slot, halve the slot
/// number and round up. For example, slot 15 gives (15+1)/2 = 8, the eighth key,
/// "contest_booster_multiplier", which matches slots 15 and 16 below.
/// </summary>
void _onBonusWin_10_newWheel_1() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_10_newWheel_2() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_10_newWheel_3() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_10_newWheel_4() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_10_newWheel_5() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_10_newWheel_6() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_10_newWheel_7() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_10_newWheel_8() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_10_newWheel_9() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_10_newWheel_10() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_10_newWheel_11() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_10_newWheel_12() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_10_newWheel_13() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_10_newWheel_14() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_10_newWheel_15() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_10_newWheel_16() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_10_newWheel_17() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_10_newWheel_18() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_10_newWheel_19() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
void _onBonusWin_10_newWheel_20() => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
/// <summary>
/// These handlers drive _bonusWin_10_newXPDuration, and "hours" takes slots 1 and 2 as on the other
/// duration nodes.
/// </summary>
void _onBonusWin_10_newXPDurationWheel_1() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_10_newXPDurationWheel_2() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
void _onBonusWin_10_newXPDurationWheel_3() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
void _onBonusWin_10_newXPDurationWheel_4() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
/// <summary>
/// _bonusWin_9_new is the last main wheel in this file and keeps the same twenty keys in the same
/// order.
/// </summary>
void _onBonusWin_9_newWheel_1() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_9_newWheel_2() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
void _onBonusWin_9_newWheel_3() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_9_newWheel_4() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
void _onBonusWin_9_newWheel_5() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_9_newWheel_6() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
void _onBonusWin_9_newWheel_7() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_9_newWheel_8() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
void _onBonusWin_9_newWheel_9() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_9_newWheel_10() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
void _onBonusWin_9_newWheel_11() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
void _onBonusWin_9_newWheel_12() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
/// <summary>
/// Slots 13 and 14 send "xp_booster_timer", matching the seventh-key position on the other
/// twenty-slot wheels.
/// </summary>
void _onBonusWin_9_newWheel_13() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_9_newWheel_14() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
void _onBonusWin_9_newWheel_15() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_9_newWheel_16() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
void _onBonusWin_9_newWheel_17() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
void _onBonusWin_9_newWheel_18() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
/// <summary>
/// Slots 19 and 20 send "coins", the tenth key, which closes the twenty-slot list for this wheel.
/// </summary>
void _onBonusWin_9_newWheel_19() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
void _onBonusWin_9_newWheel_20() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
/// <summary>
/// Slot 1 of the _bonusWin_9_newXPDuration node sends "hours", as slot 1 does on every other
/// duration node.
/// </summary>
void _onBonusWin_9_newXPDurationWheel_1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
}
}
