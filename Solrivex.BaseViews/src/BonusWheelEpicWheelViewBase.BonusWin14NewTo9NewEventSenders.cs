/*
 * Sets what several bonus-win view elements show by sending fixed text events into their state
 * machines. Each parameterless method reads one field, takes its StateMachine and sends one newly
 * built ParamEvent<string>. No method returns a value, reads input or changes any other state.
 * Content labels go to the _bonusWin_N_new fields, and the words hours or minutes go to the
 * matching _bonusWin_N_newXPDuration fields. Labels come in adjacent pairs, so two neighbouring
 * methods send the same text, except where a group opens with a single xp_booster sender.
 */
using Solrivex.BaseViews;
using MetroLog;
using Pulse.Events;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Opens the senders for _bonusWin_14_new, a group with no jackpot label. Method k sends
        /// label number k/2+1 (integer division) from this order: xp_booster,
        /// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
        /// contest_booster_multiplier, mega_wheel, coins. For k=1 that gives 0+1=1, xp_booster,
        /// which is the only label in the group sent by just one method.
        /// </summary>
        private void Setup_bonusWin_1_4_new()
        {
            // Both _bonusWin_14_new and its StateMachine are dereferenced without a check, so both
            // must be assigned before this runs. A new event object is built on every call, and
            // repeated calls send repeated events.
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// With k=2 the rule gives 2/2+1=2, and with k=3 it gives 3/2+1=2, so this method and the
        /// next both send xp_booster_multiplier to the same target. The two differ only in name.
        /// </summary>
        private void Setup_bonusWin_2_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// Keep this text the same as the previous method's. Editing one without the other breaks
        /// the pairing that the k/2+1 rule describes for every later method in the group.
        /// </summary>
        private void Setup_bonusWin_3_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// k=4 gives 4/2+1=3, bonus_wheel, and k=5 gives 5/2+1=3 as well. The same label sits at
        /// k=7 in the groups that start with jackpot.
        /// </summary>
        private void Setup_bonusWin_4_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_5_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_6_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_7_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        /// <summary>
        /// k=8 and k=9 both work out to 5, contest_booster. The plain contest_booster label comes
        /// before xp_booster_timer in this order, and its multiplier variant only appears at k=12.
        /// </summary>
        private void Setup_bonusWin_8_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_9_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_10_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_11_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_12_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_13_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// k=14 gives 14/2+1=8 and k=15 gives 15/2+1=8, mega_wheel, the second-to-last content
        /// label for _bonusWin_14_new.
        /// </summary>
        private void Setup_bonusWin_14_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_15_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// Last content pair for _bonusWin_14_new: k=16 and k=17 both give 9, coins. From k=18 on,
        /// the numbering continues but the target field changes, so the k/2+1 rule no longer
        /// applies.
        /// </summary>
        private void Setup_bonusWin_16_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void Setup_bonusWin_17_4_new()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// From k=18 the target is _bonusWin_14_newXPDuration and the payload is a unit word: k=18
        /// and k=19 send hours, k=20 and k=21 send minutes. The label and the unit go to two
        /// separate state machines, and sending to one sends nothing to the other.
        /// </summary>
        private void Setup_bonusWin_18_4_newXPDuration()
        {
            // Needs _bonusWin_14_newXPDuration and its StateMachine to be assigned. That
            // requirement is separate from the one on _bonusWin_14_new, because a different field
            // is dereferenced here.
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_19_4_newXPDuration()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// The second unit pair starts here. k=20 and k=21 both send minutes, in place of the hours
        /// sent by k=18 and k=19.
        /// </summary>
        private void Setup_bonusWin_20_4_newXPDuration()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void Setup_bonusWin_21_4_newXPDuration()
        {
            _bonusWin_14_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Opens the senders for _bonusWin_13_new, whose method names carry no group number. Method
        /// k sends label number (k+1)/2 (integer division) from jackpot followed by the nine labels
        /// of the previous group. k=1 gives 1, jackpot, and k=20 gives 21/2=10, coins.
        /// </summary>
        private void Setup_bonusWin_1_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        /// <summary>
        /// k=2 gives 3/2=1, so jackpot is sent by two methods here, unlike xp_booster in
        /// _bonusWin_14_new.
        /// </summary>
        private void Setup_bonusWin_2_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_3_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_4_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_5_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_6_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// k=7 and k=8 both give 4, bonus_wheel. That is three positions later than k=4 in the
        /// previous group, because the jackpot pair fills slots 1 and 2 and xp_booster takes two
        /// slots instead of one.
        /// </summary>
        private void Setup_bonusWin_7_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_8_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_9_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_10_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_11_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_12_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        /// <summary>
        /// k=13 gives 14/2=7 and k=14 gives 15/2=7, xp_booster_timer. In _bonusWin_14_new the same
        /// label sits at k=10 and k=11.
        /// </summary>
        private void Setup_bonusWin_13_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_14_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_15_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_16_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_17_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_18_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// k=19 and k=20 both give 10, coins, the final content label for _bonusWin_13_new.
        /// </summary>
        private void Setup_bonusWin_19_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void Setup_bonusWin_20_new()
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Duration senders for this group are numbered 21 to 24 and carry a 3 in their names,
        /// while they target _bonusWin_13_newXPDuration. Searching by 13 therefore misses them.
        /// Methods 21 and 22 send hours.
        /// </summary>
        private void Setup_bonusWin_21_3_newXPDuration()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_22_3_newXPDuration()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        /// <summary>
        /// Methods 23 and 24 send minutes to _bonusWin_13_newXPDuration, closing that group.
        /// </summary>
        private void Setup_bonusWin_23_3_newXPDuration()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void Setup_bonusWin_24_3_newXPDuration()
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Senders for _bonusWin_12_new use 2 as the second number in their names. They follow the
        /// same (k+1)/2 rule and ten-label order as _bonusWin_13_new: k=1 and k=2 give 1, jackpot.
        /// </summary>
        private void Setup_bonusWin_1_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_2_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_3_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_4_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        /// <summary>
        /// k=5 gives 6/2=3 and k=6 gives 7/2=3, xp_booster_multiplier. Both send to
        /// _bonusWin_12_new.
        /// </summary>
        private void Setup_bonusWin_5_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_6_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_7_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_8_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_9_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_10_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_11_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_12_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_13_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_14_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        /// <summary>
        /// k=15 and k=16 both give 8, contest_booster_multiplier, the label that follows
        /// xp_booster_timer in this order.
        /// </summary>
        private void Setup_bonusWin_15_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_16_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_17_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_18_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_19_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void Setup_bonusWin_20_2_new()
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Duration units for this group go to _bonusWin_12_newXPDuration, which must be assigned
        /// on its own. Methods 21 and 22 send hours, 23 and 24 send minutes.
        /// </summary>
        private void Setup_bonusWin_21_2_newXPDuration()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_22_2_newXPDuration()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_23_2_newXPDuration()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void Setup_bonusWin_24_2_newXPDuration()
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Senders for _bonusWin_11_new, whose names carry 11 to match the field. The (k+1)/2 rule
        /// holds again: k=1 and k=2 send jackpot, k=3 and k=4 send xp_booster.
        /// </summary>
        private void Setup_bonusWin_1_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_2_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_3_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_4_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_5_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_6_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// k=7 and k=8 give 4, bonus_wheel. This matches the same slots in _bonusWin_13_new and
        /// _bonusWin_12_new, so one label edit usually touches several groups.
        /// </summary>
        private void Setup_bonusWin_7_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_8_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_9_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_10_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_11_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_12_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_13_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_14_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_15_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_16_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        /// <summary>
        /// k=17 gives 18/2=9 and k=18 gives 19/2=9, mega_wheel. The k=19 and k=20 pair follows with
        /// coins.
        /// </summary>
        private void Setup_bonusWin_17_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_18_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_19_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void Setup_bonusWin_20_11_new()
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Methods 21 to 24 target _bonusWin_11_newXPDuration: the first two send hours, the last
        /// two minutes.
        /// </summary>
        private void Setup_bonusWin_21_11_newXPDuration()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_22_11_newXPDuration()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_23_11_newXPDuration()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void Setup_bonusWin_24_11_newXPDuration()
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Senders for _bonusWin_10_new, in the same ten-label, two-per-label order. k=1 and k=2
        /// give 1, jackpot.
        /// </summary>
        private void Setup_bonusWin_1_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_2_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_3_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_4_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_5_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_6_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_7_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_8_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        /// <summary>
        /// k=9 gives 10/2=5 and k=10 gives 11/2=5, epic_wheel. In _bonusWin_14_new the same label
        /// comes at k=6 and k=7.
        /// </summary>
        private void Setup_bonusWin_9_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_10_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_11_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_12_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_13_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_14_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_15_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_16_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_17_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_18_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// k=19 and k=20 both give 10, coins, the last content pair aimed at _bonusWin_10_new.
        /// </summary>
        private void Setup_bonusWin_19_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void Setup_bonusWin_20_10_new()
        {
            _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Methods 21 to 24 send to _bonusWin_10_newXPDuration. Methods 21 and 22 send hours, 23
        /// and 24 send minutes, with the same numbering as the groups above.
        /// </summary>
        private void Setup_bonusWin_21_10_newXPDuration()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_22_10_newXPDuration()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }

        private void Setup_bonusWin_23_10_newXPDuration()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        private void Setup_bonusWin_24_10_newXPDuration()
        {
            _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }

        /// <summary>
        /// Senders for _bonusWin_9_new follow the (k+1)/2 rule: k=1 and k=2 send jackpot, and k=20
        /// gives 21/2=10, coins.
        /// </summary>
        private void Setup_bonusWin_1_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_2_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }

        private void Setup_bonusWin_3_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_4_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }

        private void Setup_bonusWin_5_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        private void Setup_bonusWin_6_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }

        /// <summary>
        /// k=7 and k=8 both give 4, bonus_wheel, sent to _bonusWin_9_new.
        /// </summary>
        private void Setup_bonusWin_7_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_8_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }

        private void Setup_bonusWin_9_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_10_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }

        private void Setup_bonusWin_11_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_12_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }

        private void Setup_bonusWin_13_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_14_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }

        private void Setup_bonusWin_15_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_16_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }

        private void Setup_bonusWin_17_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        private void Setup_bonusWin_18_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }

        /// <summary>
        /// k=19 and k=20 send coins to _bonusWin_9_new, ending the content labels for that field.
        /// </summary>
        private void Setup_bonusWin_19_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        private void Setup_bonusWin_20_9_new()
        {
            _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }

        /// <summary>
        /// Method 21 sends hours to _bonusWin_9_newXPDuration, the same slot and unit that method
        /// 21 uses for groups 10 to 13.
        /// </summary>
        private void Setup_bonusWin_21_9_newXPDuration()
        {
            // Requires _bonusWin_9_newXPDuration and its StateMachine to be assigned. This method
            // never reads _bonusWin_9_new, so the content label has to be sent through a separate
            // call.
            _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
    }
}
