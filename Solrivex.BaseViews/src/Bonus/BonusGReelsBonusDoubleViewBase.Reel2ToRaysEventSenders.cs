/*
 * Pairs of private parameterless methods, each of which builds a new ParamEvent<string> carrying
 * one fixed event name and sends it to the StateMachine of one field of this partial class. The
 * targets are the reel nodes _reel_0 to _reel_2 (spin and stop events), the per-item state nodes
 * of reels 0 to 2 plus item 6 of reel 3 (two text events), and the win animation, label, stick and
 * rays nodes. No method here reads or writes any field value. The only effect is the event handed
 * to the receiving state machine, so the order in which callers invoke these methods is the order
 * the events arrive there. Each A method has a B twin with an identical body.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusDoubleViewBase : Node
    {
        /// <summary>
        /// Reel 3 appears only here, and only for item 6 with the "text_1" event. No "text2" sender
        /// and no spin or stop sender for reel 3 exists in this file. If _reel_3ItemStates_6 or its
        /// StateMachine is null when this runs, the member access throws NullReferenceException.
        /// The same holds for every sender below.
        /// </summary>
        private void Reel3Item6Text1A() => _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// The B twin has the same body as the A method, so the two can be swapped without changing
        /// behaviour. An edit to one is not carried over to the other.
        /// </summary>
        private void Reel3Item6Text1B() => _reel_3ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// The "reel_spin" name is passed exactly as written. The event name is the only payload,
        /// and a new ParamEvent object is allocated on every call rather than reused.
        /// </summary>
        private void Reel2SpinA() => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
        private void Reel2SpinB() => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
        /// <summary>
        /// "reel_stop" goes to the same _reel_2 state machine as "reel_spin" above. Whether a stop
        /// before a spin, or two spins in a row, has any effect depends only on that machine,
        /// because this method checks no state before sending.
        /// </summary>
        private void Reel2StopA() => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
        private void Reel2StopB() => _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
        /// <summary>
        /// Item senders for reel 2 run in the field order 0, 1, 2, 4, 5, 3, 6. Each item gets four
        /// methods: "text2" A/B and then "text_1" A/B. The second name has an underscore and the
        /// first does not, so copy them exactly when adding items.
        /// </summary>
        private void Reel2Item0Text2A() => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item0Text2B() => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        /// <summary>
        /// Same target field as the "text2" pair above, with the other event name. The two pairs
        /// differ only in that string, so mixing them up sends a different event to the same item.
        /// </summary>
        private void Reel2Item0Text1A() => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item0Text1B() => _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item1Text2A() => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item1Text2B() => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item1Text1A() => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item1Text1B() => _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item2Text2A() => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item2Text2B() => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item2Text1A() => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item2Text1B() => _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item4Text2A() => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item4Text2B() => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item4Text1A() => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item4Text1B() => _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item5Text2A() => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item5Text2B() => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item5Text1A() => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item5Text1B() => _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// Item 3 comes after item 5 here, and the same order repeats for reels 1 and 0. It is the
        /// order of declaration, not of index. The event each method sends is fixed by its name and
        /// body, not by its position in the file.
        /// </summary>
        private void Reel2Item3Text2A() => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item3Text2B() => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item3Text1A() => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item3Text1B() => _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item6Text2A() => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item6Text2B() => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel2Item6Text1A() => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel2Item6Text1B() => _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// The reel 1 block repeats the reel 2 pattern with the _reel_1 fields: spin and stop
        /// pairs, then four text senders for each of the seven item state fields.
        /// </summary>
        private void Reel1SpinA() => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
        private void Reel1SpinB() => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
        private void Reel1StopA() => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
        private void Reel1StopB() => _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
        /// <summary>
        /// Reel 1 item senders follow the same 0, 1, 2, 4, 5, 3, 6 order and the same
        /// "text2"-then-"text_1" pairing as reel 2. Only the field index in the name and the target
        /// differ.
        /// </summary>
        private void Reel1Item0Text2A() => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item0Text2B() => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item0Text1A() => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item0Text1B() => _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item1Text2A() => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item1Text2B() => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item1Text1A() => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item1Text1B() => _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item2Text2A() => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item2Text2B() => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item2Text1A() => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item2Text1B() => _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item4Text2A() => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item4Text2B() => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item4Text1A() => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item4Text1B() => _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item5Text2A() => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item5Text2B() => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item5Text1A() => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item5Text1B() => _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item3Text2A() => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item3Text2B() => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item3Text1A() => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item3Text1B() => _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item6Text2A() => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item6Text2B() => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel1Item6Text1A() => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel1Item6Text1B() => _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// The reel 0 block is the last reel group and mirrors reels 1 and 2. Reels are declared in
        /// descending order, 3, 2, 1, 0, so the block for a given reel is found by its number and
        /// not by where it sits.
        /// </summary>
        private void Reel0SpinA() => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
        private void Reel0SpinB() => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin"));
        private void Reel0StopA() => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
        private void Reel0StopB() => _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop"));
        /// <summary>
        /// Reel 0 item 0 is addressed through _reel_0ItemStates_0, a field separate from _reel_0
        /// itself. Spin and stop events never reach the item fields, and text events never reach
        /// the reel field.
        /// </summary>
        private void Reel0Item0Text2A() => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item0Text2B() => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item0Text1A() => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item0Text1B() => _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item1Text2A() => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item1Text2B() => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item1Text1A() => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item1Text1B() => _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item2Text2A() => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item2Text2B() => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item2Text1A() => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item2Text1B() => _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item4Text2A() => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item4Text2B() => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item4Text1A() => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item4Text1B() => _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item5Text2A() => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item5Text2B() => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item5Text1A() => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item5Text1B() => _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item3Text2A() => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item3Text2B() => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item3Text1A() => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item3Text1B() => _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// Item 6 is the last item for each of reels 0 to 2. For reel 3 it is the only item with a
        /// sender.
        /// </summary>
        private void Reel0Item6Text2A() => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item6Text2B() => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2"));
        private void Reel0Item6Text1A() => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        private void Reel0Item6Text1B() => _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
        /// <summary>
        /// Sends "anim" to _winAnim. No check is made of whether an animation is already running,
        /// so calling this twice sends two events.
        /// </summary>
        private void WinAnimPlayA() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        private void WinAnimPlayB() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        /// <summary>
        /// "default" is the second of the two event names sent to _winAnim. Play and default are
        /// independent senders with no shared state in this class.
        /// </summary>
        private void WinAnimDefaultA() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
        private void WinAnimDefaultB() => _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
        /// <summary>
        /// The three label senders all target _labelStates, with the names "label_Xpress",
        /// "label_Xtra" and "label_hide" passed as written. Only one machine receives all three, so
        /// their relative call order decides the sequence of label events.
        /// </summary>
        private void LabelXpressA() => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
        private void LabelXpressB() => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
        private void LabelXtraA() => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
        private void LabelXtraB() => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
        /// <summary>
        /// "label_hide" is sent to the same machine as the two show-type label events above. Hiding
        /// is therefore just another event on that machine, not a change to any field here.
        /// </summary>
        private void LabelHideA() => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide"));
        private void LabelHideB() => _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide"));
        /// <summary>
        /// "stick_anim" and "stick_default" below both go to _stickStates, in the same play/default
        /// pairing used for _winAnim but with prefixed names.
        /// </summary>
        private void StickAnimA() => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim"));
        private void StickAnimB() => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim"));
        /// <summary>
        /// These event names carry the "stick_" prefix, unlike the unprefixed "default" sent to
        /// _winAnim. Copying a name from one group into the other sends a different string.
        /// </summary>
        private void StickDefaultA() => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default"));
        private void StickDefaultB() => _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default"));
        /// <summary>
        /// The rays group closes the file with "rays_show" and "rays_hide" sent to _rays, following
        /// the same show/hide pairing as the label senders.
        /// </summary>
        private void RaysShowA() => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show"));
        private void RaysShowB() => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show"));
        /// <summary>
        /// The final pair, with bodies identical to each other like every A/B pair above. A new
        /// name added to any group needs both an A and a B method to keep that pattern.
        /// </summary>
        private void RaysHideA() => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide"));
        private void RaysHideB() => _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide"));
    }
}
