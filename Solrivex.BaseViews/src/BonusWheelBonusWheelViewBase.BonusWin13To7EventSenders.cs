/*
 * Sends named string events into the state machines of bonus-win nodes numbered 13 down to 7, one
 * method per target and event name. Each method wraps a fixed literal in a fresh
 * ParamEvent<string> and hands it to the StateMachine of either the main _bonusWin_N field or its
 * companion _bonusWin_NXPDuration field, so the literal is the only data the receiver gets. The
 * methods keep no state of their own and none calls another, so they can run in any order. The
 * only shared state is the node fields they read, which must hold a node before any method runs.
 * Methods with the same stem ending in 1 and 2 send identical events.
 */
using Pulse.Events;
using MetroLog;
using Solrivex;
using System.Numerics;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends "contest_booster" to _bonusWin_13's state machine. A new ParamEvent is built on
        /// every call, so two calls never hand the same event object to SendEvent.
        /// </summary>
        private void SendBonusWin13ContestBoosterEvent2()
        {
            // The receiver is chosen by the field, and the literal inside the event is the whole
            // payload. No argument reaches this method, so the caller cannot vary what is sent.
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// The stem after SendBonusWin13 picks the literal. XpBoosterTimer maps to
        /// "xp_booster_timer", and the same stem-to-literal mapping holds wherever that stem
        /// appears for the other node numbers.
        /// </summary>
        private void SendBonusWin13XpBoosterTimerEvent1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Same field and same literal as SendBonusWin13XpBoosterTimerEvent1, so calling either has
        /// the same effect on _bonusWin_13.
        /// </summary>
        private void SendBonusWin13XpBoosterTimerEvent2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// The literal "contest_booster_multiplier" must match, character for character, what the
        /// receiving state machine expects. Renaming the method changes nothing that is sent, but
        /// editing the string does.
        /// </summary>
        private void SendBonusWin13ContestBoosterMultiplierEvent1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Second entry point for "contest_booster_multiplier" on _bonusWin_13, with behaviour
        /// identical to the Event1 method above it.
        /// </summary>
        private void SendBonusWin13ContestBoosterMultiplierEvent2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// "mega_wheel" goes to the main _bonusWin_13 node, not to _bonusWin_13XPDuration. In this
        /// code that companion node receives only the time-unit literals.
        /// </summary>
        private void SendBonusWin13MegaWheelEvent1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin13MegaWheelEvent2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// If _bonusWin_13 is null when this runs, reading its StateMachine throws
        /// NullReferenceException and no event is sent.
        /// </summary>
        private void SendBonusWin13CoinsEvent1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_13, exactly as SendBonusWin13CoinsEvent1 does. Any value
        /// SendEvent returns is discarded.
        /// </summary>
        private void SendBonusWin13CoinsEvent2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// The target switches here. This method and the three after it address
        /// _bonusWin_13XPDuration, a separate node whose state machine gets "hours" or "minutes"
        /// rather than the reward names sent to _bonusWin_13.
        /// </summary>
        private void SendBonusWin13XPDurationHoursEvent1()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Repeats the "hours" send to _bonusWin_13XPDuration. Sending it twice in a row delivers
        /// two separate events, because each call builds its own ParamEvent.
        /// </summary>
        private void SendBonusWin13XPDurationHoursEvent2()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// "minutes" is the counterpart of "hours" on the same XPDuration machine. Each call sends
        /// exactly one of the two literals, and choosing between them is left to the caller.
        /// </summary>
        private void SendBonusWin13XPDurationMinutesEvent1()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin13XPDurationMinutesEvent2()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Node 12 is where the full layout first appears. Its main node receives jackpot,
        /// xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster,
        /// xp_booster_timer, contest_booster_multiplier, mega_wheel and coins, each through an
        /// Event1/Event2 pair. Its XPDuration node receives hours and minutes.
        /// </summary>
        private void SendBonusWin12JackpotEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "jackpot" to _bonusWin_12 with the same effect as SendBonusWin12JackpotEvent1.
        /// </summary>
        private void SendBonusWin12JackpotEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster", a prefix of the "xp_booster_multiplier" and "xp_booster_timer"
        /// literals sent nearby. When editing, keep the three strings distinct, because the string
        /// is all that tells the events apart.
        /// </summary>
        private void SendBonusWin12XpBoosterEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin12XpBoosterEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Carries "xp_booster_multiplier" to _bonusWin_12. The word order differs from
        /// "contest_booster_multiplier", so the two literals are not interchangeable.
        /// </summary>
        private void SendBonusWin12XpBoosterMultiplierEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin12XpBoosterMultiplierEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Traced call: _bonusWin_12 is read, its StateMachine is taken, a ParamEvent&lt;string&gt;
        /// holding "bonus_wheel" is built and passed to SendEvent, and the method returns void
        /// without checking anything.
        /// </summary>
        private void SendBonusWin12BonusWheelEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin12BonusWheelEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// "epic_wheel", "mega_wheel" and "bonus_wheel" are three separate literals on the same
        /// node. Which wheel event fires depends only on which method is called.
        /// </summary>
        private void SendBonusWin12EpicWheelEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin12EpicWheelEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// Sends "contest_booster" to _bonusWin_12. The field name, not the literal, decides that
        /// node 12 rather than node 13 receives it.
        /// </summary>
        private void SendBonusWin12ContestBoosterEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin12ContestBoosterEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_12. This method shares its literal with the node
        /// 13 version, but the two go to different fields.
        /// </summary>
        private void SendBonusWin12XpBoosterTimerEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin12XpBoosterTimerEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_12. No guard checks the node's state
        /// first, so the event is sent whatever state the machine is in.
        /// </summary>
        private void SendBonusWin12ContestBoosterMultiplierEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin12ContestBoosterMultiplierEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_12. The Event2 method below repeats it unchanged.
        /// </summary>
        private void SendBonusWin12MegaWheelEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin12MegaWheelEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to the main node 12 field. The XPDuration field below is not touched by
        /// any reward event.
        /// </summary>
        private void SendBonusWin12CoinsEvent1()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin12CoinsEvent2()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// The same "hours" literal as node 13, now sent to _bonusWin_12XPDuration. Only the field
        /// number decides which state machine receives it.
        /// </summary>
        private void SendBonusWin12XPDurationHoursEvent1()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin12XPDurationHoursEvent2()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_12XPDuration. If that field is null, the call throws before
        /// an event exists to send.
        /// </summary>
        private void SendBonusWin12XPDurationMinutesEvent1()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin12XPDurationMinutesEvent2()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Node 11 repeats node 12's layout line for line, using _bonusWin_11 and
        /// _bonusWin_11XPDuration. Editing a literal for one node does not change the copies for
        /// the other nodes.
        /// </summary>
        private void SendBonusWin11JackpotEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin11JackpotEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_11. Because the event is created inside the method, the
        /// caller cannot change or reuse it.
        /// </summary>
        private void SendBonusWin11XpBoosterEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin11XpBoosterEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin11XpBoosterMultiplierEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin11XpBoosterMultiplierEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_11. The Event1 and Event2 versions cannot be told apart
        /// by their effect.
        /// </summary>
        private void SendBonusWin11BonusWheelEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin11BonusWheelEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin11EpicWheelEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin11EpicWheelEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin11ContestBoosterEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin11ContestBoosterEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_11. Its stem mapping matches the one used for
        /// nodes 13 and 12.
        /// </summary>
        private void SendBonusWin11XpBoosterTimerEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin11XpBoosterTimerEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin11ContestBoosterMultiplierEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin11ContestBoosterMultiplierEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin11MegaWheelEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin11MegaWheelEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_11. This is the last reward literal for this node before the
        /// XPDuration pair.
        /// </summary>
        private void SendBonusWin11CoinsEvent1()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin11CoinsEvent2()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_11XPDuration. This is node 11's first time-unit method,
        /// mirroring the node 12 layout.
        /// </summary>
        private void SendBonusWin11XPDurationHoursEvent1()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin11XPDurationHoursEvent2()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_11XPDuration. It is independent of the "hours" method, and
        /// neither has to run first.
        /// </summary>
        private void SendBonusWin11XPDurationMinutesEvent1()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin11XPDurationMinutesEvent2()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Node 10 begins the same ten reward literals plus the two time units, addressed to
        /// _bonusWin_10 and _bonusWin_10XPDuration.
        /// </summary>
        private void SendBonusWin10JackpotEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin10JackpotEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin10XpBoosterEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin10XpBoosterEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_10, the same literal used for nodes 12 and
        /// 11.
        /// </summary>
        private void SendBonusWin10XpBoosterMultiplierEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin10XpBoosterMultiplierEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin10BonusWheelEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin10BonusWheelEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "epic_wheel" to _bonusWin_10. Calling Event1 then Event2 delivers the event twice.
        /// </summary>
        private void SendBonusWin10EpicWheelEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin10EpicWheelEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin10ContestBoosterEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin10ContestBoosterEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin10XpBoosterTimerEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin10XpBoosterTimerEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// Sends "contest_booster_multiplier" to _bonusWin_10. No value from the node is read back
        /// or returned.
        /// </summary>
        private void SendBonusWin10ContestBoosterMultiplierEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin10ContestBoosterMultiplierEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin10MegaWheelEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin10MegaWheelEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin10CoinsEvent1()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin10CoinsEvent2()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to the node 10 XPDuration field, not to _bonusWin_10 itself.
        /// </summary>
        private void SendBonusWin10XPDurationHoursEvent1()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin10XPDurationHoursEvent2()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_10XPDuration, ending node 10's methods.
        /// </summary>
        private void SendBonusWin10XPDurationMinutesEvent1()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin10XPDurationMinutesEvent2()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Node 9 starts here with "jackpot". Its methods follow the same order as node 10's, so a
        /// literal for a given stem sits at the same relative place in each block.
        /// </summary>
        private void SendBonusWin9JackpotEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin9JackpotEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin9XpBoosterEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin9XpBoosterEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin9XpBoosterMultiplierEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin9XpBoosterMultiplierEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_9, with the effect unchanged between Event1 and Event2.
        /// </summary>
        private void SendBonusWin9BonusWheelEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin9BonusWheelEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin9EpicWheelEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin9EpicWheelEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin9ContestBoosterEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin9ContestBoosterEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_9. The literal is a compile-time constant, so it
        /// cannot vary at run time.
        /// </summary>
        private void SendBonusWin9XpBoosterTimerEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin9XpBoosterTimerEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin9ContestBoosterMultiplierEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin9ContestBoosterMultiplierEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Sends "mega_wheel" to _bonusWin_9. A null _bonusWin_9 throws NullReferenceException here
        /// as it would for any other node.
        /// </summary>
        private void SendBonusWin9MegaWheelEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin9MegaWheelEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin9CoinsEvent1()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin9CoinsEvent2()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_9XPDuration. From here to node 9's last method, the target is
        /// the XPDuration node.
        /// </summary>
        private void SendBonusWin9XPDurationHoursEvent1()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin9XPDurationHoursEvent2()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin9XPDurationMinutesEvent1()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_9XPDuration. Its Event1 version just above has the same
        /// effect.
        /// </summary>
        private void SendBonusWin9XPDurationMinutesEvent2()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Node 8 starts with "jackpot" on _bonusWin_8 and keeps the full reward and time-unit
        /// layout.
        /// </summary>
        private void SendBonusWin8JackpotEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin8JackpotEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin8XpBoosterEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin8XpBoosterEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin8XpBoosterMultiplierEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin8XpBoosterMultiplierEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_8. Only the field differs from the matching node 9
        /// method.
        /// </summary>
        private void SendBonusWin8BonusWheelEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin8BonusWheelEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void SendBonusWin8EpicWheelEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin8EpicWheelEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void SendBonusWin8ContestBoosterEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void SendBonusWin8ContestBoosterEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_8. This is node 8's first method after the
        /// contest_booster pair.
        /// </summary>
        private void SendBonusWin8XpBoosterTimerEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin8XpBoosterTimerEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void SendBonusWin8ContestBoosterMultiplierEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin8ContestBoosterMultiplierEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void SendBonusWin8MegaWheelEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void SendBonusWin8MegaWheelEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_8, the last reward literal before node 8's time-unit methods.
        /// </summary>
        private void SendBonusWin8CoinsEvent1()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin8CoinsEvent2()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void SendBonusWin8XPDurationHoursEvent1()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void SendBonusWin8XPDurationHoursEvent2()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Sends "minutes" to _bonusWin_8XPDuration. Node 8 is the last node whose XPDuration field
        /// is addressed by these methods.
        /// </summary>
        private void SendBonusWin8XPDurationMinutesEvent1()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void SendBonusWin8XPDurationMinutesEvent2()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The node 7 methods that follow send only jackpot, xp_booster, xp_booster_multiplier and
        /// bonus_wheel, all to _bonusWin_7. None of them targets an XPDuration field.
        /// </summary>
        private void SendBonusWin7JackpotEvent1()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin7JackpotEvent2()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void SendBonusWin7XpBoosterEvent1()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void SendBonusWin7XpBoosterEvent2()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _bonusWin_7, the same literal that nodes 12 to 8
        /// receive.
        /// </summary>
        private void SendBonusWin7XpBoosterMultiplierEvent1()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin7XpBoosterMultiplierEvent2()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void SendBonusWin7BonusWheelEvent1()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_7, with the same effect as
        /// SendBonusWin7BonusWheelEvent1 just above.
        /// </summary>
        private void SendBonusWin7BonusWheelEvent2()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
    }
}
