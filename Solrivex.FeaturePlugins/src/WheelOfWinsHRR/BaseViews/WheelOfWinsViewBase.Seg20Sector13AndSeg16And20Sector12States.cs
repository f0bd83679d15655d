/*
 * Forwards named string events to the state machines of three painted-square nodes and two
 * sector-controller nodes held by this partial view class, with one public method per
 * node-and-event pair. Most pairs come as two methods. The plain one logs and hands the send,
 * together with Game, to ContextMarshaller.MarshalAsync. The _Sync one uses its marshal flag to
 * choose between ContextMarshaller.Marshal and calling SendEvent directly on the caller's thread.
 * No method keeps state of its own; each builds a fresh ParamEvent<string> whose event name is the
 * only data sent.
 */
using Newtonsoft.Json;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;


namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
public partial class WheelOfWinsViewBase : Node
{
// Event requests -----------------------------
// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_valueAdd_yellow_Sync(bool marshal = true)
{
// With marshal true, the default, the send is handed to ContextMarshaller.Marshal together with
// Game; with false it skips ContextMarshaller entirely and runs on whatever thread called this
// method.
if (marshal)
{
// Only the marshalled branch writes a log line; the else branch sends the same event without
// logging, so marshal=false calls leave no trace in the log.
Log.Info("Sending event seg_20_sector_13 valueAdd_yellow");
// The lambda captures this, so the _seg_20_sector_13 field is read when ContextMarshaller invokes
// the lambda rather than when this method is entered; if the field is reassigned in between, the
// newer node gets the event.
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow") ));
}
else
{
// Direct path: SendEvent is called here, before the method returns, on the calling thread.
_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_yellow"));
}
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_value_yellow()
{
// The log text repeats the node and event names by hand; renaming an event means editing this
// string and the ParamEvent argument together, or the log will name a different event than the one
// sent.
Log.Info("Sending event seg_20_sector_13 value_yellow");
// Unlike the _Sync variants, this method never calls SendEvent itself and is void, so it gives the
// caller nothing to wait on; the send happens when ContextMarshaller runs the lambda.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_value_yellow_Sync(bool marshal = true)
{
// Both branches send the identical value_yellow event, so both string literals must stay in step
// if the event name changes.
if (marshal)
{
Log.Info("Sending event seg_20_sector_13 value_yellow");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent( new ParamEvent<string>("value_yellow") ));
}
else
{
// A new ParamEvent<string> is built per call here, as in the marshalled branch; no event object is
// shared between calls.
_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string> ("value_yellow"));
}
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_valueAdd_red()
{
// valueAdd_red and the value_red method further down send different event names to the same
// PaintedSquare state machine; the string is the only thing that tells them apart, as no other
// data rides on the event.
Log.Info("Sending event seg_20_sector_13 valueAdd_red");
// Passes the Game member as the first argument to MarshalAsync, the same member every marshalled
// call in this file hands to ContextMarshaller.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_valueAdd_red_Sync(bool marshal = true)
{
// Because the default is true, a caller writing seg_20_sector_13_valueAdd_red_Sync() with no
// argument gets the marshalled, logged path.
if (marshal)
{
Log.Info("Sending event seg_20_sector_13 valueAdd_red");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red") ));
}
else
{
// Sends valueAdd_red from the caller's thread, with no hand-off and no log.
_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_red"));
}
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_value_red()
{
Log.Info("Sending event seg_20_sector_13 value_red");
// This asynchronous sender works like the others; the methods differ only in the target field and
// the event string.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_value_red_Sync(bool marshal = true)
{
// This method and seg_20_sector_13_value_red send the same event. They differ in using Marshal
// instead of MarshalAsync and in offering the option to skip marshalling.
if (marshal)
{
Log.Info("Sending event seg_20_sector_13 value_red");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent( new ParamEvent<string>("value_red") ));
}
else
{
_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string> ("value_red"));
}
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_valueAdd_white()
{
Log.Info("Sending event seg_20_sector_13 valueAdd_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_valueAdd_white_Sync(bool marshal = true)
{
// With marshal false there is no thread check or hand-off here; SendEvent is called on
// _seg_20_sector_13.StateMachine from whatever thread invoked this method.
if (marshal)
{
Log.Info("Sending event seg_20_sector_13 valueAdd_white");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white") ));
}
else
{
_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_white"));
}
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_value_black()
{
Log.Info("Sending event seg_20_sector_13 value_black");
// value_black is the last painted-square event sent to seg_20_sector_13 in this file; the methods
// for the controller node of the same sector follow.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
}

// NODE: seg_20_sector_13 (PaintedSquare)
public void seg_20_sector_13_value_black_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_13 value_black");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent( new ParamEvent<string>("value_black") ));
}
else
{
// Direct branch: the same value_black event as the marshalled branch, built fresh and sent without
// a log entry.
_seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string> ("value_black"));
}
}

// NODE: seg_20_sector_13sectroController (SectroController)
public void seg_20_sector_13sectroController_sectroController_increase_prize()
{
// From here the target is _seg_20_sector_13sectroController, a separate node with its own state
// machine, so these events do not reach the painted square _seg_20_sector_13 even though both
// names share the seg_20_sector_13 prefix.
Log.Info("Sending event seg_20_sector_13sectroController sectroController_increase_prize");
// The controller's event names carry a sectroController_ prefix, unlike the painted-square events
// above, and the string is sent verbatim with that prefix included.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
}

// NODE: seg_20_sector_13sectroController (SectroController)
public void seg_20_sector_13sectroController_sectroController_increase_prize_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_13sectroController sectroController_increase_prize");
// Marshalled send to the controller; it passes the same Game member as the painted-square events,
// so both kinds of node are marshalled against it.
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize") ));
}
else
{
// Bypasses ContextMarshaller for the controller as well, calling its StateMachine directly from
// the current thread.
_seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string> ("sectroController_increase_prize"));
}
}

// NODE: seg_20_sector_13sectroController (SectroController)
public void seg_20_sector_13sectroController_sectroController_default()
{
Log.Info("Sending event seg_20_sector_13sectroController sectroController_default");
// sectroController_default is a separate event from sectroController_increase_prize, and no method
// sends both. A caller wanting one after the other calls two methods, and with MarshalAsync their
// relative order rests on ContextMarshaller.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
}

// NODE: seg_20_sector_13sectroController (SectroController)
public void seg_20_sector_13sectroController_sectroController_default_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_13sectroController sectroController_default");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_13sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_default") ));
}
else
{
// The direct controller send writes no log line, matching the other direct branches.
_seg_20_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string> ("sectroController_default"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_red()
{
// seg_16_sector_12 starts a second painted square whose methods add sector_red, sector_yellow,
// sector_white and sector_black events alongside the value_ and valueAdd_ families used for
// seg_20_sector_13.
Log.Info("Sending event seg_16_sector_12 sector_red");
// The lambda reads _seg_16_sector_12, so a copied method that changes the log text but not the
// field would send to the wrong node while logging the right name.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_red_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 sector_red");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_red") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_red"));
}
}
// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_yellow()
{
Log.Info("Sending event seg_16_sector_12 sector_yellow");
// sector_yellow, like every event here, is a plain string literal, so the compiler cannot catch a
// misspelling in it.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_yellow_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 sector_yellow");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_yellow") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_yellow"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_white()
{
Log.Info("Sending event seg_16_sector_12 sector_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_white_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 sector_white");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_white") ));
}
else
{
// As in the other direct branches, nothing here catches an exception SendEvent might throw, so it
// propagates to the caller.
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_white"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_black()
{
Log.Info("Sending event seg_16_sector_12 sector_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_sector_black_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 sector_black");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_black") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_black"));
}
}
// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_black()
{
Log.Info("Sending event seg_16_sector_12 valueAdd_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_black_Sync(bool marshal = true)
{
// Every _Sync method in this file defaults marshal to true, so omitting the argument never takes
// the direct branch.
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 valueAdd_black");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_black") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_black"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_white()
{
Log.Info("Sending event seg_16_sector_12 value_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_white_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 value_white");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_white") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_white"));
}
}
// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_yellow()
{
Log.Info("Sending event seg_16_sector_12 valueAdd_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_yellow_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 valueAdd_yellow");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_yellow"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_yellow()
{
Log.Info("Sending event seg_16_sector_12 value_yellow");
// value_yellow here targets seg_16_sector_12, while the method with the same event for
// seg_20_sector_13 sends to a different node; the node prefix in the method name decides the
// target.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_yellow_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 value_yellow");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_yellow") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_yellow"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_red()
{
Log.Info("Sending event seg_16_sector_12 valueAdd_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_red_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 valueAdd_red");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_red"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_red()
{
Log.Info("Sending event seg_16_sector_12 value_red");
// Any value MarshalAsync returns is discarded, so this method does not wait on the hand-off.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_red_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 value_red");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_red") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_red"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_white()
{
Log.Info("Sending event seg_16_sector_12 valueAdd_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_valueAdd_white_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 valueAdd_white");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_white") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_white"));
}
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_black()
{
Log.Info("Sending event seg_16_sector_12 value_black");
// This is the last painted-square event for seg_16_sector_12; the events for its controller node
// follow.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
}

// NODE: seg_16_sector_12 (PaintedSquare)
public void seg_16_sector_12_value_black_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12 value_black");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_black") ));
}
else
{
_seg_16_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_black"));
}
}

