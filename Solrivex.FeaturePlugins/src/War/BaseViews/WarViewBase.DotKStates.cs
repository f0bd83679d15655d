/*
 * Sends named string events into the state machines of five child objects held in fields of
 * WarViewBase, with one method pair for each object and event. The plain method of each pair logs,
 * then gives ContextMarshaller.MarshalAsync the Game value and a delegate that calls
 * StateMachine.SendEvent with a new ParamEvent<string>. The _Sync method of each pair takes a
 * marshal flag. With true, the default, it logs and passes the same delegate to
 * ContextMarshaller.Marshal. With false it calls SendEvent directly on the current thread and
 * writes no log line. The methods share no state beyond the five fields and Game, and they need no
 * particular call order.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Graphics;




namespace Solrivex.FeaturePlugins.War.BaseViews
{
	 public partial class WarViewBase : Node
    {
    
/// <summary>
/// Requests gift_active_static for _dot_Spades_A through MarshalAsync. The method returns void, so
/// the caller gets no signal of when the state machine handles the event.
/// </summary>
public void dot_Spades_A_gift_active_static()
{
// Log.Info is called before the delegate is handed over, so the entry records that a send was
// requested, not that it was processed. The log text separates the object name from the event with
// a space, while the method name joins them with an underscore.
Log.Info("Sending event dot_Spades_A gift_active_static");

// The anonymous delegate captures this, so _dot_Spades_A is read when the delegate runs, not when
// this line executes. If the field is reassigned in between, the newer object gets the event. If
// it is null then, the NullReferenceException is raised inside the delegate rather than at this
// call.
ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
		}

/// <summary>
/// Lets the caller pick the path for the same event. Calling dot_Spades_A_gift_active_static_Sync()
/// with no argument takes marshal as true and goes through Marshal. Passing false sends straight
/// from the current thread.
/// </summary>
public void dot_Spades_A_gift_active_static_Sync(bool marshal=true)
{
// Only the true branch logs, so a caller passing false leaves no Log.Info trace of the event.
if(marshal) {
Log.Info("Sending event dot_Spades_A gift_active_static");
	// Marshal gets the same Game argument and an identical delegate as MarshalAsync in the plain
	// method. The two methods of a pair differ only in which marshaller entry point they use and
	// in the optional direct path.
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
} else {
	// Direct path: dot_Spades_A_gift_active_static_Sync(false) calls SendEvent on
	// _dot_Spades_A.StateMachine immediately, with a new ParamEvent<string> carrying
	// gift_active_static. No marshalling happens here, so any rule about which thread may touch
	// the state machine is the caller's to meet.
	_dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
}}

/// <summary>
/// Same pattern with the literal dot_silver. Across one plain and _Sync pair, each literal appears
/// five times (two logs, two delegates, one direct call), and all copies must stay equal for the
/// log to name what was actually sent.
/// </summary>
public void dot_Spades_A_dot_silver()
{
Log.Info("Sending event dot_Spades_A dot_silver");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
		}

/// <summary>
/// A new ParamEvent is built on every call in either branch, so no event object is shared between
/// sends.
/// </summary>
public void dot_Spades_A_dot_silver_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_A dot_silver");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
} else {
	_dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
}}

/// <summary>
/// gift_active and gift_active_static are separate events with separate methods. Each method builds
/// exactly one ParamEvent with its own literal, so sending one never sends the other.
/// </summary>
public void dot_Spades_A_gift_active()
{
Log.Info("Sending event dot_Spades_A gift_active");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
		}

/// <summary>
/// The flag controls threading and logging together. With true, both the log and the Marshal call
/// happen. With false, neither happens and the event goes out directly.
/// </summary>
public void dot_Spades_A_gift_active_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_A gift_active");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
} else {
	_dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
}}

/// <summary>
/// Like every plain method here, this one takes no parameters. The target object and the event are
/// fixed entirely by which method is called.
/// </summary>
public void dot_Spades_A_gift_basic()
{
Log.Info("Sending event dot_Spades_A gift_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
		}

/// <summary>
/// Worked case: dot_Spades_A_gift_basic_Sync() uses the default true. It logs Sending event
/// dot_Spades_A gift_basic, then passes Game and the delegate to Marshal.
/// </summary>
public void dot_Spades_A_gift_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_A gift_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
} else {
	_dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
}}

/// <summary>
/// dot_basic is the last of the five events sent to _dot_Spades_A. This pair and the one below
/// complete the ten methods for that object.
/// </summary>
public void dot_Spades_A_dot_basic()
{
Log.Info("Sending event dot_Spades_A dot_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
		}

/// <summary>
/// When the caller mixes paths, the false branch sends at once inside the call. An earlier
/// MarshalAsync delegate runs whenever the marshaller runs it, so the state machine can receive the
/// two events in a different order from the calls.
/// </summary>
public void dot_Spades_A_dot_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_A dot_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
} else {
	_dot_Spades_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
}}

/// <summary>
/// From here, the methods target _dot_Diamonds_K. Like _dot_Hearts_K, _dot_Clubs_K and
/// _dot_Spades_K below, it gets seven events: dot_hide, dot_silver_static, gift_active_static,
/// dot_silver, gift_active, gift_basic and dot_basic. _dot_Spades_A above gets only the last five.
/// </summary>
public void dot_Diamonds_K_dot_hide()
{
// The log call happens before the delegate is handed to MarshalAsync, so this entry appears even
// if the delegate later throws.
Log.Info("Sending event dot_Diamonds_K dot_hide");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
		}

/// <summary>
/// dot_hide exists only for the four K objects; no method sends dot_hide to _dot_Spades_A.
/// </summary>
public void dot_Diamonds_K_dot_hide_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K dot_hide");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
}}

/// <summary>
/// dot_silver_static and dot_silver are distinct literals with distinct methods, just as
/// gift_active_static and gift_active are.
/// </summary>
public void dot_Diamonds_K_dot_silver_static()
{
Log.Info("Sending event dot_Diamonds_K dot_silver_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
		}

public void dot_Diamonds_K_dot_silver_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K dot_silver_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
}}

/// <summary>
/// Event names are shared across objects. This method and dot_Spades_A_gift_active_static build
/// equal payloads and differ only in which field's StateMachine receives them.
/// </summary>
public void dot_Diamonds_K_gift_active_static()
{
Log.Info("Sending event dot_Diamonds_K gift_active_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
		}

/// <summary>
/// The bool parameter defaults to true, so every caller that passes no argument takes the
/// marshalled, logged path.
/// </summary>
public void dot_Diamonds_K_gift_active_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K gift_active_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
}}

public void dot_Diamonds_K_dot_silver()
{
Log.Info("Sending event dot_Diamonds_K dot_silver");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
		}

public void dot_Diamonds_K_dot_silver_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K dot_silver");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
}}

/// <summary>
/// Game is passed to each marshaller call as its first argument. The delegate body does not use
/// Game, only the _dot_Diamonds_K field.
/// </summary>
public void dot_Diamonds_K_gift_active()
{
Log.Info("Sending event dot_Diamonds_K gift_active");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
		}

public void dot_Diamonds_K_gift_active_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K gift_active");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
}}

public void dot_Diamonds_K_gift_basic()
{
Log.Info("Sending event dot_Diamonds_K gift_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
		}

public void dot_Diamonds_K_gift_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K gift_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
}}

/// <summary>
/// Adding an event for this object takes both a plain method and a _Sync method of this shape, with
/// the literal copied into all five places.
/// </summary>
public void dot_Diamonds_K_dot_basic()
{
Log.Info("Sending event dot_Diamonds_K dot_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
		}

public void dot_Diamonds_K_dot_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Diamonds_K dot_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
} else {
	_dot_Diamonds_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
}}

/// <summary>
/// _dot_Hearts_K section: the same seven events in the same order as _dot_Diamonds_K, each with a
/// MarshalAsync method and a _Sync method.
/// </summary>
public void dot_Hearts_K_dot_hide()
{
Log.Info("Sending event dot_Hearts_K dot_hide");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
		}

public void dot_Hearts_K_dot_hide_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K dot_hide");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
} else {
	// No null check is made on this path. A null _dot_Hearts_K, or a null StateMachine, throws
	// NullReferenceException straight out of this call to the caller.
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
}}

public void dot_Hearts_K_dot_silver_static()
{
Log.Info("Sending event dot_Hearts_K dot_silver_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
		}

public void dot_Hearts_K_dot_silver_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K dot_silver_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
} else {
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
}}

public void dot_Hearts_K_gift_active_static()
{
Log.Info("Sending event dot_Hearts_K gift_active_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
		}

public void dot_Hearts_K_gift_active_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K gift_active_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
} else {
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
}}

/// <summary>
/// Method names follow one rule: the field name without its leading underscore, then the event
/// literal, plus _Sync for the flag variant.
/// </summary>
public void dot_Hearts_K_dot_silver()
{
Log.Info("Sending event dot_Hearts_K dot_silver");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
		}

public void dot_Hearts_K_dot_silver_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K dot_silver");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
} else {
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
}}

public void dot_Hearts_K_gift_active()
{
Log.Info("Sending event dot_Hearts_K gift_active");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
		}

public void dot_Hearts_K_gift_active_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K gift_active");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
} else {
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
}}

/// <summary>
/// gift_basic for _dot_Hearts_K; the flow is identical to the Diamonds version, with only the
/// captured field changed.
/// </summary>
public void dot_Hearts_K_gift_basic()
{
Log.Info("Sending event dot_Hearts_K gift_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
		}

public void dot_Hearts_K_gift_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K gift_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
} else {
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
}}

public void dot_Hearts_K_dot_basic()
{
Log.Info("Sending event dot_Hearts_K dot_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
		}

public void dot_Hearts_K_dot_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Hearts_K dot_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
} else {
	_dot_Hearts_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
}}

/// <summary>
/// _dot_Clubs_K section: again the seven events in the same order, each going through either
/// MarshalAsync or the flag-controlled _Sync path.
/// </summary>
public void dot_Clubs_K_dot_hide()
{
Log.Info("Sending event dot_Clubs_K dot_hide");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
		}

public void dot_Clubs_K_dot_hide_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K dot_hide");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
} else {
	// Worked case: dot_Clubs_K_dot_hide_Sync(false) sends ParamEvent<string> with dot_hide to
	// _dot_Clubs_K.StateMachine before returning, and logs nothing.
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
}}

public void dot_Clubs_K_dot_silver_static()
{
Log.Info("Sending event dot_Clubs_K dot_silver_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
		}

public void dot_Clubs_K_dot_silver_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K dot_silver_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
} else {
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
}}

public void dot_Clubs_K_gift_active_static()
{
Log.Info("Sending event dot_Clubs_K gift_active_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
		}

public void dot_Clubs_K_gift_active_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K gift_active_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
} else {
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
}}

/// <summary>
/// Each plain method only hands a delegate over. Two calls in a row, such as dot_Clubs_K_dot_silver
/// then dot_Clubs_K_gift_active, rely on the marshaller for the order in which the events arrive.
/// </summary>
public void dot_Clubs_K_dot_silver()
{
Log.Info("Sending event dot_Clubs_K dot_silver");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
		}

public void dot_Clubs_K_dot_silver_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K dot_silver");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
} else {
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
}}

public void dot_Clubs_K_gift_active()
{
Log.Info("Sending event dot_Clubs_K gift_active");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
		}

public void dot_Clubs_K_gift_active_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K gift_active");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
} else {
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
}}

public void dot_Clubs_K_gift_basic()
{
Log.Info("Sending event dot_Clubs_K gift_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
		}

public void dot_Clubs_K_gift_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K gift_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
} else {
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
}}

/// <summary>
/// dot_basic for _dot_Clubs_K completes that object's fourteen methods.
/// </summary>
public void dot_Clubs_K_dot_basic()
{
Log.Info("Sending event dot_Clubs_K dot_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
		}

public void dot_Clubs_K_dot_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Clubs_K dot_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
} else {
	_dot_Clubs_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
}}

/// <summary>
/// Every method from here to the end targets _dot_Spades_K, not _dot_Spades_A. The two field names
/// differ only in their last letter, so swapping them still compiles.
/// </summary>
public void dot_Spades_K_dot_hide()
{
Log.Info("Sending event dot_Spades_K dot_hide");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
		}

public void dot_Spades_K_dot_hide_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K dot_hide");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide")); });
} else {
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_hide"));
}}

public void dot_Spades_K_dot_silver_static()
{
Log.Info("Sending event dot_Spades_K dot_silver_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
		}

public void dot_Spades_K_dot_silver_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K dot_silver_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static")); });
} else {
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver_static"));
}}

public void dot_Spades_K_gift_active_static()
{
Log.Info("Sending event dot_Spades_K gift_active_static");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
		}

public void dot_Spades_K_gift_active_static_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K gift_active_static");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static")); });
} else {
	// Direct send of gift_active_static to _dot_Spades_K on the current thread, skipping both the
	// log and the marshaller.
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active_static"));
}}

public void dot_Spades_K_dot_silver()
{
Log.Info("Sending event dot_Spades_K dot_silver");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
		}

public void dot_Spades_K_dot_silver_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K dot_silver");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver")); });
} else {
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_silver"));
}}

public void dot_Spades_K_gift_active()
{
Log.Info("Sending event dot_Spades_K gift_active");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
		}

public void dot_Spades_K_gift_active_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K gift_active");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active")); });
} else {
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_active"));
}}

public void dot_Spades_K_gift_basic()
{
Log.Info("Sending event dot_Spades_K gift_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
		}

public void dot_Spades_K_gift_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K gift_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic")); });
} else {
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gift_basic"));
}}

/// <summary>
/// Last plain method: dot_basic for _dot_Spades_K, following the same log-then-MarshalAsync order
/// as every other plain method in this file.
/// </summary>
public void dot_Spades_K_dot_basic()
{
Log.Info("Sending event dot_Spades_K dot_basic");

ContextMarshaller.MarshalAsync(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
		}

public void dot_Spades_K_dot_basic_Sync(bool marshal=true)
{
if(marshal) {
Log.Info("Sending event dot_Spades_K dot_basic");
	ContextMarshaller.Marshal(
		Game,
		delegate { _dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic")); });
} else {
	// Final direct path of the file. As in each _Sync method, this branch is the only place
	// SendEvent runs without going through ContextMarshaller.
	_dot_Spades_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dot_basic"));
}}
    }
}
