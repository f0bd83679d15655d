/*
 * Turns fixed state-machine event names into parameterless private methods on the payment page
 * view. Each method wraps a literal string in a new Pulse.Events.ParamEvent<string> and passes it
 * to SendEvent on the StateMachine of one view field. No sender takes arguments, returns a value
 * or keeps state of its own, so the only effect of a call is whatever the target machine does with
 * that event. The methods are grouped by target field, and most come as an A and B pair with
 * identical bodies, so either member of a pair delivers the same event to the same machine.
 * Nothing here enforces an order of calls; any ordering is left to the receiving machines.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        /// <summary>
        /// Four purchase events go to the bundle tooltip machine, declared in the order 4_1, 4_0,
        /// 4_3, 4_2. The digits in each method name match the string's suffix without the
        /// underscores, so BundleTooltipPurchase41A sends "purchase_4_1". Each call builds a fresh
        /// ParamEvent, so no event object is shared between calls or between the A and B variants.
        /// </summary>
        private void BundleTooltipPurchase41A() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_1"));
        /// <summary>
        /// The A and B bodies are the same expression. Changing the string in only one of them
        /// makes the pair send different events, and then the two names no longer give the same
        /// result.
        /// </summary>
        private void BundleTooltipPurchase41B() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_1"));
        private void BundleTooltipPurchase40A() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_0"));
        private void BundleTooltipPurchase40B() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_0"));
        /// <summary>
        /// Every sender here dereferences its field and then that field's StateMachine with no null
        /// check. A call made while either is null throws NullReferenceException rather than being
        /// skipped.
        /// </summary>
        private void BundleTooltipPurchase43A() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_3"));
        private void BundleTooltipPurchase43B() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_3"));
        private void BundleTooltipPurchase42A() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_2"));
        private void BundleTooltipPurchase42B() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_4_2"));
        /// <summary>
        /// The string "hide" is also sent below to _closeTooltipBtn, _sceneHolderStates, _lCBtn,
        /// _lcTooltip and _pPBonusBtn. Each sender reaches only its own field's StateMachine, so
        /// this call sends nothing to any of those other machines.
        /// </summary>
        private void BundleTooltipHideA() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void BundleTooltipHideB() => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        /// <summary>
        /// The close tooltip button receives a four-event set: "hide", "up", "click_sound_play" and
        /// "click_sound_default". _lCBtn and _pPBonusBtn below receive the same four strings.
        /// </summary>
        private void CloseTooltipBtnHideA() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void CloseTooltipBtnHideB() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void CloseTooltipBtnUpA() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        private void CloseTooltipBtnUpB() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        /// <summary>
        /// Each sender sends exactly one event. Moving a button machine through both click-sound
        /// events therefore takes two separate calls, one with "click_sound_play" and one with
        /// "click_sound_default".
        /// </summary>
        private void CloseTooltipBtnClickSoundPlayA() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void CloseTooltipBtnClickSoundPlayB() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void CloseTooltipBtnClickSoundDefaultA() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        private void CloseTooltipBtnClickSoundDefaultB() => _closeTooltipBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// Scene holder visibility uses two events on _sceneHolderStates, "hide" and "show". The
        /// hide pair is declared before the show pair, but declaration order has no effect on the
        /// order of calls.
        /// </summary>
        private void SceneHolderHideA() => _sceneHolderStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void SceneHolderHideB() => _sceneHolderStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void SceneHolderShowA() => _sceneHolderStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
        private void SceneHolderShowB() => _sceneHolderStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
        /// <summary>
        /// Three mode events go to the _modes machine: "boosters", "general_b" and "general". Each
        /// sender sends one of them, and none of these methods checks which mode is current before
        /// sending.
        /// </summary>
        private void ModesBoostersA() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosters"));
        private void ModesBoostersB() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosters"));
        /// <summary>
        /// The method name says GeneralAlt, but the string sent is "general_b", not "general". When
        /// tracing this event, search for the literal string rather than the method name.
        /// </summary>
        private void ModesGeneralAltA() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("general_b"));
        private void ModesGeneralAltB() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("general_b"));
        private void ModesGeneralA() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("general"));
        private void ModesGeneralB() => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("general"));
        /// <summary>
        /// _lCBtn gets the same four strings as _closeTooltipBtn. Because the target fields differ,
        /// a "hide" sent here and a "hide" sent to the close button go to two independent machines.
        /// </summary>
        private void LcBtnHideA() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void LcBtnHideB() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void LcBtnUpA() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        private void LcBtnUpB() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        /// <summary>
        /// The click-sound senders for _lCBtn use the plain strings "click_sound_play" and
        /// "click_sound_default", the same spelling used for the close, coins and boosters buttons.
        /// </summary>
        private void LcBtnClickSoundPlayA() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void LcBtnClickSoundPlayB() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void LcBtnClickSoundDefaultA() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        private void LcBtnClickSoundDefaultB() => _lCBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// _lcTooltip takes three strings: "hide", "show" and "empty". The "empty" event is sent
        /// only to this machine in these methods.
        /// </summary>
        private void LcTooltipHideA() => _lcTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void LcTooltipHideB() => _lcTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void LcTooltipShowA() => _lcTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
        private void LcTooltipShowB() => _lcTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
        /// <summary>
        /// The empty pair follows the same A and B pattern, so LcTooltipEmptyA and LcTooltipEmptyB
        /// are interchangeable.
        /// </summary>
        private void LcTooltipEmptyA() => _lcTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        private void LcTooltipEmptyB() => _lcTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        /// <summary>
        /// _pPBonusBtn receives six strings, the most of any target here: "up_double" and
        /// "up_collect_double" in addition to the shared "hide", "up", "click_sound_play" and
        /// "click_sound_default".
        /// </summary>
        private void PPBonusBtnUpDoubleA() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_double"));
        private void PPBonusBtnUpDoubleB() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_double"));
        /// <summary>
        /// "up_collect_double" and "up_double" are separate literals. Editing one leaves the other
        /// unchanged, and the method names mirror them as UpCollectDouble and UpDouble.
        /// </summary>
        private void PPBonusBtnUpCollectDoubleA() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_collect_double"));
        private void PPBonusBtnUpCollectDoubleB() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_collect_double"));
        private void PPBonusBtnHideA() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void PPBonusBtnHideB() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        private void PPBonusBtnUpA() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        private void PPBonusBtnUpB() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        private void PPBonusBtnClickSoundPlayA() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void PPBonusBtnClickSoundPlayB() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void PPBonusBtnClickSoundDefaultA() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        private void PPBonusBtnClickSoundDefaultB() => _pPBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The no button uses suffixed strings, "click_sound_play_no" and "click_sound_default_no",
        /// instead of the plain click-sound names sent to the other buttons. Editing either literal
        /// changes exactly which event _noBtn receives.
        /// </summary>
        private void NoBtnClickSoundPlayA() => _noBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_no"));
        private void NoBtnClickSoundPlayB() => _noBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_no"));
        private void NoBtnClickSoundDefaultA() => _noBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default_no"));
        private void NoBtnClickSoundDefaultB() => _noBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default_no"));
        /// <summary>
        /// Only the two plain click-sound events are sent to _coinsBtn and _boostersBtn here.
        /// Neither gets a "hide" or "up" sender among these methods.
        /// </summary>
        private void CoinsBtnClickSoundPlayA() => _coinsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void CoinsBtnClickSoundPlayB() => _coinsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void CoinsBtnClickSoundDefaultA() => _coinsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        private void CoinsBtnClickSoundDefaultB() => _coinsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The boosters button senders match the coins button senders string for string. They
        /// differ only in the target field, _boostersBtn.
        /// </summary>
        private void BoostersBtnClickSoundPlayA() => _boostersBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void BoostersBtnClickSoundPlayB() => _boostersBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void BoostersBtnClickSoundDefaultA() => _boostersBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        private void BoostersBtnClickSoundDefaultB() => _boostersBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The extra spins info button receives PascalCase strings, "ExtraSpinsInfo" and
        /// "ExtraSpinsDefault". These are sent exactly as written, and the method names keep only
        /// the Info and Default endings after the field prefix.
        /// </summary>
        private void ExtraSpinsInfoBtnInfoA() => _extraSpinsInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ExtraSpinsInfo"));
        private void ExtraSpinsInfoBtnInfoB() => _extraSpinsInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ExtraSpinsInfo"));
        private void ExtraSpinsInfoBtnDefaultA() => _extraSpinsInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ExtraSpinsDefault"));
        private void ExtraSpinsInfoBtnDefaultB() => _extraSpinsInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ExtraSpinsDefault"));
        /// <summary>
        /// _extraSpins_0 receives "several" or "single". The field's trailing _0 becomes
        /// ExtraSpins0 in the method names, and no other extra-spins field is targeted here.
        /// </summary>
        private void ExtraSpins0SeveralA() => _extraSpins_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("several"));
        private void ExtraSpins0SeveralB() => _extraSpins_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("several"));
        private void ExtraSpins0SingleA() => _extraSpins_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single"));
        private void ExtraSpins0SingleB() => _extraSpins_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single"));
        /// <summary>
        /// Booster collectibles group 2 is driven through four fields: the main
        /// _boosterCollectibles_2 machine, its wheel extra-spin text machine, its round machine and
        /// its BuyExtraSpins machine. Group 1 below repeats the same layout with the _1 fields and
        /// identical strings.
        /// </summary>
        private void BoosterCollectibles2TwoA() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_two"));
        private void BoosterCollectibles2TwoB() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_two"));
        /// <summary>
        /// The count events are "boosterCollectibles_two", "boosterCollectibles_empty",
        /// "boosterCollectibles_three" and "boosterCollectibles_one", declared in that order. Every
        /// one of them carries the full boosterCollectibles_ prefix.
        /// </summary>
        private void BoosterCollectibles2EmptyA() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_empty"));
        private void BoosterCollectibles2EmptyB() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_empty"));
        /// <summary>
        /// The three event is declared between empty and one. Declaration order has no meaning for
        /// the machine, so locate a sender by its string.
        /// </summary>
        private void BoosterCollectibles2ThreeA() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_three"));
        private void BoosterCollectibles2ThreeB() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_three"));
        private void BoosterCollectibles2OneA() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_one"));
        private void BoosterCollectibles2OneB() => _boosterCollectibles_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_one"));
        /// <summary>
        /// The wheel text machine is a different field from _boosterCollectibles_2. Sending "sale"
        /// or "regular" here sends nothing to the group's main machine.
        /// </summary>
        private void BoosterCollectibles2WheelTextSaleA() => _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
        private void BoosterCollectibles2WheelTextSaleB() => _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
        private void BoosterCollectibles2WheelTextRegularA() => _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
        private void BoosterCollectibles2WheelTextRegularB() => _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
        /// <summary>
        /// The round events are the digit strings "3", "2" and "1", not integers;
        /// ParamEvent&lt;string&gt; carries them as text. The method name embeds the same digit, so
        /// BoosterCollectibles2Round3A sends "3".
        /// </summary>
        private void BoosterCollectibles2Round3A() => _boosterCollectibles_2round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
        private void BoosterCollectibles2Round3B() => _boosterCollectibles_2round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
        private void BoosterCollectibles2Round2A() => _boosterCollectibles_2round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
        private void BoosterCollectibles2Round2B() => _boosterCollectibles_2round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
        /// <summary>
        /// "1" is the last round string for group 2. No sender here sends "0" or a value above "3"
        /// to a round machine.
        /// </summary>
        private void BoosterCollectibles2Round1A() => _boosterCollectibles_2round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
        private void BoosterCollectibles2Round1B() => _boosterCollectibles_2round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
        /// <summary>
        /// The BuyExtraSpins machine for group 2 receives five strings: "up2", "up3" and "up",
        /// followed by the two shared click-sound events.
        /// </summary>
        private void BoosterCollectibles2BuyExtraSpinsUp2A() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
        private void BoosterCollectibles2BuyExtraSpinsUp2B() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
        private void BoosterCollectibles2BuyExtraSpinsUp3A() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
        private void BoosterCollectibles2BuyExtraSpinsUp3B() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
        /// <summary>
        /// "up" is a separate literal from "up2" and "up3", and it is the same string sent to the
        /// close, lc and bonus buttons, though to a different machine.
        /// </summary>
        private void BoosterCollectibles2BuyExtraSpinsUpA() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        private void BoosterCollectibles2BuyExtraSpinsUpB() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        /// <summary>
        /// These are the same plain click-sound strings used elsewhere, sent here to
        /// _boosterCollectibles_2BuyExtraSpins.
        /// </summary>
        private void BoosterCollectibles2BuyExtraSpinsClickSoundPlayA() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void BoosterCollectibles2BuyExtraSpinsClickSoundPlayB() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void BoosterCollectibles2BuyExtraSpinsClickSoundDefaultA() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        private void BoosterCollectibles2BuyExtraSpinsClickSoundDefaultB() => _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The group 1 senders mirror group 2 line for line, with the _1 fields in place of the _2
        /// fields. Changing a string in one group does not change the other, so the two groups send
        /// different events until both are edited.
        /// </summary>
        private void BoosterCollectibles1TwoA() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_two"));
        private void BoosterCollectibles1TwoB() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_two"));
        private void BoosterCollectibles1EmptyA() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_empty"));
        private void BoosterCollectibles1EmptyB() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_empty"));
        private void BoosterCollectibles1ThreeA() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_three"));
        private void BoosterCollectibles1ThreeB() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_three"));
        private void BoosterCollectibles1OneA() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_one"));
        private void BoosterCollectibles1OneB() => _boosterCollectibles_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boosterCollectibles_one"));
        /// <summary>
        /// Group 1's wheel text machine, _boosterCollectibles_1wheelExtraSpinTextStates, receives
        /// "sale" and "regular", just as the group 2 text machine does.
        /// </summary>
        private void BoosterCollectibles1WheelTextSaleA() => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
        private void BoosterCollectibles1WheelTextSaleB() => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale"));
        private void BoosterCollectibles1WheelTextRegularA() => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
        private void BoosterCollectibles1WheelTextRegularB() => _boosterCollectibles_1wheelExtraSpinTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
        /// <summary>
        /// Group 1's round machine receives the same digit strings "3", "2" and "1" as group 2,
        /// each sent as text.
        /// </summary>
        private void BoosterCollectibles1Round3A() => _boosterCollectibles_1round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
        private void BoosterCollectibles1Round3B() => _boosterCollectibles_1round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
        private void BoosterCollectibles1Round2A() => _boosterCollectibles_1round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
        private void BoosterCollectibles1Round2B() => _boosterCollectibles_1round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
        private void BoosterCollectibles1Round1A() => _boosterCollectibles_1round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
        private void BoosterCollectibles1Round1B() => _boosterCollectibles_1round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
        /// <summary>
        /// Group 1's BuyExtraSpins machine receives "up2", "up3" and "up" plus the click-sound
        /// events, matching group 2's set.
        /// </summary>
        private void BoosterCollectibles1BuyExtraSpinsUp2A() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
        private void BoosterCollectibles1BuyExtraSpinsUp2B() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
        private void BoosterCollectibles1BuyExtraSpinsUp3A() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
        private void BoosterCollectibles1BuyExtraSpinsUp3B() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
        private void BoosterCollectibles1BuyExtraSpinsUpA() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        private void BoosterCollectibles1BuyExtraSpinsUpB() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        /// <summary>
        /// The click-sound play senders for group 1 send "click_sound_play" to
        /// _boosterCollectibles_1BuyExtraSpins.
        /// </summary>
        private void BoosterCollectibles1BuyExtraSpinsClickSoundPlayA() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        private void BoosterCollectibles1BuyExtraSpinsClickSoundPlayB() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
        /// <summary>
        /// This sends "click_sound_default" to group 1's BuyExtraSpins machine, the same string its
        /// group 2 counterpart sends to _boosterCollectibles_2BuyExtraSpins.
        /// </summary>
        private void BoosterCollectibles1BuyExtraSpinsClickSoundDefaultA() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
    }
}
