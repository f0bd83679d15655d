/*
 * Sends named string events to the StateMachine of the node fields _dot_Clubs_8, _dot_Spades_8,
 * _dot_Diamonds_7, _dot_Hearts_7, _dot_Clubs_7 and _dot_Spades_7, one method per node and event
 * name. Methods come in pairs. The plain one always logs and hands a delegate to
 * ContextMarshaller.MarshalAsync. The _Sync one logs and uses ContextMarshaller.Marshal, or, when
 * marshal is false, sends directly on the calling thread without logging. Every send wraps a new
 * ParamEvent<string> carrying the event name, the only shared state is Game and the node fields,
 * and no call order is enforced here.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarViewBase : Pulse.Scene.Node
	{
    	/// <summary>
    	/// With marshal at its default of true, this logs and then passes a delegate to
    	/// ContextMarshaller.Marshal with Game as the first argument; with false it skips both and
    	/// sends straight from the calling thread. The string is all that tells the events apart,
    	/// so a misspelled name sends a different event rather than failing here.
    	/// </summary>
    	public void dot_Clubs_8_dot_silver_Sync(bool marshal = true) {
    		if(marshal) {
    			// Logging happens on the marshalled branch only, so direct sends through the else
    			// branch leave no Info entry. Log.Info gets null as its second argument in every
    			// call in this file.
    			Log.Info("Sending event dot_Clubs_8 dot_silver", null);
    			// The lambda captures this, so _dot_Clubs_8 and its StateMachine are read when the
    			// delegate runs, not when this method is called; if the field is reassigned in
    			// between, the new node gets the event. The ParamEvent is built at that same
    			// moment.
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    		} else {
    			// Direct path: the event is built and sent on the caller's thread, and nothing
    			// here checks which thread or context that is. A null _dot_Clubs_8 throws
    			// NullReferenceException straight to the caller.
    			_dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
    		}
    	}
    	/// <summary>
    	/// Plain counterpart of the _Sync method: it logs unconditionally, hands the delegate to
    	/// ContextMarshaller.MarshalAsync and returns void, discarding whatever MarshalAsync
    	/// returns, so the caller gets no handle to learn when the event reaches the state machine.
    	/// </summary>
    	public void dot_Clubs_8_gift_active() {
    		// The entry is written before the delegate is handed over, so it records that a send
    		// was requested, not that the state machine handled it.
    		Log.Info("Sending event dot_Clubs_8 gift_active", null);
    		// Each call builds its own ParamEvent inside the lambda; calling this twice sends
    		// gift_active twice, since nothing here skips repeats or looks at the machine's
    		// current state.
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    	}
    	/// <summary>
    	/// A bare call such as dot_Clubs_8_gift_active_Sync() takes the marshalled branch because
    	/// marshal defaults to true.
    	/// </summary>
    	public void dot_Clubs_8_gift_active_Sync(bool marshal = true) {
    		if(marshal) {
    			// This log text is identical to the one in dot_Clubs_8_gift_active, so the log
    			// alone does not show whether Marshal or MarshalAsync carried the event.
    			Log.Info("Sending event dot_Clubs_8 gift_active", null);
    			// The only difference from the plain method's line is which ContextMarshaller
    			// method is called; Game and the delegate are the same.
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    		} else {
    			// Same event, sent immediately and without a log entry.
    			_dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
    		}
    	}
    	/// <summary>
    	/// The event name appears twice, in the log text and in the lambda; editing one without the
    	/// other makes the log report an event that was not sent.
    	/// </summary>
    	public void dot_Clubs_8_gift_basic() {
    		Log.Info("Sending event dot_Clubs_8 gift_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    	}
    	/// <summary>
    	/// Shares its log text with dot_Clubs_8_gift_basic, but only this method can bypass
    	/// ContextMarshaller.
    	/// </summary>
    	public void dot_Clubs_8_gift_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_8 gift_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    		} else {
    			// Without the marshaller there is no closure either: _dot_Clubs_8 is read here, at
    			// call time, and SendEvent is called before this method returns.
    			_dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
    		}
    	}
    	/// <summary>
    	/// Together with its _Sync form, this gives three routes for dot_basic to _dot_Clubs_8:
    	/// MarshalAsync, Marshal, or a direct call.
    	/// </summary>
    	public void dot_Clubs_8_dot_basic() {
    		Log.Info("Sending event dot_Clubs_8 dot_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    	}
    	public void dot_Clubs_8_dot_basic_Sync(bool marshal = true) {
    		// Example: dot_Clubs_8_dot_basic_Sync() logs and marshals, while
    		// dot_Clubs_8_dot_basic_Sync(false) does neither and sends at once.
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_8 dot_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    		} else {
    			_dot_Clubs_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
    		}
    	}
    	/// <summary>
    	/// Methods from here target _dot_Spades_8. Only the field in the lambda differs from the
    	/// _dot_Clubs_8 methods, so adding a node means changing the field, the log text and the
    	/// event string together.
    	/// </summary>
    	public void dot_Spades_8_dot_hide() {
    		Log.Info("Sending event dot_Spades_8 dot_hide", null);
    		// Every ContextMarshaller call in this file passes the same Game member, whichever
    		// node the event is meant for.
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    	}
    	public void dot_Spades_8_dot_hide_Sync(bool marshal = true) {
    		// As in every _Sync method here, the branch is chosen per call, so one caller can mix
    		// marshalled and direct sends to the same node.
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 dot_hide", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    		} else {
    			// A direct send and an earlier marshalled send to _dot_Spades_8 are not ordered
    			// against each other by anything in this code.
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
    		}
    	}
    	/// <summary>
    	/// dot_silver_static and dot_silver are separate strings, so the state machine receives
    	/// them as distinct events; this code does not relate the two.
    	/// </summary>
    	public void dot_Spades_8_dot_silver_static() {
    		Log.Info("Sending event dot_Spades_8 dot_silver_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    	}
    	/// <summary>
    	/// Marshalled or direct, the same ParamEvent&lt;string&gt; type and value are sent.
    	/// </summary>
    	public void dot_Spades_8_dot_silver_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 dot_silver_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    		} else {
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
    		}
    	}
    	/// <summary>
    	/// gift_active_static is handled like dot_silver_static: it is its own string, sent with no
    	/// check against gift_active.
    	/// </summary>
    	public void dot_Spades_8_gift_active_static() {
    		Log.Info("Sending event dot_Spades_8 gift_active_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    	}
    	/// <summary>
    	/// With marshal false, this method touches only _dot_Spades_8 and never Game or Log.
    	/// </summary>
    	public void dot_Spades_8_gift_active_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 gift_active_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    		} else {
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
    		}
    	}
    	/// <summary>
    	/// The same dot_silver string goes to other nodes through their own methods; which node's
    	/// field is used depends only on which method is called.
    	/// </summary>
    	public void dot_Spades_8_dot_silver() {
    		Log.Info("Sending event dot_Spades_8 dot_silver", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    	}
    	public void dot_Spades_8_dot_silver_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 dot_silver", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    		} else {
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
    		}
    	}
    	/// <summary>
    	/// Method names are the node field name without the leading underscore followed by the
    	/// event string, so dot_Spades_8_gift_active sends gift_active to _dot_Spades_8.
    	/// </summary>
    	public void dot_Spades_8_gift_active() {
    		Log.Info("Sending event dot_Spades_8 gift_active", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    	}
    	/// <summary>
    	/// The _Sync suffix marks the variant that takes the marshal flag.
    	/// </summary>
    	public void dot_Spades_8_gift_active_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 gift_active", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    		} else {
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
    		}
    	}
    	/// <summary>
    	/// The method takes no parameters and returns nothing, so callers pick the node and event
    	/// only by choosing the method.
    	/// </summary>
    	public void dot_Spades_8_gift_basic() {
    		Log.Info("Sending event dot_Spades_8 gift_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    	}
    	public void dot_Spades_8_gift_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 gift_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    		} else {
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
    		}
    	}
    	/// <summary>
    	/// The marshalled delegate still reads _dot_Spades_8 when it runs, so if the node is
    	/// swapped out before then, its replacement receives dot_basic instead.
    	/// </summary>
    	public void dot_Spades_8_dot_basic() {
    		Log.Info("Sending event dot_Spades_8 dot_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    	}
    	/// <summary>
    	/// Example: dot_Spades_8_dot_basic_Sync(true) behaves like the default call; only an
    	/// explicit false changes the path.
    	/// </summary>
    	public void dot_Spades_8_dot_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_8 dot_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    		} else {
    			_dot_Spades_8.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
    		}
    	}
    	/// <summary>
    	/// Methods for _dot_Diamonds_7 start here, sending the same event names in the same order
    	/// as for _dot_Spades_8.
    	/// </summary>
    	public void dot_Diamonds_7_dot_hide() {
    		Log.Info("Sending event dot_Diamonds_7 dot_hide", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    	}
    	/// <summary>
    	/// If _dot_Diamonds_7 is null, the marshalled branch only throws when the delegate runs,
    	/// while the direct branch throws inside this call.
    	/// </summary>
    	public void dot_Diamonds_7_dot_hide_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 dot_hide", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
    		}
    	}
    	/// <summary>
    	/// The static variant is sent to _dot_Diamonds_7 independently of dot_silver; sending one
    	/// does not send the other.
    	/// </summary>
    	public void dot_Diamonds_7_dot_silver_static() {
    		Log.Info("Sending event dot_Diamonds_7 dot_silver_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    	}
    	public void dot_Diamonds_7_dot_silver_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 dot_silver_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
    		}
    	}
    	/// <summary>
    	/// Each plain method here returns as soon as MarshalAsync returns, whatever the state
    	/// machine is doing.
    	/// </summary>
    	public void dot_Diamonds_7_gift_active_static() {
    		Log.Info("Sending event dot_Diamonds_7 gift_active_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    	}
    	public void dot_Diamonds_7_gift_active_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 gift_active_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
    		}
    	}
    	/// <summary>
    	/// The log is written on every call, even if the node is already in the state this event
    	/// leads to, because this code never reads the machine's state.
    	/// </summary>
    	public void dot_Diamonds_7_dot_silver() {
    		Log.Info("Sending event dot_Diamonds_7 dot_silver", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    	}
    	public void dot_Diamonds_7_dot_silver_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 dot_silver", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
    		}
    	}
    	/// <summary>
    	/// Changing this event string alone leaves the method name and log text describing
    	/// gift_active while another event is sent.
    	/// </summary>
    	public void dot_Diamonds_7_gift_active() {
    		Log.Info("Sending event dot_Diamonds_7 gift_active", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    	}
    	public void dot_Diamonds_7_gift_active_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 gift_active", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
    		}
    	}
    	/// <summary>
    	/// As with every plain method, the string is constant, so the event carries no per-call
    	/// data.
    	/// </summary>
    	public void dot_Diamonds_7_gift_basic() {
    		Log.Info("Sending event dot_Diamonds_7 gift_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    	}
    	public void dot_Diamonds_7_gift_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 gift_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
    		}
    	}
    	/// <summary>
    	/// Last _dot_Diamonds_7 method pair; its direct branch is the only way in this pair to send
    	/// without logging.
    	/// </summary>
    	public void dot_Diamonds_7_dot_basic() {
    		Log.Info("Sending event dot_Diamonds_7 dot_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    	}
    	public void dot_Diamonds_7_dot_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Diamonds_7 dot_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    		} else {
    			_dot_Diamonds_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
    		}
    	}
    	/// <summary>
    	/// Methods for _dot_Hearts_7 repeat the seven-event sequence used for _dot_Spades_8 and
    	/// _dot_Diamonds_7.
    	/// </summary>
    	public void dot_Hearts_7_dot_hide() {
    		Log.Info("Sending event dot_Hearts_7 dot_hide", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    	}
    	/// <summary>
    	/// Passing false skips Game and ContextMarshaller entirely, so this branch still works on
    	/// Game's value only through nothing: it never reads it.
    	/// </summary>
    	public void dot_Hearts_7_dot_hide_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 dot_hide", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
    		}
    	}
    	/// <summary>
    	/// Sends dot_silver_static to _dot_Hearts_7 only; other nodes are left unchanged by this
    	/// call.
    	/// </summary>
    	public void dot_Hearts_7_dot_silver_static() {
    		Log.Info("Sending event dot_Hearts_7 dot_silver_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    	}
    	public void dot_Hearts_7_dot_silver_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 dot_silver_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
    		}
    	}
    	/// <summary>
    	/// Any exception from SendEvent surfaces wherever ContextMarshaller runs the delegate, not
    	/// necessarily in this method.
    	/// </summary>
    	public void dot_Hearts_7_gift_active_static() {
    		Log.Info("Sending event dot_Hearts_7 gift_active_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    	}
    	public void dot_Hearts_7_gift_active_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 gift_active_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
    		}
    	}
    	/// <summary>
    	/// Each call allocates a new ParamEvent and a new delegate, even for repeated sends of the
    	/// same event.
    	/// </summary>
    	public void dot_Hearts_7_dot_silver() {
    		Log.Info("Sending event dot_Hearts_7 dot_silver", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    	}
    	public void dot_Hearts_7_dot_silver_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 dot_silver", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
    		}
    	}
    	/// <summary>
    	/// Repeated calls are not merged: three calls send gift_active three times.
    	/// </summary>
    	public void dot_Hearts_7_gift_active() {
    		Log.Info("Sending event dot_Hearts_7 gift_active", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    	}
    	public void dot_Hearts_7_gift_active_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 gift_active", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
    		}
    	}
    	/// <summary>
    	/// The log text and the event string must stay identical for the log to match what is sent.
    	/// </summary>
    	public void dot_Hearts_7_gift_basic() {
    		Log.Info("Sending event dot_Hearts_7 gift_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    	}
    	public void dot_Hearts_7_gift_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 gift_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
    		}
    	}
    	/// <summary>
    	/// Last _dot_Hearts_7 event; the _Sync form below offers the same three routes as for the
    	/// other nodes.
    	/// </summary>
    	public void dot_Hearts_7_dot_basic() {
    		Log.Info("Sending event dot_Hearts_7 dot_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    	}
    	public void dot_Hearts_7_dot_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Hearts_7 dot_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    		} else {
    			_dot_Hearts_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
    		}
    	}
    	/// <summary>
    	/// Methods for _dot_Clubs_7 follow the same seven events as the previous three nodes.
    	/// </summary>
    	public void dot_Clubs_7_dot_hide() {
    		Log.Info("Sending event dot_Clubs_7 dot_hide", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    	}
    	public void dot_Clubs_7_dot_hide_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 dot_hide", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
    		}
    	}
    	/// <summary>
    	/// The static event string is separate from dot_silver, so the two are distinct events for
    	/// _dot_Clubs_7 as well.
    	/// </summary>
    	public void dot_Clubs_7_dot_silver_static() {
    		Log.Info("Sending event dot_Clubs_7 dot_silver_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    	}
    	public void dot_Clubs_7_dot_silver_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 dot_silver_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
    		}
    	}
    	/// <summary>
    	/// The field _dot_Clubs_7 is read inside the lambda, so its value at run time decides which
    	/// node receives the event.
    	/// </summary>
    	public void dot_Clubs_7_gift_active_static() {
    		Log.Info("Sending event dot_Clubs_7 gift_active_static", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    	}
    	public void dot_Clubs_7_gift_active_static_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 gift_active_static", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
    		}
    	}
    	/// <summary>
    	/// Sending dot_silver here does not send dot_silver_static; callers needing both call both
    	/// methods.
    	/// </summary>
    	public void dot_Clubs_7_dot_silver() {
    		Log.Info("Sending event dot_Clubs_7 dot_silver", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    	}
    	public void dot_Clubs_7_dot_silver_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 dot_silver", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
    		}
    	}
    	/// <summary>
    	/// Plain method: it always logs, and the event goes only through MarshalAsync.
    	/// </summary>
    	public void dot_Clubs_7_gift_active() {
    		Log.Info("Sending event dot_Clubs_7 gift_active", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    	}
    	public void dot_Clubs_7_gift_active_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 gift_active", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
    		}
    	}
    	/// <summary>
    	/// A wrong string here changes only what _dot_Clubs_7 receives; the other nodes' methods
    	/// are unaffected.
    	/// </summary>
    	public void dot_Clubs_7_gift_basic() {
    		Log.Info("Sending event dot_Clubs_7 gift_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    	}
    	public void dot_Clubs_7_gift_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 gift_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
    		}
    	}
    	/// <summary>
    	/// Last _dot_Clubs_7 event pair; with marshal false, the _Sync form below sends without
    	/// logging.
    	/// </summary>
    	public void dot_Clubs_7_dot_basic() {
    		Log.Info("Sending event dot_Clubs_7 dot_basic", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    	}
    	public void dot_Clubs_7_dot_basic_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Clubs_7 dot_basic", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
    		} else {
    			_dot_Clubs_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
    		}
    	}
    	/// <summary>
    	/// _dot_Spades_7 gets only dot_hide in this file, in both plain and _Sync forms.
    	/// </summary>
    	public void dot_Spades_7_dot_hide() {
    		Log.Info("Sending event dot_Spades_7 dot_hide", null);
    		ContextMarshaller.MarshalAsync(Game, () => _dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    	}
    	/// <summary>
    	/// The default true path logs and marshals, just like the plain method above, except that
    	/// it uses Marshal instead of MarshalAsync.
    	/// </summary>
    	public void dot_Spades_7_dot_hide_Sync(bool marshal = true) {
    		if(marshal) {
    			Log.Info("Sending event dot_Spades_7 dot_hide", null);
    			ContextMarshaller.Marshal(Game, () => _dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
    		} else {
    			// This direct send has no log and no marshalling, and a null _dot_Spades_7 throws
    			// here in the caller.
    			_dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
    		}
    	}

	}
}
