/*
 * Forwards named events to four state machines held by this scene node: two enemy-state machines,
 * a ship-glow machine and a third enemy controller. Most events get a pair of entry points. The
 * plain method logs and hands SendEvent to ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync method by default logs and goes through ContextMarshaller.Marshal, or with
 * marshal false calls SendEvent inline without logging. No method keeps state of its own: each
 * reads a state-machine field and Game, never assigns them, and builds a new ParamEvent<string>
 * whose only payload is the event name.
 */
using Solrivex.Machines.Common;
using Solrivex.Common;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Facebook;
using Newtonsoft.Json;
using Autofac;
using System.Runtime.CompilerServices;
using Pulse;


namespace Solrivex.FeaturePlugins.Pirates.BaseViews{
    public partial class RedBeardTreasuremap_0ViewBase : Pulse.Scene.Node
{
    /// <summary>
    /// The marshalled path is the default. Passing false runs SendEvent right here on the caller's
    /// thread, so SendEvent has been called by the time this returns. That branch also skips the
    /// log line, which leaves such calls out of any trace of event order.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
    {
        if (marshal)
        {
            // This is logged before the marshal call, so the entry appears even if the marshalled
            // delegate later throws or runs late.
            Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
            // The lambda captures this rather than the machine, so _enemyController_2enemyStates
            // is read when Marshal invokes the delegate, not when this method is entered. If the
            // field is reassigned in between, the newer machine receives the event.
            ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        else
        {
            // This is the same literal as the marshalled branch above. The two must stay equal, or
            // callers passing false would drive a different transition from callers using the
            // default.
            _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
        }
    }
    /// <summary>
    /// Fire-and-forget: whatever MarshalAsync returns is dropped. The method returns as soon as
    /// MarshalAsync does, so callers cannot await the transition or observe its outcome through it.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_base()
    {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
        // Each event name appears as a literal in three SendEvent calls across its pair of
        // methods, plus twice in log text. Changing one without the others makes the two entry
        // points send different events.
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
    }
    
    /// <summary>
    /// Example: a call with no argument logs once and marshals through Game, while a call with
    /// false reaches the same SendEvent with no log entry and no marshaller involved.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_base_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
            ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }
        else
        {
            // In this inline branch Game is not consulted at all, so the call runs in whatever
            // context the caller happens to be in.
            _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
        }
    }
    /// <summary>
    /// This is the first of three numbered damage events for index 0, which differ only in the
    /// trailing digit 0, 1 or 2. Nothing here tracks the current damage level, so the caller picks
    /// which one to send.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_0()
    {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
    }
    
