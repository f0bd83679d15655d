/*
 * Routes fixed string events into the state machines of the bonus-win display nodes for tiers 9
 * down to 3. Every method here takes no arguments, builds a new ParamEvent<string> holding one
 * literal, and hands it to StateMachine.SendEvent on one field. Reward literals such as "jackpot"
 * or "coins" go to the tier's _bonusWin_N_new machine. "hours" and "minutes" go to that tier's
 * separate _bonusWin_N_newXPDuration machine. Each literal is reachable through a pair of methods
 * ending in 1 and 2 whose bodies match. The file imposes no order on calls; events are sent in
 * whatever order callers invoke these methods.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelMegaWheelViewBase : Node
	{
		/// <summary>
		/// Sends "coins" to the tier 9 reward machine. The compiler does not check the literal, so
		/// a misspelling still builds and simply sends a different string.
		/// </summary>
		void SendWin9NewCoins1() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Same target and literal as SendWin9NewCoins1, so a caller bound to either one produces
		/// an equal event. Editing the payload in only one method of a pair makes the two callbacks
		/// send different strings.
		/// </summary>
		void SendWin9NewCoins2() => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Tier 9 duration units go to _bonusWin_9_newXPDuration, not to _bonusWin_9_new. The
		/// reward machine therefore gets no "hours" event from these methods, and moving this call
		/// to the other field would mix the two event streams.
		/// </summary>
		void SendWin9DurationHours1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin9DurationHours2() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		/// <summary>
		/// Sends "minutes" to the same duration machine as the hours pair above. The two units
		/// share one machine and are told apart only by the string.
		/// </summary>
		void SendWin9DurationMinutes1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void SendWin9DurationMinutes2() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Tier 8 opens the full reward set on _bonusWin_8_new. Ten literals follow, each with a 1
		/// and a 2 method, from "jackpot" through "coins", and then the hours and minutes pairs on
		/// the tier 8 duration machine.
		/// </summary>
		void SendWin8NewJackpot1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin8NewJackpot2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		/// <summary>
		/// Trace of one call: it evaluates _bonusWin_8_new.StateMachine, allocates
		/// ParamEvent&lt;string&gt;("xp_booster") and passes it to SendEvent. Calling it three
		/// times sends three separate event objects with equal payloads, because no instance is
		/// cached.
		/// </summary>
		void SendWin8NewXpBooster1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin8NewXpBooster2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		/// <summary>
		/// "xp_booster_multiplier" is sent as a whole string distinct from "xp_booster", even
		/// though both go to the same tier 8 machine.
		/// </summary>
		void SendWin8NewXpBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin8NewXpBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		/// <summary>
		/// "bonus_wheel" and the "epic_wheel" pair below address the same machine as the booster
		/// events. The literal passed is the only thing that separates these calls from the booster
		/// calls.
		/// </summary>
		void SendWin8NewBonusWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin8NewBonusWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin8NewEpicWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin8NewEpicWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		/// <summary>
		/// The void, parameterless signature is shared by every method in this file. It lets any of
		/// them be supplied where an Action delegate is expected.
		/// </summary>
		void SendWin8NewContestBooster1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin8NewContestBooster2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// "xp_booster_timer" is sent to the reward machine _bonusWin_8_new. Only "hours" and
		/// "minutes" are routed to the duration machine.
		/// </summary>
		void SendWin8NewXpBoosterTimer1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin8NewXpBoosterTimer2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin8NewContestBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin8NewContestBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin8NewMegaWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin8NewMegaWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		/// <summary>
		/// "coins" is the last reward literal for tier 8, and it is the only reward literal that
		/// tier 9 also sends. After this pair, the target switches to the duration machine.
		/// </summary>
		void SendWin8NewCoins1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin8NewCoins2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Writing another tier's duration field here would still compile, because every tier field
		/// is used the same way through its StateMachine member. The event would then reach that
		/// other tier's machine instead.
		/// </summary>
		void SendWin8DurationHours1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin8DurationHours2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin8DurationMinutes1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void SendWin8DurationMinutes2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Tier 7 repeats the tier 8 layout literal for literal, and only the _7_ in the field
		/// names changes. The tier blocks stay alike only while each edit is copied into every
		/// block.
		/// </summary>
		void SendWin7NewJackpot1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin7NewJackpot2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin7NewXpBooster1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin7NewXpBooster2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin7NewXpBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin7NewXpBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin7NewBonusWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin7NewBonusWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin7NewEpicWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin7NewEpicWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin7NewContestBooster1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin7NewContestBooster2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin7NewXpBoosterTimer1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin7NewXpBoosterTimer2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin7NewContestBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin7NewContestBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin7NewMegaWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin7NewMegaWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin7NewCoins1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin7NewCoins2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// In every tier block, hours are declared before minutes. Declaration order has no effect
		/// on the order in which events are sent; callers set that order.
		/// </summary>
		void SendWin7DurationHours1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin7DurationHours2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin7DurationMinutes1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void SendWin7DurationMinutes2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Tier 6 block, with the same ten reward literals on _bonusWin_6_new. For example,
		/// SendWin6NewJackpot1 followed by SendWin6NewJackpot2 delivers two "jackpot" events to the
		/// tier 6 machine and none to tiers 5 or 7.
		/// </summary>
		void SendWin6NewJackpot1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin6NewJackpot2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin6NewXpBooster1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin6NewXpBooster2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin6NewXpBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin6NewXpBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin6NewBonusWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin6NewBonusWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin6NewEpicWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin6NewEpicWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin6NewContestBooster1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin6NewContestBooster2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin6NewXpBoosterTimer1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin6NewXpBoosterTimer2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin6NewContestBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin6NewContestBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin6NewMegaWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin6NewMegaWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin6NewCoins1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin6NewCoins2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin6DurationHours1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin6DurationHours2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin6DurationMinutes1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void SendWin6DurationMinutes2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Tier 5 block. Each sender reads its field at call time. If _bonusWin_5_new is null when
		/// a sender runs, the member access throws NullReferenceException before the event object
		/// is created.
		/// </summary>
		void SendWin5NewJackpot1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin5NewJackpot2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin5NewXpBooster1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin5NewXpBooster2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin5NewXpBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin5NewXpBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin5NewBonusWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin5NewBonusWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin5NewEpicWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin5NewEpicWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin5NewContestBooster1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin5NewContestBooster2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin5NewXpBoosterTimer1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin5NewXpBoosterTimer2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin5NewContestBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin5NewContestBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin5NewMegaWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin5NewMegaWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin5NewCoins1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin5NewCoins2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin5DurationHours1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin5DurationHours2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin5DurationMinutes1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void SendWin5DurationMinutes2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Tier 4 block, keeping the reward-then-duration order used by tiers 8 through 5.
		/// </summary>
		void SendWin4NewJackpot1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin4NewJackpot2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin4NewXpBooster1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin4NewXpBooster2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin4NewXpBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin4NewXpBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin4NewBonusWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin4NewBonusWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin4NewEpicWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin4NewEpicWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin4NewContestBooster1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin4NewContestBooster2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin4NewXpBoosterTimer1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin4NewXpBoosterTimer2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		void SendWin4NewContestBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin4NewContestBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		void SendWin4NewMegaWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin4NewMegaWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		void SendWin4NewCoins1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		void SendWin4NewCoins2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Tier 4 hours go to _bonusWin_4_newXPDuration. This is the lowest tier whose duration
		/// machine is addressed in this file.
		/// </summary>
		void SendWin4DurationHours1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin4DurationHours2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		void SendWin4DurationMinutes1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		void SendWin4DurationMinutes2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Tier 3 block on _bonusWin_3_new. Its senders cover six literals, "jackpot" through
		/// "contest_booster", and none of them targets a duration machine.
		/// </summary>
		void SendWin3NewJackpot1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin3NewJackpot2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		void SendWin3NewXpBooster1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin3NewXpBooster2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		void SendWin3NewXpBoosterMultiplier1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		void SendWin3NewXpBoosterMultiplier2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		/// <summary>
		/// Matches SendWin4NewBonusWheel1 except for the field. The literal is written out
		/// separately in every tier, so changing its wording means changing it in each block.
		/// </summary>
		void SendWin3NewBonusWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin3NewBonusWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		void SendWin3NewEpicWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		void SendWin3NewEpicWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		/// <summary>
		/// Last sender pair in the file. As with every expression-bodied void method here, any
		/// value SendEvent returns is discarded.
		/// </summary>
		void SendWin3NewContestBooster1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		void SendWin3NewContestBooster2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
	}
}
