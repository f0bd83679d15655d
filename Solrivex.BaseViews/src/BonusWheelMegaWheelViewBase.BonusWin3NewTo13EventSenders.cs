/*
 * Gives BonusWheelMegaWheelViewBase a set of private, argument-free senders. Each one builds a new
 * ParamEvent<string> around one fixed literal and passes it to SendEvent on the StateMachine of
 * one bonus-win field. The methods are grouped by target field: the _new and numbered fields
 * receive reward literals such as jackpot, xp_booster, bonus_wheel and coins, while the matching
 * XPDuration fields receive only hours and minutes. Each event comes as a pair suffixed 1 and 2
 * whose bodies are identical, so both members of a pair make the same call. Nothing here reads or
 * writes state beyond those fields, and this code enforces no call order; any sequencing is left
 * to callers and to the receiving state machines.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
  public partial class BonusWheelMegaWheelViewBase : Node
  {
    /// <summary>
    /// Targets _bonusWin_3_new. The method takes no arguments, so the event text is fixed at
    /// compile time, and sending a different string needs another method rather than a parameter.
    /// </summary>
    private void SendBonusWin3NewXpBoosterTimer1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    /// <summary>
    /// Same body as the method above, so Timer1 and Timer2 are interchangeable as written. If one
    /// of them is edited, the other must be edited to match if both are meant to keep sending the
    /// same event.
    /// </summary>
    private void SendBonusWin3NewXpBoosterTimer2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    /// <summary>
    /// The literal is the whole event payload, and the compiler does not check it, so a misspelling
    /// here still builds and simply sends a different string to the state machine.
    /// </summary>
    private void SendBonusWin3NewContestBoosterMultiplier1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin3NewContestBoosterMultiplier2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    /// <summary>
    /// Sends "mega_wheel" to the same _bonusWin_3_new state machine as the timer and multiplier
    /// senders above, so these events share one receiver.
    /// </summary>
    private void SendBonusWin3NewMegaWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin3NewMegaWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    /// <summary>
    /// A fresh ParamEvent is constructed on every call, so two calls in a row hand the state
    /// machine two separate event objects rather than one reused instance.
    /// </summary>
    private void SendBonusWin3NewCoins1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    private void SendBonusWin3NewCoins2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    /// <summary>
    /// The target switches to _bonusWin_3_newXPDuration, a field separate from _bonusWin_3_new, so
    /// the "hours" event goes to a different state machine than the reward events above.
    /// </summary>
    private void SendBonusWin3NewXpDurationHours1() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin3NewXpDurationHours2() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    /// <summary>
    /// The duration fields receive only the "hours" and "minutes" literals in this code, with one
    /// pair of senders for each.
    /// </summary>
    private void SendBonusWin3NewXpDurationMinutes1() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    private void SendBonusWin3NewXpDurationMinutes2() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    /// <summary>
    /// The _bonusWin_2_new group sends ten reward literals in a fixed order, from jackpot to coins.
    /// The same order repeats for _bonusWin_1_new, _bonusWin_0, _bonusWin_15 and _bonusWin_14,
    /// which makes matching senders easy to line up across groups.
    /// </summary>
    private void SendBonusWin2NewJackpot1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin2NewJackpot2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    /// <summary>
    /// "xp_booster" is one of three distinct literals that share the xp_booster prefix, along with
    /// the multiplier and timer forms. Each is a separate event string, not a variant of one event.
    /// </summary>
    private void SendBonusWin2NewXpBooster1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin2NewXpBooster2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    /// <summary>
    /// Calling SendBonusWin2NewXpBoosterMultiplier1 runs _bonusWin_2_new.StateMachine.SendEvent
    /// with a ParamEvent carrying "xp_booster_multiplier", and nothing else happens in this method.
    /// </summary>
    private void SendBonusWin2NewXpBoosterMultiplier1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    private void SendBonusWin2NewXpBoosterMultiplier2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    /// <summary>
    /// "bonus_wheel" is sent under that same literal to every bonus-win field in this code, so the
    /// field name alone decides which state machine receives it.
    /// </summary>
    private void SendBonusWin2NewBonusWheel1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin2NewBonusWheel2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    /// <summary>
    /// Sends "epic_wheel". Like every sender here it returns void, so any result of SendEvent is
    /// discarded.
    /// </summary>
    private void SendBonusWin2NewEpicWheel1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin2NewEpicWheel2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    /// <summary>
    /// "contest_booster" and "contest_booster_multiplier" are separate literals. Renaming either
    /// one changes which event the state machine sees.
    /// </summary>
    private void SendBonusWin2NewContestBooster1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    private void SendBonusWin2NewContestBooster2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    /// <summary>
    /// The _bonusWin_2_new timer pair sends the same string as the _bonusWin_3_new timer pair but
    /// to a different field, so the two pairs are not substitutes for each other.
    /// </summary>
    private void SendBonusWin2NewXpBoosterTimer1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin2NewXpBoosterTimer2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    /// <summary>
    /// Sends "contest_booster_multiplier" to _bonusWin_2_new. The pair partner below is identical.
    /// </summary>
    private void SendBonusWin2NewContestBoosterMultiplier1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin2NewContestBoosterMultiplier2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    /// <summary>
    /// The expression-bodied form keeps each sender to a single call, so the file contains no
    /// branching or validation of its own.
    /// </summary>
    private void SendBonusWin2NewMegaWheel1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin2NewMegaWheel2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    /// <summary>
    /// "coins" closes the reward run for _bonusWin_2_new, and the XPDuration senders for this panel
    /// follow.
    /// </summary>
    private void SendBonusWin2NewCoins1() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    private void SendBonusWin2NewCoins2() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    /// <summary>
    /// Targets _bonusWin_2_newXPDuration. If that field holds null when this runs, reading
    /// StateMachine throws NullReferenceException before the ParamEvent is created.
    /// </summary>
    private void SendBonusWin2NewXpDurationHours1() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin2NewXpDurationHours2() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    /// <summary>
    /// Sends "minutes" to the panel 2 duration field, mirroring the panel 3 minutes senders except
    /// for the target.
    /// </summary>
    private void SendBonusWin2NewXpDurationMinutes1() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    private void SendBonusWin2NewXpDurationMinutes2() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    /// <summary>
    /// The _bonusWin_1_new group starts here with "jackpot" and follows the same ten-literal order
    /// as panel 2.
    /// </summary>
    private void SendBonusWin1NewJackpot1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin1NewJackpot2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    /// <summary>
    /// Sends "xp_booster" to _bonusWin_1_new. Both methods of the pair do exactly this.
    /// </summary>
    private void SendBonusWin1NewXpBooster1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin1NewXpBooster2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    /// <summary>
    /// The literal matches the panel 2 multiplier sender, so the only difference between the two
    /// methods is the field they dereference.
    /// </summary>
    private void SendBonusWin1NewXpBoosterMultiplier1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    private void SendBonusWin1NewXpBoosterMultiplier2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    /// <summary>
    /// Sends "bonus_wheel" to the panel 1 state machine.
    /// </summary>
    private void SendBonusWin1NewBonusWheel1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin1NewBonusWheel2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    /// <summary>
    /// Sends "epic_wheel" to _bonusWin_1_new. The pair partner is identical.
    /// </summary>
    private void SendBonusWin1NewEpicWheel1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin1NewEpicWheel2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    /// <summary>
    /// Sends "contest_booster" to the panel 1 state machine.
    /// </summary>
    private void SendBonusWin1NewContestBooster1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    private void SendBonusWin1NewContestBooster2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    /// <summary>
    /// Sends "xp_booster_timer" to _bonusWin_1_new.
    /// </summary>
    private void SendBonusWin1NewXpBoosterTimer1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin1NewXpBoosterTimer2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    /// <summary>
    /// Sends "contest_booster_multiplier" to the panel 1 state machine.
    /// </summary>
    private void SendBonusWin1NewContestBoosterMultiplier1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin1NewContestBoosterMultiplier2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    /// <summary>
    /// Sends "mega_wheel" to _bonusWin_1_new.
    /// </summary>
    private void SendBonusWin1NewMegaWheel1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin1NewMegaWheel2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    /// <summary>
    /// "coins" ends the panel 1 reward run.
    /// </summary>
    private void SendBonusWin1NewCoins1() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    private void SendBonusWin1NewCoins2() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    /// <summary>
    /// Hours for panel 1 go to _bonusWin_1_newXPDuration, not to _bonusWin_1_new.
    /// </summary>
    private void SendBonusWin1NewXpDurationHours1() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin1NewXpDurationHours2() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    /// <summary>
    /// Sends "minutes" to the panel 1 duration field.
    /// </summary>
    private void SendBonusWin1NewXpDurationMinutes1() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    private void SendBonusWin1NewXpDurationMinutes2() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    /// <summary>
    /// The _bonusWin_0 group drops the _new suffix in both field and method names. Its literals and
    /// their order are the same as for the _new panels.
    /// </summary>
    private void SendBonusWin0Jackpot1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin0Jackpot2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    /// <summary>
    /// Sends "xp_booster" to the _bonusWin_0 state machine.
    /// </summary>
    private void SendBonusWin0XpBooster1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin0XpBooster2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin0XpBoosterMultiplier1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    private void SendBonusWin0XpBoosterMultiplier2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    /// <summary>
    /// Sends "bonus_wheel" to _bonusWin_0.
    /// </summary>
    private void SendBonusWin0BonusWheel1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin0BonusWheel2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin0EpicWheel1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin0EpicWheel2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin0ContestBooster1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    private void SendBonusWin0ContestBooster2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    /// <summary>
    /// Sends "xp_booster_timer" to the _bonusWin_0 state machine.
    /// </summary>
    private void SendBonusWin0XpBoosterTimer1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin0XpBoosterTimer2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin0ContestBoosterMultiplier1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin0ContestBoosterMultiplier2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin0MegaWheel1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin0MegaWheel2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    /// <summary>
    /// Sends "coins" to _bonusWin_0.
    /// </summary>
    private void SendBonusWin0Coins1() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    private void SendBonusWin0Coins2() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    /// <summary>
    /// Targets _bonusWin_0XPDuration, whose name joins the number and XPDuration without an
    /// underscore. It is the duration counterpart of _bonusWin_0.
    /// </summary>
    private void SendBonusWin0XpDurationHours1() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin0XpDurationHours2() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin0XpDurationMinutes1() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    private void SendBonusWin0XpDurationMinutes2() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    /// <summary>
    /// The _bonusWin_15 group repeats the ten reward literals, followed by its own XPDuration pair.
    /// </summary>
    private void SendBonusWin15Jackpot1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin15Jackpot2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin15XpBooster1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin15XpBooster2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin15XpBoosterMultiplier1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    private void SendBonusWin15XpBoosterMultiplier2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    /// <summary>
    /// Sends "bonus_wheel" to the _bonusWin_15 state machine.
    /// </summary>
    private void SendBonusWin15BonusWheel1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin15BonusWheel2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin15EpicWheel1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin15EpicWheel2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin15ContestBooster1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    private void SendBonusWin15ContestBooster2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    /// <summary>
    /// Sends "xp_booster_timer" to _bonusWin_15.
    /// </summary>
    private void SendBonusWin15XpBoosterTimer1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin15XpBoosterTimer2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin15ContestBoosterMultiplier1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin15ContestBoosterMultiplier2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin15MegaWheel1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin15MegaWheel2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    /// <summary>
    /// Sends "coins" to the _bonusWin_15 state machine.
    /// </summary>
    private void SendBonusWin15Coins1() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    private void SendBonusWin15Coins2() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    /// <summary>
    /// Sends "hours" to _bonusWin_15XPDuration.
    /// </summary>
    private void SendBonusWin15XpDurationHours1() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin15XpDurationHours2() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin15XpDurationMinutes1() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    private void SendBonusWin15XpDurationMinutes2() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    /// <summary>
    /// The _bonusWin_14 group follows the same layout as _bonusWin_15, differing only in the target
    /// fields.
    /// </summary>
    private void SendBonusWin14Jackpot1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin14Jackpot2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin14XpBooster1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin14XpBooster2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin14XpBoosterMultiplier1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    private void SendBonusWin14XpBoosterMultiplier2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    /// <summary>
    /// Sends "bonus_wheel" to the _bonusWin_14 state machine.
    /// </summary>
    private void SendBonusWin14BonusWheel1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin14BonusWheel2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

    private void SendBonusWin14EpicWheel1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin14EpicWheel2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

    private void SendBonusWin14ContestBooster1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    private void SendBonusWin14ContestBooster2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

    /// <summary>
    /// Sends "xp_booster_timer" to _bonusWin_14.
    /// </summary>
    private void SendBonusWin14XpBoosterTimer1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin14XpBoosterTimer2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

    private void SendBonusWin14ContestBoosterMultiplier1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin14ContestBoosterMultiplier2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

    private void SendBonusWin14MegaWheel1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin14MegaWheel2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

    private void SendBonusWin14Coins1() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    private void SendBonusWin14Coins2() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));

    /// <summary>
    /// Sends "hours" to _bonusWin_14XPDuration.
    /// </summary>
    private void SendBonusWin14XpDurationHours1() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    private void SendBonusWin14XpDurationHours2() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

    /// <summary>
    /// Sends "minutes" to the panel 14 duration field.
    /// </summary>
    private void SendBonusWin14XpDurationMinutes1() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    private void SendBonusWin14XpDurationMinutes2() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

    /// <summary>
    /// The _bonusWin_13 group begins with "jackpot" in the same order as the other panels.
    /// </summary>
    private void SendBonusWin13Jackpot1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin13Jackpot2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

    private void SendBonusWin13XpBooster1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    private void SendBonusWin13XpBooster2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

    /// <summary>
    /// Sends "xp_booster_multiplier" to the _bonusWin_13 state machine.
    /// </summary>
    private void SendBonusWin13XpBoosterMultiplier1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    private void SendBonusWin13XpBoosterMultiplier2() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

    /// <summary>
    /// "bonus_wheel" to _bonusWin_13 is the last sender in the file. It has a suffix of 1 and
    /// follows the same single-call pattern as the rest.
    /// </summary>
    private void SendBonusWin13BonusWheel1() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
  }
}
