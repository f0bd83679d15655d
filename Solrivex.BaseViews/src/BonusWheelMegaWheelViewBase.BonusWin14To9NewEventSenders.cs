/*
 * Sends fixed string events to a set of numbered bonus-win displays, from 14 down to 9. Each
 * method reads one field, takes its StateMachine and calls SendEvent with a new ParamEvent<string>
 * that carries a literal key such as "coins" or "mega_wheel". Nothing is returned and no state is
 * kept in these methods. Reward keys go to the _bonusWin_N_new machine, while "hours" and
 * "minutes" go to a separate _bonusWin_N_newXPDuration machine, so reward kind and time unit are
 * set on two different machines. Every Alt method sends the same key to the same machine as its
 * partner.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Video;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase : Node
    {
        /// <summary>
        /// Sends the literal "jackpot" to the state machine of _bonusWin_14_new, wrapped as the
        /// string parameter of a new ParamEvent. The literal is the whole payload, so changing its
        /// spelling or case changes which event that machine receives. If _bonusWin_14_new is null,
        /// reading StateMachine throws NullReferenceException and no event is sent.
        /// </summary>
        private void ShowBonusWin14JackpotAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to the _bonusWin_14_new machine. The keys "xp_booster",
        /// "xp_booster_multiplier" and "xp_booster_timer" are three distinct strings, so each
        /// arrives as a separate event even though they share a prefix.
        /// </summary>
        private void ShowBonusWin14XpBooster()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Alt partner of ShowBonusWin14XpBooster: same field and same key, so calling either one
        /// has the same effect on the machine.
        /// </summary>
        private void ShowBonusWin14XpBoosterAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Differs from ShowBonusWin14XpBooster only in the string; the target is still
        /// _bonusWin_14_new, not the duration machine.
        /// </summary>
        private void ShowBonusWin14XpBoosterMultiplier()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Same field and same "xp_booster_multiplier" key as the method above, so either name can
        /// be used.
        /// </summary>
        private void ShowBonusWin14XpBoosterMultiplierAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// "bonus_wheel", "epic_wheel" and "mega_wheel" are separate keys sent to one machine. The
        /// method you call picks the key, and there is no shared wheel argument to pass.
        /// </summary>
        private void ShowBonusWin14BonusWheel()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends the same "bonus_wheel" event to _bonusWin_14_new as ShowBonusWin14BonusWheel.
        /// </summary>
        private void ShowBonusWin14BonusWheelAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_14_new. Each call allocates a new ParamEvent, so
        /// repeated calls send separate event objects carrying the same string.
        /// </summary>
        private void ShowBonusWin14EpicWheel()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void ShowBonusWin14EpicWheelAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster". Its multiplier variant further down uses the longer key
        /// "contest_booster_multiplier", so the two never collide.
        /// </summary>
        private void ShowBonusWin14ContestBooster()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void ShowBonusWin14ContestBoosterAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// "xp_booster_timer" goes to the reward machine _bonusWin_14_new, not to
        /// _bonusWin_14_newXPDuration. The time unit is sent on its own through the Duration
        /// methods below.
        /// </summary>
        private void ShowBonusWin14XpBoosterTimer()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void ShowBonusWin14XpBoosterTimerAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_14_new; it is the longest key in the set
        /// and must keep its exact underscores.
        /// </summary>
        private void ShowBonusWin14ContestBoosterMultiplier()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void ShowBonusWin14ContestBoosterMultiplierAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to the panel 14 reward machine.
        /// </summary>
        private void ShowBonusWin14MegaWheel()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void ShowBonusWin14MegaWheelAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_14_new, the last of the ten reward keys this panel uses.
        /// </summary>
        private void ShowBonusWin14Coins()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void ShowBonusWin14CoinsAlt()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// The Duration methods switch target: "hours" goes to _bonusWin_14_newXPDuration, a
        /// different machine from the reward one. Showing a timed reward with its unit therefore
        /// takes two calls on two machines, for example ShowBonusWin14XpBoosterTimer followed by
        /// this method. Neither call checks what the other machine is showing.
        /// </summary>
        private void ShowBonusWin14DurationHours()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends the same "hours" event to the same duration machine as
        /// ShowBonusWin14DurationHours.
        /// </summary>
        private void ShowBonusWin14DurationHoursAlt()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_14_newXPDuration. Nothing here stops "hours" and "minutes"
        /// from both being sent one after the other; how that pair is handled depends on the
        /// duration machine.
        /// </summary>
        private void ShowBonusWin14DurationMinutes()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void ShowBonusWin14DurationMinutesAlt()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The panel 13 block repeats panel 14's keys but names _bonusWin_13_new directly. There is
        /// no panel index argument, so sending to a different panel means calling a different
        /// method. Panel 13 has 24 methods: 10 reward keys times 2 makes 20, plus 4 duration
        /// methods.
        /// </summary>
        private void ShowBonusWin13Jackpot()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void ShowBonusWin13JackpotAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_13_new; only the field differs from
        /// ShowBonusWin14XpBooster.
        /// </summary>
        private void ShowBonusWin13XpBooster()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void ShowBonusWin13XpBoosterAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to the panel 13 reward machine.
        /// </summary>
        private void ShowBonusWin13XpBoosterMultiplier()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void ShowBonusWin13XpBoosterMultiplierAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_13_new. The Alt method below sends the same key.
        /// </summary>
        private void ShowBonusWin13BonusWheel()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void ShowBonusWin13BonusWheelAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_13_new.
        /// </summary>
        private void ShowBonusWin13EpicWheel()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void ShowBonusWin13EpicWheelAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster" to the panel 13 reward machine.
        /// </summary>
        private void ShowBonusWin13ContestBooster()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void ShowBonusWin13ContestBoosterAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to the reward machine; the unit still has to go separately to
        /// _bonusWin_13_newXPDuration.
        /// </summary>
        private void ShowBonusWin13XpBoosterTimer()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void ShowBonusWin13XpBoosterTimerAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_13_new.
        /// </summary>
        private void ShowBonusWin13ContestBoosterMultiplier()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void ShowBonusWin13ContestBoosterMultiplierAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_13_new.
        /// </summary>
        private void ShowBonusWin13MegaWheel()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void ShowBonusWin13MegaWheelAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_13_new.
        /// </summary>
        private void ShowBonusWin13Coins()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void ShowBonusWin13CoinsAlt()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_13_newXPDuration, not to _bonusWin_13_new. A null duration
        /// field throws here even when the reward field is set, because each method reads only its
        /// own field.
        /// </summary>
        private void ShowBonusWin13DurationHours()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void ShowBonusWin13DurationHoursAlt()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to the panel 13 duration machine.
        /// </summary>
        private void ShowBonusWin13DurationMinutes()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void ShowBonusWin13DurationMinutesAlt()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The panel 12 block uses the same 24-method layout as panel 13, with every reward key
        /// sent to _bonusWin_12_new. Editing one key means editing it here and in each other
        /// panel's block, because each method holds its own literal.
        /// </summary>
        private void ShowBonusWin12Jackpot()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void ShowBonusWin12JackpotAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_12_new.
        /// </summary>
        private void ShowBonusWin12XpBooster()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void ShowBonusWin12XpBoosterAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to the panel 12 reward machine.
        /// </summary>
        private void ShowBonusWin12XpBoosterMultiplier()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void ShowBonusWin12XpBoosterMultiplierAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_12_new.
        /// </summary>
        private void ShowBonusWin12BonusWheel()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void ShowBonusWin12BonusWheelAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_12_new.
        /// </summary>
        private void ShowBonusWin12EpicWheel()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void ShowBonusWin12EpicWheelAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_12_new.
        /// </summary>
        private void ShowBonusWin12ContestBooster()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void ShowBonusWin12ContestBoosterAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to the reward machine, paired in use with the Duration methods
        /// that target _bonusWin_12_newXPDuration.
        /// </summary>
        private void ShowBonusWin12XpBoosterTimer()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void ShowBonusWin12XpBoosterTimerAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_12_new.
        /// </summary>
        private void ShowBonusWin12ContestBoosterMultiplier()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void ShowBonusWin12ContestBoosterMultiplierAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_12_new.
        /// </summary>
        private void ShowBonusWin12MegaWheel()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void ShowBonusWin12MegaWheelAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to the panel 12 reward machine.
        /// </summary>
        private void ShowBonusWin12Coins()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void ShowBonusWin12CoinsAlt()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_12_newXPDuration.
        /// </summary>
        private void ShowBonusWin12DurationHours()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void ShowBonusWin12DurationHoursAlt()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_12_newXPDuration; the Alt method below does the same.
        /// </summary>
        private void ShowBonusWin12DurationMinutes()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void ShowBonusWin12DurationMinutesAlt()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The panel 11 block targets _bonusWin_11_new and _bonusWin_11_newXPDuration with the same
        /// keys and the same Alt pairing as the panels above.
        /// </summary>
        private void ShowBonusWin11Jackpot()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void ShowBonusWin11JackpotAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11XpBooster()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void ShowBonusWin11XpBoosterAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11XpBoosterMultiplier()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void ShowBonusWin11XpBoosterMultiplierAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to the panel 11 reward machine.
        /// </summary>
        private void ShowBonusWin11BonusWheel()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void ShowBonusWin11BonusWheelAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11EpicWheel()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void ShowBonusWin11EpicWheelAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11ContestBooster()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void ShowBonusWin11ContestBoosterAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to the reward machine, not to the duration one.
        /// </summary>
        private void ShowBonusWin11XpBoosterTimer()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void ShowBonusWin11XpBoosterTimerAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11ContestBoosterMultiplier()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void ShowBonusWin11ContestBoosterMultiplierAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11MegaWheel()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void ShowBonusWin11MegaWheelAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_11_new.
        /// </summary>
        private void ShowBonusWin11Coins()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void ShowBonusWin11CoinsAlt()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_11_newXPDuration.
        /// </summary>
        private void ShowBonusWin11DurationHours()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void ShowBonusWin11DurationHoursAlt()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_11_newXPDuration.
        /// </summary>
        private void ShowBonusWin11DurationMinutes()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void ShowBonusWin11DurationMinutesAlt()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The panel 10 block sends to _bonusWin_10_new and _bonusWin_10_newXPDuration, again 24
        /// methods: 20 reward senders and 4 duration senders.
        /// </summary>
        private void ShowBonusWin10Jackpot()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void ShowBonusWin10JackpotAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10XpBooster()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void ShowBonusWin10XpBoosterAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10XpBoosterMultiplier()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void ShowBonusWin10XpBoosterMultiplierAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to the panel 10 reward machine.
        /// </summary>
        private void ShowBonusWin10BonusWheel()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void ShowBonusWin10BonusWheelAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10EpicWheel()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void ShowBonusWin10EpicWheelAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10ContestBooster()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void ShowBonusWin10ContestBoosterAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_10_new; the unit goes through the Duration methods
        /// of this panel.
        /// </summary>
        private void ShowBonusWin10XpBoosterTimer()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void ShowBonusWin10XpBoosterTimerAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10ContestBoosterMultiplier()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void ShowBonusWin10ContestBoosterMultiplierAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10MegaWheel()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void ShowBonusWin10MegaWheelAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_10_new.
        /// </summary>
        private void ShowBonusWin10Coins()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void ShowBonusWin10CoinsAlt()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_10_newXPDuration.
        /// </summary>
        private void ShowBonusWin10DurationHours()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void ShowBonusWin10DurationHoursAlt()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_10_newXPDuration.
        /// </summary>
        private void ShowBonusWin10DurationMinutes()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void ShowBonusWin10DurationMinutesAlt()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The panel 9 block sends its reward keys to _bonusWin_9_new. Its methods call no duration
        /// machine, so every event here lands on the one reward machine.
        /// </summary>
        private void ShowBonusWin9Jackpot()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void ShowBonusWin9JackpotAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9XpBooster()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void ShowBonusWin9XpBoosterAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9XpBoosterMultiplier()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void ShowBonusWin9XpBoosterMultiplierAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9BonusWheel()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void ShowBonusWin9BonusWheelAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9EpicWheel()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void ShowBonusWin9EpicWheelAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9ContestBooster()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void ShowBonusWin9ContestBoosterAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9XpBoosterTimer()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void ShowBonusWin9XpBoosterTimerAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_9_new.
        /// </summary>
        private void ShowBonusWin9ContestBoosterMultiplier()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void ShowBonusWin9ContestBoosterMultiplierAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_9_new. Like every sender here, it returns nothing, so a
        /// caller cannot tell from the call whether the machine acted on the key.
        /// </summary>
        private void ShowBonusWin9MegaWheel()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Alt partner of ShowBonusWin9MegaWheel, sending the same "mega_wheel" event to the same
        /// machine.
        /// </summary>
        private void ShowBonusWin9MegaWheelAlt()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }
}
