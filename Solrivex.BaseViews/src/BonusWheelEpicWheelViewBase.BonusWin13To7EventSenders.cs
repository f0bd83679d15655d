/*
 * Sends fixed text events to the state machines of the bonus win displays for slots 13 down to 7.
 * Each method takes no arguments and builds a new ParamEvent<string> holding one literal. It
 * passes that event to SendEvent on the StateMachine of a single field, returns nothing, and does
 * not check whether the machine acted on the event. The slot number appears only in the field name
 * and never in the string. Every method whose name ends in 2 sends the same literal to the same
 * field as its unsuffixed partner. No state is kept here, so the order in which callers invoke
 * these methods is the order in which the machines receive the events.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Sends "epic_wheel" to slot 13's outcome machine. A new event value is built on every
        /// call, so repeated calls deliver separate events instead of reusing one.
        /// </summary>
        private void SendBonusWin13EpicWheel()
        {
            // The literal is the whole payload the machine receives. Changing it changes what the
            // machine is told, even though the method name stays the same.
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// The method does not wait for the machine and reads no result from it. Whatever the
        /// machine does with "contest_booster" happens inside SendEvent.
        /// </summary>
        private void SendBonusWin13ContestBooster()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Same field and literal as SendBonusWin13ContestBooster. Calling both sends the event
        /// twice.
        /// </summary>
        private void SendBonusWin13ContestBooster2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// "xp_booster_timer" shares a prefix with "xp_booster" and "xp_booster_multiplier". The
        /// machine still gets the full literal, so the three are different values.
        /// </summary>
        private void SendBonusWin13XpBoosterTimer()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Same effect as SendBonusWin13XpBoosterTimer.
        /// </summary>
        private void SendBonusWin13XpBoosterTimer2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends only "contest_booster_multiplier" and never "contest_booster" along with it. A
        /// caller that wants the machine to see both makes two calls, in the order it needs.
        /// </summary>
        private void SendBonusWin13ContestBoosterMultiplier()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Same field and literal as SendBonusWin13ContestBoosterMultiplier.
        /// </summary>
        private void SendBonusWin13ContestBoosterMultiplier2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// "mega_wheel" is a value separate from "epic_wheel" and "bonus_wheel". The three wheel
        /// literals must stay spelled exactly as the machine's receiver expects them.
        /// </summary>
        private void SendBonusWin13MegaWheel()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Same effect as SendBonusWin13MegaWheel.
        /// </summary>
        private void SendBonusWin13MegaWheel2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// The "coins" event carries only the name and no amount. Nothing in this method passes a
        /// quantity to the machine.
        /// </summary>
        private void SendBonusWin13Coins()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Same effect as SendBonusWin13Coins.
        /// </summary>
        private void SendBonusWin13Coins2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Targets _bonusWin_13XPDuration, which is a different field from _bonusWin_13. Duration
        /// events sent here never reach the outcome machine, and outcome events never reach this
        /// one.
        /// </summary>
        private void SendBonusWin13XPDurationHours()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Same effect as SendBonusWin13XPDurationHours.
        /// </summary>
        private void SendBonusWin13XPDurationHours2()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// "hours" and "minutes" are separate events on the duration machine, and no method here
        /// sends both. Two calls are needed if the machine should receive each unit.
        /// </summary>
        private void SendBonusWin13XPDurationMinutes()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Same effect as SendBonusWin13XPDurationMinutes.
        /// </summary>
        private void SendBonusWin13XPDurationMinutes2()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The slot 12 group sends the same literals to _bonusWin_12 and _bonusWin_12XPDuration.
        /// Because the slot lives only in the field, a call routed to the wrong method makes the
        /// wrong slot react, while the event name stays the same.
        /// </summary>
        private void SendBonusWin12Jackpot()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Same effect as SendBonusWin12Jackpot.
        /// </summary>
        private void SendBonusWin12Jackpot2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// "xp_booster" is the shortest of the xp literals. The machine gets exactly this string
        /// and not a prefix match.
        /// </summary>
        private void SendBonusWin12XpBooster()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin12XpBooster2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" on its own. No "xp_booster" event is sent before or after
        /// it here.
        /// </summary>
        private void SendBonusWin12XpBoosterMultiplier()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin12XpBoosterMultiplier2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// "bonus_wheel" goes to the slot 12 outcome machine. Its sibling wheel literals are sent
        /// by separate methods.
        /// </summary>
        private void SendBonusWin12BonusWheel()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin12BonusWheel2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// The slot 12 epic wheel event uses the same literal as SendBonusWin13EpicWheel. Only the
        /// target field differs.
        /// </summary>
        private void SendBonusWin12EpicWheel()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin12EpicWheel2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// The slot 12 contest booster sends its literal through the same single SendEvent path as
        /// every other method here.
        /// </summary>
        private void SendBonusWin12ContestBooster()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin12ContestBooster2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// The slot 12 booster timer targets _bonusWin_12 and not the XP duration field, even
        /// though both relate to time by name.
        /// </summary>
        private void SendBonusWin12XpBoosterTimer()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin12XpBoosterTimer2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// The slot 12 contest booster multiplier is a separate call from the plain contest
        /// booster.
        /// </summary>
        private void SendBonusWin12ContestBoosterMultiplier()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin12ContestBoosterMultiplier2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// The slot 12 mega wheel sends one event per call.
        /// </summary>
        private void SendBonusWin12MegaWheel()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin12MegaWheel2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// The slot 12 "coins" event carries no amount, like the other slots.
        /// </summary>
        private void SendBonusWin12Coins()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin12Coins2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_12XPDuration. The outcome machine for slot 12 does not see
        /// this event.
        /// </summary>
        private void SendBonusWin12XPDurationHours()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin12XPDurationHours2()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to the slot 12 duration machine. Its paired "hours" event needs its own
        /// call.
        /// </summary>
        private void SendBonusWin12XPDurationMinutes()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin12XPDurationMinutes2()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The slot 11 group repeats the same literal set against _bonusWin_11 and
        /// _bonusWin_11XPDuration.
        /// </summary>
        private void SendBonusWin11Jackpot()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin11Jackpot2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" for slot 11. SendBonusWin11XpBooster2 has the same effect.
        /// </summary>
        private void SendBonusWin11XpBooster()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin11XpBooster2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin11XpBoosterMultiplier()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin11XpBoosterMultiplier2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" for slot 11. The event is delivered once per call, with no check on
        /// its outcome.
        /// </summary>
        private void SendBonusWin11BonusWheel()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin11BonusWheel2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin11EpicWheel()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin11EpicWheel2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin11ContestBooster()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin11ContestBooster2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" for slot 11 to the outcome machine, not to
        /// _bonusWin_11XPDuration.
        /// </summary>
        private void SendBonusWin11XpBoosterTimer()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin11XpBoosterTimer2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin11ContestBoosterMultiplier()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin11ContestBoosterMultiplier2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin11MegaWheel()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin11MegaWheel2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" for slot 11. The name is the only data sent.
        /// </summary>
        private void SendBonusWin11Coins()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin11Coins2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_11XPDuration, a different object from _bonusWin_11.
        /// </summary>
        private void SendBonusWin11XPDurationHours()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin11XPDurationHours2()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to the slot 11 duration machine. Its order relative to "hours" is set by
        /// the caller.
        /// </summary>
        private void SendBonusWin11XPDurationMinutes()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin11XPDurationMinutes2()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The slot 10 group targets _bonusWin_10 for outcomes and _bonusWin_10XPDuration for time
        /// units.
        /// </summary>
        private void SendBonusWin10Jackpot()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin10Jackpot2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin10XpBooster()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin10XpBooster2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" for slot 10 as one event, with no plain "xp_booster"
        /// attached.
        /// </summary>
        private void SendBonusWin10XpBoosterMultiplier()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin10XpBoosterMultiplier2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin10BonusWheel()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin10BonusWheel2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" for slot 10. Only the field differs from the other epic wheel
        /// senders.
        /// </summary>
        private void SendBonusWin10EpicWheel()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin10EpicWheel2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin10ContestBooster()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin10ContestBooster2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin10XpBoosterTimer()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin10XpBoosterTimer2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin10ContestBoosterMultiplier()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin10ContestBoosterMultiplier2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" for slot 10. The literal must match exactly what the machine's
        /// receiver expects.
        /// </summary>
        private void SendBonusWin10MegaWheel()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin10MegaWheel2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin10Coins()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin10Coins2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to the slot 10 duration machine. Outcome events never arrive there.
        /// </summary>
        private void SendBonusWin10XPDurationHours()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin10XPDurationHours2()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to the slot 10 duration machine as a separate event from "hours".
        /// </summary>
        private void SendBonusWin10XPDurationMinutes()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin10XPDurationMinutes2()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The slot 9 group sends the same literals to _bonusWin_9 and _bonusWin_9XPDuration.
        /// </summary>
        private void SendBonusWin9Jackpot()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin9Jackpot2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin9XpBooster()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin9XpBooster2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin9XpBoosterMultiplier()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin9XpBoosterMultiplier2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" for slot 9. A new event value is built on each call.
        /// </summary>
        private void SendBonusWin9BonusWheel()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin9BonusWheel2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin9EpicWheel()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin9EpicWheel2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin9ContestBooster()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin9ContestBooster2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" for slot 9 to the outcome machine.
        /// </summary>
        private void SendBonusWin9XpBoosterTimer()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin9XpBoosterTimer2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin9ContestBoosterMultiplier()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin9ContestBoosterMultiplier2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin9MegaWheel()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin9MegaWheel2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin9Coins()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin9Coins2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" for slot 9 to the duration field, not to _bonusWin_9.
        /// </summary>
        private void SendBonusWin9XPDurationHours()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin9XPDurationHours2()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin9XPDurationMinutes()
        {
            // The literal "minutes" is the only thing that tells this machine's receiver which
            // unit to use.
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin9XPDurationMinutes2()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The slot 8 group sends the same literals to _bonusWin_8 and _bonusWin_8XPDuration.
        /// </summary>
        private void SendBonusWin8Jackpot()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin8Jackpot2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin8XpBooster()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin8XpBooster2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin8XpBoosterMultiplier()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin8XpBoosterMultiplier2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" for slot 8. The suffixed partner has the same effect.
        /// </summary>
        private void SendBonusWin8BonusWheel()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin8BonusWheel2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin8EpicWheel()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin8EpicWheel2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin8ContestBooster()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin8ContestBooster2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" for slot 8 as a single outcome event.
        /// </summary>
        private void SendBonusWin8XpBoosterTimer()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin8XpBoosterTimer2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin8ContestBoosterMultiplier()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin8ContestBoosterMultiplier2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin8MegaWheel()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin8MegaWheel2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" for slot 8 with no amount attached.
        /// </summary>
        private void SendBonusWin8Coins()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin8Coins2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_8XPDuration. The slot 8 outcome machine is not affected.
        /// </summary>
        private void SendBonusWin8XPDurationHours()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin8XPDurationHours2()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin8XPDurationMinutes()
        {
            // Sends "minutes" to the slot 8 duration machine.
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin8XPDurationMinutes2()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The slot 7 methods here target only _bonusWin_7, using the same literals as the other
        /// slots.
        /// </summary>
        private void SendBonusWin7Jackpot()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Same effect as SendBonusWin7Jackpot.
        /// </summary>
        private void SendBonusWin7Jackpot2()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" for slot 7. This is a different value from the timer and multiplier
        /// literals.
        /// </summary>
        private void SendBonusWin7XpBooster()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Same effect as SendBonusWin7XpBooster.
        /// </summary>
        private void SendBonusWin7XpBooster2()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" for slot 7 as its own event. A caller that also wants
        /// "xp_booster" delivered makes a separate call.
        /// </summary>
        private void SendBonusWin7XpBoosterMultiplier()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
    }
}