// NODE: seg_16_sector_12sectroController (SectroController)
public void seg_16_sector_12sectroController_sectroController_increase_prize()
{
Log.Info("Sending event seg_16_sector_12sectroController sectroController_increase_prize");
// Targets _seg_16_sector_12sectroController through the same asynchronous hand-off as the square's
// events.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
}

// NODE: seg_16_sector_12sectroController (SectroController)
public void seg_16_sector_12sectroController_sectroController_increase_prize_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12sectroController sectroController_increase_prize");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_increase_prize") ));
}
else
{
_seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string> ("sectroController_increase_prize"));
}
}

// NODE: seg_16_sector_12sectroController (SectroController)
public void seg_16_sector_12sectroController_sectroController_default()
{
Log.Info("Sending event seg_16_sector_12sectroController sectroController_default");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
}

// NODE: seg_16_sector_12sectroController (SectroController)
public void seg_16_sector_12sectroController_sectroController_default_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_16_sector_12sectroController sectroController_default");
ContextMarshaller.Marshal(Game, () => _seg_16_sector_12sectroController.StateMachine.SendEvent( new ParamEvent<string>("sectroController_default") ));
}
else
{
// Direct, unlogged send of sectroController_default to the seg_16_sector_12 controller.
_seg_16_sector_12sectroController.StateMachine.SendEvent(new ParamEvent<string> ("sectroController_default"));
}
}
// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_red()
{
// seg_20_sector_12 receives sector_, value_ and valueAdd_ events following the seg_16_sector_12
// pattern, but through its own field _seg_20_sector_12.
Log.Info("Sending event seg_20_sector_12 sector_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_red_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 sector_red");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_red") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_red"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_yellow()
{
Log.Info("Sending event seg_20_sector_12 sector_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_yellow_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 sector_yellow");
// This branch logs before calling Marshal, so the log entry is written even if the lambda runs
// later.
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_yellow") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_yellow"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_white()
{
Log.Info("Sending event seg_20_sector_12 sector_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_white_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 sector_white");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_white") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_white"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_black()
{
Log.Info("Sending event seg_20_sector_12 sector_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_sector_black_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 sector_black");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("sector_black") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("sector_black"));
}
}
// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_black()
{
Log.Info("Sending event seg_20_sector_12 valueAdd_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_black_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 valueAdd_black");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_black") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_black"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_value_white()
{
Log.Info("Sending event seg_20_sector_12 value_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_value_white_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 value_white");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_white") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_white"));
}
}
// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_yellow()
{
Log.Info("Sending event seg_20_sector_12 valueAdd_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_yellow_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 valueAdd_yellow");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_yellow") ));
}
else
{
// Without marshalling, any exception thrown by SendEvent propagates straight out of this method;
// on the marshalled branch, where it surfaces depends on ContextMarshaller.
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_yellow"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_value_yellow()
{
Log.Info("Sending event seg_20_sector_12 value_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_value_yellow_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 value_yellow");
// The log line precedes Marshal, so its presence shows the request was made, not that the state
// machine received it.
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_yellow") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_yellow"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_red()
{
Log.Info("Sending event seg_20_sector_12 valueAdd_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_red_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 valueAdd_red");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("valueAdd_red") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("valueAdd_red"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_value_red()
{
Log.Info("Sending event seg_20_sector_12 value_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_value_red_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event seg_20_sector_12 value_red");
ContextMarshaller.Marshal(Game, () => _seg_20_sector_12.StateMachine.SendEvent( new ParamEvent<string>("value_red") ));
}
else
{
_seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string> ("value_red"));
}
}

// NODE: seg_20_sector_12 (PaintedSquare)
public void seg_20_sector_12_valueAdd_white()
{
// valueAdd_white for seg_20_sector_12 is logged before the asynchronous hand-off, like every other
// plain sender.
Log.Info("Sending event seg_20_sector_12 valueAdd_white");
// Hands the send of valueAdd_white to MarshalAsync with Game; the field _seg_20_sector_12 is read
// when the lambda runs.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_12.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
}
}
}
