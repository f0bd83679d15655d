/*
 * Gives the epic-wheel view a set of private, parameterless senders, each of which pushes one
 * fixed string event into the StateMachine of one child field. The senders fall into groups by
 * target field: _fakeSectorValue, _normalWin and _redWin with their XPDuration companions,
 * _fakeSector, _sectors, and the _bonusWin_<n>_new fields with theirs. Within each group the
 * string is the only thing that varies, so the string alone decides which state the target is
 * asked to enter. No sender reads or keeps state of its own, and each A method has the same body
 * as its B twin. As a result, the only visible effect of any call is whatever the target's state
 * machine does with that string.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Sends "sector_2" to the state machine of _fakeSectorValue. Like every sender in this
        /// file, it creates a new ParamEvent&lt;string&gt; on each call. It also dereferences the
        /// field and its StateMachine with no null check, so calling it before _fakeSectorValue is
        /// assigned throws a NullReferenceException.
        /// </summary>
        private void SetFakeSectorValueSector2B() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));

        /// <summary>
        /// The A and B forms of each sender are interchangeable. Here, SetFakeSectorValueSector1A
        /// and SetFakeSectorValueSector1B both send "sector_1" to the same target. Swapping one for
        /// the other at a call site therefore changes nothing the state machine can observe.
        /// </summary>
        private void SetFakeSectorValueSector1A() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));

        private void SetFakeSectorValueSector1B() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));

        /// <summary>
        /// Within this file, _fakeSectorValue is sent only "sector_0", "sector_1", "sector_2" and
        /// "default". That is a much smaller set than the "sector_0" through "sector_15" range sent
        /// to _fakeSector further down. Because the two fields are separate, a sector string sent
        /// to one has no effect on the other through this code.
        /// </summary>
        private void SetFakeSectorValueSector0A() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));

        private void SetFakeSectorValueSector0B() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));

        /// <summary>
        /// "default" is just another literal passed as the event parameter, and the C# default
        /// keyword plays no part here. The state machine receives it as text, exactly like the
        /// sector names.
        /// </summary>
        private void SetFakeSectorValueDefaultA() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));

        private void SetFakeSectorValueDefaultB() => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));

        /// <summary>
        /// _normalWin receives ten win-type strings in this file: jackpot, xp_booster,
        /// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
        /// contest_booster_multiplier, mega_wheel and coins. Each string has its own A/B pair, and
        /// each call sends exactly one of them.
        /// </summary>
        private void SetNormalWinJackpotA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetNormalWinJackpotB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        /// <summary>
        /// "xp_booster", "xp_booster_multiplier" and "xp_booster_timer" are three separate strings,
        /// each with its own pair of senders. Sending one of them does not send the others, so any
        /// combination has to be made by calling several senders.
        /// </summary>
        private void SetNormalWinXpBoosterA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetNormalWinXpBoosterB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetNormalWinXpBoosterMultiplierA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetNormalWinXpBoosterMultiplierB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        /// <summary>
        /// "bonus_wheel", "epic_wheel" and "mega_wheel" are sent to the same _normalWin machine.
        /// They differ only in the string, so a call such as SetNormalWinEpicWheelA passes
        /// "epic_wheel" and nothing else.
        /// </summary>
        private void SetNormalWinBonusWheelA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetNormalWinBonusWheelB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetNormalWinEpicWheelA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        private void SetNormalWinEpicWheelB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        /// <summary>
        /// "contest_booster" and "contest_booster_multiplier" are distinct strings. Renaming either
        /// literal changes which state the target is asked for, even though the method name would
        /// still read the same.
        /// </summary>
        private void SetNormalWinContestBoosterA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetNormalWinContestBoosterB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetNormalWinXpBoosterTimerA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetNormalWinXpBoosterTimerB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetNormalWinContestBoosterMultiplierA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetNormalWinContestBoosterMultiplierB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetNormalWinMegaWheelA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        private void SetNormalWinMegaWheelB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        /// <summary>
        /// Calling SetNormalWinCoinsA or SetNormalWinCoinsB sends "coins" to
        /// _normalWin.StateMachine only. The _redWin and bonus-win fields are not touched by this
        /// call.
        /// </summary>
        private void SetNormalWinCoinsA() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        private void SetNormalWinCoinsB() => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        /// <summary>
        /// The hours or minutes unit goes to a separate field, _normalWinXPDuration, rather than to
        /// _normalWin. Choosing a win type and choosing a duration unit are therefore two
        /// independent sends. The code imposes no order between them, so a caller that wants both
        /// must call one sender from each group.
        /// </summary>
        private void SetNormalWinXPDurationHoursA() => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetNormalWinXPDurationHoursB() => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        /// <summary>
        /// "minutes" is the second of the two strings sent to _normalWinXPDuration. In this file,
        /// each XPDuration field is sent only "hours" or "minutes".
        /// </summary>
        private void SetNormalWinXPDurationMinutesA() => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        private void SetNormalWinXPDurationMinutesB() => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        /// <summary>
        /// The red-win senders match the normal-win ones string for string; only the target field,
        /// _redWin, differs. For example, SetRedWinJackpotA and SetNormalWinJackpotA both send
        /// "jackpot" but reach different state machines. Adding a win type to one group without
        /// adding it to the other breaks that one-to-one match.
        /// </summary>
        private void SetRedWinJackpotA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetRedWinJackpotB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetRedWinXpBoosterA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetRedWinXpBoosterB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetRedWinXpBoosterMultiplierA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetRedWinXpBoosterMultiplierB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetRedWinBonusWheelA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetRedWinBonusWheelB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetRedWinEpicWheelA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        private void SetRedWinEpicWheelB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        /// <summary>
        /// As in the normal group, "contest_booster" and its multiplier and timer relatives are
        /// separate strings for _redWin, each with its own pair of senders.
        /// </summary>
        private void SetRedWinContestBoosterA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetRedWinContestBoosterB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetRedWinXpBoosterTimerA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetRedWinXpBoosterTimerB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetRedWinContestBoosterMultiplierA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetRedWinContestBoosterMultiplierB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetRedWinMegaWheelA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        private void SetRedWinMegaWheelB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        /// <summary>
        /// SetRedWinCoinsB sends "coins" to _redWin.StateMachine. _normalWin is not affected, even
        /// though it accepts the same string from its own senders.
        /// </summary>
        private void SetRedWinCoinsA() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        private void SetRedWinCoinsB() => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        /// <summary>
        /// _redWinXPDuration takes "hours" and "minutes", independent of the win type sent to
        /// _redWin. The two sends can be made in either order.
        /// </summary>
        private void SetRedWinXPDurationHoursA() => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetRedWinXPDurationHoursB() => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetRedWinXPDurationMinutesA() => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        private void SetRedWinXPDurationMinutesB() => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        /// <summary>
        /// _fakeSector is sent "sector_0" through "sector_15" plus "default". The declaration order
        /// (12, 10, 11, 13, 14, 15, then 9 down to 0) has no effect in C#. The sector that is
        /// requested depends only on the string in the method that is called.
        /// </summary>
        private void SetFakeSectorSector12A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"));

        private void SetFakeSectorSector12B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"));

        /// <summary>
        /// Sector names are plain text with no padding, so a call to SetFakeSectorSector10A sends
        /// "sector_10", not a zero-padded form.
        /// </summary>
        private void SetFakeSectorSector10A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10"));

        private void SetFakeSectorSector10B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_10"));

        private void SetFakeSectorSector11A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11"));

        private void SetFakeSectorSector11B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_11"));

        private void SetFakeSectorSector13A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13"));

        private void SetFakeSectorSector13B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_13"));

        private void SetFakeSectorSector14A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14"));

        private void SetFakeSectorSector14B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_14"));

        private void SetFakeSectorSector15A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15"));

        private void SetFakeSectorSector15B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_15"));

        /// <summary>
        /// From "sector_9" down to "sector_0", the senders continue the same pattern. Each sends
        /// one literal to _fakeSector, and the A and B bodies are identical.
        /// </summary>
        private void SetFakeSectorSector9A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9"));

        private void SetFakeSectorSector9B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_9"));

        private void SetFakeSectorSector8A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"));

        private void SetFakeSectorSector8B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"));

        private void SetFakeSectorSector7A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7"));

        private void SetFakeSectorSector7B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_7"));

        private void SetFakeSectorSector6A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6"));

        private void SetFakeSectorSector6B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6"));

        private void SetFakeSectorSector5A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5"));

        private void SetFakeSectorSector5B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5"));

        private void SetFakeSectorSector4A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4"));

        private void SetFakeSectorSector4B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4"));

        private void SetFakeSectorSector3A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3"));

        private void SetFakeSectorSector3B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3"));

        private void SetFakeSectorSector2A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));

        private void SetFakeSectorSector2B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));

        private void SetFakeSectorSector1A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));

        private void SetFakeSectorSector1B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));

        /// <summary>
        /// "sector_0" goes to _fakeSector here, while SetFakeSectorValueSector0A sends the same
        /// string to _fakeSectorValue. The two calls target different fields.
        /// </summary>
        private void SetFakeSectorSector0A() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));

        private void SetFakeSectorSector0B() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));

        /// <summary>
        /// "default" sent to _fakeSector reaches a different field from the "default" sent by the
        /// _fakeSectorValue senders.
        /// </summary>
        private void SetFakeSectorDefaultA() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));

        private void SetFakeSectorDefaultB() => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));

        /// <summary>
        /// _sectors is sent only "multiplier" and "regular" in this file. Each call passes exactly
        /// one of the two.
        /// </summary>
        private void SetSectorsMultiplierA() => _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));

        private void SetSectorsMultiplierB() => _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier"));

        private void SetSectorsRegularA() => _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));

        private void SetSectorsRegularB() => _sectors.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));

        /// <summary>
        /// Each _bonusWin_&lt;n&gt;_new field receives the same ten win-type strings as _normalWin.
        /// The number in the field name (0, 15 and 14 here) is not part of the event, so the target
        /// field alone decides which display receives the string.
        /// </summary>
        private void SetBonusWin0NewJackpotA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetBonusWin0NewJackpotB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetBonusWin0NewXpBoosterA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetBonusWin0NewXpBoosterB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetBonusWin0NewXpBoosterMultiplierA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetBonusWin0NewXpBoosterMultiplierB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetBonusWin0NewBonusWheelA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetBonusWin0NewBonusWheelB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        /// <summary>
        /// "epic_wheel" sent to _bonusWin_0_new is the same literal used by the normal and red
        /// groups. Only the target field makes it a separate request.
        /// </summary>
        private void SetBonusWin0NewEpicWheelA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        private void SetBonusWin0NewEpicWheelB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        private void SetBonusWin0NewContestBoosterA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetBonusWin0NewContestBoosterB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetBonusWin0NewXpBoosterTimerA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetBonusWin0NewXpBoosterTimerB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetBonusWin0NewContestBoosterMultiplierA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetBonusWin0NewContestBoosterMultiplierB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetBonusWin0NewMegaWheelA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        private void SetBonusWin0NewMegaWheelB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        private void SetBonusWin0NewCoinsA() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        private void SetBonusWin0NewCoinsB() => _bonusWin_0_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        /// <summary>
        /// _bonusWin_0_newXPDuration takes "hours" or "minutes" in the same way as the normal and
        /// red XPDuration fields. The unit is sent separately from the win type sent to
        /// _bonusWin_0_new.
        /// </summary>
        private void SetBonusWin0NewXPDurationHoursA() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetBonusWin0NewXPDurationHoursB() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetBonusWin0NewXPDurationMinutesA() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        private void SetBonusWin0NewXPDurationMinutesB() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        /// <summary>
        /// The senders for _bonusWin_15_new repeat the _bonusWin_0_new set string for string,
        /// differing only in the target field.
        /// </summary>
        private void SetBonusWin15NewJackpotA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetBonusWin15NewJackpotB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetBonusWin15NewXpBoosterA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetBonusWin15NewXpBoosterB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));

        private void SetBonusWin15NewXpBoosterMultiplierA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetBonusWin15NewXpBoosterMultiplierB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));

        private void SetBonusWin15NewBonusWheelA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetBonusWin15NewBonusWheelB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));

        private void SetBonusWin15NewEpicWheelA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        private void SetBonusWin15NewEpicWheelB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));

        private void SetBonusWin15NewContestBoosterA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        private void SetBonusWin15NewContestBoosterB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));

        /// <summary>
        /// "xp_booster_timer" reaches _bonusWin_15_new only when one of these two methods is
        /// called. Nothing here derives it from another value.
        /// </summary>
        private void SetBonusWin15NewXpBoosterTimerA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetBonusWin15NewXpBoosterTimerB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));

        private void SetBonusWin15NewContestBoosterMultiplierA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetBonusWin15NewContestBoosterMultiplierB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));

        private void SetBonusWin15NewMegaWheelA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        private void SetBonusWin15NewMegaWheelB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));

        private void SetBonusWin15NewCoinsA() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        private void SetBonusWin15NewCoinsB() => _bonusWin_15_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));

        /// <summary>
        /// _bonusWin_15_newXPDuration pairs with _bonusWin_15_new in the same way as the other
        /// XPDuration fields pair with their win fields.
        /// </summary>
        private void SetBonusWin15NewXPDurationHoursA() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetBonusWin15NewXPDurationHoursB() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));

        private void SetBonusWin15NewXPDurationMinutesA() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        private void SetBonusWin15NewXPDurationMinutesB() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));

        /// <summary>
        /// The senders for _bonusWin_14_new use the same pattern and the same literals as the other
        /// bonus-win fields.
        /// </summary>
        private void SetBonusWin14NewJackpotA() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        private void SetBonusWin14NewJackpotB() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));

        /// <summary>
        /// Sends "xp_booster" to _bonusWin_14_new.StateMachine. How this state machine reacts to
        /// the string is separate from how any other field's machine reacts to the same text.
        /// </summary>
        private void SetBonusWin14NewXpBoosterA() => _bonusWin_14_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
    }
}
