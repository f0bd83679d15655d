/*
 * Turns method calls into named string events sent to the state machines of five controller fields
 * of this node: _enemyController_2shipGlowController, _enemyController_3,
 * _enemyController_3enemyStates, _enemyController_3shipGlowController and _enemyController_5. Most
 * events have two entry points. The plain one logs and passes the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as context. The _Sync one by default logs and
 * uses Marshal, or with marshal false calls SendEvent directly without logging. Each send wraps
 * the event name in a new ParamEvent<string>, and no state is kept beyond those fields and Game,
 * which the delegates read only when they run.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_3ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// With marshal at its default of true, this logs and then sends through Marshal with Game
        /// as context. With marshal false, both the log line and the marshaller are skipped, and
        /// SendEvent runs on whatever thread called this method, before it returns.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            // The flag only picks the route. The event string, the target field and the resulting
            // SendEvent call are the same in both branches, so true and false both deliver
            // shipGlowController_show_anim to the same state machine.
            if(marshal)
            {
                // Logging happens before the delegate is handed to the marshaller, so the line
                // records that a send was requested, not that the state machine accepted or
                // handled it.
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
                // The lambda captures this and reads _enemyController_2shipGlowController only
                // when it executes. A reassignment made before then is the one used, and a null
                // field raises NullReferenceException at that point inside the delegate.
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                // In the direct branch, a null field throws NullReferenceException straight to the
                // caller. This branch has no Log.Info call, so sends made this way leave no line
                // in the log.
                _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        /// <summary>
        /// The plain variant hands the delegate to MarshalAsync and discards whatever that call
        /// returns, so the caller gets no handle to wait on or to learn whether the send succeeded.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show()
        {
            // The text matches the one in the _Sync variant below, so the log alone cannot tell
            // which entry point or which marshaller produced it.
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
            // A new ParamEvent<string> is built inside the delegate on every call, so two calls
            // hand over two separate delegates carrying two separate events rather than sharing
            // one instance.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
        }

        /// <summary>
        /// Same target and event as the method above. Pick this one for Marshal instead of
        /// MarshalAsync, or pass marshal false to have SendEvent called directly, before this
        /// method returns.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));
            }
        }
        /// <summary>
        /// Sends shipGlowController_empty to _enemyController_2shipGlowController. What the state
        /// machine does with it is not decided here; this method only supplies the name.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
        }

        /// <summary>
        /// The event literal is written three times in this method: in the log text and in both
        /// branches. Renaming the event means editing all three, or the log will report one name
        /// while another is sent.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));
            }
        }

        /// <summary>
        /// From here the target is _enemyController_3, and the strings carry the enemyController_
        /// prefix. The value sent is enemyController_shot_back, not the method name, which also
        /// starts with the field stem.
        /// </summary>
        public void enemyController_3_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_3 enemyController_shot_back");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
        }

        /// <summary>
        /// With marshal false, a caller can issue several of these sends in a row, and they reach
        /// SendEvent in exactly the order of the calls, on the caller's thread.
        /// </summary>
        public void enemyController_3_enemyController_shot_back_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_shot_back");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"));
            }
        }
        /// <summary>
        /// The relative order among plain methods depends on how MarshalAsync schedules delegates,
        /// which nothing here controls. When a hide must strictly follow a shot, the _Sync variants
        /// with marshal false give an order fixed by the caller.
        /// </summary>
        public void enemyController_3_enemyController_hide()
        {
            Log.Info("Sending event enemyController_3 enemyController_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
        }

        public void enemyController_3_enemyController_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"));
            }
        }
        public void enemyController_3_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_3 enemyController_shot_front");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
        }

        public void enemyController_3_enemyController_shot_front_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_shot_front");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// The only payload is the event name string, so no amount or source travels with this
        /// call; one call sends exactly one enemyController_getDamage.
        /// </summary>
        public void enemyController_3_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_3 enemyController_getDamage");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
        }

        /// <summary>
        /// This event has three routes: MarshalAsync from the plain method, Marshal here by
        /// default, and a direct SendEvent with marshal false. All three send the identical literal
        /// to _enemyController_3.
        /// </summary>
        public void enemyController_3_enemyController_getDamage_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_getDamage");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Same shape as the other _enemyController_3 methods with only the literal changed, so
        /// enemyController_idle reaches the same state machine as shot_back, hide, shot_front and
        /// getDamage.
        /// </summary>
        public void enemyController_3_enemyController_idle()
        {
            Log.Info("Sending event enemyController_3 enemyController_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
        }

        public void enemyController_3_enemyController_idle_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"));
            }
        }

        /// <summary>
        /// Targets _enemyController_3enemyStates, a different field from _enemyController_3, so
        /// these events go to another state machine despite the shared name stem. Names here follow
        /// enemyStates_&lt;n&gt;_damage_&lt;m&gt; and enemyStates_&lt;n&gt;_hide, with n and m each
        /// 0, 1 or 2, plus enemyStates_destoyed and enemyStates_base. For example, n 2 and m 0
        /// gives enemyStates_2_damage_0.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
        }

        /// <summary>
        /// Passing false sends enemyStates_2_damage_0 at once on the caller's thread. Passing true,
        /// or nothing, logs it first and routes it through Marshal with Game.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
        }

        public void enemyController_3enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }
        /// <summary>
        /// The suffix is part of the literal, so enemyStates_2_damage_2 and enemyStates_2_damage_1
        /// are distinct strings handed to SendEvent, not one event with a level argument.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
        }

        public void enemyController_3enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
        /// <summary>
        /// The hide event for index 2 is its own string, enemyStates_2_hide, separate from the
        /// three damage strings for that index.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
        }

        public void enemyController_3enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
            }
        }

        /// <summary>
        /// The index 1 set begins here. It has the same four method pairs as index 2, with only the
        /// digit after enemyStates_ changed; for example, enemyStates_1_damage_0 instead of
        /// enemyStates_2_damage_0.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
        }

        public void enemyController_3enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
        }

        public void enemyController_3enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
        }

        public void enemyController_3enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
        }

        public void enemyController_3enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
            }
        }
        /// <summary>
        /// The literal enemyStates_destoyed is sent exactly as written. Altering its spelling
        /// changes the string the state machine receives, and the method name, which mirrors it,
        /// would no longer match.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
        }

        public void enemyController_3enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));
            }
        }
        /// <summary>
        /// Unlike the damage and hide events, enemyStates_base has no index digit. It goes to the
        /// same _enemyController_3enemyStates field.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
        }

        public void enemyController_3enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"));
            }
        }

        /// <summary>
        /// The index 0 set follows the same pattern again: n is 0 here, so this method sends
        /// enemyStates_0_damage_0.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
        }

        public void enemyController_3enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
        }

        public void enemyController_3enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
        }

        /// <summary>
        /// Because marshal defaults to true, a call with no argument logs and uses Marshal rather
        /// than the MarshalAsync route of the plain method above.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }
        public void enemyController_3enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
        }

        public void enemyController_3enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"));
            }
        }

        /// <summary>
        /// The target switches to _enemyController_3shipGlowController. Its show_anim, show and
        /// empty strings are identical to those sent to _enemyController_2shipGlowController above,
        /// so only the field decides which state machine receives them. Among the methods here,
        /// hide_anim is sent only to this field.
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
        }

        public void enemyController_3shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }
        public void enemyController_3shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
        }

        /// <summary>
        /// The show_anim strings for the two glow fields are byte-for-byte the same, so a log line
        /// is the only place the target name appears; check it when tracing which glow controller
        /// got the event.
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        public void enemyController_3shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
        }

        public void enemyController_3shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));
            }
        }
        /// <summary>
        /// Like the others, this method builds the ParamEvent inside the delegate, so the event
        /// object is created only when the marshaller runs the delegate, not when this method is
        /// called.
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
        }

        public void enemyController_3shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_3shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));
            }
        }

        /// <summary>
        /// The target switches to _enemyController_5, which receives the same enemyController_
        /// strings as _enemyController_3. A method modelled on that set must change the field in
        /// both branches and the target name in the log text.
        /// </summary>
        public void enemyController_5_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_5 enemyController_shot_back");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
        }

        public void enemyController_5_enemyController_shot_back_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_5 enemyController_shot_back");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"));
            }
        }
        public void enemyController_5_enemyController_hide()
        {
            Log.Info("Sending event enemyController_5 enemyController_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
        }

        /// <summary>
        /// The marshalled branch logs even if the delegate later fails, while the direct branch
        /// never logs, even on success. Log counts of enemyController_hide for this field can
        /// therefore differ from the actual number of sends.
        /// </summary>
        public void enemyController_5_enemyController_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_5 enemyController_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"));
            }
        }
        public void enemyController_5_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_5 enemyController_shot_front");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
        }

        public void enemyController_5_enemyController_shot_front_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_5 enemyController_shot_front");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// This is the same enemyController_getDamage string as for _enemyController_3; the two
        /// controllers are told apart only by which field the lambda reads.
        /// </summary>
        public void enemyController_5_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_5 enemyController_getDamage");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
        }

        public void enemyController_5_enemyController_getDamage_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event enemyController_5 enemyController_getDamage");
                Pulse.ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Sends enemyController_idle to _enemyController_5 through MarshalAsync with Game as
        /// context, the same route every plain method in this file uses for its event.
        /// </summary>
        public void enemyController_5_enemyController_idle()
        {
            Log.Info("Sending event enemyController_5 enemyController_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle")));
        }

    }
}
