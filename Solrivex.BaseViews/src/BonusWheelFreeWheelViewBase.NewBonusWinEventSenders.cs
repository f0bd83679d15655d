/*
 * Turns parameterless method calls into string-tagged events for the state machines of several
 * bonus-win fields of BonusWheelFreeWheelViewBase. Each method reads one field, takes its
 * StateMachine and sends it a newly constructed ParamEvent<string>. The string is either a reward
 * kind, such as "coins" or "mega_wheel", or a duration unit, "hours" or "minutes". Each slot
 * number has two targets: a _new field that receives reward kinds and a _newXPDuration field that
 * receives units. Most senders come in pairs with suffixes 1 and 2 that send the same payload to
 * the same machine. The methods keep no state of their own, so any effect of call order comes from
 * how the receiving state machines react.
 */
using Pulse.Scene;
using Pulse.Math;
using Pulse.Assets;
using Pulse.Tools;
using Pulse.Flow;
using Pulse.Events;
using Pulse.Render.Light;
using Pulse.Render.Data;
using Pulse.States;
using Pulse.Audio;
using Pulse.Localization;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node
    {
		/// <summary>
		/// Slot 9 has only its duration senders here. Each call first evaluates
		/// _bonusWin_9_newXPDuration. If that field is null, a NullReferenceException is thrown
		/// before anything is sent, and the same happens if its StateMachine is null. The methods
		/// take no arguments and return void, so they convert directly to Action delegates. Hours1
		/// and Hours2 send an identical "hours" payload, so callers see no difference between them.
		/// </summary>
		void SendBonusWin9XPDurationHours1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin9XPDurationHours2() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		/// <summary>
		/// The Minutes pair targets the same machine as the Hours pair; only the payload text
		/// differs. The text is an unchecked string literal, so a typo compiles and reaches the
		/// state machine as a different event.
		/// </summary>
		void SendBonusWin9XPDurationMinutes1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void SendBonusWin9XPDurationMinutes2() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		
		/// <summary>
		/// Slot 8's reward senders all target _bonusWin_8_new. Ten payload strings are used, each
		/// by two methods, giving twenty senders in this fixed order: jackpot, xp_booster,
		/// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
		/// contest_booster_multiplier, mega_wheel, coins. Every event shares the type
		/// ParamEvent&lt;string&gt;, so on one machine the string is the only thing that tells them
		/// apart.
		/// </summary>
		void SendBonusWin8Jackpot1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin8Jackpot2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// "xp_booster", "xp_booster_multiplier" and "xp_booster_timer" are three distinct payloads
		/// even though they share a prefix, and each has its own pair of senders.
		/// </summary>
		void SendBonusWin8XPBooster1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin8XPBooster2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin8XPBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin8XPBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// "bonus_wheel", "epic_wheel" and "mega_wheel" each get their own pair of senders. The
		/// mega pair comes later in the list, after the contest booster multiplier.
		/// </summary>
		void SendBonusWin8BonusWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin8BonusWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin8EpicWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin8EpicWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		/// <summary>
		/// "contest_booster" and "contest_booster_multiplier" are sent by separate pairs, with the
		/// xp_booster_timer pair placed between them.
		/// </summary>
		void SendBonusWin8ContestBooster1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin8ContestBooster2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin8XPBoosterTimer1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin8XPBoosterTimer2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin8ContestBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin8ContestBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin8MegaWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin8MegaWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// Both coin senders close slot 8's reward list. A new ParamEvent&lt;string&gt; is
		/// constructed on every call rather than cached in a field.
		/// </summary>
		void SendBonusWin8Coins1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void SendBonusWin8Coins2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		
		/// <summary>
		/// Slot 8's duration senders read _bonusWin_8_newXPDuration, which is a separate field from
		/// _bonusWin_8_new. As a result, "hours" and "minutes" reach a different state machine than
		/// slot 8's reward payloads.
		/// </summary>
		void SendBonusWin8XPDurationHours1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin8XPDurationHours2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin8XPDurationMinutes1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void SendBonusWin8XPDurationMinutes2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		
		/// <summary>
		/// Slot 7 repeats slot 8's reward list with the same strings in the same order. Only the
		/// field read changes, to _bonusWin_7_new.
		/// </summary>
		void SendBonusWin7Jackpot1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin7Jackpot2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin7XPBooster1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin7XPBooster2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin7XPBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin7XPBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin7BonusWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin7BonusWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin7EpicWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin7EpicWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin7ContestBooster1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin7ContestBooster2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin7XPBoosterTimer1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin7XPBoosterTimer2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin7ContestBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin7ContestBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin7MegaWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin7MegaWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// Worked trace: SendBonusWin7Coins1 reads _bonusWin_7_new, takes its StateMachine, builds
		/// a ParamEvent&lt;string&gt; holding "coins" and passes it to SendEvent.
		/// SendBonusWin7Coins2 performs exactly the same steps.
		/// </summary>
		void SendBonusWin7Coins1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void SendBonusWin7Coins2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		
		/// <summary>
		/// Slot 7's unit pair goes to _bonusWin_7_newXPDuration, following the same
		/// hours-then-minutes layout as slots 9 and 8.
		/// </summary>
		void SendBonusWin7XPDurationHours1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin7XPDurationHours2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin7XPDurationMinutes1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void SendBonusWin7XPDurationMinutes2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		
		/// <summary>
		/// Slot 6's reward senders target _bonusWin_6_new and keep the same ten payloads and order
		/// as slots 8 and 7. Copying a line from another slot without changing the digit in the
		/// field name would still compile but would signal the wrong slot's machine.
		/// </summary>
		void SendBonusWin6Jackpot1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin6Jackpot2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin6XPBooster1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin6XPBooster2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin6XPBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin6XPBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin6BonusWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin6BonusWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin6EpicWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin6EpicWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin6ContestBooster1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin6ContestBooster2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// The slot 6 timer pair sends "xp_booster_timer" to the reward machine _bonusWin_6_new,
		/// not to _bonusWin_6_newXPDuration, which receives only "hours" and "minutes" in this
		/// file.
		/// </summary>
		void SendBonusWin6XPBoosterTimer1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin6XPBoosterTimer2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin6ContestBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin6ContestBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin6MegaWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin6MegaWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin6Coins1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void SendBonusWin6Coins2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		
		/// <summary>
		/// Slot 6's unit senders read _bonusWin_6_newXPDuration. As in every other duration block
		/// here, the 1 and 2 variants send the same text.
		/// </summary>
		void SendBonusWin6XPDurationHours1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin6XPDurationHours2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin6XPDurationMinutes1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void SendBonusWin6XPDurationMinutes2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		
		/// <summary>
		/// Slot 5's reward senders target _bonusWin_5_new with the same ten-payload list. Each
		/// method is a single expression, so it has no guard and nothing to return.
		/// </summary>
		void SendBonusWin5Jackpot1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin5Jackpot2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin5XPBooster1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin5XPBooster2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin5XPBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin5XPBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin5BonusWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin5BonusWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin5EpicWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin5EpicWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin5ContestBooster1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin5ContestBooster2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin5XPBoosterTimer1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin5XPBoosterTimer2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin5ContestBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin5ContestBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin5MegaWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin5MegaWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// Worked trace: SendBonusWin5Coins2 evaluates _bonusWin_5_new.StateMachine, then
		/// constructs ParamEvent&lt;string&gt; with "coins" as its argument, then calls SendEvent.
		/// </summary>
		void SendBonusWin5Coins1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void SendBonusWin5Coins2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		
		/// <summary>
		/// Slot 5's unit pair sends "hours" or "minutes" to _bonusWin_5_newXPDuration, matching the
		/// duration blocks of the other slots.
		/// </summary>
		void SendBonusWin5XPDurationHours1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin5XPDurationHours2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin5XPDurationMinutes1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void SendBonusWin5XPDurationMinutes2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		
		/// <summary>
		/// Slot 4's reward senders target _bonusWin_4_new. This is the last slot in this file whose
		/// reward list runs through all ten payloads, from jackpot to coins.
		/// </summary>
		void SendBonusWin4Jackpot1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin4Jackpot2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin4XPBooster1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin4XPBooster2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin4XPBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin4XPBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin4BonusWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin4BonusWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin4EpicWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin4EpicWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin4ContestBooster1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin4ContestBooster2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Slot 4's timer pair, like every timer pair in this file, sends to the reward machine and
		/// not to the slot's XPDuration machine.
		/// </summary>
		void SendBonusWin4XPBoosterTimer1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin4XPBoosterTimer2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SendBonusWin4ContestBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin4ContestBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SendBonusWin4MegaWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin4MegaWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SendBonusWin4Coins1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void SendBonusWin4Coins2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		
		/// <summary>
		/// Slot 4's duration senders read _bonusWin_4_newXPDuration. Hours and minutes are separate
		/// payloads, each sent by two methods.
		/// </summary>
		void SendBonusWin4XPDurationHours1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin4XPDurationHours2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SendBonusWin4XPDurationMinutes1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void SendBonusWin4XPDurationMinutes2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		
		/// <summary>
		/// Slot 3's senders target _bonusWin_3_new and start the same ordered list as the higher
		/// slots, beginning with the jackpot pair.
		/// </summary>
		void SendBonusWin3Jackpot1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin3Jackpot2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SendBonusWin3XPBooster1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin3XPBooster2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SendBonusWin3XPBoosterMultiplier1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin3XPBoosterMultiplier2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SendBonusWin3BonusWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin3BonusWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SendBonusWin3EpicWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin3EpicWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SendBonusWin3ContestBooster1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SendBonusWin3ContestBooster2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// This sender sends "xp_booster_timer" to _bonusWin_3_new, the same text that the timer
		/// senders of slots 8 to 4 send to their own reward machines.
		/// </summary>
		void SendBonusWin3XPBoosterTimer1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    }
}
