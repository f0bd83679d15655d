/*
 * Forwards named string events to the state machines of the club cards in _clubs_5 through
 * _clubs_9, plus one card_locked send to _clubs_4. Cards 5 to 8 each get seven events: glow_show,
 * glow_empty, gift_show, gift_empty, card_unlocked_anim, card_unlocked and card_locked. _clubs_9
 * gets the first six of them. Each event has two forms. The plain form logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync form logs and uses
 * ContextMarshaller.Marshal, or, when marshal is false, sends directly without logging. The only
 * state read is Game and the card fields, and no method writes any state of its own.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Node
    {
        // Events
        public void Clubs_4_card_locked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_4 card_locked"); ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
    else {_clubs_4.StateMachine.SendEvent(new ParamEvent<string>( "card_locked"));}
}
/// <summary>
/// The log line is written at call time, but _clubs_5 is read inside the lambda, so the field is
/// dereferenced only when the marshalled delegate runs; if it is null then, the
/// NullReferenceException is raised there rather than in this caller.
/// </summary>
public void Clubs_5_glow_show()
        {    Log.Info("Sending event Clubs_5 glow_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
/// <summary>
/// With the default marshal true this logs and routes through ContextMarshaller.Marshal instead of
/// MarshalAsync; with marshal false the else branch calls SendEvent on the calling thread and
/// writes no log, so log output alone cannot show that such a send happened.
/// </summary>
public void Clubs_5_glow_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 glow_show"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "glow_show"));}
}
/// <summary>
/// A new ParamEvent&lt;string&gt; carrying glow_empty is built inside the lambda on every send, so
/// no event instance is shared between calls or between cards.
/// </summary>
public void Clubs_5_glow_empty()
        {    Log.Info("Sending event Clubs_5 glow_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
/// <summary>
/// Example: Clubs_5_glow_empty_Sync(false) skips the if branch, creates the event at once and calls
/// SendEvent on _clubs_5 before returning, without reading Game.
/// </summary>
public void Clubs_5_glow_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 glow_empty"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty"));}
}
/// <summary>
/// Returns void and discards whatever MarshalAsync gives back, so the caller has nothing to wait on
/// before making its next call.
/// </summary>
public void Clubs_5_gift_show()
        {    Log.Info("Sending event Clubs_5 gift_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
/// <summary>
/// The log text and the event name are kept in step by hand; renaming gift_show means editing the
/// log string, the marshalled lambda and the else branch together.
/// </summary>
public void Clubs_5_gift_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 gift_show"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "gift_show"));}
}
/// <summary>
/// Event names are plain strings, so a typo here still compiles; nothing in this method checks the
/// name against what _clubs_5 accepts.
/// </summary>
public void Clubs_5_gift_empty()
        {    Log.Info("Sending event Clubs_5 gift_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
/// <summary>
/// Game is evaluated as an argument when Marshal is called, whereas _clubs_5 is read only when the
/// delegate runs.
/// </summary>
public void Clubs_5_gift_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 gift_empty"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty"));}
}
/// <summary>
/// card_unlocked_anim is a separate event from card_unlocked; this method sends only the one, so
/// any sequencing between the two is left to the caller or the state machine.
/// </summary>
public void Clubs_5_card_unlocked_anim()
        {    Log.Info("Sending event Clubs_5 card_unlocked_anim"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
/// <summary>
/// Same two paths as the other _Sync methods: marshal true logs the Clubs_5 card_unlocked_anim line
/// and marshals, while marshal false sends directly and silently.
/// </summary>
public void Clubs_5_card_unlocked_anim_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 card_unlocked_anim"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim"));}
}
/// <summary>
/// Each call sends exactly one event, so calling it twice sends card_unlocked twice; nothing here
/// filters repeats or checks the card's current state.
/// </summary>
public void Clubs_5_card_unlocked()
        {    Log.Info("Sending event Clubs_5 card_unlocked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
/// <summary>
/// Both branches send the same event to the same field; the flag chooses only how the send is
/// executed and whether it is logged.
/// </summary>
public void Clubs_5_card_unlocked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 card_unlocked"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked"));}
}
/// <summary>
/// card_locked for _clubs_5 takes the same path as the other plain methods, returning as soon as
/// MarshalAsync has been called.
/// </summary>
public void Clubs_5_card_locked()
        {    Log.Info("Sending event Clubs_5 card_locked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
/// <summary>
/// marshal defaults to true, so a call written as Clubs_5_card_locked_Sync() is marshalled and
/// logged.
/// </summary>
public void Clubs_5_card_locked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_5 card_locked"); ContextMarshaller.Marshal(Game, () => _clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
    else {_clubs_5.StateMachine.SendEvent(new ParamEvent<string>( "card_locked"));}
}
/// <summary>
/// From here the seven event pairs repeat for _clubs_6; only the field read in the lambda and the
/// card number in the log text change.
/// </summary>
public void Clubs_6_glow_show()
        {    Log.Info("Sending event Clubs_6 glow_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
/// <summary>
/// Example: Clubs_6_glow_show_Sync() takes the if branch, logs the Clubs_6 glow_show line and
/// passes the send to Marshal with Game.
/// </summary>
public void Clubs_6_glow_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 glow_show"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "glow_show"));}
}
/// <summary>
/// The glow, gift and card events all go to the single StateMachine of _clubs_6, so that one
/// machine receives all seven event names.
/// </summary>
public void Clubs_6_glow_empty()
        {    Log.Info("Sending event Clubs_6 glow_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
/// <summary>
/// The false branch bypasses ContextMarshaller and never reads Game, so the send runs on whatever
/// thread calls this method.
/// </summary>
public void Clubs_6_glow_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 glow_empty"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty"));}
}
/// <summary>
/// The lambda captures this rather than the current _clubs_6 value, so if the field is reassigned
/// before the marshalled send runs, the new object receives gift_show.
/// </summary>
public void Clubs_6_gift_show()
        {    Log.Info("Sending event Clubs_6 gift_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
/// <summary>
/// Log.Info runs before Marshal is called, so the log line appears even if the send inside the
/// delegate later throws.
/// </summary>
public void Clubs_6_gift_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 gift_show"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "gift_show"));}
}
public void Clubs_6_gift_empty()
        {    Log.Info("Sending event Clubs_6 gift_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
/// <summary>
/// Example: Clubs_6_gift_empty_Sync(false) logs nothing, reads _clubs_6 immediately and calls
/// SendEvent with a fresh gift_empty event.
/// </summary>
public void Clubs_6_gift_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 gift_empty"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty"));}
}
/// <summary>
/// Nothing is logged after the send, so the single log line records only that the event was handed
/// to MarshalAsync, not that the state machine processed it.
/// </summary>
public void Clubs_6_card_unlocked_anim()
        {    Log.Info("Sending event Clubs_6 card_unlocked_anim"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
public void Clubs_6_card_unlocked_anim_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 card_unlocked_anim"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim"));}
}
public void Clubs_6_card_unlocked()
        {    Log.Info("Sending event Clubs_6 card_unlocked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
/// <summary>
/// The if and else branches repeat the SendEvent expression, so a change to the event type or its
/// parameter has to be made in both for the two paths to send the same event.
/// </summary>
public void Clubs_6_card_unlocked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 card_unlocked"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked"));}
}
public void Clubs_6_card_locked()
        {    Log.Info("Sending event Clubs_6 card_locked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
public void Clubs_6_card_locked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_6 card_locked"); ContextMarshaller.Marshal(Game, () => _clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
    else {_clubs_6.StateMachine.SendEvent(new ParamEvent<string>( "card_locked"));}
}
/// <summary>
/// The _clubs_7 events begin here with the same seven names, and each Clubs_7 method reads only
/// _clubs_7.
/// </summary>
public void Clubs_7_glow_show()
        {    Log.Info("Sending event Clubs_7 glow_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
public void Clubs_7_glow_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 glow_show"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "glow_show"));}
}
public void Clubs_7_glow_empty()
        {    Log.Info("Sending event Clubs_7 glow_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
/// <summary>
/// Example: Clubs_7_glow_empty_Sync(true) logs the Clubs_7 glow_empty line and marshals; passing
/// false sends the same event directly with no log.
/// </summary>
public void Clubs_7_glow_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 glow_empty"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty"));}
}
/// <summary>
/// Sends gift_show alone and does not touch the glow events or any other card.
/// </summary>
public void Clubs_7_gift_show()
        {    Log.Info("Sending event Clubs_7 gift_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
public void Clubs_7_gift_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 gift_show"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "gift_show"));}
}
public void Clubs_7_gift_empty()
        {    Log.Info("Sending event Clubs_7 gift_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
/// <summary>
/// Example: Clubs_7_gift_empty_Sync(false) delivers gift_empty to _clubs_7 on the calling thread
/// and writes no log.
/// </summary>
public void Clubs_7_gift_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 gift_empty"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty"));}
}
public void Clubs_7_card_unlocked_anim()
        {    Log.Info("Sending event Clubs_7 card_unlocked_anim"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
public void Clubs_7_card_unlocked_anim_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 card_unlocked_anim"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim"));}
}
/// <summary>
/// Events for different cards are independent, so unlocking _clubs_7 here sends nothing to _clubs_6
/// or _clubs_8.
/// </summary>
public void Clubs_7_card_unlocked()
        {    Log.Info("Sending event Clubs_7 card_unlocked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
public void Clubs_7_card_unlocked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 card_unlocked"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked"));}
}
public void Clubs_7_card_locked()
        {    Log.Info("Sending event Clubs_7 card_locked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
/// <summary>
/// With marshal true, locking goes through Marshal with Game like every other _Sync call; with
/// false it reaches _clubs_7 directly.
/// </summary>
public void Clubs_7_card_locked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_7 card_locked"); ContextMarshaller.Marshal(Game, () => _clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
    else {_clubs_7.StateMachine.SendEvent(new ParamEvent<string>( "card_locked"));}
}
/// <summary>
/// The _clubs_8 block starts here and matches the _clubs_7 block event for event, differing only in
/// the field and the log text.
/// </summary>
public void Clubs_8_glow_show()
        {    Log.Info("Sending event Clubs_8 glow_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
public void Clubs_8_glow_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 glow_show"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "glow_show"));}
}
public void Clubs_8_glow_empty()
        {    Log.Info("Sending event Clubs_8 glow_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
public void Clubs_8_glow_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 glow_empty"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty"));}
}
public void Clubs_8_gift_show()
        {    Log.Info("Sending event Clubs_8 gift_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
/// <summary>
/// Example: Clubs_8_gift_show_Sync() with the default flag logs the Clubs_8 gift_show line and
/// passes the send to Marshal.
/// </summary>
public void Clubs_8_gift_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 gift_show"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "gift_show"));}
}
public void Clubs_8_gift_empty()
        {    Log.Info("Sending event Clubs_8 gift_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
public void Clubs_8_gift_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 gift_empty"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty"));}
}
/// <summary>
/// The field is read when the delegate runs, so _clubs_8 has to be assigned by then, not merely
/// when this method is called.
/// </summary>
public void Clubs_8_card_unlocked_anim()
        {    Log.Info("Sending event Clubs_8 card_unlocked_anim"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
public void Clubs_8_card_unlocked_anim_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 card_unlocked_anim"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim"));}
}
public void Clubs_8_card_unlocked()
        {    Log.Info("Sending event Clubs_8 card_unlocked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
public void Clubs_8_card_unlocked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 card_unlocked"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked"));}
}
/// <summary>
/// Each plain call builds its own ParamEvent, so repeated card_locked sends to _clubs_8 never share
/// an event object.
/// </summary>
public void Clubs_8_card_locked()
        {    Log.Info("Sending event Clubs_8 card_locked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
public void Clubs_8_card_locked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_8 card_locked"); ContextMarshaller.Marshal(Game, () => _clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_locked")));}
    else {_clubs_8.StateMachine.SendEvent(new ParamEvent<string>( "card_locked"));}
}
/// <summary>
/// The _clubs_9 block covers the glow, gift and unlock events, using the same MarshalAsync and
/// Marshal paths as the cards above.
/// </summary>
public void Clubs_9_glow_show()
        {    Log.Info("Sending event Clubs_9 glow_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
public void Clubs_9_glow_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_9 glow_show"); ContextMarshaller.Marshal(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "glow_show")));}
    else {_clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "glow_show"));}
}
public void Clubs_9_glow_empty()
        {    Log.Info("Sending event Clubs_9 glow_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
public void Clubs_9_glow_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_9 glow_empty"); ContextMarshaller.Marshal(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty")));}
    else {_clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "glow_empty"));}
}
public void Clubs_9_gift_show()
        {    Log.Info("Sending event Clubs_9 gift_show"); ContextMarshaller.MarshalAsync(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
/// <summary>
/// Example: Clubs_9_gift_show_Sync(false) skips logging and calls SendEvent on _clubs_9 with
/// gift_show straight away.
/// </summary>
public void Clubs_9_gift_show_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_9 gift_show"); ContextMarshaller.Marshal(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "gift_show")));}
    else {_clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "gift_show"));}
}
public void Clubs_9_gift_empty()
        {    Log.Info("Sending event Clubs_9 gift_empty"); ContextMarshaller.MarshalAsync(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
public void Clubs_9_gift_empty_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_9 gift_empty"); ContextMarshaller.Marshal(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty")));}
    else {_clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "gift_empty"));}
}
/// <summary>
/// Like the other plain methods, this returns as soon as MarshalAsync is called, with nothing
/// returned that would show when _clubs_9 receives card_unlocked_anim.
/// </summary>
public void Clubs_9_card_unlocked_anim()
        {    Log.Info("Sending event Clubs_9 card_unlocked_anim"); ContextMarshaller.MarshalAsync(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
public void Clubs_9_card_unlocked_anim_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_9 card_unlocked_anim"); ContextMarshaller.Marshal(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim")));}
    else {_clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked_anim"));}
}
public void Clubs_9_card_unlocked()
        {    Log.Info("Sending event Clubs_9 card_unlocked"); ContextMarshaller.MarshalAsync(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
/// <summary>
/// Last method here: marshal true logs the Clubs_9 card_unlocked line and marshals, while false
/// sends card_unlocked directly without a log line.
/// </summary>
public void Clubs_9_card_unlocked_Sync(bool marshal= true)
        {    if (marshal){Log.Info("Sending event Clubs_9 card_unlocked"); ContextMarshaller.Marshal(Game, () => _clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked")));}
    else {_clubs_9.StateMachine.SendEvent(new ParamEvent<string>( "card_unlocked"));}
}
    }
}
