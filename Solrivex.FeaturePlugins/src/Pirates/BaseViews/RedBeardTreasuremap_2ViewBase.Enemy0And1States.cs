/*
 * Sends named string events into the state machines of five scene members: _enemyController_0,
 * _enemyController_0enemyStates, _enemyController_0shipGlowController, _enemyController_1 and
 * _enemyController_1enemyStates. Each event has up to two methods. The plain one logs the send and
 * hands a SendEvent lambda, together with Game, to ContextMarshaller.MarshalAsync. The _Sync one
 * has a marshal flag: when true it logs and calls ContextMarshaller.Marshal, and when false it
 * calls SendEvent directly on the caller's thread without logging. Every send wraps the event name
 * in a new ParamEvent<string>, and the only state involved is the target members and Game, which
 * each marshalled lambda reads when it runs.
 */
using Pulse.Scene;
using Pulse;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    /// <summary>
    /// Base class for RedBeardTreasuremap_2View (view-based)
    /// </summary>
    public partial class RedBeardTreasuremap_2ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends "enemyController_shot_back" to _enemyController_0's state machine. Because marshal
        /// defaults to true, a call with no argument logs and goes through
        /// ContextMarshaller.Marshal, while passing false skips both the log and the marshaller.
        /// </summary>
        public void enemyController_0_enemyController_shot_back_Sync(bool marshal = true)
        {
            // The flag decides where SendEvent runs and whether a log line is written. Only the
            // true branch logs.
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_shot_back");
                // The lambda captures this and reads _enemyController_0 when the marshaller
                // invokes it, not when Marshal is called. If the member is reassigned in between,
                // the new instance receives the event. Game is passed as the context to marshal
                // into.
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                // Runs SendEvent inline on the calling thread. If _enemyController_0 is null, the
                // NullReferenceException is raised here, straight to the caller, instead of inside
                // the marshaller.
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }

        /// <summary>
        /// The plain variant uses ContextMarshaller.MarshalAsync where the _Sync variant uses
        /// Marshal. The method returns void, so the caller gets nothing to await or check for
        /// completion.
        /// </summary>
        public void enemyController_0_enemyController_hide()
        {
            // The log is written before the lambda is handed over, so an entry records that the
            // send was requested, not that the state machine handled it.
            Log.Info("Sending event enemyController_0 enemyController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }

        /// <summary>
        /// Example: enemyController_0_enemyController_hide_Sync(false) runs
        /// _enemyController_0.StateMachine.SendEvent(new
        /// ParamEvent&lt;string&gt;("enemyController_hide")) directly and logs nothing. With the
        /// default true, it logs "Sending event enemyController_0 enemyController_hide" and then
        /// calls Marshal.
        /// </summary>
        public void enemyController_0_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                // With marshal false, this unmarshalled path is the only way a hide event reaches
                // _enemyController_0 without a log entry.
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }

        /// <summary>
        /// The sent event is the literal "enemyController_shot_front", not anything derived from
        /// the method name. Renaming this method leaves the event unchanged, but editing the
        /// literal changes what the state machine receives.
        /// </summary>
        public void enemyController_0_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_0 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }

        /// <summary>
        /// Sync counterpart of the shot_front sender above. Both variants build the same
        /// ParamEvent&lt;string&gt;, so they differ only in how the call is dispatched and whether
        /// it is logged.
        /// </summary>
        public void enemyController_0_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_shot_front");
                // This is the same message the plain variant logs, so the log alone does not show
                // which of the two paths sent the event.
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }

        /// <summary>
        /// Sends "enemyController_getDamage" to _enemyController_0 through MarshalAsync. Each call
        /// creates a new ParamEvent&lt;string&gt;, so two quick calls produce two separate events
        /// rather than one shared object.
        /// </summary>
        public void enemyController_0_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_0 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }

        /// <summary>
        /// Damage event in sync form. With marshal true the send goes through Marshal with Game,
        /// and with false it runs at once on the current thread.
        /// </summary>
        public void enemyController_0_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }

        /// <summary>
        /// Sends "enemyController_idle" to _enemyController_0 through MarshalAsync, after logging
        /// the target label and the event name.
        /// </summary>
        public void enemyController_0_enemyController_idle()
        {
            Log.Info("Sending event enemyController_0 enemyController_idle");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }

        /// <summary>
        /// Idle event in sync form. The default true keeps the log line and the Marshal call, while
        /// false gives a bare direct send.
        /// </summary>
        public void enemyController_0_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0 enemyController_idle");
                ContextMarshaller.Marshal(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }

        /// <summary>
        /// From here on the target is _enemyController_0enemyStates.StateMachine instead of
        /// _enemyController_0.StateMachine. The event literals switch to the enemyStates_ prefix,
        /// here "enemyStates_2_damage_0".
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_0()
        {
            // The log label is the member name without its leading underscore, followed by the
            // event literal. Here that gives "Sending event enemyController_0enemyStates
            // enemyStates_2_damage_0".
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }

        /// <summary>
        /// Sync form of enemyStates_2_damage_0. With marshal false it sends straight to
        /// _enemyController_0enemyStates and writes no log.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_2_damage_1" to _enemyController_0enemyStates via MarshalAsync. Only
        /// the digit after damage_ differs from its neighbours, so the literal has to be read
        /// carefully when changing these.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }

        /// <summary>
        /// Sync form of enemyStates_2_damage_1, with the same marshal-flag split as every _Sync
        /// method here.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_2_damage_2" to _enemyController_0enemyStates through MarshalAsync.
        /// This is the third of the damage_0 to damage_2 events for group 2.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }

        /// <summary>
        /// Sync form of enemyStates_2_damage_2. The true branch logs and marshals through Game, and
        /// the false branch sends directly.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_2_hide" to _enemyController_0enemyStates asynchronously. It is
        /// distinct from "enemyController_hide", which goes to _enemyController_0 instead.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }

        /// <summary>
        /// Sync form of enemyStates_2_hide. A caller that is already on the right context can pass
        /// false to skip the marshaller and the log.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }

        /// <summary>
        /// Starts the group-1 events for _enemyController_0enemyStates. They have the same shape as
        /// group 2, with "enemyStates_1_" in place of "enemyStates_2_" in the literals.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }

        /// <summary>
        /// Sync form of enemyStates_1_damage_0 for _enemyController_0enemyStates.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_1_damage_1" to _enemyController_0enemyStates via MarshalAsync,
        /// logging first.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }

        /// <summary>
        /// Sync form of enemyStates_1_damage_1. Both branches send the identical event and differ
        /// only in dispatch and logging.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_1_damage_2" to _enemyController_0enemyStates via MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }

        /// <summary>
        /// Sync form of enemyStates_1_damage_2.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_1_hide" to _enemyController_0enemyStates via MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }

        /// <summary>
        /// Sync form of enemyStates_1_hide.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }

        /// <summary>
        /// Sends the literal "enemyStates_destoyed" exactly as written. The method name and the log
        /// both copy that spelling, so any change has to keep all three in step with whatever the
        /// state machine expects.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }

        /// <summary>
        /// Sync form of enemyStates_destoyed. With marshal false the event is sent before this
        /// method returns.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_base" to _enemyController_0enemyStates through MarshalAsync. Unlike
        /// the group events, this literal carries no group number.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }

        /// <summary>
        /// Sync form of enemyStates_base.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }

        /// <summary>
        /// Starts the group-0 events for _enemyController_0enemyStates, which follow the group-1
        /// and group-2 pattern with "enemyStates_0_" literals.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }

        /// <summary>
        /// Sync form of enemyStates_0_damage_0.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_0_damage_1" to _enemyController_0enemyStates via MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }

        /// <summary>
        /// Sync form of enemyStates_0_damage_1.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_0_damage_2" to _enemyController_0enemyStates via MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }

        /// <summary>
        /// Sync form of enemyStates_0_damage_2.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_0_hide" to _enemyController_0enemyStates via MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }

        /// <summary>
        /// Sync form of enemyStates_0_hide. This is the last _enemyController_0enemyStates sender
        /// before the target changes.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }

        /// <summary>
        /// The target switches to _enemyController_0shipGlowController.StateMachine, whose events
        /// use the "shipGlowController_" prefix. This one sends "shipGlowController_hide_anim" via
        /// MarshalAsync.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }

        /// <summary>
        /// Sync form of shipGlowController_hide_anim for _enemyController_0shipGlowController.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }

        /// <summary>
        /// Sends "shipGlowController_show_anim", which is a separate literal from
        /// "shipGlowController_show" further down.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }

        /// <summary>
        /// Sync form of shipGlowController_show_anim.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }

        /// <summary>
        /// Sends "shipGlowController_show" to _enemyController_0shipGlowController via
        /// MarshalAsync. It differs from show_anim only in its literal.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }

        /// <summary>
        /// Sync form of shipGlowController_show.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }

        /// <summary>
        /// Sends "shipGlowController_empty" to _enemyController_0shipGlowController via
        /// MarshalAsync.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }

        /// <summary>
        /// Sync form of shipGlowController_empty.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_0shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () => _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }

        /// <summary>
        /// Repeats the _enemyController_0 controller events for _enemyController_1. These methods
        /// send the same literals, so only the member they read decides which state machine
        /// receives the event.
        /// </summary>
        public void enemyController_1_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_1 enemyController_shot_back");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }

        /// <summary>
        /// Sync form of shot_back for _enemyController_1. Example: a call with no argument logs
        /// "Sending event enemyController_1 enemyController_shot_back" and then calls Marshal with
        /// Game.
        /// </summary>
        public void enemyController_1_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1 enemyController_shot_back");
                // As with _enemyController_0, the lambda reads _enemyController_1 at invocation
                // time, so a null member surfaces wherever the marshaller runs the lambda.
                ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }

        /// <summary>
        /// Sends "enemyController_hide" to _enemyController_1 via MarshalAsync.
        /// </summary>
        public void enemyController_1_enemyController_hide()
        {
            Log.Info("Sending event enemyController_1 enemyController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }

        /// <summary>
        /// Sync form of enemyController_hide for _enemyController_1.
        /// </summary>
        public void enemyController_1_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1 enemyController_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }

        /// <summary>
        /// Sends "enemyController_shot_front" to _enemyController_1 via MarshalAsync.
        /// </summary>
        public void enemyController_1_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_1 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }

        /// <summary>
        /// Sync form of enemyController_shot_front for _enemyController_1.
        /// </summary>
        public void enemyController_1_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1 enemyController_shot_front");
                ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }

        /// <summary>
        /// Sends "enemyController_getDamage" to _enemyController_1 via MarshalAsync.
        /// </summary>
        public void enemyController_1_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_1 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }

        /// <summary>
        /// Sync form of enemyController_getDamage for _enemyController_1.
        /// </summary>
        public void enemyController_1_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }

        /// <summary>
        /// Sends "enemyController_idle" to _enemyController_1 via MarshalAsync.
        /// </summary>
        public void enemyController_1_enemyController_idle()
        {
            Log.Info("Sending event enemyController_1 enemyController_idle");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }

        /// <summary>
        /// Sync form of enemyController_idle for _enemyController_1.
        /// </summary>
        public void enemyController_1_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1 enemyController_idle");
                ContextMarshaller.Marshal(Game, () => _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                _enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }

        /// <summary>
        /// Begins the _enemyController_1enemyStates senders, which reuse the enemyStates_ literals
        /// of _enemyController_0enemyStates but target the other member's state machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }

        /// <summary>
        /// Sync form of enemyStates_2_damage_0 for _enemyController_1enemyStates.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_2_damage_1" to _enemyController_1enemyStates via MarshalAsync.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }

        /// <summary>
        /// Sync form of enemyStates_2_damage_1 for _enemyController_1enemyStates.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_2_damage_2" to _enemyController_1enemyStates. The log line is written
        /// first, and then MarshalAsync receives the lambda with Game.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2");
            // The log label and the target member both name _enemyController_1enemyStates, so a
            // log search on "enemyController_1enemyStates enemyStates_2_damage_2" finds requests
            // from this method.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
    }
}
