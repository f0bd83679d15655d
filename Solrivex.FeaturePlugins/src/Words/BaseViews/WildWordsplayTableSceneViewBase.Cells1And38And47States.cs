/*
 * Forwards named events to the state machines of individual table cells, with one public method
 * per target and event. Each method reads a field such as _cell_47 or _cell_47miniGiftStates,
 * takes its StateMachine and sends it a new ParamEvent<string> whose payload is the event name;
 * for a given target, that string is the only thing that changes between methods. The plain
 * variant logs and then hands the send to Pulse.ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync variant uses Marshal instead, or, when marshal is false, sends on the calling
 * thread without logging. The cell targets take blackout, holder and default events, the
 * miniGiftStates targets take gift events, and the methods share no state beyond these fields and
 * Game.
 */
using Pulse.Events;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Node
		{

// Begin-generated-callbacks
public void cell_10_holder_show_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_10 holder_show");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_10.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); } else { _cell_10.StateMachine.SendEvent(new ParamEvent<string>("holder_show")); } }
/// <summary>
/// The log line is written on the calling thread before the send is passed to MarshalAsync. A
/// logged "Sending event" line therefore only shows that the request was handed over, not that the
/// state machine has already received it.
/// </summary>
public void cell_10_default () {   Log.Info("Sending event cell_10 default");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_10.StateMachine.SendEvent(new ParamEvent<string>("default"))); }
/// <summary>
/// With marshal true, this logs and runs the send through Marshal on the Game context. With marshal
/// false, the else branch calls SendEvent at once on the current thread and writes no log, so that
/// path leaves no trace in the log. It reaches the machine on the Game context only if the caller
/// is already running there.
/// </summary>
public void cell_10_default_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_10 default");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_10.StateMachine.SendEvent(new ParamEvent<string>("default"))); } else { _cell_10.StateMachine.SendEvent(new ParamEvent<string>("default")); } }
/// <summary>
/// This targets _cell_10miniGiftStates, a field separate from _cell_10, so gift events and cell
/// events go to whatever StateMachine each field holds. The lambda reads the field when it runs,
/// not when it is queued, so a field reassigned in between receives the event on its new value.
/// </summary>
public void cell_10miniGiftStates_show_gift () {   Log.Info("Sending event cell_10miniGiftStates show_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); }
/// <summary>
/// Both branches build their own ParamEvent&lt;string&gt;("show_gift"). A fresh event object is
/// created on every call, so repeated calls send repeated events rather than reusing one instance.
/// </summary>
public void cell_10miniGiftStates_show_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_10miniGiftStates show_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); } else { _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")); } }
/// <summary>
/// The event name appears twice in each method, once in the log text and once in the ParamEvent
/// argument. Changing one without the other makes the log report a different event from the one
/// actually sent.
/// </summary>
public void cell_10miniGiftStates_anim_gift_tutorial () {   Log.Info("Sending event cell_10miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); }
/// <summary>
/// Example with marshal false: cell_10miniGiftStates_anim_gift_tutorial_Sync(false) skips both
/// Log.Info and ContextMarshaller. It calls _cell_10miniGiftStates.StateMachine.SendEvent(new
/// ParamEvent&lt;string&gt;("anim_gift_tutorial")) directly and then returns.
/// </summary>
public void cell_10miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_10miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); } else { _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")); } }
/// <summary>
/// anim_gift and anim_gift_tutorial are two separate literal strings. Nothing in this class picks
/// between them, so the caller decides which one the gift machine gets.
/// </summary>
public void cell_10miniGiftStates_anim_gift () {   Log.Info("Sending event cell_10miniGiftStates anim_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); }
public void cell_10miniGiftStates_anim_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_10miniGiftStates anim_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); } else { _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")); } }
/// <summary>
/// hide_gift goes to the same _cell_10miniGiftStates machine as show_gift. This class does not
/// check whether a gift is currently shown, so a hide sent without a prior show is still passed
/// through unchanged.
/// </summary>
public void cell_10miniGiftStates_hide_gift () {   Log.Info("Sending event cell_10miniGiftStates hide_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); }
public void cell_10miniGiftStates_hide_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_10miniGiftStates hide_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); } else { _cell_10miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")); } }
/// <summary>
/// Trace: cell_1_blackout_turn_on() logs "Sending event cell_1 blackout_turn_on". It then passes
/// MarshalAsync a closure that, when run, calls _cell_1.StateMachine.SendEvent(new
/// ParamEvent&lt;string&gt;("blackout_turn_on")). The method returns void, so the caller gets no
/// result or confirmation from the state machine.
/// </summary>
public void cell_1_blackout_turn_on () {   Log.Info("Sending event cell_1 blackout_turn_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); }
/// <summary>
/// Calling this with no argument takes the default marshal true. That logged, marshalled branch
/// differs from the plain method only in using Marshal instead of MarshalAsync.
/// </summary>
public void cell_1_blackout_turn_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1 blackout_turn_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); } else { _cell_1.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")); } }
/// <summary>
/// blackout_turn_off is the counterpart string for the same _cell_1 machine. Nothing here tracks
/// whether blackout is on, so an off sent twice, or without an earlier on, is forwarded as is.
/// </summary>
public void cell_1_blackout_turn_off () {   Log.Info("Sending event cell_1 blackout_turn_off");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))); }
public void cell_1_blackout_turn_off_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1 blackout_turn_off");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))); } else { _cell_1.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")); } }
/// <summary>
/// holder_on and holder_show are separate event strings for the same _cell_1 machine. This class
/// does not relate the two, so any difference in their effect comes from the state machine that
/// receives them.
/// </summary>
public void cell_1_holder_on () {   Log.Info("Sending event cell_1 holder_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))); }
public void cell_1_holder_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1 holder_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))); } else { _cell_1.StateMachine.SendEvent(new ParamEvent<string>("holder_on")); } }
/// <summary>
/// The log text follows one fixed format: "Sending event", the target name, a space and the event
/// string. A search for a target and event name therefore finds both the plain and the _Sync sends
/// in the log.
/// </summary>
public void cell_1_holder_show () {   Log.Info("Sending event cell_1 holder_show");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); }
public void cell_1_holder_show_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1 holder_show");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); } else { _cell_1.StateMachine.SendEvent(new ParamEvent<string>("holder_show")); } }
/// <summary>
/// default is sent like any other event name; this code gives it no special handling and does not
/// reset anything itself.
/// </summary>
public void cell_1_default () {   Log.Info("Sending event cell_1 default");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("default"))); }
public void cell_1_default_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1 default");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1.StateMachine.SendEvent(new ParamEvent<string>("default"))); } else { _cell_1.StateMachine.SendEvent(new ParamEvent<string>("default")); } }
/// <summary>
/// Each method name is the target name, an underscore and the event string. For example,
/// cell_1miniGiftStates_show_gift sends "show_gift" to _cell_1miniGiftStates.
/// </summary>
public void cell_1miniGiftStates_show_gift () {   Log.Info("Sending event cell_1miniGiftStates show_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); }
public void cell_1miniGiftStates_show_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1miniGiftStates show_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); } else { _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")); } }
public void cell_1miniGiftStates_anim_gift_tutorial () {   Log.Info("Sending event cell_1miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); }
/// <summary>
/// With marshal false, SendEvent runs synchronously on the caller's thread. Any exception it throws
/// surfaces directly in the caller of this method.
/// </summary>
public void cell_1miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); } else { _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")); } }
public void cell_1miniGiftStates_anim_gift () {   Log.Info("Sending event cell_1miniGiftStates anim_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); }
/// <summary>
/// Like the other _Sync methods, this evaluates marshal once and runs exactly one of its two
/// branches, so an event is never sent twice by a single call.
/// </summary>
public void cell_1miniGiftStates_anim_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1miniGiftStates anim_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); } else { _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")); } }
public void cell_1miniGiftStates_hide_gift () {   Log.Info("Sending event cell_1miniGiftStates hide_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); }
/// <summary>
/// This is the last cell_1 gift method. After it, the same layout repeats for cell_47 and then
/// cell_38: five cell events and four gift events, each in a plain and a _Sync form, with only the
/// field and the name prefix changed.
/// </summary>
public void cell_1miniGiftStates_hide_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_1miniGiftStates hide_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); } else { _cell_1miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")); } }
/// <summary>
/// _cell_47 is read only inside the closure. In the plain and marshalled forms, a null field
/// therefore fails when the closure runs rather than at this call. In the marshal false branch it
/// fails here, on the caller's thread.
/// </summary>
public void cell_47_blackout_turn_on () {   Log.Info("Sending event cell_47 blackout_turn_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); }
public void cell_47_blackout_turn_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47 blackout_turn_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); } else { _cell_47.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")); } }
/// <summary>
/// Example: turning blackout on and then off for cell_47 takes two calls,
/// cell_47_blackout_turn_on() and then cell_47_blackout_turn_off(). Each call queues its own
/// closure with its own ParamEvent.
/// </summary>
public void cell_47_blackout_turn_off () {   Log.Info("Sending event cell_47 blackout_turn_off");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))); }
public void cell_47_blackout_turn_off_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47 blackout_turn_off");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))); } else { _cell_47.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")); } }
/// <summary>
/// holder_on for cell_47 goes only to _cell_47. No other cell's field is touched, so showing
/// holders on several cells takes one call per cell.
/// </summary>
public void cell_47_holder_on () {   Log.Info("Sending event cell_47 holder_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))); }
public void cell_47_holder_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47 holder_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))); } else { _cell_47.StateMachine.SendEvent(new ParamEvent<string>("holder_on")); } }
/// <summary>
/// holder_show is sent to _cell_47.StateMachine, not to _cell_47miniGiftStates. Picking the method
/// fixes which of the two machines receives the event.
/// </summary>
public void cell_47_holder_show () {   Log.Info("Sending event cell_47 holder_show");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); }
public void cell_47_holder_show_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47 holder_show");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); } else { _cell_47.StateMachine.SendEvent(new ParamEvent<string>("holder_show")); } }
/// <summary>
/// default goes to _cell_47 only. The gift machine _cell_47miniGiftStates keeps whatever it last
/// received unless a separate gift method is called.
/// </summary>
public void cell_47_default () {   Log.Info("Sending event cell_47 default");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("default"))); }
public void cell_47_default_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47 default");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47.StateMachine.SendEvent(new ParamEvent<string>("default"))); } else { _cell_47.StateMachine.SendEvent(new ParamEvent<string>("default")); } }
/// <summary>
/// Gift events for cell_47 go to _cell_47miniGiftStates. The cell_47_ methods above carry only the
/// five cell events, so gift changes always go through this group.
/// </summary>
public void cell_47miniGiftStates_show_gift () {   Log.Info("Sending event cell_47miniGiftStates show_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); }
public void cell_47miniGiftStates_show_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47miniGiftStates show_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); } else { _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")); } }
public void cell_47miniGiftStates_anim_gift_tutorial () {   Log.Info("Sending event cell_47miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); }
/// <summary>
/// Marshal is given Game as the context, the same one MarshalAsync gets in the plain variant. Both
/// marshalled paths therefore target one context and differ only in the call used.
/// </summary>
public void cell_47miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); } else { _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")); } }
public void cell_47miniGiftStates_anim_gift () {   Log.Info("Sending event cell_47miniGiftStates anim_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); }
/// <summary>
/// Example: cell_47miniGiftStates_anim_gift_Sync() with the default logs "Sending event
/// cell_47miniGiftStates anim_gift". It then runs the send through Marshal.
/// </summary>
public void cell_47miniGiftStates_anim_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47miniGiftStates anim_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); } else { _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")); } }
public void cell_47miniGiftStates_hide_gift () {   Log.Info("Sending event cell_47miniGiftStates hide_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); }
/// <summary>
/// hide_gift ends the cell_47 gift group. Like the other gift methods, it sends only a string, and
/// any animation or visibility change is left to the state machine.
/// </summary>
public void cell_47miniGiftStates_hide_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_47miniGiftStates hide_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); } else { _cell_47miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")); } }
/// <summary>
/// This begins the cell_38 group, which uses the same nine event names as cell_47, sent to _cell_38
/// and _cell_38miniGiftStates instead.
/// </summary>
public void cell_38_blackout_turn_on () {   Log.Info("Sending event cell_38 blackout_turn_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); }
public void cell_38_blackout_turn_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38 blackout_turn_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); } else { _cell_38.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")); } }
/// <summary>
/// The blackout pair for cell_38 sends "blackout_turn_on" and "blackout_turn_off" to _cell_38.
/// Tracking which one was sent last is left to the caller or to the state machine.
/// </summary>
public void cell_38_blackout_turn_off () {   Log.Info("Sending event cell_38 blackout_turn_off");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))); }
public void cell_38_blackout_turn_off_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38 blackout_turn_off");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))); } else { _cell_38.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")); } }
public void cell_38_holder_on () {   Log.Info("Sending event cell_38 holder_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))); }
public void cell_38_holder_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38 holder_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))); } else { _cell_38.StateMachine.SendEvent(new ParamEvent<string>("holder_on")); } }
/// <summary>
/// holder_show on cell_38 reaches only _cell_38. Calls for different cells are independent and can
/// be made in any order.
/// </summary>
public void cell_38_holder_show () {   Log.Info("Sending event cell_38 holder_show");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); }
public void cell_38_holder_show_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38 holder_show");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))); } else { _cell_38.StateMachine.SendEvent(new ParamEvent<string>("holder_show")); } }
/// <summary>
/// With marshal false, this sends "default" straight to _cell_38.StateMachine and writes no log.
/// </summary>
public void cell_38_default () {   Log.Info("Sending event cell_38 default");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("default"))); }
public void cell_38_default_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38 default");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38.StateMachine.SendEvent(new ParamEvent<string>("default"))); } else { _cell_38.StateMachine.SendEvent(new ParamEvent<string>("default")); } }
/// <summary>
/// show_gift for cell_38 targets _cell_38miniGiftStates. A wrong prefix in a caller, such as
/// cell_47 instead of cell_38, would still compile and would update the other cell's machine.
/// </summary>
public void cell_38miniGiftStates_show_gift () {   Log.Info("Sending event cell_38miniGiftStates show_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); }
public void cell_38miniGiftStates_show_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38miniGiftStates show_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))); } else { _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")); } }
public void cell_38miniGiftStates_anim_gift_tutorial () {   Log.Info("Sending event cell_38miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); }
/// <summary>
/// The tutorial animation event is paired with a _Sync form like every other event, so callers can
/// pick queued, marshalled or direct delivery for it.
/// </summary>
public void cell_38miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38miniGiftStates anim_gift_tutorial");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))); } else { _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")); } }
public void cell_38miniGiftStates_anim_gift () {   Log.Info("Sending event cell_38miniGiftStates anim_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); }
public void cell_38miniGiftStates_anim_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38miniGiftStates anim_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))); } else { _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")); } }
/// <summary>
/// hide_gift for cell_38 queues the send through MarshalAsync and returns at once after logging.
/// </summary>
public void cell_38miniGiftStates_hide_gift () {   Log.Info("Sending event cell_38miniGiftStates hide_gift");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); }
public void cell_38miniGiftStates_hide_gift_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_38miniGiftStates hide_gift");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))); } else { _cell_38miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")); } }
/// <summary>
/// cell_29 follows the same pattern: it logs "Sending event cell_29 blackout_turn_on" and passes
/// MarshalAsync a closure that sends that string to _cell_29.StateMachine.
/// </summary>
public void cell_29_blackout_turn_on () {   Log.Info("Sending event cell_29 blackout_turn_on");  Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); }
/// <summary>
/// With marshal true, this logs and sends through Marshal on Game. With marshal false, it calls
/// _cell_29.StateMachine.SendEvent directly and writes no log.
/// </summary>
public void cell_29_blackout_turn_on_Sync (bool marshal = true) { if (marshal) {Log.Info("Sending event cell_29 blackout_turn_on");  Pulse.ContextMarshaller.Marshal(Game, () => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))); } else { _cell_29.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")); } }
// End-generated-callbacks
    }
}