    /// <summary>
    /// The flag only chooses between marshalled-with-log and inline-without-log; the event text
    /// enemyStates_0_damage_0 is the same either way.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
            ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }
        else
        {
            _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
        }
    }
    /// <summary>
    /// Same shape as damage_0 but with the digit 1. The methods are independent, so sending
    /// damage_1 does not send damage_0 first.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_1()
    {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
    }
    
    /// <summary>
    /// Mirrors the plain damage_1 method above; only the dispatch path differs.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
            ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }
        else
        {
            _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
        }
    }
    /// <summary>
    /// This is the highest damage digit sent for index 0 in this group. No counter or cap is kept
    /// here, so repeated calls each send the event again.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_2()
    {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
    }
    
    /// <summary>
    /// As with every _Sync method here, omitting the argument means marshal is true, so the
    /// marshalled branch is the one most callers hit.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
            ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }
        else
        {
            _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
        }
    }
    /// <summary>
    /// Hides index 0 on the second enemy's state machine. The glow machine is not told; hiding the
    /// ship glow is a separate call to the shipGlowController methods below.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_hide()
    {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
    }
    
    /// <summary>
    /// Both branches send the identical enemyStates_0_hide event; only the logging and the use of
    /// ContextMarshaller differ.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
            ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }
        else
        {
            _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
        }
    }
    /// <summary>
    /// Targets _enemyController_2shipGlowController, a different field from
    /// _enemyController_2enemyStates. Events sent to one machine through these methods never reach
    /// the other.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_hide_anim()
    {
        Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
    }
    
    /// <summary>
    /// Sync counterpart of the glow hide_anim event: same literal, different dispatch.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }
        else
        {
            _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
        }
    }
    /// <summary>
    /// shipGlowController_show_anim and shipGlowController_show below are two separate event names
    /// sent to the same glow machine. Neither method sends the other.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_show_anim()
    {
        Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
    }
    
    public void enemyController_2shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
            ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }
        else
        {
            _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
        }
    }
    /// <summary>
    /// Plain show event, without the _anim suffix. How its transition differs from show_anim is
    /// decided by the glow machine, not by anything in this method.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_show()
    {
        Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
    }
    
    public void enemyController_2shipGlowController_shipGlowController_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
            ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }
        else
        {
            _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
        }
    }
    /// <summary>
    /// Sends shipGlowController_empty. Like every glow event here, it carries only the name string,
    /// with no extra parameters.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_empty()
    {
        Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
    }
    
    /// <summary>
    /// With marshal false the glow machine receives the event immediately in the caller's context,
    /// ahead of any work still queued by earlier MarshalAsync calls only if the marshaller has not
    /// yet run them.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
            ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }
        else
        {
            _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
        }
    }
    /// <summary>
    /// Switches to _enemyController_3, which receives enemyController_-prefixed names rather than
    /// enemyStates_ or shipGlowController_ ones. This field is distinct from
    /// _enemyController_3enemyStates.
    /// </summary>
    public void enemyController_3_enemyController_shot_back()
    {
        Log.Info("Sending event enemyController_3 enemyController_shot_back");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
    }
    
    /// <summary>
    /// Marshalled by default through Game, like every other _Sync method in this file.
    /// </summary>
    public void enemyController_3_enemyController_shot_back_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3 enemyController_shot_back");
            ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        else
        {
            _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
        }
    }
    /// <summary>
    /// enemyController_hide goes to the controller machine only. The numbered enemyStates_N_hide
    /// events on _enemyController_3enemyStates have their own methods and are not triggered by this
    /// one.
    /// </summary>
    public void enemyController_3_enemyController_hide()
    {
        Log.Info("Sending event enemyController_3 enemyController_hide");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
    }
    
    public void enemyController_3_enemyController_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3 enemyController_hide");
            ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        else
        {
            _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
        }
    }
    /// <summary>
    /// shot_front and shot_back are separate events; this method sends only the front variant.
    /// </summary>
    public void enemyController_3_enemyController_shot_front()
    {
        Log.Info("Sending event enemyController_3 enemyController_shot_front");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
    }
    
    /// <summary>
    /// Same dispatch choice as shot_back_Sync, with the front literal in both branches.
    /// </summary>
    public void enemyController_3_enemyController_shot_front_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3 enemyController_shot_front");
            ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        else
        {
            _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
        }
    }
    /// <summary>
    /// getDamage reaches only the controller machine. The numbered damage events on
    /// _enemyController_3enemyStates are separate calls, so a caller that wants both must make both
    /// calls.
    /// </summary>
    public void enemyController_3_enemyController_getDamage()
    {
        Log.Info("Sending event enemyController_3 enemyController_getDamage");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
    }
    
    public void enemyController_3_enemyController_getDamage_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3 enemyController_getDamage");
            ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        else
        {
            _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
        }
    }
    /// <summary>
    /// Sends idle with no check of the machine's current state, so it is sent whatever the
    /// controller is doing.
    /// </summary>
    public void enemyController_3_enemyController_idle()
    {
        Log.Info("Sending event enemyController_3 enemyController_idle");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
    }
    
    public void enemyController_3_enemyController_idle_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3 enemyController_idle");
            ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        else
        {
            _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
        }
    }
    /// <summary>
    /// The third enemy's state machine receives events for indices 0, 1 and 2. This group sends
    /// index 2, with damage digits 0 to 2, the same pattern as index 0.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_2_damage_0()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
    }
    
    public void enemyController_3enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
        }
    }
    /// <summary>
    /// The literal encodes both values: enemyStates_2_damage_1 is index 2, damage step 1.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_2_damage_1()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
    }
    
    public void enemyController_3enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
        }
    }
    /// <summary>
    /// This is the last damage step for index 2 here; as with index 0, nothing counts or limits how
    /// often it is sent.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_2_damage_2()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
    }
    
    public void enemyController_3enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
        }
    }
    /// <summary>
    /// Hides index 2 only; indices 1 and 0 have their own hide methods further down.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_2_hide()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
    }
    
    public void enemyController_3enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
        }
    }
    /// <summary>
    /// Index 1 follows the same damage_0, damage_1, damage_2 and hide pattern. Only the middle
    /// digit of each literal changes from the index 2 group.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_1_damage_0()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
    }
    
    public void enemyController_3enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
        }
    }
    /// <summary>
    /// This sends the damage_1 event for index 1. Mixing up the two digits, for example
    /// enemyStates_2_damage_1, would address a different index.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_1_damage_1()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
    }
    
    public void enemyController_3enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
        }
    }
    public void enemyController_3enemyStates_enemyStates_1_damage_2()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
    }
    
    public void enemyController_3enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
        }
    }
    /// <summary>
    /// Hides index 1 only; it sends no hide event for indices 0 or 2.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_1_hide()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
    }
    
    public void enemyController_3enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
        }
    }
    /// <summary>
    /// enemyStates_destoyed is also sent to _enemyController_2enemyStates, so both machines receive
    /// the identical literal. Keep the spelling exactly as it stands wherever it appears.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_destoyed()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
    }
    
    public void enemyController_3enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
        }
    }
    /// <summary>
    /// Shares the enemyStates_base name with the second enemy's machine. Which enemy is affected
    /// depends only on the field the lambda reads.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_base()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
    }
    
    public void enemyController_3enemyStates_enemyStates_base_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
        }
    }
    /// <summary>
    /// Index 0 events for the third enemy use the same literals as the second enemy's index 0
    /// events, and only the target field differs. Copying a method between the two without changing
    /// the field sends the event to the other enemy.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_0_damage_0()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
    }
    
    public void enemyController_3enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
        }
    }
    public void enemyController_3enemyStates_enemyStates_0_damage_1()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
    }
    
    /// <summary>
    /// The inline branch at the end of each _Sync method is the only place in its pair where
    /// SendEvent runs without going through ContextMarshaller.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
        }
    }
    public void enemyController_3enemyStates_enemyStates_0_damage_2()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
    }
    
    public void enemyController_3enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
        }
    }
    /// <summary>
    /// Sends the index 0 hide event to the third enemy; the second enemy's index 0 hide uses the
    /// same literal on its own field.
    /// </summary>
    public void enemyController_3enemyStates_enemyStates_0_hide()
    {
        Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
    }
    
    public void enemyController_3enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
            ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }
        else
        {
            _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
        }
    }
    /// <summary>
    /// Glow hide_anim for the third enemy's glow machine. It uses the same literal as the second
    /// enemy's glow event and is told apart only by _enemyController_3shipGlowController.
    /// </summary>
    public void enemyController_3shipGlowController_shipGlowController_hide_anim()
    {
        Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
        ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
    }
}
}
