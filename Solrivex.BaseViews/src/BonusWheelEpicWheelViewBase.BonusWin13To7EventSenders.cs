using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Every handler in this class sends one fixed string to one slot's state machine, and the
        /// string is the only link between the press and the state it selects. Renaming an event
        /// here means renaming it in that slot's state machine too, and the reverse. The handlers
        /// come in pairs that send the same event to the same machine, so a change to one handler
        /// of a pair should be made to its twin. Otherwise the two presses that now behave alike
        /// would select different states.
        /// </summary>
        private void __onPress_272()
        {
            // Slot 13 gets only the tail of the reward list here, from epic_wheel through coins.
            // Its remaining kinds are not sent from the handlers shown, so adding a reward kind to
            // slot 13 must not assume the full list exists below.
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_276()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_282()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_286()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_292()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_296()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_302()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_306()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_312()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_316()
        {
            // coins is the last reward kind in each slot's sequence, and the duration handlers for
            // the same slot follow it.
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_322()
        {
            _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_326()
        {
            // Hours and minutes go to the separate XPDuration machine, not to _bonusWin_13 itself.
            // Changing the duration unit therefore leaves the reward kind already chosen on the
            // main slot machine as it is. Only "hours" and "minutes" are ever sent to an
            // XPDuration machine, so any further unit would need a new state there as well as a
            // new handler.
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_330()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_336()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_340()
        {
            _bonusWin_13XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_344()
        {
            // From slot 12 down, each slot gets the same twelve events in the same order: jackpot,
            // xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster,
            // xp_booster_timer, contest_booster_multiplier, mega_wheel and coins on the slot
            // machine, then hours and minutes on its XPDuration machine. Keeping that order makes
            // a handler easy to find by its slot. For example, the fourth pair of a slot is always
            // bonus_wheel.
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_350()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_354()
        {
            // xp_booster, xp_booster_multiplier and xp_booster_timer are three distinct event
            // names. A handler meant for one of them must not send another, because each string
            // names its own state.
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_360()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_364()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_370()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_374()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_380()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_384()
        {
            // epic_wheel is also sent to slot 13 and to every other slot. The event name is shared
            // across slots, but each call reaches only the machine it is made on, here
            // _bonusWin_12.
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_390()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_394()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_400()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_404()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_410()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_414()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_420()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_424()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_430()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_434()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_440()
        {
            _bonusWin_12.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_444()
        {
            // The duration unit is set per slot. Pressing this changes only slot 12's XPDuration
            // machine, and the other slots keep their own unit.
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_448()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_454()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_458()
        {
            _bonusWin_12XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_462()
        {
            // Slot 11 repeats slot 12's twelve events against _bonusWin_11 and
            // _bonusWin_11XPDuration. If a reward kind changes its name in one slot, check every
            // slot, because the same literals are repeated in each block.
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_468()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_472()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_478()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_482()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_488()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_492()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_498()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_502()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_508()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_512()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_518()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_522()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_528()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_532()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_538()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_542()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_548()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_552()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_558()
        {
            _bonusWin_11.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_562()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_566()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_572()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_576()
        {
            _bonusWin_11XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_580()
        {
            // Slot 10 follows the same layout. Its handlers send to _bonusWin_10 and
            // _bonusWin_10XPDuration only.
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_586()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_590()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_596()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_600()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_606()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_610()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_616()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_620()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_626()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_630()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_636()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_640()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_646()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_650()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_656()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_660()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_666()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_670()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_676()
        {
            _bonusWin_10.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_680()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_684()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_690()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_694()
        {
            _bonusWin_10XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_698()
        {
            // Slot 9 follows the same layout, sending to _bonusWin_9 and _bonusWin_9XPDuration.
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_704()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_708()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_714()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_718()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_724()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_728()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_734()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_738()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_744()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_748()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_754()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_758()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_764()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_768()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_774()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_778()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_784()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_788()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_794()
        {
            _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_798()
        {
            // The XPDuration machine is paired with its own slot by name, with _bonusWin_9 using
            // _bonusWin_9XPDuration. A handler copied from another slot must have both field names
            // changed, or it will switch the wrong slot's unit.
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_802()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_808()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_812()
        {
            _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_816()
        {
            // Slot 8 follows the same layout, sending to _bonusWin_8 and _bonusWin_8XPDuration.
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_822()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_826()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_832()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_836()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_842()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void __onPress_846()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_852()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void __onPress_856()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_862()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void __onPress_866()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_872()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void __onPress_876()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_882()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void __onPress_886()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_892()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void __onPress_896()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_902()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void __onPress_906()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_912()
        {
            _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void __onPress_916()
        {
            // As in every slot, the hours pair comes before the minutes pair. Each press sends its
            // unit outright rather than toggling, so pressing the same one twice sends the same
            // event twice.
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_920()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void __onPress_926()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_930()
        {
            _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void __onPress_934()
        {
            // Slot 7 starts the same sequence with jackpot, xp_booster and xp_booster_multiplier
            // on _bonusWin_7.
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_940()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void __onPress_944()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_950()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void __onPress_954()
        {
            _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
    }
}
