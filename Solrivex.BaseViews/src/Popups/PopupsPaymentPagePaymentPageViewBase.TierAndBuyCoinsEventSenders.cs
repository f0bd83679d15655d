/*
 * Turns each string event used by the payment page into a parameterless private method. The
 * targets are the tier state machine (_tierStates), the close button and six coin buttons numbered
 * 5 down to 0. Every method builds a new ParamEvent<string> on each call and passes it straight to
 * the target's StateMachine.SendEvent. No method keeps state, checks its target for null or
 * returns a value. Except for "tier_2", each event string is sent by a plain method and an Alt
 * method with identical bodies, so changing an event name means editing both.
 */
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        /// <summary>
        /// Only sender of "tier_2". Unlike the other tier events, it has no Alt counterpart.
        /// </summary>
        private void TierStatesSendTier2() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
        /// <summary>
        /// Sends "tier_1" to the tier machine. Nothing here checks that the string matches an event
        /// the machine knows, so a typo fails silently or at the receiver, not at compile time.
        /// </summary>
        private void TierStatesSendTier1() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
        /// <summary>
        /// Same body as TierStatesSendTier1, so both raise an identical "tier_1" event. Editing one
        /// string does not update the other.
        /// </summary>
        private void TierStatesSendTier1Alt() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
        /// <summary>
        /// The tier events are "tier_0", "tier_1", "tier_2" and "tier_8". The numbers are not
        /// consecutive, and they are passed exactly as written.
        /// </summary>
        private void TierStatesSendTier8() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
        private void TierStatesSendTier8Alt() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
        /// <summary>
        /// Sends "tier_0" to _tierStates, the same target and payload type as the other tier
        /// senders.
        /// </summary>
        private void TierStatesSendTier0() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
        private void TierStatesSendTier0Alt() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
        /// <summary>
        /// Close-button events go to _closeBtn's own state machine, not to _tierStates. Sending
        /// "hide" here changes nothing in the tier machine.
        /// </summary>
        private void CloseBtnSendHide() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// Identical to CloseBtnSendHide, so both post the same "hide" event.
        /// </summary>
        private void CloseBtnSendHideAlt() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        /// <summary>
        /// "up" is also sent to every coin button by its own Up methods. Each call still reaches
        /// only the single button named in the method.
        /// </summary>
        private void CloseBtnSendUp() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void CloseBtnSendUpAlt() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// "click_sound_play" and "click_sound_default" are separate strings with no link between
        /// them in this code. Each is sent on its own to whichever button the method names.
        /// </summary>
        private void CloseBtnSendClickSoundPlay() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void CloseBtnSendClickSoundPlayAlt() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        /// <summary>
        /// The close button gets "hide", "up" and the two click-sound events, but no "hover". The
        /// coin buttons get "hover" but no "hide".
        /// </summary>
        private void CloseBtnSendClickSoundDefault() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void CloseBtnSendClickSoundDefaultAlt() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// Coin buttons run from 5 down to 0, each with eight methods. That is four events
        /// (click_sound_play, click_sound_default, hover, up), each with a plain and an Alt form.
        /// </summary>
        private void BuyCoinsBtn5SendClickSoundPlay() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn5SendClickSoundPlayAlt() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn5SendClickSoundDefault() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn5SendClickSoundDefaultAlt() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// Sends "hover" to _buyCoinsBtn5 only. The other buttons have their own hover senders.
        /// </summary>
        private void BuyCoinsBtn5SendHover() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn5SendHoverAlt() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        /// <summary>
        /// Sends "up" to button 5. The close button's "up" goes to a different state machine.
        /// </summary>
        private void BuyCoinsBtn5SendUp() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyCoinsBtn5SendUpAlt() => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// The button 4 block repeats the button 5 block with only the target field changed. The
        /// event strings and their order are the same.
        /// </summary>
        private void BuyCoinsBtn4SendClickSoundPlay() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn4SendClickSoundPlayAlt() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn4SendClickSoundDefault() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn4SendClickSoundDefaultAlt() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn4SendHover() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn4SendHoverAlt() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn4SendUp() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyCoinsBtn4SendUpAlt() => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Button 3 block. Same four events in plain and Alt forms, all aimed at _buyCoinsBtn3.
        /// </summary>
        private void BuyCoinsBtn3SendClickSoundPlay() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn3SendClickSoundPlayAlt() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn3SendClickSoundDefault() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn3SendClickSoundDefaultAlt() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn3SendHover() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn3SendHoverAlt() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn3SendUp() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyCoinsBtn3SendUpAlt() => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Button 2 block. Each method allocates its own ParamEvent, so no event object is shared
        /// between buttons or calls.
        /// </summary>
        private void BuyCoinsBtn2SendClickSoundPlay() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn2SendClickSoundPlayAlt() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn2SendClickSoundDefault() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn2SendClickSoundDefaultAlt() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn2SendHover() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn2SendHoverAlt() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn2SendUp() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyCoinsBtn2SendUpAlt() => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Button 1 block. Same pattern, target _buyCoinsBtn1.
        /// </summary>
        private void BuyCoinsBtn1SendClickSoundPlay() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn1SendClickSoundPlayAlt() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn1SendClickSoundDefault() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn1SendClickSoundDefaultAlt() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn1SendHover() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn1SendHoverAlt() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn1SendUp() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyCoinsBtn1SendUpAlt() => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Last coin button block, aimed at _buyCoinsBtn0. Supporting another button means copying
        /// all eight methods with a new target field.
        /// </summary>
        private void BuyCoinsBtn0SendClickSoundPlay() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn0SendClickSoundPlayAlt() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyCoinsBtn0SendClickSoundDefault() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn0SendClickSoundDefaultAlt() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyCoinsBtn0SendHover() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn0SendHoverAlt() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyCoinsBtn0SendUp() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Same body as BuyCoinsBtn0SendUp, sending "up" to button 0.
        /// </summary>
        private void BuyCoinsBtn0SendUpAlt() => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("up"));
    }
}
