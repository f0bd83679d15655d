/*
 * Sends named string events to four state machines on this node, reached through the fields
 * _mapScript, _tooltipPrize, _wheelStates and _tooltipsWheel. Each public method is named after
 * its target field and the event it sends. The event travels as a new
 * Pulse.Events.ParamEvent<string> whose value is exactly that name. Most events come in a pair: a
 * plain method that logs and hands the send to Pulse.ContextMarshaller.MarshalAsync with Game, and
 * a _Sync method that either logs and uses ContextMarshaller.Marshal with Game, or, when its flag
 * is false, calls SendEvent directly without logging. These methods keep no state of their own
 * beyond those fields and need no set call order; whether an event is accepted is left to the
 * state machine that receives it.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_3ViewBase:Pulse.Scene.Node
    {
    /// <summary>
    /// Sends "mapScript_step_5_6" to _mapScript's state machine. Because marshal defaults to true,
    /// a bare call takes the logged, Game-marshalled branch. The event string, the log text and the
    /// method name must be changed together, since nothing in the code ties them to one another.
    /// </summary>
    public void mapScript_mapScript_step_5_6_Sync(bool marshal = true)
    {
        // The flag lets a caller that already runs where Game's work is handled skip the
        // marshalling step. The code never checks which thread or context it is running on, so
        // that choice rests entirely with the caller.
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_5_6");
            // The lambda captures this, not the current state machine object, so _mapScript is
            // read only when the delegate runs. If the field has been reassigned by then, the
            // event goes to the new machine; if it is null, the NullReferenceException is thrown
            // inside the marshalled delegate.
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_5_6")));
        }
        else
        {
            // This branch writes no log entry, so unmarshalled sends leave no trace in the log.
            // Any exception from SendEvent propagates straight to the caller of this method.
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_5_6"));
        }
    }

    /// <summary>
    /// Plain counterpart of the _Sync method below. It always logs and always goes through
    /// MarshalAsync, with no option to send inline on the caller's thread.
    /// </summary>
    public void mapScript_mapScript_step_2_3()
    {
        Log.Info("Sending event mapScript mapScript_step_2_3");
        // Any value MarshalAsync returns is dropped, so this method gives the caller nothing to
        // await or inspect. It returns as soon as MarshalAsync returns.
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_2_3")));
    }

    /// <summary>
    /// Example: mapScript_mapScript_step_2_3_Sync(false) skips both the log line and the marshaller
    /// and calls _mapScript.StateMachine.SendEvent with "mapScript_step_2_3" at once. With the
    /// default true, it logs first and then passes the same send to Marshal.
    /// </summary>
    public void mapScript_mapScript_step_2_3_Sync(bool marshal = true)
    {
        if (marshal)
        {
            // The log line is written on the caller's thread before marshalling starts, so the
            // entry appears even if the send later fails or never runs.
            Log.Info("Sending event mapScript mapScript_step_2_3");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_2_3")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_2_3"));
        }
    }

    /// <summary>
    /// Method names are the field prefix, an underscore, then the event string. For example,
    /// mapScript_mapScript_step_island splits into the mapScript machine and the event
    /// "mapScript_step_island", which is why the prefix appears twice.
    /// </summary>
    public void mapScript_mapScript_step_island()
    {
        Log.Info("Sending event mapScript mapScript_step_island");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_island")));
    }

    /// <summary>
    /// Both branches send the identical event. They differ only in the log entry and in whether
    /// ContextMarshaller is involved at all.
    /// </summary>
    public void mapScript_mapScript_step_island_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_island");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_island")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_island"));
        }
    }

    /// <summary>
    /// The step_static_N events, here with N = 7, are separate strings sent to the same machine,
    /// and each has its own pair of methods. Adding another N means copying a pair and changing the
    /// string in all five places it occurs: two in the plain method and three in the _Sync one.
    /// </summary>
    public void mapScript_mapScript_step_static_7()
    {
        Log.Info("Sending event mapScript mapScript_step_static_7");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_7")));
    }

    /// <summary>
    /// Every call, on either branch, builds a fresh ParamEvent, so no event object is shared or
    /// reused between sends.
    /// </summary>
    public void mapScript_mapScript_step_static_7_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_7");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_7")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_7"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_6" to _mapScript through MarshalAsync after logging. This is a
    /// separate event from "mapScript_step_static_6_chest", which has its own pair further down.
    /// </summary>
    public void mapScript_mapScript_step_static_6()
    {
        Log.Info("Sending event mapScript mapScript_step_static_6");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_6")));
    }

    /// <summary>
    /// Unlike the plain method, the marshalled branch here uses Marshal rather than MarshalAsync.
    /// That is the only difference between the two logged paths for this event.
    /// </summary>
    public void mapScript_mapScript_step_static_6_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_6");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_6")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_6"));
        }
    }

    public void mapScript_mapScript_step_static_5()
    {
        Log.Info("Sending event mapScript mapScript_step_static_5");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_5")));
    }

    /// <summary>
    /// The default marshal = true means existing callers that pass no argument get the logged,
    /// marshalled send. Changing that default would silently switch them to the direct, unlogged
    /// call.
    /// </summary>
    public void mapScript_mapScript_step_static_5_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_5");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_5")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_5"));
        }
    }

    public void mapScript_mapScript_step_static_4()
    {
        Log.Info("Sending event mapScript mapScript_step_static_4");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_4")));
    }

    public void mapScript_mapScript_step_static_4_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_4");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_4")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_4"));
        }
    }

    /// <summary>
    /// The string passed to the state machine is a literal in each method. Renaming an event in the
    /// state machine definition therefore needs a matching edit here, or the machine will receive a
    /// name it does not know.
    /// </summary>
    public void mapScript_mapScript_step_static_3()
    {
        Log.Info("Sending event mapScript mapScript_step_static_3");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_3")));
    }

    public void mapScript_mapScript_step_static_3_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_3");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_3")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_3"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_2". It shares the step_static_2 prefix with
    /// "mapScript_step_static_2_chest", but to this code the two are unrelated, distinct strings.
    /// </summary>
    public void mapScript_mapScript_step_static_2()
    {
        Log.Info("Sending event mapScript mapScript_step_static_2");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_2")));
    }

    public void mapScript_mapScript_step_static_2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_2");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_2")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_2"));
        }
    }

    /// <summary>
    /// Same plain pattern with the event "mapScript_step_static_1": log first, then queue the send
    /// on Game through MarshalAsync.
    /// </summary>
    public void mapScript_mapScript_step_static_1()
    {
        Log.Info("Sending event mapScript mapScript_step_static_1");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_1")));
    }

    public void mapScript_mapScript_step_static_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_1");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_1")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_1"));
        }
    }

    /// <summary>
    /// "mapScript_step_3_4", like the other step_A_B events, is only a string to this code. Whether
    /// _mapScript acts on it in its current state is up to the state machine, and any value
    /// SendEvent returns is ignored here.
    /// </summary>
    public void mapScript_mapScript_step_3_4()
    {
        Log.Info("Sending event mapScript mapScript_step_3_4");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_3_4")));
    }

    public void mapScript_mapScript_step_3_4_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_3_4");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_3_4")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_3_4"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_6_7". Callers that need several steps in sequence must make the calls
    /// themselves; this method sends exactly one event per call.
    /// </summary>
    public void mapScript_mapScript_step_6_7()
    {
        Log.Info("Sending event mapScript mapScript_step_6_7");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_6_7")));
    }

    public void mapScript_mapScript_step_6_7_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_6_7");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_6_7")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_6_7"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_7_8" via MarshalAsync. The log text names both the machine and the
    /// event, so log lines can be matched back to these methods.
    /// </summary>
    public void mapScript_mapScript_step_7_8()
    {
        Log.Info("Sending event mapScript mapScript_step_7_8");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_7_8")));
    }

    public void mapScript_mapScript_step_7_8_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_7_8");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_7_8")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_7_8"));
        }
    }

    /// <summary>
    /// Events with a suffix such as _chest are separate strings from their plain counterparts.
    /// "mapScript_step_2_chest" and "mapScript_step_2_3" have nothing in common as far as this code
    /// is concerned.
    /// </summary>
    public void mapScript_mapScript_step_2_chest()
    {
        Log.Info("Sending event mapScript mapScript_step_2_chest");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_2_chest")));
    }

    public void mapScript_mapScript_step_2_chest_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_2_chest");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_2_chest")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_2_chest"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_4_5"; it follows the same plain pattern as the other step_A_B methods.
    /// </summary>
    public void mapScript_mapScript_step_4_5()
    {
        Log.Info("Sending event mapScript mapScript_step_4_5");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_4_5")));
    }

    public void mapScript_mapScript_step_4_5_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_4_5");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_4_5")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_4_5"));
        }
    }

    /// <summary>
    /// "mapScript_step_3_wheel" goes to _mapScript, not _wheelStates. The wheel machine is driven
    /// only by the wheelStates_ methods further down.
    /// </summary>
    public void mapScript_mapScript_step_3_wheel()
    {
        Log.Info("Sending event mapScript mapScript_step_3_wheel");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_3_wheel")));
    }

    public void mapScript_mapScript_step_3_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_3_wheel");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_3_wheel")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_3_wheel"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_island", a different event from the "mapScript_step_island"
    /// handled above.
    /// </summary>
    public void mapScript_mapScript_step_static_island()
    {
        Log.Info("Sending event mapScript mapScript_step_static_island");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_island")));
    }

    public void mapScript_mapScript_step_static_island_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_island");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_island")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_island"));
        }
    }

    /// <summary>
    /// "mapScript_end" is sent exactly like the step events. This code does not stop, clear or
    /// detach _mapScript afterwards, so later step methods still deliver their events to it.
    /// </summary>
    public void mapScript_mapScript_end()
    {
        Log.Info("Sending event mapScript mapScript_end");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_end")));
    }

    public void mapScript_mapScript_end_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_end");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_end")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_end"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_2_chest" to _mapScript through MarshalAsync after logging.
    /// </summary>
    public void mapScript_mapScript_step_static_2_chest()
    {
        Log.Info("Sending event mapScript mapScript_step_static_2_chest");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_2_chest")));
    }

    public void mapScript_mapScript_step_static_2_chest_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_2_chest");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_2_chest")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_2_chest"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_6_chest" in the same way as the other plain methods.
    /// </summary>
    public void mapScript_mapScript_step_static_6_chest()
    {
        Log.Info("Sending event mapScript mapScript_step_static_6_chest");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_6_chest")));
    }

    public void mapScript_mapScript_step_static_6_chest_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_6_chest");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_6_chest")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_6_chest"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_0_1". The numbering in event names carries no logic here, and no
    /// method checks that steps arrive in numeric order.
    /// </summary>
    public void mapScript_mapScript_step_0_1()
    {
        Log.Info("Sending event mapScript mapScript_step_0_1");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_0_1")));
    }

    public void mapScript_mapScript_step_0_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_0_1");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_0_1")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_0_1"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_3_wheel", again to _mapScript rather than to the wheel machine.
    /// </summary>
    public void mapScript_mapScript_step_static_3_wheel()
    {
        Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_3_wheel")));
    }

    public void mapScript_mapScript_step_static_3_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_3_wheel")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_3_wheel"));
        }
    }

    /// <summary>
    /// Sends "mapScript_step_static_0", the last _mapScript event in this file.
    /// </summary>
    public void mapScript_mapScript_step_static_0()
    {
        Log.Info("Sending event mapScript mapScript_step_static_0");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_0")));
    }

    public void mapScript_mapScript_step_static_0_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event mapScript mapScript_step_static_0");
            Pulse.ContextMarshaller.Marshal(Game, () => _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_0")));
        }
        else
        {
            _mapScript.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mapScript_step_static_0"));
        }
    }

    /// <summary>
    /// The tooltipPrize_ methods target _tooltipPrize's state machine with hide, show and empty
    /// events, in the same plain and _Sync pairs used for _mapScript. A null _tooltipPrize fails
    /// only when the marshalled delegate runs.
    /// </summary>
    public void tooltipPrize_tooltipPrize_hide()
    {
        Log.Info("Sending event tooltipPrize tooltipPrize_hide");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_hide")));
    }

    /// <summary>
    /// Sync form for "tooltipPrize_hide". With marshal false it touches _tooltipPrize directly on
    /// the caller's thread and writes nothing to the log.
    /// </summary>
    public void tooltipPrize_tooltipPrize_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event tooltipPrize tooltipPrize_hide");
            Pulse.ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_hide")));
        }
        else
        {
            _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_hide"));
        }
    }

    /// <summary>
    /// Sends "tooltipPrize_show". Show and hide are independent events, and this code does not
    /// track whether the tooltip is currently visible.
    /// </summary>
    public void tooltipPrize_tooltipPrize_show()
    {
        Log.Info("Sending event tooltipPrize tooltipPrize_show");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_show")));
    }

    public void tooltipPrize_tooltipPrize_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event tooltipPrize tooltipPrize_show");
            Pulse.ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_show")));
        }
        else
        {
            _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_show"));
        }
    }

    /// <summary>
    /// Sends "tooltipPrize_empty". It is a third event alongside show and hide, not a combination
    /// of them.
    /// </summary>
    public void tooltipPrize_tooltipPrize_empty()
    {
        Log.Info("Sending event tooltipPrize tooltipPrize_empty");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_empty")));
    }

    public void tooltipPrize_tooltipPrize_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event tooltipPrize tooltipPrize_empty");
            Pulse.ContextMarshaller.Marshal(Game, () => _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_empty")));
        }
        else
        {
            _tooltipPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipPrize_empty"));
        }
    }

    /// <summary>
    /// The wheelStates_ methods drive _wheelStates. Their event strings drop the machine prefix:
    /// for example, wheelStates_wheel_hide sends "wheel_hide" and logs "Sending event wheelStates
    /// wheel_hide".
    /// </summary>
    public void wheelStates_wheel_hide()
    {
        Log.Info("Sending event wheelStates wheel_hide");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_hide")));
    }

    /// <summary>
    /// Marshalled branch logs and uses Marshal; the unmarshalled branch calls
    /// _wheelStates.StateMachine.SendEvent inline with no log.
    /// </summary>
    public void wheelStates_wheel_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event wheelStates wheel_hide");
            Pulse.ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_hide")));
        }
        else
        {
            _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_hide"));
        }
    }

    /// <summary>
    /// Sends "wheel_anim" to _wheelStates through MarshalAsync.
    /// </summary>
    public void wheelStates_wheel_anim()
    {
        Log.Info("Sending event wheelStates wheel_anim");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_anim")));
    }

    public void wheelStates_wheel_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event wheelStates wheel_anim");
            Pulse.ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_anim")));
        }
        else
        {
            _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_anim"));
        }
    }

    /// <summary>
    /// "wheel_hide_anim" is a single event of its own. The machine receives one string, not
    /// "wheel_hide" followed by "wheel_anim".
    /// </summary>
    public void wheelStates_wheel_hide_anim()
    {
        Log.Info("Sending event wheelStates wheel_hide_anim");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_hide_anim")));
    }

    public void wheelStates_wheel_hide_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event wheelStates wheel_hide_anim");
            Pulse.ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_hide_anim")));
        }
        else
        {
            _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_hide_anim"));
        }
    }

    /// <summary>
    /// Sends "wheel_default" to _wheelStates through MarshalAsync after logging.
    /// </summary>
    public void wheelStates_wheel_default()
    {
        Log.Info("Sending event wheelStates wheel_default");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_default")));
    }

    public void wheelStates_wheel_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event wheelStates wheel_default");
            Pulse.ContextMarshaller.Marshal(Game, () => _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_default")));
        }
        else
        {
            _wheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheel_default"));
        }
    }

    /// <summary>
    /// Events for _tooltipsWheel keep their prefix, so tooltipsWheel_tooltipsWheel_top_show sends
    /// "tooltipsWheel_top_show". The top and bottom tooltips are driven by separate event strings.
    /// </summary>
    public void tooltipsWheel_tooltipsWheel_top_show()
    {
        Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_top_show")));
    }

    public void tooltipsWheel_tooltipsWheel_top_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
            Pulse.ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_top_show")));
        }
        else
        {
            _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_top_show"));
        }
    }

    /// <summary>
    /// Sends "tooltipsWheel_top_hide". It does not affect the bottom tooltip, which has its own
    /// event.
    /// </summary>
    public void tooltipsWheel_tooltipsWheel_top_hide()
    {
        Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_top_hide")));
    }

    public void tooltipsWheel_tooltipsWheel_top_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
            Pulse.ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_top_hide")));
        }
        else
        {
            _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_top_hide"));
        }
    }

    /// <summary>
    /// Logs, then queues "tooltipsWheel_bottom_hide" for _tooltipsWheel through MarshalAsync, like
    /// the other plain methods. The lambda reads the field only when it runs.
    /// </summary>
    public void tooltipsWheel_tooltipsWheel_bottom_hide()
    {
        Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
        Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltipsWheel_bottom_hide")));
    }
    }
}
