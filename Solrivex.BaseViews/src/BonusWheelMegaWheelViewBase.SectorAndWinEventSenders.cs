/*
 * Sets the visual state of the mega wheel view's sector and win elements by sending string-keyed
 * events to the StateMachine of one of its fields. Each method is a single expression: it wraps a
 * fixed key in a new ParamEvent<string> and passes it to SendEvent. No method takes arguments or
 * reads other state, so a caller picks a state purely by which method it calls. Most methods come
 * in pairs, where the one ending in Again sends exactly the same key to the same field as its
 * partner. The reward-type keys and their hours or minutes units go to separate fields, so showing
 * a timed reward takes one call to each. Every target field and its StateMachine must be assigned
 * before any of these run, or the call throws NullReferenceException.
 */
namespace Solrivex.BaseViews
{
  using Pulse.Scene;
  using Pulse.Events;

  public partial class BonusWheelMegaWheelViewBase : Node
  {
    /// <summary>
    /// _fakeSectorValue gets four keys from this file: sector_2, sector_1, sector_0 and default.
    /// The key is a plain string literal, so the compiler cannot check it against the states the
    /// target defines. Renaming a state means editing the literal here and again in the Again twin.
    /// </summary>
    private void SetFakeSectorValueSector2() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
    /// <summary>
    /// Sends the identical sector_2 key through a separate method. Whether repeating the key that
    /// is already current changes anything is decided by the target state machine, not by this
    /// code.
    /// </summary>
    private void SetFakeSectorValueSector2Again() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
    private void SetFakeSectorValueSector1() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
    private void SetFakeSectorValueSector1Again() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
    /// <summary>
    /// Nothing here enforces an order between these calls. Each call stands alone, so sector_0 can
    /// be sent without first sending sector_2 or sector_1.
    /// </summary>
    private void SetFakeSectorValueSector0() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
    private void SetFakeSectorValueSector0Again() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
    /// <summary>
    /// default is the only non-numbered key _fakeSectorValue receives. SetFakeSectorDefault sends
    /// the same literal, but to the _fakeSector field instead.
    /// </summary>
    private void SetFakeSectorValueDefault() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
    private void SetFakeSectorValueDefaultAgain() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
    /// <summary>
    /// _normalWin takes ten reward keys: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel,
    /// epic_wheel, contest_booster, xp_booster_timer, contest_booster_multiplier, mega_wheel and
    /// coins. _redWin, _bonusWin_0_new and _bonusWin_15_new each get the same ten literals from
    /// their own methods. A new reward type therefore has to be added to every one of those groups
    /// to keep them in step.
    /// </summary>
    private void SetNormalWinJackpot() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    /// <summary>
    /// Same key and same target as SetNormalWinJackpot. The two methods can be swapped at any call
    /// site without changing what is sent.
    /// </summary>
    private void SetNormalWinJackpotAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    /// <summary>
    /// The XP reward comes in three separate literals: xp_booster, xp_booster_multiplier and
    /// xp_booster_timer. Each has its own method pair, so a caller chooses the variant by method
    /// name rather than by argument.
    /// </summary>
    private void SetNormalWinXpBooster() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetNormalWinXpBoosterAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetNormalWinXpBoosterMultiplier() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetNormalWinXpBoosterMultiplierAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetNormalWinBonusWheel() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetNormalWinBonusWheelAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetNormalWinEpicWheel() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetNormalWinEpicWheelAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    /// <summary>
    /// contest_booster and contest_booster_multiplier are likewise separate literals with separate
    /// methods. Sending one does not also send the other.
    /// </summary>
    private void SetNormalWinContestBooster() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    private void SetNormalWinContestBoosterAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    private void SetNormalWinXpBoosterTimer() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetNormalWinXpBoosterTimerAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetNormalWinContestBoosterMultiplier() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetNormalWinContestBoosterMultiplierAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetNormalWinMegaWheel() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetNormalWinMegaWheelAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    /// <summary>
    /// Each call builds a new ParamEvent&lt;string&gt;, so no event object is shared between calls
    /// or between fields.
    /// </summary>
    private void SetNormalWinCoins() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    private void SetNormalWinCoinsAgain() => _normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    /// <summary>
    /// The duration unit goes to _normalWinXPDuration, not to _normalWin, so a reward and its unit
    /// take two separate calls. For example, SetNormalWinXpBoosterTimer followed by
    /// SetNormalWinXPDurationHours sends xp_booster_timer to _normalWin and then hours to
    /// _normalWinXPDuration.
    /// </summary>
    private void SetNormalWinXPDurationHours() => _normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetNormalWinXPDurationHoursAgain() => _normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    /// <summary>
    /// minutes is the only other key sent to _normalWinXPDuration. Hours and minutes are the whole
    /// set this field receives here.
    /// </summary>
    private void SetNormalWinXPDurationMinutes() => _normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    private void SetNormalWinXPDurationMinutesAgain() => _normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    /// <summary>
    /// _redWin takes the same ten keys as _normalWin, one for one. The same reward can be chosen
    /// for either element by calling the Red or the Normal method that carries the matching suffix.
    /// </summary>
    private void SetRedWinJackpot() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    private void SetRedWinJackpotAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    private void SetRedWinXpBooster() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetRedWinXpBoosterAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetRedWinXpBoosterMultiplier() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetRedWinXpBoosterMultiplierAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetRedWinBonusWheel() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetRedWinBonusWheelAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetRedWinEpicWheel() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetRedWinEpicWheelAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetRedWinContestBooster() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    private void SetRedWinContestBoosterAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    /// <summary>
    /// Uses the same literal as SetNormalWinXpBoosterTimer but goes through the _redWin field.
    /// Calling one of the two sends nothing through the other's field.
    /// </summary>
    private void SetRedWinXpBoosterTimer() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetRedWinXpBoosterTimerAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetRedWinContestBoosterMultiplier() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetRedWinContestBoosterMultiplierAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetRedWinMegaWheel() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetRedWinMegaWheelAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetRedWinCoins() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    private void SetRedWinCoinsAgain() => _redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    /// <summary>
    /// _redWinXPDuration stands beside _redWin the way _normalWinXPDuration stands beside
    /// _normalWin, and it takes hours or minutes.
    /// </summary>
    private void SetRedWinXPDurationHours() => _redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetRedWinXPDurationHoursAgain() => _redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetRedWinXPDurationMinutes() => _redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    private void SetRedWinXPDurationMinutesAgain() => _redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    /// <summary>
    /// _fakeSector takes sixteen numbered keys, sector_0 through sector_15, plus default. By
    /// contrast, _fakeSectorValue takes only sector_0 to sector_2 and default. The methods are
    /// listed as 12, 10, 11, 13, 14 and 15, then 9 down to 0, so look for a sector by its name
    /// rather than by its position.
    /// </summary>
    private void SetFakeSectorSector12() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
    private void SetFakeSectorSector12Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
    private void SetFakeSectorSector10() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
    private void SetFakeSectorSector10Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
    private void SetFakeSectorSector11() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
    private void SetFakeSectorSector11Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
    private void SetFakeSectorSector13() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
    private void SetFakeSectorSector13Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
    private void SetFakeSectorSector14() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
    private void SetFakeSectorSector14Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
    private void SetFakeSectorSector15() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
    private void SetFakeSectorSector15Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
    /// <summary>
    /// From sector_9 onward the keys count down by one until sector_0. A sector number outside 0 to
    /// 15 has no method in this file.
    /// </summary>
    private void SetFakeSectorSector9() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
    private void SetFakeSectorSector9Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
    private void SetFakeSectorSector8() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
    private void SetFakeSectorSector8Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
    private void SetFakeSectorSector7() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
    private void SetFakeSectorSector7Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
    private void SetFakeSectorSector6() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
    private void SetFakeSectorSector6Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
    private void SetFakeSectorSector5() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
    private void SetFakeSectorSector5Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
    private void SetFakeSectorSector4() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
    private void SetFakeSectorSector4Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
    private void SetFakeSectorSector3() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
    private void SetFakeSectorSector3Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
    private void SetFakeSectorSector2() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
    private void SetFakeSectorSector2Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
    private void SetFakeSectorSector1() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
    private void SetFakeSectorSector1Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
    /// <summary>
    /// The number is part of the literal, not computed, so sector 0 here is just the string
    /// sector_0. It shares that text with SetFakeSectorValueSector0, but it goes through a
    /// different field.
    /// </summary>
    private void SetFakeSectorSector0() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
    private void SetFakeSectorSector0Again() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
    /// <summary>
    /// default for _fakeSector is sent independently of the default that SetFakeSectorValueDefault
    /// sends to _fakeSectorValue.
    /// </summary>
    private void SetFakeSectorDefault() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
    private void SetFakeSectorDefaultAgain() => _fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
    /// <summary>
    /// _sectors takes just two keys, multiplier and regular. No method here sends both or toggles
    /// between them, so a caller switches by calling the other method.
    /// </summary>
    private void SetSectorsMultiplier() => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
    private void SetSectorsMultiplierAgain() => _sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
    /// <summary>
    /// regular is the second and last key sent to _sectors, and it has its own Again twin like
    /// multiplier does.
    /// </summary>
    private void SetSectorsRegular() => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
    private void SetSectorsRegularAgain() => _sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
    /// <summary>
    /// _bonusWin_0_new takes the same ten reward keys as _normalWin and _redWin. The field name
    /// appears in the method names as BonusWin0New.
    /// </summary>
    private void SetBonusWin0NewJackpot() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    private void SetBonusWin0NewJackpotAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    private void SetBonusWin0NewXpBooster() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetBonusWin0NewXpBoosterAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetBonusWin0NewXpBoosterMultiplier() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetBonusWin0NewXpBoosterMultiplierAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetBonusWin0NewBonusWheel() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetBonusWin0NewBonusWheelAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetBonusWin0NewEpicWheel() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetBonusWin0NewEpicWheelAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetBonusWin0NewContestBooster() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    private void SetBonusWin0NewContestBoosterAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    /// <summary>
    /// The timer reward and its unit are split between _bonusWin_0_new and
    /// _bonusWin_0_newXPDuration, as for the other win elements. For example,
    /// SetBonusWin0NewXpBoosterTimer followed by SetBonusWin0NewXPDurationMinutes sends
    /// xp_booster_timer to the first field and then minutes to the second.
    /// </summary>
    private void SetBonusWin0NewXpBoosterTimer() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetBonusWin0NewXpBoosterTimerAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetBonusWin0NewContestBoosterMultiplier() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetBonusWin0NewContestBoosterMultiplierAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetBonusWin0NewMegaWheel() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetBonusWin0NewMegaWheelAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetBonusWin0NewCoins() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    private void SetBonusWin0NewCoinsAgain() => _bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    /// <summary>
    /// _bonusWin_0_newXPDuration receives only hours or minutes from this file.
    /// </summary>
    private void SetBonusWin0NewXPDurationHours() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetBonusWin0NewXPDurationHoursAgain() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetBonusWin0NewXPDurationMinutes() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    private void SetBonusWin0NewXPDurationMinutesAgain() => _bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    /// <summary>
    /// The _bonusWin_15_new group repeats the ten-key set and differs from the BonusWin0New group
    /// only in the field it targets. Changing one group's literals does not change the other's.
    /// </summary>
    private void SetBonusWin15NewJackpot() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    private void SetBonusWin15NewJackpotAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
    private void SetBonusWin15NewXpBooster() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetBonusWin15NewXpBoosterAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
    private void SetBonusWin15NewXpBoosterMultiplier() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetBonusWin15NewXpBoosterMultiplierAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
    private void SetBonusWin15NewBonusWheel() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetBonusWin15NewBonusWheelAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
    private void SetBonusWin15NewEpicWheel() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetBonusWin15NewEpicWheelAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
    private void SetBonusWin15NewContestBooster() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    private void SetBonusWin15NewContestBoosterAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
    private void SetBonusWin15NewXpBoosterTimer() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetBonusWin15NewXpBoosterTimerAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
    private void SetBonusWin15NewContestBoosterMultiplier() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetBonusWin15NewContestBoosterMultiplierAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
    private void SetBonusWin15NewMegaWheel() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetBonusWin15NewMegaWheelAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
    private void SetBonusWin15NewCoins() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    private void SetBonusWin15NewCoinsAgain() => _bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
    /// <summary>
    /// Unit keys for _bonusWin_15_new go to _bonusWin_15_newXPDuration, so a hours or minutes call
    /// for bonus win 15 leaves the bonus win 0 duration field alone.
    /// </summary>
    private void SetBonusWin15NewXPDurationHours() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetBonusWin15NewXPDurationHoursAgain() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
    private void SetBonusWin15NewXPDurationMinutes() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    private void SetBonusWin15NewXPDurationMinutesAgain() => _bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
    /// <summary>
    /// Sends jackpot, the first of the reward keys the other bonus-win fields take, to
    /// _bonusWin_14_new through its own method. _bonusWin_15_new and _bonusWin_0_new receive
    /// nothing from this call.
    /// </summary>
    private void SetBonusWin14NewJackpot() => _bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
  }
}
