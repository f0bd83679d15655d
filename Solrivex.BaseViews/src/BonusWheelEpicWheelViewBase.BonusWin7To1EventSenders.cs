/*
 * Sends fixed string events to the state machines of numbered bonus-win nodes, with one private
 * parameterless method for each event. Each method reads a field such as _bonusWin_5, gets its
 * StateMachine and passes it a new Pulse.Events.ParamEvent<string> built from a literal. Nothing
 * is returned or stored. Each slot number addresses two nodes: the main node gets reward-kind
 * strings like "coins" or "mega_wheel", and the matching XPDuration node gets only "hours" or
 * "minutes". Two methods whose names differ only in the trailing 1 or 2 send the same literal to
 * the same field.
 */
using MetroLog;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Bonus wheel view base.
    /// </summary>
    public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends "xp_booster_multiplier" to slot 7's main node. Like every method here it takes no
        /// arguments and returns void, so it fits an Action delegate or a parameterless handler.
        /// There is no guard: C# evaluates the receiver before the argument, so a null _bonusWin_7
        /// throws NullReferenceException on the StateMachine access before any event object is
        /// built.
        /// </summary>
        private void SendBonusWin7XpBoosterMultiplier2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        /// <summary>
        /// Each pair from here to coins targets _bonusWin_7 with one shared literal, suffix 1 and
        /// then suffix 2. Calling SendBonusWin7BonusWheel1 and then SendBonusWin7BonusWheel2
        /// delivers "bonus_wheel" twice, as two separate event objects carrying equal strings.
        /// </summary>
        private void SendBonusWin7BonusWheel1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin7BonusWheel2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// The literal is written inline at each call, and no constant or enum ties the copies
        /// together. Renaming "epic_wheel" therefore means editing every copy in this file: twelve
        /// of them, two per slot from 7 down to 2.
        /// </summary>
        private void SendBonusWin7EpicWheel1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin7EpicWheel2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// "contest_booster" is a different string from "contest_booster_multiplier", which
        /// SendBonusWin7ContestBoosterMultiplier1 sends. The two methods are not interchangeable
        /// even though one literal begins with the other.
        /// </summary>
        private void SendBonusWin7ContestBooster1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin7ContestBooster2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// "xp_booster_timer" goes to the main node _bonusWin_7, not to _bonusWin_7XPDuration. Only
        /// the hours and minutes senders address a duration node.
        /// </summary>
        private void SendBonusWin7XpBoosterTimer1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin7XpBoosterTimer2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        /// <summary>
        /// Each call allocates a new ParamEvent, so no event instance is shared between calls.
        /// Calling this method twice produces two objects with equal literals and sends both.
        /// </summary>
        private void SendBonusWin7ContestBoosterMultiplier1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin7ContestBoosterMultiplier2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// With "bonus_wheel" and "epic_wheel", "mega_wheel" is one of three wheel literals for
        /// this slot, and each has its own pair of senders aimed at the same main node.
        /// </summary>
        private void SendBonusWin7MegaWheel1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin7MegaWheel2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// Last of slot 7's reward senders to _bonusWin_7. The four methods that follow address the
        /// separate field _bonusWin_7XPDuration.
        /// </summary>
        private void SendBonusWin7Coins1() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void SendBonusWin7Coins2() => _bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// The target changes to _bonusWin_7XPDuration, whose state machine receives only unit
        /// strings. "hours" and "minutes" are the only two literals sent to any XPDuration field in
        /// this file.
        /// </summary>
        private void SendBonusWin7XPDurationHours1() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin7XPDurationHours2() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        /// <summary>
        /// Sends "minutes" to the same duration node, leaving the main _bonusWin_7 machine
        /// untouched. A caller that needs both a reward kind and a unit on a slot makes two calls,
        /// one to each field, and the order of those calls is up to the caller.
        /// </summary>
        private void SendBonusWin7XPDurationMinutes1() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void SendBonusWin7XPDurationMinutes2() => _bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slots 6 down to 2 each repeat one block of 24 methods. The block has ten reward
        /// literals, each with two senders, giving 20: jackpot, xp_booster, xp_booster_multiplier,
        /// bonus_wheel, epic_wheel, contest_booster, xp_booster_timer, contest_booster_multiplier,
        /// mega_wheel and coins. It ends with four unit senders for the duration node.
        /// </summary>
        private void SendBonusWin6Jackpot1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin6Jackpot2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        /// <summary>
        /// "xp_booster" is its own literal, separate from "xp_booster_multiplier" and
        /// "xp_booster_timer" below. Three strings share that prefix, and because strings are not
        /// checked at compile time, a slip in the suffix sends a different event instead of failing
        /// to build.
        /// </summary>
        private void SendBonusWin6XpBooster1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin6XpBooster2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin6XpBoosterMultiplier1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin6XpBoosterMultiplier2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        /// <summary>
        /// "bonus_wheel" for slot 6 goes to _bonusWin_6. The only change from the slot 7 method of
        /// the same kind is the field name.
        /// </summary>
        private void SendBonusWin6BonusWheel1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin6BonusWheel2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin6EpicWheel1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin6EpicWheel2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin6ContestBooster1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin6ContestBooster2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin6XpBoosterTimer1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin6XpBoosterTimer2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        /// <summary>
        /// The digit after BonusWin in a method name and the digit in the field name agree
        /// throughout the file. That naming is the only link between a method and the node it
        /// drives, so a copied method has to be renamed and retargeted together.
        /// </summary>
        private void SendBonusWin6ContestBoosterMultiplier1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin6ContestBoosterMultiplier2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin6MegaWheel1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin6MegaWheel2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// "coins" closes slot 6's 20 reward senders. All of them address _bonusWin_6 and none
        /// touches the duration node.
        /// </summary>
        private void SendBonusWin6Coins1() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void SendBonusWin6Coins2() => _bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Slot 6's duration node, _bonusWin_6XPDuration, receives "hours". Because these methods
        /// are void expression bodies, any value SendEvent returns is discarded and never reaches
        /// the caller.
        /// </summary>
        private void SendBonusWin6XPDurationHours1() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin6XPDurationHours2() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin6XPDurationMinutes1() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void SendBonusWin6XPDurationMinutes2() => _bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 5 matches slot 6 literal for literal; only the fields change, to _bonusWin_5 and
        /// _bonusWin_5XPDuration. A change to one slot's literals has to be copied to the other
        /// slots to keep them sending the same strings.
        /// </summary>
        private void SendBonusWin5Jackpot1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin5Jackpot2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin5XpBooster1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin5XpBooster2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin5XpBoosterMultiplier1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin5XpBoosterMultiplier2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin5BonusWheel1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin5BonusWheel2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// "epic_wheel" for slot 5. A misspelt literal still compiles and is still sent, so the
        /// receiving state machine is the first place an error would show.
        /// </summary>
        private void SendBonusWin5EpicWheel1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin5EpicWheel2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin5ContestBooster1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin5ContestBooster2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin5XpBoosterTimer1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin5XpBoosterTimer2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin5ContestBoosterMultiplier1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin5ContestBoosterMultiplier2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin5MegaWheel1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin5MegaWheel2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin5Coins1() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void SendBonusWin5Coins2() => _bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// "hours" to _bonusWin_5XPDuration. Its twin SendBonusWin5XPDurationHours2 builds an equal
        /// event for the same field.
        /// </summary>
        private void SendBonusWin5XPDurationHours1() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin5XPDurationHours2() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin5XPDurationMinutes1() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void SendBonusWin5XPDurationMinutes2() => _bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// To find the node any sender drives, read the digit after BonusWin and check for
        /// XPDuration. For example, SendBonusWin4Jackpot1 goes to _bonusWin_4, and
        /// SendBonusWin4XPDurationHours1 goes to _bonusWin_4XPDuration.
        /// </summary>
        private void SendBonusWin4Jackpot1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin4Jackpot2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin4XpBooster1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin4XpBooster2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin4XpBoosterMultiplier1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin4XpBoosterMultiplier2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin4BonusWheel1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin4BonusWheel2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Slot 4's "epic_wheel" pair. Each method still evaluates _bonusWin_4 at the moment it is
        /// called, so a field reassigned after wiring is honoured on the next call.
        /// </summary>
        private void SendBonusWin4EpicWheel1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin4EpicWheel2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin4ContestBooster1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin4ContestBooster2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin4XpBoosterTimer1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin4XpBoosterTimer2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin4ContestBoosterMultiplier1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin4ContestBoosterMultiplier2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin4MegaWheel1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin4MegaWheel2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin4Coins1() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void SendBonusWin4Coins2() => _bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Unit senders for slot 4 follow the same order as in every other slot: two for "hours",
        /// then two for "minutes".
        /// </summary>
        private void SendBonusWin4XPDurationHours1() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin4XPDurationHours2() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin4XPDurationMinutes1() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void SendBonusWin4XPDurationMinutes2() => _bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 3 begins with "jackpot" on _bonusWin_3 and repeats the 24-method block: 20 reward
        /// senders to the main node and 4 unit senders to _bonusWin_3XPDuration.
        /// </summary>
        private void SendBonusWin3Jackpot1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin3Jackpot2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin3XpBooster1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin3XpBooster2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin3XpBoosterMultiplier1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin3XpBoosterMultiplier2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin3BonusWheel1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin3BonusWheel2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin3EpicWheel1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin3EpicWheel2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// "contest_booster" for slot 3. Like every sender, it passes no value besides the literal,
        /// so any amount or multiplier has to come from elsewhere.
        /// </summary>
        private void SendBonusWin3ContestBooster1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin3ContestBooster2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin3XpBoosterTimer1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin3XpBoosterTimer2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin3ContestBoosterMultiplier1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin3ContestBoosterMultiplier2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin3MegaWheel1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin3MegaWheel2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin3Coins1() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void SendBonusWin3Coins2() => _bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Slot 3's duration node gets "hours". The main node _bonusWin_3 is not touched by this
        /// call.
        /// </summary>
        private void SendBonusWin3XPDurationHours1() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin3XPDurationHours2() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin3XPDurationMinutes1() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void SendBonusWin3XPDurationMinutes2() => _bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Slot 2 starts the last full block. _bonusWin_2 receives the ten reward literals in the
        /// same order as slots 6 through 3.
        /// </summary>
        private void SendBonusWin2Jackpot1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin2Jackpot2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void SendBonusWin2XpBooster1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin2XpBooster2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void SendBonusWin2XpBoosterMultiplier1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin2XpBoosterMultiplier2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void SendBonusWin2BonusWheel1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin2BonusWheel2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void SendBonusWin2EpicWheel1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin2EpicWheel2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void SendBonusWin2ContestBooster1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void SendBonusWin2ContestBooster2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// "xp_booster_timer" for slot 2 is sent to the main node _bonusWin_2, the same as in every
        /// other slot, and not to _bonusWin_2XPDuration.
        /// </summary>
        private void SendBonusWin2XpBoosterTimer1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin2XpBoosterTimer2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void SendBonusWin2ContestBoosterMultiplier1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin2ContestBoosterMultiplier2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void SendBonusWin2MegaWheel1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin2MegaWheel2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void SendBonusWin2Coins1() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void SendBonusWin2Coins2() => _bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Slot 2's duration senders address _bonusWin_2XPDuration with "hours" and then "minutes",
        /// two methods each.
        /// </summary>
        private void SendBonusWin2XPDurationHours1() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin2XPDurationHours2() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void SendBonusWin2XPDurationMinutes1() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void SendBonusWin2XPDurationMinutes2() => _bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// This is the only method aimed at _bonusWin_1. Like the others, it builds a new
        /// ParamEvent&lt;string&gt; from "jackpot" and passes it to that node's StateMachine,
        /// throwing if the field is null.
        /// </summary>
        private void SendBonusWin1Jackpot1() => _bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
    }
}
