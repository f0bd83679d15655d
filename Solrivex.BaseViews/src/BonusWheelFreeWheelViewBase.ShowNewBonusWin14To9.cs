/*
 * Routes display requests for numbered bonus-win rows, 9 to 14, to Pulse scene state machines.
 * Each one-line method takes no input, builds a fresh ParamEvent<string> holding a fixed tag, and
 * passes it to the StateMachine of one field. Every row uses two fields: the one ending in _new
 * receives reward-type tags, and the one ending in _newXPDuration receives only "hours" or
 * "minutes". Each method exists twice, with suffixes 1 and 2, and the two bodies are identical, so
 * either call has the same effect. The methods share no state beyond reading these fields, and
 * none needs another to have run first.
 */
namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node
    {

        /// <summary>
        /// The tag string is the whole payload. No amount, count or time value travels with the
        /// event, so what the state machine does on "xp_booster" depends on its own setup. Each
        /// call allocates a new ParamEvent. The receiver is evaluated before the argument, so if
        /// _bonusWin_14_new is null, reading StateMachine throws NullReferenceException before any
        /// event is built.
        /// </summary>
        private void ShowBonusWin14XpBooster1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        /// <summary>
        /// This has the same target and tag as the method above. Because the 1 and 2 suffixes do
        /// not change what is sent, an edit to one body should be copied to its twin to keep the
        /// pair in step.
        /// </summary>
        private void ShowBonusWin14XpBooster2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        /// <summary>
        /// "xp_booster_multiplier" and "xp_booster" are sent as separate whole strings. Nothing
        /// here combines them, so showing both a booster and its multiplier takes two calls.
        /// </summary>
        private void ShowBonusWin14XpBoosterMultiplier1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin14XpBoosterMultiplier2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        /// <summary>
        /// Wheel tags go to the same _bonusWin_14_new field as booster tags. For row 14, the caller
        /// picks the reward type only by choosing which method to invoke.
        /// </summary>
        private void ShowBonusWin14BonusWheel1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin14BonusWheel2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Nothing guards against repeats. Calling this twice sends two separate "epic_wheel"
        /// events to the same state machine.
        /// </summary>
        private void ShowBonusWin14EpicWheel1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin14EpicWheel2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// "contest_booster" is a tag distinct from the XP booster tags and goes to the same row-14
        /// reward field.
        /// </summary>
        private void ShowBonusWin14ContestBooster1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowBonusWin14ContestBooster2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// "xp_booster_timer" is sent to the _new field, not to _newXPDuration. The duration fields
        /// receive only "hours" and "minutes" in this code.
        /// </summary>
        private void ShowBonusWin14XpBoosterTimer1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin14XpBoosterTimer2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        /// <summary>
        /// Like the XP multiplier above, the contest multiplier is sent as its own tag, independent
        /// of the plain "contest_booster" event.
        /// </summary>
        private void ShowBonusWin14ContestBoosterMultiplier1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin14ContestBoosterMultiplier2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// Every parameterless void method here matches System.Action, so any of them can be stored
        /// as a delegate and invoked without arguments.
        /// </summary>
        private void ShowBonusWin14MegaWheel1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin14MegaWheel2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// "coins" is the last reward tag for row 14. Like the others, it carries no coin amount.
        /// </summary>
        private void ShowBonusWin14Coins1() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowBonusWin14Coins2() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Duration methods address a second field, _bonusWin_14_newXPDuration, so its state
        /// machine receives events separately from the reward field. To show a reward together with
        /// a duration unit, the caller makes two calls, one per field, because neither method calls
        /// the other.
        /// </summary>
        private void ShowBonusWin14DurationHours1() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin14DurationHours2() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        /// <summary>
        /// "minutes" is the other duration tag. Choosing between this and "hours" is left entirely
        /// to the caller; nothing here inspects a time value.
        /// </summary>
        private void ShowBonusWin14DurationMinutes1() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowBonusWin14DurationMinutes2() => _bonusWin_14_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Row 13 opens with "jackpot" and then sends the same reward tags as row 14 to its own
        /// field, _bonusWin_13_new. Calls for row 13 never touch the row 14 fields.
        /// </summary>
        private void ShowBonusWin13Jackpot1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin13Jackpot2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        /// <summary>
        /// The tag strings are repeated literally in each row. Renaming a tag means changing every
        /// row's copy, or rows will send different strings for the same reward type.
        /// </summary>
        private void ShowBonusWin13XpBooster1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowBonusWin13XpBooster2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowBonusWin13XpBoosterMultiplier1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin13XpBoosterMultiplier2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        /// <summary>
        /// For example, ShowBonusWin13BonusWheel2 reads _bonusWin_13_new.StateMachine, builds
        /// ParamEvent&lt;string&gt;("bonus_wheel"), and calls SendEvent on it.
        /// ShowBonusWin13BonusWheel1 does exactly the same.
        /// </summary>
        private void ShowBonusWin13BonusWheel1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin13BonusWheel2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin13EpicWheel1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin13EpicWheel2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        /// <summary>
        /// Each call is independent; no flag records which tag was last sent to _bonusWin_13_new.
        /// </summary>
        private void ShowBonusWin13ContestBooster1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowBonusWin13ContestBooster2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// As in row 14, the timer tag goes to the reward field, while the duration units go to the
        /// XP duration field below.
        /// </summary>
        private void ShowBonusWin13XpBoosterTimer1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin13XpBoosterTimer2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin13ContestBoosterMultiplier1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin13ContestBoosterMultiplier2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// "mega_wheel" is the third wheel tag for row 13, alongside "bonus_wheel" and
        /// "epic_wheel". All three go to the same target.
        /// </summary>
        private void ShowBonusWin13MegaWheel1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin13MegaWheel2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// This is the last reward tag for row 13, and it carries no numeric value.
        /// </summary>
        private void ShowBonusWin13Coins1() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowBonusWin13Coins2() => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Row 13 duration calls go to _bonusWin_13_newXPDuration. A null in that field affects
        /// only these four methods, not the reward methods above.
        /// </summary>
        private void ShowBonusWin13DurationHours1() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin13DurationHours2() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        /// <summary>
        /// Here too the unit comes only from which method is called; nothing is derived from a
        /// duration.
        /// </summary>
        private void ShowBonusWin13DurationMinutes1() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowBonusWin13DurationMinutes2() => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Row 12 follows the same layout, with ten reward tags on _bonusWin_12_new and two
        /// duration tags on _bonusWin_12_newXPDuration, each written twice.
        /// </summary>
        private void ShowBonusWin12Jackpot1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin12Jackpot2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin12XpBooster1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowBonusWin12XpBooster2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        /// <summary>
        /// The multiplier tag is sent on its own; no base booster event is sent with it.
        /// </summary>
        private void ShowBonusWin12XpBoosterMultiplier1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin12XpBoosterMultiplier2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin12BonusWheel1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin12BonusWheel2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Identical in shape to the row 13 wheel methods; only the target field differs.
        /// </summary>
        private void ShowBonusWin12EpicWheel1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin12EpicWheel2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin12ContestBooster1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowBonusWin12ContestBooster2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// The timer tag goes to the reward field _bonusWin_12_new, not the duration field.
        /// </summary>
        private void ShowBonusWin12XpBoosterTimer1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin12XpBoosterTimer2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        /// <summary>
        /// The contest multiplier for row 12 is independent of the contest booster tag above.
        /// </summary>
        private void ShowBonusWin12ContestBoosterMultiplier1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin12ContestBoosterMultiplier2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin12MegaWheel1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin12MegaWheel2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// For example, ShowBonusWin12Coins1 sends "coins" to _bonusWin_12_new.StateMachine and
        /// leaves every other field untouched.
        /// </summary>
        private void ShowBonusWin12Coins1() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowBonusWin12Coins2() => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Row 12 duration events go to _bonusWin_12_newXPDuration, which is separate from the
        /// reward field.
        /// </summary>
        private void ShowBonusWin12DurationHours1() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin12DurationHours2() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin12DurationMinutes1() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowBonusWin12DurationMinutes2() => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Row 11 repeats the same ten reward tags against _bonusWin_11_new. A new tag added to one
        /// row has to be added to each row separately.
        /// </summary>
        private void ShowBonusWin11Jackpot1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin11Jackpot2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin11XpBooster1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowBonusWin11XpBooster2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        /// <summary>
        /// A multiplier event sent alone does not imply or resend the base "xp_booster" tag.
        /// </summary>
        private void ShowBonusWin11XpBoosterMultiplier1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin11XpBoosterMultiplier2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin11BonusWheel1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin11BonusWheel2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// The wheel tags for row 11 share one target, so only the string separates an epic wheel
        /// from the other wheel events.
        /// </summary>
        private void ShowBonusWin11EpicWheel1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin11EpicWheel2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin11ContestBooster1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowBonusWin11ContestBooster2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// The timer tag is sent to _bonusWin_11_new, like the other reward tags.
        /// </summary>
        private void ShowBonusWin11XpBoosterTimer1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin11XpBoosterTimer2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin11ContestBoosterMultiplier1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin11ContestBoosterMultiplier2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// "mega_wheel" for row 11 is sent the same way as in the other rows.
        /// </summary>
        private void ShowBonusWin11MegaWheel1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin11MegaWheel2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin11Coins1() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowBonusWin11Coins2() => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Row 11 duration units go to _bonusWin_11_newXPDuration. Calling both the hours and
        /// minutes methods sends two events in the order of the calls.
        /// </summary>
        private void ShowBonusWin11DurationHours1() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin11DurationHours2() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin11DurationMinutes1() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowBonusWin11DurationMinutes2() => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Row 10 uses _bonusWin_10_new and _bonusWin_10_newXPDuration with the same tag set as
        /// rows 11 to 13.
        /// </summary>
        private void ShowBonusWin10Jackpot1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin10Jackpot2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin10XpBooster1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowBonusWin10XpBooster2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        /// <summary>
        /// The row 10 multiplier is a standalone tag; it carries no multiplier value.
        /// </summary>
        private void ShowBonusWin10XpBoosterMultiplier1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin10XpBoosterMultiplier2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin10BonusWheel1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin10BonusWheel2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// The row 10 wheel tags match those of the other rows exactly.
        /// </summary>
        private void ShowBonusWin10EpicWheel1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin10EpicWheel2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin10ContestBooster1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowBonusWin10ContestBooster2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// As in every row, the timer tag goes to the reward field, not the duration field.
        /// </summary>
        private void ShowBonusWin10XpBoosterTimer1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin10XpBoosterTimer2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin10ContestBoosterMultiplier1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin10ContestBoosterMultiplier2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin10MegaWheel1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin10MegaWheel2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// For example, a call to ShowBonusWin10Coins2 reaches only _bonusWin_10_new. Row 9 and row
        /// 11 panels receive nothing from it.
        /// </summary>
        private void ShowBonusWin10Coins1() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        private void ShowBonusWin10Coins2() => _bonusWin_10_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// Row 10 duration calls depend only on _bonusWin_10_newXPDuration being non-null.
        /// </summary>
        private void ShowBonusWin10DurationHours1() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin10DurationHours2() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        private void ShowBonusWin10DurationMinutes1() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        private void ShowBonusWin10DurationMinutes2() => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        /// <summary>
        /// Row 9 is the last block. It repeats the full ten-tag reward set on _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9Jackpot1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin9Jackpot2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        private void ShowBonusWin9XpBooster1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        private void ShowBonusWin9XpBooster2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        /// <summary>
        /// The row 9 multiplier event is independent of the booster event above.
        /// </summary>
        private void ShowBonusWin9XpBoosterMultiplier1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin9XpBoosterMultiplier2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        private void ShowBonusWin9BonusWheel1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        private void ShowBonusWin9BonusWheel2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        /// <summary>
        /// Wheel tags for row 9 go to the same reward field as its booster tags.
        /// </summary>
        private void ShowBonusWin9EpicWheel1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin9EpicWheel2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        private void ShowBonusWin9ContestBooster1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        private void ShowBonusWin9ContestBooster2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        /// <summary>
        /// As in the other rows, the timer tag goes to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9XpBoosterTimer1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin9XpBoosterTimer2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        private void ShowBonusWin9ContestBoosterMultiplier1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        private void ShowBonusWin9ContestBoosterMultiplier2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        /// <summary>
        /// "mega_wheel" is sent without any wheel data attached.
        /// </summary>
        private void ShowBonusWin9MegaWheel1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        private void ShowBonusWin9MegaWheel2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        /// <summary>
        /// The paired coins methods for row 9 are the last members here. No duration methods for
        /// row 9 appear, so only its reward field is addressed.
        /// </summary>
        private void ShowBonusWin9Coins1() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        /// <summary>
        /// This duplicate sends the same "coins" event as its twin above. Each call allocates and
        /// sends a new ParamEvent.
        /// </summary>
        private void ShowBonusWin9Coins2() => _bonusWin_9_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

    }
}
