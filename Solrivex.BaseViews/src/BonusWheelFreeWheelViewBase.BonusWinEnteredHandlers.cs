/*
 * Forwards fixed string events to the state machines of the bonus-win child objects held in this
 * class's fields. Each handler takes no arguments, builds one new ParamEvent<string> around a
 * literal, and passes it to StateMachine.SendEvent on a single field; nothing is read back,
 * returned or stored, and no handler calls another. Handlers come in pairs ending in 1 and 2, and
 * from the first full pair on, both members of each pair have the same body. Literals such as
 * "jackpot", "coins" or "mega_wheel" go to the _bonusWin_* fields, while "hours" and "minutes" go
 * only to the matching _bonusWin_*XPDuration fields. Each field must be non-null when its handler
 * runs.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System.Numerics;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
        #region custom methods

        /// <summary>
        /// Sends "xp_booster_timer" to the state machine of _bonusWin_3_new. The body is one call,
        /// so any timing or queuing of the event is decided by SendEvent, not here.
        /// </summary>
        void OnbonusWin_3_newXpBoosterTimerEntered2()
        {
            // A new ParamEvent<string> is built on every call rather than cached. Two invocations
            // in a row therefore hand SendEvent two separate event objects that carry the same
            // literal.
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// From this pair on, the handlers ending in 1 and 2 have identical bodies. Invoking either
        /// one sends the same event, and invoking both sends it twice.
        /// </summary>
        void OnbonusWin_3_newContestBoosterMultiplierEntered1()
        {
            // The literal is the event's only payload, and the compiler does not check it.
            // Renaming or misspelling it changes what _bonusWin_3_new receives, and the build will
            // not catch it.
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_3_newContestBoosterMultiplierEntered2()
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// Same target as the handlers above; only the literal changes. Example: calling this
        /// handler or its Entered2 twin runs _bonusWin_3_new.StateMachine.SendEvent(new
        /// ParamEvent&lt;string&gt;("mega_wheel")).
        /// </summary>
        void OnbonusWin_3_newMegaWheelEntered1()
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_3_newMegaWheelEntered2()
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_3_new, following the same single-call pattern, with nothing
        /// computed from the view's state.
        /// </summary>
        void OnbonusWin_3_newCoinsEntered1()
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        void OnbonusWin_3_newCoinsEntered2()
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// The duration handlers switch target to _bonusWin_3_newXPDuration, a different field from
        /// _bonusWin_3_new. In this file, "hours" and "minutes" are sent only to the XPDuration
        /// fields, and the other literals only to the main fields.
        /// </summary>
        void OnbonusWin_3_newXPDurationHoursEntered1()
        {
            // C# evaluates the receiver before the argument. If _bonusWin_3_newXPDuration is null,
            // reading StateMachine throws NullReferenceException before the ParamEvent is created,
            // and no event is sent.
            _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_3_newXPDurationHoursEntered2()
        {
            _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// "minutes" is the second of the two literals sent to the duration fields. It follows the
        /// same single-call, identical-pair pattern as "hours".
        /// </summary>
        void OnbonusWin_3_newXPDurationMinutesEntered1()
        {
            _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        void OnbonusWin_3_newXPDurationMinutesEntered2()
        {
            _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The handlers for _bonusWin_2_new reuse the literals seen above, aimed at a different
        /// field. Each slot has its own copy of every literal, so editing one slot's string leaves
        /// the other slots unchanged.
        /// </summary>
        void OnbonusWin_2_newJackpotEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_2_newJackpotEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// "xp_booster" and "xp_booster_multiplier" are separate literals. Each handler sends only
        /// its own exact string, so the two reach _bonusWin_2_new as different payloads.
        /// </summary>
        void OnbonusWin_2_newXpBoosterEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_2_newXpBoosterEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_2_newXpBoosterMultiplierEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_2_newXpBoosterMultiplierEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_2_new. The target is the field itself, so a handler
        /// invoked after that field is reassigned sends to the new object.
        /// </summary>
        void OnbonusWin_2_newBonusWheelEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_2_newBonusWheelEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// "epic_wheel", like "mega_wheel" and "bonus_wheel", is sent to the slot's main field,
        /// never to its XPDuration field.
        /// </summary>
        void OnbonusWin_2_newEpicWheelEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_2_newEpicWheelEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// "contest_booster" and "contest_booster_multiplier" are likewise distinct literals with
        /// their own handler pairs, both aimed at _bonusWin_2_new.
        /// </summary>
        void OnbonusWin_2_newContestBoosterEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        void OnbonusWin_2_newContestBoosterEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer". This literal goes to the main _bonusWin_2_new field, not to
        /// _bonusWin_2_newXPDuration, even though both relate to the XP booster by name.
        /// </summary>
        void OnbonusWin_2_newXpBoosterTimerEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_2_newXpBoosterTimerEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_2_newContestBoosterMultiplierEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_2_newContestBoosterMultiplierEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_2_newMegaWheelEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_2_newMegaWheelEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_2_newCoinsEntered1()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        void OnbonusWin_2_newCoinsEntered2()
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// The duration pair for this slot targets _bonusWin_2_newXPDuration. A null in that field
        /// fails only these handlers; the handlers on _bonusWin_2_new still work.
        /// </summary>
        void OnbonusWin_2_newXPDurationHoursEntered1()
        {
            _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_2_newXPDurationHoursEntered2()
        {
            _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_2_newXPDurationMinutesEntered1()
        {
            _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        void OnbonusWin_2_newXPDurationMinutesEntered2()
        {
            _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The handlers for _bonusWin_1_new start here. They use the same literal set and pairing
        /// as _bonusWin_2_new, aimed at this slot's own fields.
        /// </summary>
        void OnbonusWin_1_newJackpotEntered1()
        {
            // Example: OnbonusWin_1_newJackpotEntered1 and OnbonusWin_1_newJackpotEntered2 each
            // end in _bonusWin_1_new.StateMachine.SendEvent with payload "jackpot". Neither reads
            // any other field of the view.
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_1_newJackpotEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_1_newXpBoosterEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_1_newXpBoosterEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_1_newXpBoosterMultiplierEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_1_newXpBoosterMultiplierEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_1_newBonusWheelEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_1_newBonusWheelEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_1_newEpicWheelEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_1_newEpicWheelEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_1_newContestBoosterEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        void OnbonusWin_1_newContestBoosterEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_1_new, in the same position in the sequence as the
        /// matching handler for _bonusWin_2_new.
        /// </summary>
        void OnbonusWin_1_newXpBoosterTimerEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_1_newXpBoosterTimerEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_1_newContestBoosterMultiplierEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_1_newContestBoosterMultiplierEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_1_newMegaWheelEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_1_newMegaWheelEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_1_newCoinsEntered1()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        void OnbonusWin_1_newCoinsEntered2()
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Hours and minutes for this slot go to _bonusWin_1_newXPDuration. The main field
        /// _bonusWin_1_new gets neither literal from these handlers.
        /// </summary>
        void OnbonusWin_1_newXPDurationHoursEntered1()
        {
            _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_1_newXPDurationHoursEntered2()
        {
            _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_1_newXPDurationMinutesEntered1()
        {
            _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        void OnbonusWin_1_newXPDurationMinutesEntered2()
        {
            _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The handlers for _bonusWin_0 start here. The field names for this slot and the ones
        /// after it have no "_new" suffix, and the handler names follow the fields exactly, as in
        /// OnbonusWin_0JackpotEntered1.
        /// </summary>
        void OnbonusWin_0JackpotEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_0JackpotEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_0XpBoosterEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_0XpBoosterEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_0XpBoosterMultiplierEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_0XpBoosterMultiplierEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_0. Like every handler here, it has no guard, so a null
        /// _bonusWin_0 or StateMachine raises NullReferenceException in the caller.
        /// </summary>
        void OnbonusWin_0BonusWheelEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_0BonusWheelEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_0EpicWheelEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_0EpicWheelEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_0ContestBoosterEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        void OnbonusWin_0ContestBoosterEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        void OnbonusWin_0XpBoosterTimerEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_0XpBoosterTimerEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_0ContestBoosterMultiplierEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_0ContestBoosterMultiplierEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_0MegaWheelEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_0MegaWheelEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Sends "coins" to _bonusWin_0. The literal is identical across all slots; only the
        /// receiving field tells the slots apart.
        /// </summary>
        void OnbonusWin_0CoinsEntered1()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        void OnbonusWin_0CoinsEntered2()
        {
            _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// The duration handlers for slot 0 address _bonusWin_0XPDuration. Example:
        /// OnbonusWin_0XPDurationHoursEntered2 sends a ParamEvent&lt;string&gt; carrying "hours" to
        /// that field's state machine.
        /// </summary>
        void OnbonusWin_0XPDurationHoursEntered1()
        {
            _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_0XPDurationHoursEntered2()
        {
            _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_0XPDurationMinutesEntered1()
        {
            _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        void OnbonusWin_0XPDurationMinutesEntered2()
        {
            _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The handlers for _bonusWin_15 follow. They have the same shape as the slot 0 handlers,
        /// differing only in the field they address.
        /// </summary>
        void OnbonusWin_15JackpotEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_15JackpotEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_15XpBoosterEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_15XpBoosterEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_15XpBoosterMultiplierEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_15XpBoosterMultiplierEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_15BonusWheelEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_15BonusWheelEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_15EpicWheelEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_15EpicWheelEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_15ContestBoosterEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        void OnbonusWin_15ContestBoosterEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_15. Because each call creates a new event,
        /// repeated invocations are not collapsed here.
        /// </summary>
        void OnbonusWin_15XpBoosterTimerEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_15XpBoosterTimerEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_15ContestBoosterMultiplierEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_15ContestBoosterMultiplierEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_15MegaWheelEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_15MegaWheelEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_15CoinsEntered1()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        void OnbonusWin_15CoinsEntered2()
        {
            _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Hours and minutes for slot 15 go to _bonusWin_15XPDuration, keeping the duration units
        /// apart from the main _bonusWin_15 machine.
        /// </summary>
        void OnbonusWin_15XPDurationHoursEntered1()
        {
            _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_15XPDurationHoursEntered2()
        {
            _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_15XPDurationMinutesEntered1()
        {
            _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        void OnbonusWin_15XPDurationMinutesEntered2()
        {
            _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The handlers for _bonusWin_14 start here. Each pair sends one literal, and the order of
        /// the pairs has no effect because no handler depends on another having run.
        /// </summary>
        void OnbonusWin_14JackpotEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_14JackpotEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_14XpBoosterEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_14XpBoosterEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_14XpBoosterMultiplierEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_14XpBoosterMultiplierEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_14BonusWheelEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_14BonusWheelEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_14EpicWheelEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_14EpicWheelEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        void OnbonusWin_14ContestBoosterEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        void OnbonusWin_14ContestBoosterEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// Sends "xp_booster_timer" to _bonusWin_14; its Entered2 twin below sends exactly the same
        /// event.
        /// </summary>
        void OnbonusWin_14XpBoosterTimerEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_14XpBoosterTimerEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        void OnbonusWin_14ContestBoosterMultiplierEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_14ContestBoosterMultiplierEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        void OnbonusWin_14MegaWheelEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_14MegaWheelEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        void OnbonusWin_14CoinsEntered1()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        void OnbonusWin_14CoinsEntered2()
        {
            _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Sends "hours" to _bonusWin_14XPDuration; the minutes pair that follows addresses the
        /// same field.
        /// </summary>
        void OnbonusWin_14XPDurationHoursEntered1()
        {
            _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_14XPDurationHoursEntered2()
        {
            _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        void OnbonusWin_14XPDurationMinutesEntered1()
        {
            _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        void OnbonusWin_14XPDurationMinutesEntered2()
        {
            _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// The handlers for _bonusWin_13 start here. Shown here are pairs for "jackpot",
        /// "xp_booster", "xp_booster_multiplier" and "bonus_wheel", all sent to _bonusWin_13.
        /// </summary>
        void OnbonusWin_13JackpotEntered1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_13JackpotEntered2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        void OnbonusWin_13XpBoosterEntered1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_13XpBoosterEntered2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        void OnbonusWin_13XpBoosterMultiplierEntered1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        void OnbonusWin_13XpBoosterMultiplierEntered2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Sends "bonus_wheel" to _bonusWin_13. Like the others, this pair only forwards the
        /// literal; any reaction to it happens inside that field's state machine.
        /// </summary>
        void OnbonusWin_13BonusWheelEntered1()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        void OnbonusWin_13BonusWheelEntered2()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        #endregion
    }
}
