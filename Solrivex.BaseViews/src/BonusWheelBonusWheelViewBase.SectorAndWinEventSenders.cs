/*
 * Pushes fixed string keys into the state machines of a set of child scene nodes, through small
 * private methods that each send one key. Every method does the same two steps: it reads a node
 * field's StateMachine and passes it a newly built ParamEvent<string> holding a literal key. No
 * method takes parameters, returns a value or branches. The methods fall into groups by target
 * field, and within a group they come in adjacent pairs that send the identical key, so two
 * different names reach the same key. The methods keep no state of their own; the only state they
 * affect is whatever the targeted state machines hold.
 */
namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// None of these methods has an access modifier, so each is private and any caller lives
        /// inside BonusWheelBonusWheelViewBase. This one sends "sector_2" to _fakeSectorValue, and
        /// it is the only method of this group that sends that key.
        /// </summary>
        void FakeSectorValue_Default()
        {
            // Neither the field nor its StateMachine is checked for null, so if either is null the
            // call throws NullReferenceException and no event reaches any state machine.
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));
        }
        /// <summary>
        /// This method and the bare-underscore variant below both send "sector_1". The numeric
        /// suffix of a name therefore does not say which sector key it sends, so read the literal
        /// and not the name.
        /// </summary>
        void FakeSectorValue_Default_1()
        {
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));
        }
        /// <summary>
        /// The trailing underscore is the only difference between this name and
        /// FakeSectorValue_Default, yet the two send different keys ("sector_1" against
        /// "sector_2"). A one-character slip in a caller silently picks another sector.
        /// </summary>
        void FakeSectorValue_Default_()
        {
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));
        }
        /// <summary>
        /// Full mapping for this group: _Default sends "sector_2", _1 and _ send "sector_1", _0 and
        /// _2 send "sector_0", and _3 and _4 send "default". Seven methods cover four keys.
        /// </summary>
        void FakeSectorValue_Default_0()
        {
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));
        }
        void FakeSectorValue_Default_2()
        {
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));
        }
        void FakeSectorValue_Default_3()
        {
            // "default" is the only key in this group without the "sector_" prefix. It still
            // travels the same ParamEvent<string> path, with no special handling here.
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
        void FakeSectorValue_Default_4()
        {
            _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
        /// <summary>
        /// The _normalWin group holds twenty methods for ten keys, two adjacent methods per key, in
        /// this order: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel,
        /// contest_booster, xp_booster_timer, contest_booster_multiplier, mega_wheel, coins. The
        /// _redWin, _bonusWin_0_new and _bonusWin_15_new groups repeat these literals in exactly
        /// this order.
        /// </summary>
        void NormalWin_Default()
        {
            // Each call constructs a new ParamEvent<string>, so calling a sender twice delivers
            // two separate event objects rather than reusing one instance.
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void NormalWin_Default_1()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        /// <summary>
        /// The suffix order runs _Default, _1, _0, _2. The first key is therefore sent by _Default
        /// and _1, and the second by _0 and _2. From _3 onward the pairing is regular.
        /// </summary>
        void NormalWin_Default_0()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        void NormalWin_Default_2()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        /// <summary>
        /// From _3 on, an odd suffix n and its neighbour n + 1 share the key at position (n − 3) /
        /// 2 + 3 in the list above, counted from 1. For example, n = 3 gives position 3,
        /// "xp_booster_multiplier". For n = 11 it gives (11 − 3) / 2 + 3 = 7, "xp_booster_timer".
        /// </summary>
        void NormalWin_Default_3()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        void NormalWin_Default_4()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        /// <summary>
        /// By the pairing rule, n = 5 gives (5 − 3) / 2 + 3 = 4, so _5 and _6 send "bonus_wheel",
        /// the fourth key.
        /// </summary>
        void NormalWin_Default_5()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void NormalWin_Default_6()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void NormalWin_Default_7()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void NormalWin_Default_8()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void NormalWin_Default_9()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        void NormalWin_Default_10()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        /// <summary>
        /// "xp_booster_timer" goes to _normalWin itself. The "hours" and "minutes" keys go to a
        /// separate node, _normalWinXPDuration, so choosing a win key and choosing a duration unit
        /// are calls on two different state machines.
        /// </summary>
        void NormalWin_Default_11()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void NormalWin_Default_12()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void NormalWin_Default_13()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        void NormalWin_Default_14()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        /// <summary>
        /// n = 15 gives (15 − 3) / 2 + 3 = 9, so this pair sends "mega_wheel", the ninth key.
        /// </summary>
        void NormalWin_Default_15()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        void NormalWin_Default_16()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        /// <summary>
        /// _17 and _18 send "coins", the tenth and last key of the group, which closes the
        /// _normalWin senders.
        /// </summary>
        void NormalWin_Default_17()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        void NormalWin_Default_18()
        {
            _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        /// <summary>
        /// The _normalWinXPDuration node gets two keys from four methods: _Default and _1 send
        /// "hours", and _0 and _2 send "minutes". This follows the same suffix order as the first
        /// two pairs of each win group.
        /// </summary>
        void NormalWinXPDuration_Default()
        {
            _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void NormalWinXPDuration_Default_1()
        {
            _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void NormalWinXPDuration_Default_0()
        {
            _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        void NormalWinXPDuration_Default_2()
        {
            _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        /// <summary>
        /// This group has the same twenty methods and keys as the _normalWin group, but targets
        /// _redWin. Each sender hardcodes its own literal, so editing a key here leaves the
        /// matching sender in every other group unchanged. Groups that must agree have to be kept
        /// in step by hand.
        /// </summary>
        void RedWin_Default()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void RedWin_Default_1()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void RedWin_Default_0()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        void RedWin_Default_2()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        /// <summary>
        /// "xp_booster_multiplier" is a separate key from "xp_booster", which _0 and _2 send. The
        /// two literals differ only in their suffix, so a truncated string would select the other
        /// key.
        /// </summary>
        void RedWin_Default_3()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        void RedWin_Default_4()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        /// <summary>
        /// As in _normalWin, _5 and _6 send "bonus_wheel", at position (5 − 3) / 2 + 3 = 4.
        /// </summary>
        void RedWin_Default_5()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void RedWin_Default_6()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void RedWin_Default_7()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void RedWin_Default_8()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void RedWin_Default_9()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        void RedWin_Default_10()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        /// <summary>
        /// _11 and _12 send "xp_booster_timer" to _redWin. The unit keys for this group go to
        /// _redWinXPDuration instead.
        /// </summary>
        void RedWin_Default_11()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void RedWin_Default_12()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void RedWin_Default_13()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        void RedWin_Default_14()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        /// <summary>
        /// _15 and _16 send "mega_wheel" here too, matching the ninth position in the shared key
        /// order.
        /// </summary>
        void RedWin_Default_15()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        void RedWin_Default_16()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        void RedWin_Default_17()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        void RedWin_Default_18()
        {
            _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        /// <summary>
        /// These methods mirror the _normalWinXPDuration senders for _redWinXPDuration: _Default
        /// and _1 send "hours", and _0 and _2 send "minutes".
        /// </summary>
        void RedWinXPDuration_Default()
        {
            _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void RedWinXPDuration_Default_1()
        {
            _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void RedWinXPDuration_Default_0()
        {
            _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        void RedWinXPDuration_Default_2()
        {
            _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        /// <summary>
        /// The _fakeSector group is the largest. It has thirty-four methods paired into seventeen
        /// keys: sixteen of the form "sector_N" for N from 0 to 15, plus "default". The first six
        /// pairs send 12, 10, 11, 13, 14 and 15, out of numeric order, so no suffix rule covers
        /// them.
        /// </summary>
        void FakeSector_Default()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"));
        }
        void FakeSector_Default_1()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"));
        }
        /// <summary>
        /// _0 and _2 send "sector_10", not "sector_0". In this group "sector_0" comes from _29 and
        /// _30.
        /// </summary>
        void FakeSector_Default_0()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10"));
        }
        void FakeSector_Default_2()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10"));
        }
        void FakeSector_Default_3()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11"));
        }
        void FakeSector_Default_4()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11"));
        }
        /// <summary>
        /// _5 and _6 send "sector_13", continuing the irregular run 12, 10, 11, 13, 14, 15 that
        /// covers suffixes _Default through _10.
        /// </summary>
        void FakeSector_Default_5()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13"));
        }
        void FakeSector_Default_6()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13"));
        }
        void FakeSector_Default_7()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14"));
        }
        void FakeSector_Default_8()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14"));
        }
        void FakeSector_Default_9()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15"));
        }
        void FakeSector_Default_10()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15"));
        }
        /// <summary>
        /// From _11 through _30 the sector number counts down. An odd suffix n and n + 1 send
        /// "sector_" followed by (29 − n) / 2. For n = 11 that gives 9, matching this pair. For n =
        /// 23 it gives 3, so _23 and _24 send "sector_3".
        /// </summary>
        void FakeSector_Default_11()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9"));
        }
        void FakeSector_Default_12()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9"));
        }
        void FakeSector_Default_13()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"));
        }
        void FakeSector_Default_14()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"));
        }
        /// <summary>
        /// By the countdown rule, n = 15 gives (29 − 15) / 2 = 7, so _15 and _16 send "sector_7".
        /// </summary>
        void FakeSector_Default_15()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7"));
        }
        void FakeSector_Default_16()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7"));
        }
        void FakeSector_Default_17()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6"));
        }
        void FakeSector_Default_18()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6"));
        }
        void FakeSector_Default_19()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5"));
        }
        void FakeSector_Default_20()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5"));
        }
        void FakeSector_Default_21()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4"));
        }
        void FakeSector_Default_22()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4"));
        }
        /// <summary>
        /// By the countdown rule, n = 23 gives (29 − 23) / 2 = 3, which matches the "sector_3"
        /// literal below.
        /// </summary>
        void FakeSector_Default_23()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3"));
        }
        void FakeSector_Default_24()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3"));
        }
        void FakeSector_Default_25()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));
        }
        void FakeSector_Default_26()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));
        }
        void FakeSector_Default_27()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));
        }
        void FakeSector_Default_28()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));
        }
        /// <summary>
        /// n = 29 gives (29 − 29) / 2 = 0, the lowest sector key, and the countdown ends here.
        /// </summary>
        void FakeSector_Default_29()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));
        }
        void FakeSector_Default_30()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));
        }
        /// <summary>
        /// The final pair, _31 and _32, sends "default" to _fakeSector, just as _3 and _4 send it
        /// to _fakeSectorValue.
        /// </summary>
        void FakeSector_Default_31()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
        void FakeSector_Default_32()
        {
            _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
        /// <summary>
        /// The _sectors node receives only two keys: "multiplier" from _Default and _1, and
        /// "regular" from _0 and _2. It uses the same four-method suffix pattern as the duration
        /// groups.
        /// </summary>
        void Sectors_Default()
        {
            _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));
        }
        void Sectors_Default_1()
        {
            _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));
        }
        void Sectors_Default_0()
        {
            _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
        }
        void Sectors_Default_2()
        {
            _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
        }
        /// <summary>
        /// The _bonusWin_0_new group repeats the twenty-method, ten-key layout of _normalWin, with
        /// the same literals in the same order, aimed at its own node.
        /// </summary>
        void BonusWin_0_new_Default()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void BonusWin_0_new_Default_1()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void BonusWin_0_new_Default_0()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        void BonusWin_0_new_Default_2()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        void BonusWin_0_new_Default_3()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        void BonusWin_0_new_Default_4()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        void BonusWin_0_new_Default_5()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void BonusWin_0_new_Default_6()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        /// <summary>
        /// n = 7 gives (7 − 3) / 2 + 3 = 5, so _7 and _8 send "epic_wheel", the fifth key.
        /// </summary>
        void BonusWin_0_new_Default_7()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void BonusWin_0_new_Default_8()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void BonusWin_0_new_Default_9()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        void BonusWin_0_new_Default_10()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        /// <summary>
        /// _11 and _12 send "xp_booster_timer", the seventh key, as in every other win group.
        /// </summary>
        void BonusWin_0_new_Default_11()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void BonusWin_0_new_Default_12()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void BonusWin_0_new_Default_13()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        void BonusWin_0_new_Default_14()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        void BonusWin_0_new_Default_15()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        void BonusWin_0_new_Default_16()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        /// <summary>
        /// _17 and _18 send "coins" and close the _bonusWin_0_new senders.
        /// </summary>
        void BonusWin_0_new_Default_17()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        void BonusWin_0_new_Default_18()
        {
            _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        /// <summary>
        /// The _bonusWin_0_newXPDuration senders follow the duration pattern: "hours" from _Default
        /// and _1, and "minutes" from _0 and _2.
        /// </summary>
        void BonusWin_0_newXPDuration_Default()
        {
            _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void BonusWin_0_newXPDuration_Default_1()
        {
            _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void BonusWin_0_newXPDuration_Default_0()
        {
            _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        void BonusWin_0_newXPDuration_Default_2()
        {
            _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        /// <summary>
        /// The _bonusWin_15_new group uses the same layout again. The 0 and 15 in these field names
        /// are part of the identifiers only, since no method here uses them as numbers.
        /// </summary>
        void BonusWin_15_new_Default()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void BonusWin_15_new_Default_1()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void BonusWin_15_new_Default_0()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        void BonusWin_15_new_Default_2()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
        void BonusWin_15_new_Default_3()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        void BonusWin_15_new_Default_4()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        }
        /// <summary>
        /// n = 5 gives position 4, so _5 and _6 send "bonus_wheel" to _bonusWin_15_new.
        /// </summary>
        void BonusWin_15_new_Default_5()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void BonusWin_15_new_Default_6()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        }
        void BonusWin_15_new_Default_7()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void BonusWin_15_new_Default_8()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        }
        void BonusWin_15_new_Default_9()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        void BonusWin_15_new_Default_10()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        }
        void BonusWin_15_new_Default_11()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void BonusWin_15_new_Default_12()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        }
        void BonusWin_15_new_Default_13()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        void BonusWin_15_new_Default_14()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        }
        void BonusWin_15_new_Default_15()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        void BonusWin_15_new_Default_16()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        }
        /// <summary>
        /// _17 and _18 send "coins", the last of the ten shared keys.
        /// </summary>
        void BonusWin_15_new_Default_17()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        void BonusWin_15_new_Default_18()
        {
            _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        }
        /// <summary>
        /// These methods send "hours" from _Default and _1 and "minutes" from _0 and _2 to
        /// _bonusWin_15_newXPDuration.
        /// </summary>
        void BonusWin_15_newXPDuration_Default()
        {
            _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void BonusWin_15_newXPDuration_Default_1()
        {
            _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        }
        void BonusWin_15_newXPDuration_Default_0()
        {
            _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        void BonusWin_15_newXPDuration_Default_2()
        {
            _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        }
        /// <summary>
        /// The _bonusWin_14_new senders start like every other win group: _Default and _1 both send
        /// "jackpot".
        /// </summary>
        void BonusWin_14_new_Default()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        void BonusWin_14_new_Default_1()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        }
        /// <summary>
        /// _0 sends "xp_booster", the second key in the shared order, just as _0 does in each other
        /// win group.
        /// </summary>
        void BonusWin_14_new_Default_0()
        {
            _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        }
    }
}
