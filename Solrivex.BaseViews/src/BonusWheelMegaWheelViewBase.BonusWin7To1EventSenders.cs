/*
 * Sends fixed string events to the state machines of per-slot views numbered 7 down to 1. Each
 * method is a private, parameterless, expression-bodied wrapper around one SendEvent call. For
 * slots 7 through 2, _bonusWin_N receives a reward kind such as "coins", "mega_wheel" or
 * "jackpot", and _bonusWin_NXPDuration receives a time unit, "hours" or "minutes". The methods
 * keep no state and read only their target field, so this code allows them to be called in any
 * order and any number of times. Most names come in pairs, where the name ending in 2 sends the
 * same event to the same target as its partner.
 */
using Pulse;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Slot 7 block. Both methods of this pair send "xp_booster_multiplier" to _bonusWin_7, and
        /// neither takes an argument or tests a condition. From this code's side, calling one has
        /// exactly the same effect as calling the other.
        /// </summary>
        private void ShowWin7XpBoosterMultiplier() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        /// <summary>
        /// The body is a single expression in a void method, so any value SendEvent might return is
        /// discarded. Nothing here waits for the state machine to react or checks whether the event
        /// was accepted. The method returns as soon as SendEvent returns.
        /// </summary>
        private void ShowWin7XpBoosterMultiplier2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        /// <summary>
        /// "bonus_wheel" is a plain string literal, so the compiler never checks it against the
        /// names the state machine on _bonusWin_7 responds to. A misspelling here still compiles
        /// and can only surface at run time.
        /// </summary>
        private void ShowWin7BonusWheel() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin7BonusWheel2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Renaming either "epic_wheel" method leaves the event unchanged. What is sent depends
        /// only on the literal and on the field read, not on the method name.
        /// </summary>
        private void ShowWin7EpicWheel() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin7EpicWheel2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// "contest_booster" and "contest_booster_multiplier", sent a few lines below, are distinct
        /// strings. Their shared prefix means nothing to this code, which passes each whole literal
        /// unchanged.
        /// </summary>
        private void ShowWin7ContestBooster() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin7ContestBooster2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// "xp_booster_timer" goes to _bonusWin_7, not to _bonusWin_7XPDuration. Here the timer is
        /// a reward kind like the others, while the hours and minutes units further down go to the
        /// separate duration field.
        /// </summary>
        private void ShowWin7XpBoosterTimer() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin7XpBoosterTimer2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        /// <summary>
        /// Editing this literal affects only this pair. No other method shares it, so the other
        /// slots' "contest_booster_multiplier" senders must be edited one by one to stay in step.
        /// </summary>
        private void ShowWin7ContestBoosterMultiplier() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin7ContestBoosterMultiplier2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// Worked trace: ShowWin7MegaWheel reads _bonusWin_7, takes its StateMachine and hands it a
        /// new ParamEvent&lt;string&gt; carrying "mega_wheel". Calling ShowWin7MegaWheel2
        /// afterwards repeats exactly those steps and delivers a second identical event.
        /// </summary>
        private void ShowWin7MegaWheel() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin7MegaWheel2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// No null check is made. If _bonusWin_7 is null when either Coins method runs, reading
        /// StateMachine throws NullReferenceException, so the field must be assigned before any
        /// slot 7 reward method is called.
        /// </summary>
        private void ShowWin7Coins() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowWin7Coins2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// The duration methods switch target to _bonusWin_7XPDuration and send a unit rather than
        /// a reward kind. "hours" and "minutes" are the only strings this file sends to any
        /// XPDuration field.
        /// </summary>
        private void ShowWin7DurationHours() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin7DurationHours2() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        /// <summary>
        /// Unit events are independent of the reward events above. Sending "minutes" here touches
        /// only _bonusWin_7XPDuration, and nothing in this file requires a reward event to be sent
        /// first.
        /// </summary>
        private void ShowWin7DurationMinutes() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowWin7DurationMinutes2() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 6 block. From here down to slot 2, every block sends the same ten reward strings in
        /// the same order to _bonusWin_N, then the hours and minutes pairs to
        /// _bonusWin_NXPDuration.
        /// </summary>
        private void ShowWin6Jackpot() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin6Jackpot2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        /// <summary>
        /// "xp_booster" differs from "xp_booster_multiplier" and "xp_booster_timer" only by its
        /// missing suffix. Each string is sent whole, so changing one literal affects only the pair
        /// that uses it.
        /// </summary>
        private void ShowWin6XpBooster() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin6XpBooster2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin6XpBoosterMultiplier() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin6XpBoosterMultiplier2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin6BonusWheel() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin6BonusWheel2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Slot 6's epic wheel events go only to _bonusWin_6. A null _bonusWin_6 makes this pair
        /// throw NullReferenceException, while the slot 7 methods keep working, because each method
        /// reads just its own field.
        /// </summary>
        private void ShowWin6EpicWheel() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin6EpicWheel2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin6ContestBooster() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin6ContestBooster2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin6XpBoosterTimer() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin6XpBoosterTimer2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin6ContestBoosterMultiplier() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin6ContestBoosterMultiplier2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// Worked trace: ShowWin6MegaWheel2 and ShowWin7MegaWheel send the same "mega_wheel"
        /// literal, but to _bonusWin_6 and _bonusWin_7 respectively. The digit after Win in a
        /// method name selects the field, and the literal selects the event.
        /// </summary>
        private void ShowWin6MegaWheel() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin6MegaWheel2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin6Coins() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowWin6Coins2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Slot 6's hours go to _bonusWin_6XPDuration. In this file that field is read only by slot
        /// 6's unit methods, so a wrong digit in a field name would send the unit to another slot's
        /// view without any compile error.
        /// </summary>
        private void ShowWin6DurationHours() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin6DurationHours2() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin6DurationMinutes() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowWin6DurationMinutes2() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 5 block, with the same twelve event pairs as slot 6. Each method carries its own
        /// copy of its literal, so a change to one slot's strings is not mirrored to the others.
        /// </summary>
        private void ShowWin5Jackpot() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin5Jackpot2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin5XpBooster() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin5XpBooster2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin5XpBoosterMultiplier() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin5XpBoosterMultiplier2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin5BonusWheel() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin5BonusWheel2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin5EpicWheel() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin5EpicWheel2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// The contest booster pair for slot 5 reads _bonusWin_5 again on every call rather than
        /// caching its StateMachine. If the field is reassigned, later calls reach the new object's
        /// state machine.
        /// </summary>
        private void ShowWin5ContestBooster() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin5ContestBooster2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin5XpBoosterTimer() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin5XpBoosterTimer2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin5ContestBoosterMultiplier() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin5ContestBoosterMultiplier2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin5MegaWheel() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin5MegaWheel2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// Worked trace: ShowWin5Coins sends "coins" to _bonusWin_5, while ShowWin5DurationMinutes,
        /// a few lines below, sends "minutes" to _bonusWin_5XPDuration. In every method in this
        /// file, the digit in the method name matches the digit in the field it reads.
        /// </summary>
        private void ShowWin5Coins() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowWin5Coins2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Slot 5's unit methods need _bonusWin_5XPDuration to be non-null, independently of
        /// _bonusWin_5. Either field can be null without affecting the methods that use only the
        /// other.
        /// </summary>
        private void ShowWin5DurationHours() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin5DurationHours2() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin5DurationMinutes() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowWin5DurationMinutes2() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 4 block. Each call allocates a fresh ParamEvent&lt;string&gt;, and no event
        /// instance is cached or shared between methods or between calls.
        /// </summary>
        private void ShowWin4Jackpot() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin4Jackpot2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin4XpBooster() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin4XpBooster2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin4XpBoosterMultiplier() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin4XpBoosterMultiplier2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin4BonusWheel() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin4BonusWheel2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin4EpicWheel() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin4EpicWheel2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// The slot 4 contest booster pair sends "contest_booster" unchanged, just as slots 7
        /// through 2 do. Because all these literals are spelled identically, a text search for the
        /// quoted string finds every sender of this event.
        /// </summary>
        private void ShowWin4ContestBooster() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin4ContestBooster2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin4XpBoosterTimer() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin4XpBoosterTimer2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin4ContestBoosterMultiplier() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin4ContestBoosterMultiplier2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin4MegaWheel() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin4MegaWheel2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// Slot 4's coins pair is, as the code shows, a one-line forwarder. Any formatting of the
        /// amount or animation belongs to whatever the state machine on _bonusWin_4 does with
        /// "coins", not to this method.
        /// </summary>
        private void ShowWin4Coins() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowWin4Coins2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Hours for slot 4 go to _bonusWin_4XPDuration, which is separate from _bonusWin_4.
        /// Sending "hours" here leaves the reward state of _bonusWin_4 untouched.
        /// </summary>
        private void ShowWin4DurationHours() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin4DurationHours2() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin4DurationMinutes() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowWin4DurationMinutes2() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 3 block. It repeats the slot 4 pattern against _bonusWin_3 and
        /// _bonusWin_3XPDuration, with the same literals in the same order.
        /// </summary>
        private void ShowWin3Jackpot() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin3Jackpot2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin3XpBooster() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin3XpBooster2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin3XpBoosterMultiplier() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin3XpBoosterMultiplier2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin3BonusWheel() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin3BonusWheel2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Duplicate calls are not filtered. Invoking ShowWin3EpicWheel twice sends "epic_wheel"
        /// twice, and how the state machine treats a repeated event is decided there.
        /// </summary>
        private void ShowWin3EpicWheel() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin3EpicWheel2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin3ContestBooster() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin3ContestBooster2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin3XpBoosterTimer() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin3XpBoosterTimer2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin3ContestBoosterMultiplier() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin3ContestBoosterMultiplier2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// Slot 3's mega wheel pair follows the same single-call shape. An exception thrown inside
        /// SendEvent is not caught here and propagates to the caller.
        /// </summary>
        private void ShowWin3MegaWheel() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin3MegaWheel2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin3Coins() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowWin3Coins2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Slot 3's unit pair goes to _bonusWin_3XPDuration. "hours" and "minutes" are sent as
        /// separate events, and this code sends no numeric duration, only the unit name.
        /// </summary>
        private void ShowWin3DurationHours() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin3DurationHours2() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin3DurationMinutes() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowWin3DurationMinutes2() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 2 block, the last with the full set of reward and unit pairs. Its methods read
        /// _bonusWin_2 and _bonusWin_2XPDuration only.
        /// </summary>
        private void ShowWin2Jackpot() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin2Jackpot2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowWin2XpBooster() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin2XpBooster2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowWin2XpBoosterMultiplier() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin2XpBoosterMultiplier2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowWin2BonusWheel() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin2BonusWheel2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowWin2EpicWheel() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowWin2EpicWheel2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// The slot 2 contest booster pair matches the other slots' pairs event for event. A change
        /// to this pair's literal leaves slots 7 through 3 on the old string.
        /// </summary>
        private void ShowWin2ContestBooster() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin2ContestBooster2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowWin2XpBoosterTimer() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin2XpBoosterTimer2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowWin2ContestBoosterMultiplier() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin2ContestBoosterMultiplier2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowWin2MegaWheel() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowWin2MegaWheel2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// Worked trace: ShowWin2Coins2 reads _bonusWin_2, gets its StateMachine and sends "coins".
        /// The result is the same as ShowWin2Coins, and neither touches _bonusWin_2XPDuration.
        /// </summary>
        private void ShowWin2Coins() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowWin2Coins2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// The hours pair for slot 2 targets _bonusWin_2XPDuration. If that field is null at call
        /// time, NullReferenceException is thrown before any event is built or sent.
        /// </summary>
        private void ShowWin2DurationHours() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowWin2DurationHours2() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        /// <summary>
        /// The minutes pair for slot 2 closes the last full block. Like every unit method here, it
        /// sends only the literal "minutes" and carries no count.
        /// </summary>
        private void ShowWin2DurationMinutes() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowWin2DurationMinutes2() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 1 jackpot, the final method in the file. It sends "jackpot" to _bonusWin_1 through
        /// the same single SendEvent call, so _bonusWin_1 must be non-null whenever it runs.
        /// </summary>
        private void ShowWin1Jackpot() => _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
    }
}
