/*
 * Forwards named string events to the state machines of wheel sector nodes held in fields of this
 * partial class. Every method wraps its event name in a new Pulse.Events.ParamEvent<string> and
 * passes it to StateMachine.SendEvent on one field. _seg_16_sector_4, _seg_20_sector_4 and
 * _seg_8_sector_3 get sector_, value_ and valueAdd_ colour events, while the sectroController
 * fields get sectroController_increase_prize and sectroController_default. Methods without a
 * suffix log the request, hand the send to ContextMarshaller.MarshalAsync with Game and return.
 * The _Sync forms take a marshal flag: true logs and routes the send through
 * ContextMarshaller.Marshal, while false calls SendEvent inline on the caller's thread without
 * logging. The methods keep no state of their own, check nothing and accept calls in any order, so
 * whether an event fits the current state is left to each state machine.
 */
using Solrivex.Network;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        
/// <summary>
/// The caller picks the delivery path on each call. For example,
/// seg_16_sector_4_valueAdd_red_Sync() with no argument takes the marshalled branch, while passing
/// false sends "valueAdd_red" straight to the state machine before the method returns.
/// </summary>
public void seg_16_sector_4_valueAdd_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		// This line is written only on the marshalled branch, and before the hand-off, so it
		// records a request and not an event that was handled.
		Log.Info("Sending event seg_16_sector_4 valueAdd_red");
		// The lambda captures this, so _seg_16_sector_4 is read and the event object is built only
		// when the marshaller runs the delegate. If the field is reassigned in between, the new
		// node gets the event, and a null field fails only then, inside the delegate.
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
	}
	else
	{
		// On the inline branch SendEvent runs synchronously on the calling thread, so a null field
		// or any exception from SendEvent reaches the caller directly.
		_seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
	}
}
		/// <summary>
		/// The fire-and-forget form returns void and keeps nothing from MarshalAsync, so a caller
		/// has nothing to wait on before the state machine acts on "value_red".
		/// </summary>
		public void seg_16_sector_4_value_red()
		{
Log.Info("Sending event seg_16_sector_4 value_red");
// A new ParamEvent<string> is created on every run of the delegate, so two quick calls deliver two
// separate event objects rather than one shared instance.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));}
/// <summary>
/// The literal "value_red" appears in the log text and in both branches here, and again in the
/// no-suffix method above. A rename has to change every copy, because nothing ties them together.
/// </summary>
public void seg_16_sector_4_value_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_16_sector_4 value_red");
		// This mirrors the lambda in the no-suffix form but goes through Marshal, not
		// MarshalAsync, so the two methods differ only in which marshaller entry point they use.
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
	}
	else
	{
		// Passing false skips the log as well as the marshaller, so an inline send leaves no
		// "Sending event" line to trace afterwards.
		_seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
	}
}
		/// <summary>
		/// This shares the _seg_16_sector_4 target with the other seg_16 methods. Only the string
		/// passed differs, so what valueAdd_white does is decided entirely by that state machine.
		/// </summary>
		public void seg_16_sector_4_valueAdd_white()
		{
// Each log text is the field name without its leading underscore, a space, then the event name,
// which gives one searchable pattern across every method here.
Log.Info("Sending event seg_16_sector_4 valueAdd_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));}
/// <summary>
/// Example: seg_16_sector_4_valueAdd_white_Sync(true) writes the log line and gives Marshal a
/// delegate that sends "valueAdd_white". With false, the same send happens directly.
/// </summary>
public void seg_16_sector_4_valueAdd_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_16_sector_4 valueAdd_white");
		// this.Game is passed unchanged to the marshaller together with the delegate. The method
		// itself never uses Game for anything else.
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
	}
	else
	{
		_seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
	}
}
		/// <summary>
		/// Nothing here checks the current state. Calling this repeatedly hands one send of
		/// "value_black" per call to MarshalAsync, and the state machine decides what each one
		/// does.
		/// </summary>
		public void seg_16_sector_4_value_black()
		{
Log.Info("Sending event seg_16_sector_4 value_black");
// The delegate holds no arguments from the caller. Event name and target are fixed in the code, so
// this method can only ever send "value_black" to _seg_16_sector_4.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));}
/// <summary>
/// The default marshal = true keeps callers that pass no argument on the logged, marshalled path.
/// </summary>
public void seg_16_sector_4_value_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_16_sector_4 value_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
	}
	else
	{
		// The inline send for "value_black": it completes, or throws, before control returns to
		// the caller.
		_seg_16_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
	}
}
		/// <summary>
		/// This goes to _seg_16_sector_4sectroController, a separate field with its own state
		/// machine, not to _seg_16_sector_4. Its event names carry the sectroController_ prefix.
		/// </summary>
		public void seg_16_sector_4sectroController_sectroController_increase_prize()
		{
Log.Info("Sending event seg_16_sector_4sectroController sectroController_increase_prize");
// As with the sector events, the controller field is read inside the lambda, so it must still be
// set when the marshaller runs the delegate, not only when this method is called.
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));}
/// <summary>
/// The Sync pair of the increase_prize event. With the default flag it logs like the no-suffix form
/// but hands the send to Marshal instead of MarshalAsync.
/// </summary>
public void seg_16_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_16_sector_4sectroController sectroController_increase_prize");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
	}
	else
	{
		// With marshal false the controller state machine receives
		// "sectroController_increase_prize" on the caller's thread, with no log entry.
		_seg_16_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
	}
}
		/// <summary>
		/// This sends sectroController_default to the same controller state machine. Nothing here
		/// pairs it with an earlier increase_prize call, so any ordering between the two is up to
		/// the callers and that state machine.
		/// </summary>
		public void seg_16_sector_4sectroController_sectroController_default()
		{
Log.Info("Sending event seg_16_sector_4sectroController sectroController_default");
ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));}
public void seg_16_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_16_sector_4sectroController sectroController_default");
		// The log on the line above comes first, so a failure inside the delegate still leaves a
		// "Sending event" entry for sectroController_default.
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
	}
	else
	{
		_seg_16_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
	}
}
		/// <summary>
		/// This starts the seg_20_sector_4 group. It receives sector_ colour events as well as
		/// value_ and valueAdd_ ones, all on the single _seg_20_sector_4 state machine.
		/// </summary>
		public void seg_20_sector_4_sector_red()
		{
Log.Info("Sending event seg_20_sector_4 sector_red");
// Only the literal "sector_red" separates this from the other seg_20 sector_ methods. The target
// field and the marshaller call are identical.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));}
/// <summary>
/// Example: seg_20_sector_4_sector_red_Sync(false) calls _seg_20_sector_4.StateMachine.SendEvent
/// with a ParamEvent&lt;string&gt; holding "sector_red" and writes nothing to the log.
/// </summary>
public void seg_20_sector_4_sector_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 sector_red");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
	}
	else
	{
		// On this inline path the event reaches _seg_20_sector_4 before this method returns.
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
	}
}
		/// <summary>
		/// sector_yellow is one of the four sector_ colours here (red, yellow, white, black), each
		/// sent through its own method rather than a shared parameter.
		/// </summary>
		public void seg_20_sector_4_sector_yellow()
		{
Log.Info("Sending event seg_20_sector_4 sector_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));}
public void seg_20_sector_4_sector_yellow_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 sector_yellow");
		// The event is built inside the delegate, so nothing is allocated for the send until the
		// marshaller runs it.
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
	}
}
		/// <summary>
		/// The no-suffix form of sector_white: it logs, then returns once MarshalAsync has accepted
		/// the delegate.
		/// </summary>
		public void seg_20_sector_4_sector_white()
		{
Log.Info("Sending event seg_20_sector_4 sector_white");
// If _seg_20_sector_4 is null when this delegate runs, the NullReferenceException is raised inside
// the marshalled call, not here.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));}
/// <summary>
/// With marshal true this logs and goes through Marshal, and with false it sends "sector_white"
/// inline without logging.
/// </summary>
public void seg_20_sector_4_sector_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 sector_white");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
	}
}
		/// <summary>
		/// This sends sector_black to the same state machine as the other seg_20 sector_ events.
		/// Which colour the sector ends up in is left to that machine.
		/// </summary>
		public void seg_20_sector_4_sector_black()
		{
Log.Info("Sending event seg_20_sector_4 sector_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));}
/// <summary>
/// Example: seg_20_sector_4_sector_black_Sync() logs "Sending event seg_20_sector_4 sector_black"
/// and hands Marshal a delegate sending "sector_black".
/// </summary>
public void seg_20_sector_4_sector_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 sector_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
	}
}
		/// <summary>
		/// valueAdd_black and value_black are separate events with separate methods, and calling
		/// one never sends the other.
		/// </summary>
		public void seg_20_sector_4_valueAdd_black()
		{
Log.Info("Sending event seg_20_sector_4 valueAdd_black");
// The field is dereferenced only inside the lambda, so the reference to _seg_20_sector_4 is taken
// when the marshaller runs it.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));}
/// <summary>
/// Passing false here bypasses ContextMarshaller entirely, so the caller takes over whatever thread
/// context Marshal would otherwise supply.
/// </summary>
public void seg_20_sector_4_valueAdd_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 valueAdd_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
	}
}
		/// <summary>
		/// This sends value_white through MarshalAsync. The method does not wait, so code after the
		/// call may run before the event is handled.
		/// </summary>
		public void seg_20_sector_4_value_white()
		{
Log.Info("Sending event seg_20_sector_4 value_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));}
/// <summary>
/// The Sync variant for value_white keeps the same event string in all three places it appears.
/// </summary>
public void seg_20_sector_4_value_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 value_white");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
	}
}
		/// <summary>
		/// This posts valueAdd_yellow to _seg_20_sector_4. The matching value_yellow event follows
		/// with its own pair of methods.
		/// </summary>
		public void seg_20_sector_4_valueAdd_yellow()
		{
Log.Info("Sending event seg_20_sector_4 valueAdd_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));}
/// <summary>
/// Example: seg_20_sector_4_valueAdd_yellow_Sync(false) sends "valueAdd_yellow" directly and skips
/// both the log and Marshal.
/// </summary>
public void seg_20_sector_4_valueAdd_yellow_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 valueAdd_yellow");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
	}
}
		/// <summary>
		/// This hands value_yellow to MarshalAsync after logging. The return value of MarshalAsync
		/// is dropped.
		/// </summary>
		public void seg_20_sector_4_value_yellow()
		{
Log.Info("Sending event seg_20_sector_4 value_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));}
public void seg_20_sector_4_value_yellow_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 value_yellow");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
	}
}
		/// <summary>
		/// The valueAdd_red and value_red events for seg_20 use the same names as the seg_16 ones
		/// but go to a different field, so they reach a different state machine.
		/// </summary>
		public void seg_20_sector_4_valueAdd_red()
		{
Log.Info("Sending event seg_20_sector_4 valueAdd_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));}
public void seg_20_sector_4_valueAdd_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 valueAdd_red");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
	}
}
		/// <summary>
		/// This fire-and-forget sends value_red to _seg_20_sector_4 and does not touch the
		/// _seg_16_sector_4 state machine.
		/// </summary>
		public void seg_20_sector_4_value_red()
		{
Log.Info("Sending event seg_20_sector_4 value_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));}
/// <summary>
/// The flag decides only how the send is delivered. The event name and the target stay the same on
/// both branches.
/// </summary>
public void seg_20_sector_4_value_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 value_red");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
	}
}
		/// <summary>
		/// This sends valueAdd_white to seg_20's state machine through MarshalAsync, after one log
		/// line.
		/// </summary>
		public void seg_20_sector_4_valueAdd_white()
		{
Log.Info("Sending event seg_20_sector_4 valueAdd_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));}
public void seg_20_sector_4_valueAdd_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 valueAdd_white");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
	}
}
		/// <summary>
		/// value_black is the last of the twelve seg_20_sector_4 event names in this group.
		/// </summary>
		public void seg_20_sector_4_value_black()
		{
Log.Info("Sending event seg_20_sector_4 value_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));}
/// <summary>
/// On the marshalled branch, the log line and the Marshal call happen in that order on the caller's
/// thread.
/// </summary>
public void seg_20_sector_4_value_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4 value_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
	}
	else
	{
		_seg_20_sector_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
	}
}
		/// <summary>
		/// Controller events for seg_20 go to _seg_20_sector_4sectroController. A new controller
		/// event needs its own method pair with the literal repeated in each log and send.
		/// </summary>
		public void seg_20_sector_4sectroController_sectroController_increase_prize()
		{
Log.Info("Sending event seg_20_sector_4sectroController sectroController_increase_prize");
// The delegate reads the controller field when it runs, and SendEvent on a null field would throw
// there.
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));}
/// <summary>
/// This is the Sync counterpart for the seg_20 controller's increase_prize event, with the same
/// flag handling as the sector methods.
/// </summary>
public void seg_20_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4sectroController sectroController_increase_prize");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
	}
	else
	{
		_seg_20_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
	}
}
		/// <summary>
		/// This sends sectroController_default to seg_20's controller. The code enforces no
		/// ordering against increase_prize.
		/// </summary>
		public void seg_20_sector_4sectroController_sectroController_default()
		{
Log.Info("Sending event seg_20_sector_4sectroController sectroController_default");
ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));}
/// <summary>
/// With marshal false the default event is sent inline and nothing is logged.
/// </summary>
public void seg_20_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_20_sector_4sectroController sectroController_default");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
	}
	else
	{
		// Any exception from this inline SendEvent propagates to the caller of the _Sync method.
		_seg_20_sector_4sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
	}
}
		/// <summary>
		/// The seg_8_sector_3 group mirrors seg_20_sector_4: the same twelve sector_, value_ and
		/// valueAdd_ event names, sent to the _seg_8_sector_3 state machine.
		/// </summary>
		public void seg_8_sector_3_sector_red()
		{
Log.Info("Sending event seg_8_sector_3 sector_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));}
/// <summary>
/// Example: seg_8_sector_3_sector_red_Sync(false) calls _seg_8_sector_3.StateMachine.SendEvent with
/// "sector_red" and returns after it finishes.
/// </summary>
public void seg_8_sector_3_sector_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 sector_red");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
	}
}
		/// <summary>
		/// The yellow sector event for seg_8 is handed to MarshalAsync, after the log line.
		/// </summary>
		public void seg_8_sector_3_sector_yellow()
		{
Log.Info("Sending event seg_8_sector_3 sector_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));}
public void seg_8_sector_3_sector_yellow_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 sector_yellow");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
	}
}
		/// <summary>
		/// sector_white for seg_8 follows the same log-then-hand-off pattern with its own literal.
		/// </summary>
		public void seg_8_sector_3_sector_white()
		{
Log.Info("Sending event seg_8_sector_3 sector_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));}
public void seg_8_sector_3_sector_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 sector_white");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
	}
}
		/// <summary>
		/// This sends sector_black to _seg_8_sector_3. The other segments' state machines are
		/// untouched.
		/// </summary>
		public void seg_8_sector_3_sector_black()
		{
Log.Info("Sending event seg_8_sector_3 sector_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));}
public void seg_8_sector_3_sector_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 sector_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
	}
}
		/// <summary>
		/// valueAdd_black for seg_8 is distinct from value_black further down, and each has its own
		/// pair of methods.
		/// </summary>
		public void seg_8_sector_3_valueAdd_black()
		{
Log.Info("Sending event seg_8_sector_3 valueAdd_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));}
/// <summary>
/// The default true routes through Marshal with this.Game, while false sends "valueAdd_black" at
/// once on the calling thread.
/// </summary>
public void seg_8_sector_3_valueAdd_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 valueAdd_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
	}
}
		/// <summary>
		/// This fire-and-forget sends value_white to seg_8's state machine.
		/// </summary>
		public void seg_8_sector_3_value_white()
		{
Log.Info("Sending event seg_8_sector_3 value_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));}
public void seg_8_sector_3_value_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 value_white");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
	}
}
		/// <summary>
		/// valueAdd_yellow for seg_8 goes out through MarshalAsync. The caller is not told when it
		/// is delivered.
		/// </summary>
		public void seg_8_sector_3_valueAdd_yellow()
		{
Log.Info("Sending event seg_8_sector_3 valueAdd_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));}
public void seg_8_sector_3_valueAdd_yellow_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 valueAdd_yellow");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
	}
}
		/// <summary>
		/// This posts value_yellow to _seg_8_sector_3, with the field read inside the delegate at
		/// run time.
		/// </summary>
		public void seg_8_sector_3_value_yellow()
		{
Log.Info("Sending event seg_8_sector_3 value_yellow");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));}
public void seg_8_sector_3_value_yellow_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 value_yellow");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
	}
}
		/// <summary>
		/// This sends valueAdd_red to seg_8. The same event name goes to different machines from
		/// the seg_16 and seg_20 methods.
		/// </summary>
		public void seg_8_sector_3_valueAdd_red()
		{
Log.Info("Sending event seg_8_sector_3 valueAdd_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));}
public void seg_8_sector_3_valueAdd_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 valueAdd_red");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
	}
}
		/// <summary>
		/// This hands value_red for seg_8 to MarshalAsync after logging it.
		/// </summary>
		public void seg_8_sector_3_value_red()
		{
Log.Info("Sending event seg_8_sector_3 value_red");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));}
/// <summary>
/// Only the flag changes the path: Marshal with logging, or a direct call with none.
/// </summary>
public void seg_8_sector_3_value_red_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 value_red");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
	}
}
		/// <summary>
		/// This fire-and-forget sends valueAdd_white to _seg_8_sector_3.
		/// </summary>
		public void seg_8_sector_3_valueAdd_white()
		{
Log.Info("Sending event seg_8_sector_3 valueAdd_white");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));}
public void seg_8_sector_3_valueAdd_white_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 valueAdd_white");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
	}
}
		/// <summary>
		/// value_black completes the twelve seg_8_sector_3 event names.
		/// </summary>
		public void seg_8_sector_3_value_black()
		{
Log.Info("Sending event seg_8_sector_3 value_black");
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));}
/// <summary>
/// On the inline branch, "value_black" is sent before the method returns, with no log entry.
/// </summary>
public void seg_8_sector_3_value_black_Sync(bool marshal = true)
{
	if (marshal)
	{
		Log.Info("Sending event seg_8_sector_3 value_black");
		Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
	}
	else
	{
		_seg_8_sector_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
	}
}
		/// <summary>
		/// This sends sectroController_increase_prize to the seg_8_sector_3 controller through
		/// MarshalAsync, in the same log-then-hand-off shape as the other no-suffix methods.
		/// </summary>
		public void seg_8_sector_3sectroController_sectroController_increase_prize()
		{
Log.Info("Sending event seg_8_sector_3sectroController sectroController_increase_prize");
// The controller field is read when the marshalled delegate runs, so it has to be assigned by
// then.
ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_3sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));}
    }
}
