/*
 * Forwards named string events to three state machines held by this view: the enemy states, the
 * ship glow controller and the lighthouse animation states. Every method builds a fresh
 * ParamEvent<string> whose payload is a fixed literal and hands it to the matching
 * StateMachine.SendEvent, logging the event text first on the marshalled paths. Methods without a
 * suffix route the send through ContextMarshaller.MarshalAsync with Game. The _Sync variants route
 * it through ContextMarshaller.Marshal, or, when called with marshal set to false, send directly
 * on the caller's thread without logging. No method here checks current state or enforces a call
 * order; each one just forwards its single event.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;


public partial class RedBeardTreasuremap_0ViewBase : Node
{
    /// <summary>
    /// With no argument, marshal is true and the send goes through ContextMarshaller.Marshal with
    /// Game. Passing false skips both the marshaller and the log line, so the event is sent
    /// synchronously on whatever thread made the call.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_3_default_Sync(bool marshal=true)
    {
	    // The flag only picks the route; both branches send the same literal to the same state
	    // machine, so the machine receives the same event either way.
	    if (marshal) {
            // The log text is the method name with the underscore between the field name and the
            // event replaced by a space, which makes a log line easy to map back to its caller.
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_3_default");
            // The lambda reads _enemyController_6enemyStates when the marshaller invokes it, not
            // when this method runs, so if the field were reassigned in between, the newer
            // instance would get the event.
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_3_default")));
	    } else {
	    	// Direct branch: no log entry is written here, so events sent with marshal false leave
	    	// nothing in the log for tracing.
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_3_default"));
        }
    }

    /// <summary>
    /// Unsuffixed form: it always marshals, using MarshalAsync rather than the Marshal used by the
    /// matching _Sync method, and it offers no direct path.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_hide()
    {
        // The entry is written before the send is handed off, so it appears whether or not the
        // delegated SendEvent later succeeds.
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_hide");
        // Each invocation of the lambda builds its own ParamEvent, so no event object is shared
        // between calls or between the two entry points.
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_hide")));
    }

    /// <summary>
    /// Pairs with enemyController_6enemyStates_enemyStates_4_hide; both send enemyStates_4_hide, so
    /// the state machine cannot tell which entry point was used.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_hide_Sync(bool marshal=true)
    {
	    // True logs and marshals through Marshal; false calls SendEvent at once without logging.
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_hide");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_hide")));
	    } else {
	    	// The field is dereferenced here immediately, so a null _enemyController_6enemyStates
	    	// fails in this call rather than inside the marshaller.
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_hide"));
        }
    }

    /// <summary>
    /// The damage_0, damage_1 and damage_2 events are separate literals; no method takes an amount,
    /// so a caller picks the event by picking the method.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_damage_2()
    {
        // Log text and event literal are each written out twice; renaming the event means changing
        // both strings here and in the _Sync variant.
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_2")));
    }

    /// <summary>
    /// Only the marshaller call distinguishes this branch from the unsuffixed twin, which uses
    /// MarshalAsync.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_damage_2_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_2")));
	    } else {
	    	// Skips ContextMarshaller, so SendEvent runs on the calling thread before this method
	    	// returns.
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_2"));
        }
    }

    /// <summary>
    /// Sends enemyStates_4_damage_0; the numeric parts are fixed in the literal and are not
    /// computed from any argument or field.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_damage_0()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_0")));
    }

    /// <summary>
    /// The true default keeps call sites that pass no argument on the marshalled path.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_damage_0_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_0")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_0"));
        }
    }

    /// <summary>
    /// Fire form for enemyStates_4_damage_1; nothing here checks the machine's current state before
    /// sending.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_damage_1()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_1")));
    }

    /// <summary>
    /// Any exception from SendEvent on the direct branch propagates straight to the caller, since
    /// nothing here catches it.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_damage_1_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_1")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_damage_1"));
        }
    }

    /// <summary>
    /// Last of the enemyStates_4 set, which holds hide, three damage events and default.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_default()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_default");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_default")));
    }

    /// <summary>
    /// Same shape as every _Sync method here: log and Marshal when marshal is true, otherwise a
    /// bare SendEvent.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_4_default_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_4_default");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_default")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_4_default"));
        }
    }

    /// <summary>
    /// The enemyStates_1 group repeats the five events of the enemyStates_4 set with a different
    /// number in the literal; only the strings change between the groups.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_damage_1()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_1")));
    }

    /// <summary>
    /// Mirrors the damage_1 method above, swapping MarshalAsync for Marshal on the logged branch.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_damage_1_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_1")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_1"));
        }
    }

    /// <summary>
    /// Sends enemyStates_1_hide to the same _enemyController_6enemyStates machine as the
    /// enemyStates_4 events; every numbered group shares that one field.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_hide()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_hide");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_hide")));
    }

    public void enemyController_6enemyStates_enemyStates_1_hide_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_hide");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_hide")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_hide"));
        }
    }

    /// <summary>
    /// The log line is written on the caller's thread, before the marshaller is involved.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_damage_2()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_2")));
    }

    public void enemyController_6enemyStates_enemyStates_1_damage_2_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_2")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_2"));
        }
    }

    /// <summary>
    /// Fire form for enemyStates_1_damage_0; the method returns nothing, so a caller gets no result
    /// back from the state machine.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_damage_0()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_0")));
    }

    public void enemyController_6enemyStates_enemyStates_1_damage_0_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_0")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_damage_0"));
        }
    }

    /// <summary>
    /// Closes the enemyStates_1 set with its default event.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_default()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_default");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_default")));
    }

    /// <summary>
    /// The marshalled and direct branches differ in logging as well as in threading; only the
    /// marshalled one records the event.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_1_default_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_1_default");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_default")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_1_default"));
        }
    }

    /// <summary>
    /// The enemyStates_2 group lists the three damage events first, then hide and default; the
    /// order of methods here has no effect on behaviour.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_2_damage_0()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_0")));
    }

    public void enemyController_6enemyStates_enemyStates_2_damage_0_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_0")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_0"));
        }
    }

    /// <summary>
    /// Fire form for enemyStates_2_damage_1, logged and then handed to MarshalAsync with Game.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_2_damage_1()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_1")));
    }

    /// <summary>
    /// Callers can write marshal: false as a named argument to make the direct path clear at the
    /// call site.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_2_damage_1_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_1")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_1"));
        }
    }

    public void enemyController_6enemyStates_enemyStates_2_damage_2()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_2")));
    }

    public void enemyController_6enemyStates_enemyStates_2_damage_2_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_2")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_damage_2"));
        }
    }

    /// <summary>
    /// Sends enemyStates_2_hide; like the other hide events it is a plain literal with no extra
    /// data.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_2_hide()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_hide");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_hide")));
    }

    /// <summary>
    /// Optional parameter defaults are compiled into each call site, so changing the true default
    /// here only affects callers once they are rebuilt.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_2_hide_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_hide");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_hide")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_hide"));
        }
    }

    public void enemyController_6enemyStates_enemyStates_2_default()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_default");
        // Game is evaluated when this method runs and is passed as an argument, whereas the state
        // machine field is read later inside the lambda.
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_default")));
    }

    public void enemyController_6enemyStates_enemyStates_2_default_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_2_default");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_default")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_2_default"));
        }
    }

    /// <summary>
    /// enemyStates_destoyed carries no group number, unlike the numbered damage, hide and default
    /// events, yet it goes to the same enemyStates machine.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_destoyed()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_destoyed");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_destoyed")));
    }

    /// <summary>
    /// Both entry points must keep identical literals, or they would send different events.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_destoyed_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_destoyed");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_destoyed")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_destoyed"));
        }
    }

    /// <summary>
    /// enemyStates_base is also unnumbered; as with every event here, nothing but its name is sent.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_base()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_base");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_base")));
    }

    /// <summary>
    /// The marshalled branch's lambda captures this, so the view stays reachable for as long as the
    /// marshaller holds the delegate.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_base_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_base");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_base")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_base"));
        }
    }

    /// <summary>
    /// The enemyStates_0 group follows the same five-event pattern, listing damage_2 and hide
    /// before damage_0, damage_1 and default.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_0_damage_2()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_2")));
    }

    public void enemyController_6enemyStates_enemyStates_0_damage_2_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_2")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_2"));
        }
    }

    public void enemyController_6enemyStates_enemyStates_0_hide()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_hide");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_hide")));
    }

    /// <summary>
    /// Sends enemyStates_0_hide; each numbered group has its own hide literal, and this method
    /// sends only the one numbered 0.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_0_hide_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_hide");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_hide")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_hide"));
        }
    }

    public void enemyController_6enemyStates_enemyStates_0_damage_0()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_0")));
    }

    /// <summary>
    /// The direct branch runs SendEvent before returning; the timing of the marshalled branch
    /// depends on ContextMarshaller.Marshal.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_0_damage_0_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_0")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_0"));
        }
    }

    public void enemyController_6enemyStates_enemyStates_0_damage_1()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_1")));
    }

    public void enemyController_6enemyStates_enemyStates_0_damage_1_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_1")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_damage_1"));
        }
    }

    /// <summary>
    /// Last enemyStates event; every method after this one targets a different field's state
    /// machine.
    /// </summary>
    public void enemyController_6enemyStates_enemyStates_0_default()
    {
        Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_default");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_default")));
    }

    public void enemyController_6enemyStates_enemyStates_0_default_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6enemyStates enemyStates_0_default");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_default")));
	    } else {
	    	_enemyController_6enemyStates.StateMachine.SendEvent (new ParamEvent<string> ("enemyStates_0_default"));
        }
    }

    /// <summary>
    /// The target switches to _enemyController_6shipGlowController, so these events go through a
    /// different field's StateMachine than the enemyStates methods above.
    /// </summary>
    public void enemyController_6shipGlowController_shipGlowController_hide_anim()
    {
        Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_hide_anim")));
    }

    public void enemyController_6shipGlowController_shipGlowController_hide_anim_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_hide_anim")));
	    } else {
	    	_enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_hide_anim"));
        }
    }

    /// <summary>
    /// show_anim and show are distinct literals; which one a caller sends is fixed by the method
    /// chosen.
    /// </summary>
    public void enemyController_6shipGlowController_shipGlowController_show_anim()
    {
        Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_show_anim")));
    }

    /// <summary>
    /// Marshalled branch for show_anim; the unsuffixed version above differs only by using
    /// MarshalAsync.
    /// </summary>
    public void enemyController_6shipGlowController_shipGlowController_show_anim_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_show_anim")));
	    } else {
	    	_enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_show_anim"));
        }
    }

    public void enemyController_6shipGlowController_shipGlowController_show()
    {
        Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_show");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_show")));
    }

    /// <summary>
    /// Sends shipGlowController_show, not show_anim; the two names differ only by suffix, so check
    /// which one a caller needs.
    /// </summary>
    public void enemyController_6shipGlowController_shipGlowController_show_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_show");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_show")));
	    } else {
	    	_enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_show"));
        }
    }

    /// <summary>
    /// shipGlowController_empty is sent like any other literal; the method attaches no data beyond
    /// the name.
    /// </summary>
    public void enemyController_6shipGlowController_shipGlowController_empty()
    {
        Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_empty");
        ContextMarshaller.MarshalAsync (Game, 
            () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_empty")));
    }

    public void enemyController_6shipGlowController_shipGlowController_empty_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event enemyController_6shipGlowController shipGlowController_empty");
            ContextMarshaller.Marshal (Game, 
                () => _enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_empty")));
	    } else {
	    	_enemyController_6shipGlowController.StateMachine.SendEvent (new ParamEvent<string> ("shipGlowController_empty"));
        }
    }

    /// <summary>
    /// The lighthouse events go to _lighthouseAnimStates and, unlike the enemyStates_ and
    /// shipGlowController_ literals, carry no prefix naming their machine.
    /// </summary>
    public void lighthouseAnimStates_lighthouse_off()
    {
        Log.Info ("Sending event lighthouseAnimStates lighthouse_off");
        ContextMarshaller.MarshalAsync (Game, 
            () => _lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_off")));
    }

    /// <summary>
    /// With marshal false, lighthouse_off reaches _lighthouseAnimStates without a log line.
    /// </summary>
    public void lighthouseAnimStates_lighthouse_off_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event lighthouseAnimStates lighthouse_off");
            ContextMarshaller.Marshal (Game, 
                () => _lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_off")));
	    } else {
	    	_lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_off"));
        }
    }

    public void lighthouseAnimStates_lighthouse_anim()
    {
        Log.Info ("Sending event lighthouseAnimStates lighthouse_anim");
        ContextMarshaller.MarshalAsync (Game, 
            () => _lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_anim")));
    }

    /// <summary>
    /// Makes the same choice between Marshal and a direct SendEvent as every _Sync method, applied
    /// to lighthouse_anim.
    /// </summary>
    public void lighthouseAnimStates_lighthouse_anim_Sync(bool marshal=true)
    {
	    if (marshal) {
            Log.Info ("Sending event lighthouseAnimStates lighthouse_anim");
            ContextMarshaller.Marshal (Game, 
                () => _lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_anim")));
	    } else {
	    	_lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_anim"));
        }
    }

    /// <summary>
    /// Like the other unsuffixed methods, this logs lighthouse_on and passes the send to
    /// MarshalAsync with Game as the context.
    /// </summary>
    public void lighthouseAnimStates_lighthouse_on()
    {
        Log.Info ("Sending event lighthouseAnimStates lighthouse_on");
        ContextMarshaller.MarshalAsync (Game, 
            () => _lighthouseAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("lighthouse_on")));
    }

}


}
