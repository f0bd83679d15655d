/*
 * Drives a set of state machines by sending each one fixed event names through private methods
 * that take no arguments and return nothing. Every method reads one field, takes its StateMachine,
 * wraps a string literal in a new ParamEvent<string> and passes it to SendEvent. Beyond that one
 * field read, no state of this class is read or written. Most methods come in A and B pairs with
 * identical bodies. No method here calls another, so this code imposes no order of calls; the
 * order is left entirely to whatever invokes them.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        /// <summary>
        /// Only this method sends to _boosterCollectibles_1BuyExtraSpins; every other method
        /// targets a different field. Its literal, click_sound_default, is also sent to the index-0
        /// extra spins field below, so the same event name reaches two separate state machines. The
        /// field and its StateMachine are both dereferenced without a check, so either being null
        /// when this runs throws NullReferenceException.
        /// </summary>
        private void BoosterCollectibles1BuyExtraSpinsClickSoundDefaultB() => _boosterCollectibles_1BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The A and B members of each pair build equal events from the same literal and send them
        /// to the same field, so, as far as this code shows, either one has the same effect. An
        /// edit to one body has to be repeated in its partner, or the two will start to differ.
        /// </summary>
        private void BoosterCollectibles0TwoA() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
        private void BoosterCollectibles0TwoB() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
        /// <summary>
        /// The event name is passed without any check here, so a misspelled or renamed literal
        /// still compiles. Nothing in these methods compares it against a known set of names, so it
        /// is worth checking against the state machine's own names when editing.
        /// </summary>
        private void BoosterCollectibles0EmptyA() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
        private void BoosterCollectibles0EmptyB() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
        /// <summary>
        /// Source order has no effect. The two, empty, three and one methods are independent entry
        /// points, and none of them resets the field or has to be called before another.
        /// </summary>
        private void BoosterCollectibles0ThreeA() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
        private void BoosterCollectibles0ThreeB() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
        private void BoosterCollectibles0OneA() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
        private void BoosterCollectibles0OneB() => _boosterCollectibles_0.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
        /// <summary>
        /// _boosterCollectibles_0wheelExtraSpinTextStates receives only sale and regular. The same
        /// two literals are also sent to the three contest booster text fields and the three XP
        /// text fields below. Each of those is its own field with its own StateMachine, so
        /// switching one text field does not change the others.
        /// </summary>
        private void WheelExtraSpinTextSaleA() => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void WheelExtraSpinTextSaleB() => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void WheelExtraSpinTextRegularA() => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void WheelExtraSpinTextRegularB() => _boosterCollectibles_0wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        /// <summary>
        /// Round events are the digit strings 3, 2 and 1, not numbers. No method here takes a round
        /// value, so a caller holding round 2 selects BoosterCollectibles0Round2A or B, which sends
        /// "2". Round 4 has no method and would need a new one.
        /// </summary>
        private void BoosterCollectibles0Round3A() => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("3"));
        private void BoosterCollectibles0Round3B() => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("3"));
        private void BoosterCollectibles0Round2A() => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("2"));
        private void BoosterCollectibles0Round2B() => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("2"));
        private void BoosterCollectibles0Round1A() => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("1"));
        private void BoosterCollectibles0Round1B() => _boosterCollectibles_0round.StateMachine.SendEvent(new ParamEvent<string>("1"));
        /// <summary>
        /// up, up2 and up3 are three separate constants sent to
        /// _boosterCollectibles_0BuyExtraSpins. None is built from another, so renaming up does not
        /// affect up2 or up3.
        /// </summary>
        private void BuyExtraSpins0Up2A() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        private void BuyExtraSpins0Up2B() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        private void BuyExtraSpins0Up3A() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3"));
        private void BuyExtraSpins0Up3B() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3"));
        private void BuyExtraSpins0UpA() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyExtraSpins0UpB() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// click_sound_play and click_sound_default are separate events for the same field. No
        /// method here sends both, so returning the field to default after a play takes a second,
        /// separate call.
        /// </summary>
        private void BuyExtraSpins0ClickSoundPlayA() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyExtraSpins0ClickSoundPlayB() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyExtraSpins0ClickSoundDefaultA() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyExtraSpins0ClickSoundDefaultB() => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// The info button fields use event names that carry their own prefix, ContestBoosterInfo
        /// and ContestBoosterDefault, instead of the generic names sent elsewhere. Any rename has
        /// to keep the exact spelling and casing in both the A and the B body.
        /// </summary>
        private void ContestBoosterInfoBtnInfoA() => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo"));
        private void ContestBoosterInfoBtnInfoB() => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo"));
        private void ContestBoosterInfoBtnDefaultA() => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault"));
        private void ContestBoosterInfoBtnDefaultB() => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault"));
        /// <summary>
        /// several and single go to _contestBoosters_0 only. The XP blast field below receives the
        /// same two literals, but through its own StateMachine.
        /// </summary>
        private void ContestBoosters0SeveralA() => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
        private void ContestBoosters0SeveralB() => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
        private void ContestBoosters0SingleA() => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
        private void ContestBoosters0SingleB() => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
        /// <summary>
        /// For the contest booster texts, the index lives in the field name,
        /// _contestBoosterTextStates_0 to _2, not in the event. All three receive identical sale
        /// and regular literals, so picking a text means picking the method, for example
        /// ContestBoosterText1SaleA for index 1.
        /// </summary>
        private void ContestBoosterText2SaleA() => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void ContestBoosterText2SaleB() => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void ContestBoosterText2RegularA() => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void ContestBoosterText2RegularB() => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void ContestBoosterText1SaleA() => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void ContestBoosterText1SaleB() => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void ContestBoosterText1RegularA() => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void ContestBoosterText1RegularB() => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void ContestBoosterText0SaleA() => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void ContestBoosterText0SaleB() => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void ContestBoosterText0RegularA() => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void ContestBoosterText0RegularB() => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        /// <summary>
        /// Each contest booster buy button, 2, 1 and 0, gets the same four events:
        /// click_sound_play, click_sound_default, hover and up, each in an A and a B form. That
        /// gives 3 × 4 × 2 = 24 methods for these buttons, and adding a fifth event to one button
        /// means adding two methods per button to keep the layout even.
        /// </summary>
        private void BuyContestBooster2ClickSoundPlayA() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyContestBooster2ClickSoundPlayB() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyContestBooster2ClickSoundDefaultA() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyContestBooster2ClickSoundDefaultB() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// hover and up are sent as independent events. Nothing here sends up automatically after
        /// hover, so any pairing of the two has to come from the caller.
        /// </summary>
        private void BuyContestBooster2HoverA() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyContestBooster2HoverB() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyContestBooster2UpA() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyContestBooster2UpB() => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Same four-event layout as button 2, but for _buyContestBooster1. Only the field differs,
        /// so a copy-and-edit mistake in the field name would silently drive the wrong button.
        /// </summary>
        private void BuyContestBooster1ClickSoundPlayA() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyContestBooster1ClickSoundPlayB() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyContestBooster1ClickSoundDefaultA() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyContestBooster1ClickSoundDefaultB() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyContestBooster1HoverA() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyContestBooster1HoverB() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyContestBooster1UpA() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyContestBooster1UpB() => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Button 0 closes the contest booster block with the same layout. The index in the method
        /// name matches the field suffix, _buyContestBooster0.
        /// </summary>
        private void BuyContestBooster0ClickSoundPlayA() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyContestBooster0ClickSoundPlayB() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyContestBooster0ClickSoundDefaultA() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyContestBooster0ClickSoundDefaultB() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyContestBooster0HoverA() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyContestBooster0HoverB() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyContestBooster0UpA() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyContestBooster0UpB() => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// The XP blast info button mirrors the contest info button. Its events are XPBlastInfo and
        /// XPBlastDefault, so the two buttons cannot be driven with each other's literals by these
        /// methods.
        /// </summary>
        private void XPBlastInfoBtnInfoA() => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo"));
        private void XPBlastInfoBtnInfoB() => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo"));
        private void XPBlastInfoBtnDefaultA() => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault"));
        private void XPBlastInfoBtnDefaultB() => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault"));
        /// <summary>
        /// The XP text fields _xPTextStates_2, _1 and _0 take sale and regular exactly as the
        /// contest booster texts do. Index 0 sale, for example, is XPText0SaleA or B.
        /// </summary>
        private void XPText2SaleA() => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void XPText2SaleB() => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void XPText2RegularA() => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void XPText2RegularB() => _xPTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void XPText1SaleA() => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void XPText1SaleB() => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void XPText1RegularA() => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void XPText1RegularB() => _xPTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void XPText0SaleA() => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void XPText0SaleB() => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale"));
        private void XPText0RegularA() => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        private void XPText0RegularB() => _xPTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        /// <summary>
        /// _xPBlast_0 takes several or single, the same pair of literals as _contestBoosters_0. The
        /// two fields are distinct, so setting one leaves the other unchanged.
        /// </summary>
        private void XPBlast0SeveralA() => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
        private void XPBlast0SeveralB() => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
        private void XPBlast0SingleA() => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
        private void XPBlast0SingleB() => _xPBlast_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
        /// <summary>
        /// The XP blast buy buttons repeat the contest booster layout: for each of 2, 1 and 0, the
        /// events click_sound_play, click_sound_default, hover and up, each twice. That is another
        /// 3 × 4 × 2 = 24 methods.
        /// </summary>
        private void BuyXPBlast2ClickSoundPlayA() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyXPBlast2ClickSoundPlayB() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyXPBlast2ClickSoundDefaultA() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyXPBlast2ClickSoundDefaultB() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyXPBlast2HoverA() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyXPBlast2HoverB() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyXPBlast2UpA() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyXPBlast2UpB() => _buyXPBlast2.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Only _buyXPBlast1 is touched here. Editing one button's literals does not change the
        /// other two, because each method hard-codes its own string.
        /// </summary>
        private void BuyXPBlast1ClickSoundPlayA() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyXPBlast1ClickSoundPlayB() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyXPBlast1ClickSoundDefaultA() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyXPBlast1ClickSoundDefaultB() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyXPBlast1HoverA() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyXPBlast1HoverB() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyXPBlast1UpA() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyXPBlast1UpB() => _buyXPBlast1.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// Button 0 follows the same pattern through _buyXPBlast0. Like every method in this file,
        /// it allocates a new ParamEvent&lt;string&gt; on each call, so repeated calls send
        /// separate but equal event objects.
        /// </summary>
        private void BuyXPBlast0ClickSoundPlayA() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyXPBlast0ClickSoundPlayB() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void BuyXPBlast0ClickSoundDefaultA() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyXPBlast0ClickSoundDefaultB() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void BuyXPBlast0HoverA() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyXPBlast0HoverB() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        private void BuyXPBlast0UpA() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void BuyXPBlast0UpB() => _buyXPBlast0.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// _tierStates receives one literal per tier, with the number written into the text after
        /// an underscore, so tier 5 is sent as "tier_5". tier_0_promo is its own constant, not tier
        /// 0 with a suffix added at runtime, and there is no method that takes a tier number and
        /// builds the name.
        /// </summary>
        private void TierStatesTier0PromoA() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0_promo"));
        private void TierStatesTier0PromoB() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0_promo"));
        /// <summary>
        /// The tier methods run from tier_7 downward. Their order in the source does not matter,
        /// since each is a standalone call that sends one fixed name.
        /// </summary>
        private void TierStatesTier7A() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
        private void TierStatesTier7B() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
        private void TierStatesTier6A() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
        private void TierStatesTier6B() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
        private void TierStatesTier5A() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
        private void TierStatesTier5B() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
        private void TierStatesTier4A() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
        private void TierStatesTier4B() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
        private void TierStatesTier3A() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
        private void TierStatesTier3B() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
        /// <summary>
        /// tier_2 is the last name sent to _tierStates here. As with every other method,
        /// _tierStates and its StateMachine must be non-null when it runs, because both are
        /// dereferenced without a check.
        /// </summary>
        private void TierStatesTier2A() => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
    }
}
