/*
 * Relays named string events to the state machines of five controller fields on this node: two
 * enemy controllers, the enemy-state machine of each, and the ship-glow controller of the first.
 * Each send builds a fresh ParamEvent<string> whose payload is the event name and passes it to the
 * target's StateMachine.SendEvent. Most events come as a pair: a plain method that logs and hands
 * the send to ContextMarshaller.MarshalAsync with Game, and a _Sync method whose marshal flag
 * picks between ContextMarshaller.Marshal and a direct inline call. The methods keep no state of
 * their own beyond the controller fields and Game, and nothing here checks which state a machine
 * is in before sending.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using MetroLog;
    using Autofac;
    public partial class RedBeardTreasuremap_1ViewBase : Node
    {
        /// <summary>
        /// Sends enemyController_hide to the first enemy controller's state machine; marshal
        /// defaults to true, so a caller that passes no argument gets the logged, marshalled path.
        /// </summary>
        public void enemyController_0_enemyController_hide_Sync(bool marshal = true)
        {
            // The flag alone chooses the branch, and both branches send the same event string to
            // the same machine.
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0 enemyController_hide");
                // The lambda captures this rather than the controller, so _enemyController_0 is
                // read when the marshaller invokes the lambda, not when this method is called; a
                // field swapped in between would receive the event.
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                // With marshal false no log line is written and SendEvent runs inline on the
                // calling thread before this method returns.
                this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        /// <summary>
        /// Plain variant: it always logs and always goes through MarshalAsync with Game; unlike the
        /// _Sync variant it offers no way to bypass the marshaller.
        /// </summary>
        public void enemyController_0_enemyController_shot_front()
        {
            Log.Info($"Sending event enemyController_0 enemyController_shot_front");
            // The log entry is written before the send is handed off, so the log records the
            // request, not proof that the state machine has processed it.
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        /// <summary>
        /// Same event as the method above, but routed through Marshal instead of MarshalAsync when
        /// marshal is true, or sent directly when it is false.
        /// </summary>
        public void enemyController_0_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0 enemyController_shot_front");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                // Unmarshalled branch: the event reaches the state machine immediately and
                // silently, without the Info entry the marshalled branch writes.
                this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// Queues enemyController_getDamage for the first enemy controller through MarshalAsync;
        /// each call creates a new ParamEvent, so two calls deliver two separate events.
        /// </summary>
        public void enemyController_0_enemyController_getDamage()
        {
            Log.Info($"Sending event enemyController_0 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        /// <summary>
        /// Synchronous-choice form of the getDamage send; the event name is a string literal, so
        /// the compiler cannot check that it matches a name the machine handles.
        /// </summary>
        public void enemyController_0_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0 enemyController_getDamage");
                // Game is the context object passed to the marshaller on every marshalled call in
                // this file.
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Queues enemyController_idle for the first enemy controller, logging before the hand-off.
        /// </summary>
        public void enemyController_0_enemyController_idle()
        {
            Log.Info($"Sending event enemyController_0 enemyController_idle");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        /// <summary>
        /// idle sent either through Marshal (default) or directly; the direct path skips logging.
        /// </summary>
        public void enemyController_0_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0 enemyController_idle");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                this._enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }
        /// <summary>
        /// Targets _enemyController_0enemyStates, a separate machine from _enemyController_0, and
        /// each method name joins the field name without its leading underscore, an underscore and
        /// the event string: enemyController_0enemyStates + _ + enemyStates_1_damage_1.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_1()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }
        /// <summary>
        /// Marshalled or direct send of enemyStates_1_damage_1 to the first controller's state
        /// machine, chosen by marshal.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                // When marshal is false the send happens on the caller's thread, with no logging.
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }
        /// <summary>
        /// Queues enemyStates_1_damage_0 on the first controller's state machine via MarshalAsync.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_0()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }
        /// <summary>
        /// Sync form of enemyStates_1_damage_0; the default true keeps it on the marshalled, logged
        /// path.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }
        /// <summary>
        /// Queues enemyStates_1_damage_2 on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_2()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }
        /// <summary>
        /// Sends enemyStates_1_damage_2 through Marshal, or inline when marshal is false.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }
        /// <summary>
        /// Queues enemyStates_1_hide; the name carries a digit group like the damage events above,
        /// and the string goes out exactly as written.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_hide()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }
        /// <summary>
        /// Sync form of enemyStates_1_hide with the same marshal-or-inline choice as the other
        /// _Sync methods.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }
        /// <summary>
        /// Queues enemyStates_2_damage_0 on the first controller's state machine; the second
        /// enemy's state machine receives the same string through its own method further down.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_0()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }
        /// <summary>
        /// Marshalled or direct send of enemyStates_2_damage_0 to _enemyController_0enemyStates
        /// only.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }
        /// <summary>
        /// Queues enemyStates_2_damage_1 on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_1()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }
        /// <summary>
        /// Sync form of enemyStates_2_damage_1.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }
        /// <summary>
        /// Queues enemyStates_2_damage_2 on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_2()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
        /// <summary>
        /// Sync form of enemyStates_2_damage_2; with marshal false it bypasses both the marshaller
        /// and the log.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
        /// <summary>
        /// Queues enemyStates_2_hide on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_hide()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }
        /// <summary>
        /// Sync form of enemyStates_2_hide.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }
        /// <summary>
        /// Queues enemyStates_destoyed; the string must stay spelled exactly as the state machine
        /// expects it, since the method and event names are matched only as text.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_destoyed()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        /// <summary>
        /// Sync form of enemyStates_destoyed, marshalled by default.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }
        /// <summary>
        /// Queues enemyStates_base on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_base()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }
        /// <summary>
        /// Sync form of enemyStates_base.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_base");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }
        /// <summary>
        /// Queues enemyStates_0_damage_2; the methods for this machine are not grouped in numeric
        /// order, so look up a method by its event string rather than by position.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_2()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }
        /// <summary>
        /// Sync form of enemyStates_0_damage_2.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }
        /// <summary>
        /// Queues enemyStates_0_damage_0 on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_0()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }
        /// <summary>
        /// Sync form of enemyStates_0_damage_0.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }
        /// <summary>
        /// Queues enemyStates_0_damage_1 on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_1()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }
        /// <summary>
        /// Sync form of enemyStates_0_damage_1.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }
        /// <summary>
        /// Queues enemyStates_0_hide on the first controller's state machine.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_hide()
        {
            Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }
        /// <summary>
        /// Sync form of enemyStates_0_hide; its unmarshalled branch below is the only path here
        /// that neither logs nor uses the marshaller.
        /// </summary>
        public void enemyController_0enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                this._enemyController_0enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }
        /// <summary>
        /// Targets the third machine tied to the first enemy, _enemyController_0shipGlowController,
        /// queuing shipGlowController_hide_anim through MarshalAsync.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }
        /// <summary>
        /// Marshalled or direct send of shipGlowController_hide_anim to the ship-glow machine.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }
        /// <summary>
        /// Queues shipGlowController_show_anim on the ship-glow machine; it is a different string
        /// from shipGlowController_show below, so the two are separate events to the receiver.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_anim()
        {
            Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }
        /// <summary>
        /// Sync form of shipGlowController_show_anim.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        /// <summary>
        /// Queues shipGlowController_show on the ship-glow machine.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show()
        {
            Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }
        /// <summary>
        /// Sync form of shipGlowController_show.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }
        /// <summary>
        /// Queues shipGlowController_empty on the ship-glow machine.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_empty()
        {
            Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }
        /// <summary>
        /// Sync form of shipGlowController_empty; no ship-glow machine for the second enemy is
        /// addressed here.
        /// </summary>
        public void enemyController_0shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_0shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                this._enemyController_0shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }
        /// <summary>
        /// First method for _enemyController_1, the second enemy controller; shot_back is sent only
        /// to this controller, while the other event names repeat those used for
        /// _enemyController_0.
        /// </summary>
        public void enemyController_1_enemyController_shot_back()
        {
            Log.Info($"Sending event enemyController_1 enemyController_shot_back");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        /// <summary>
        /// Marshalled or direct send of enemyController_shot_back to the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1 enemyController_shot_back");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }
        /// <summary>
        /// Queues enemyController_hide on the second enemy controller; this event has both a plain
        /// and a _Sync method for this controller.
        /// </summary>
        public void enemyController_1_enemyController_hide()
        {
            Log.Info($"Sending event enemyController_1 enemyController_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        /// <summary>
        /// Sync form of enemyController_hide for the second enemy controller; each enemy's machine
        /// gets its own event object, so hiding one does not send anything to the other.
        /// </summary>
        public void enemyController_1_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1 enemyController_hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        /// <summary>
        /// Queues enemyController_shot_front on the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_shot_front()
        {
            Log.Info($"Sending event enemyController_1 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        /// <summary>
        /// Sync form of enemyController_shot_front for the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1 enemyController_shot_front");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// Queues enemyController_getDamage on the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_getDamage()
        {
            Log.Info($"Sending event enemyController_1 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        /// <summary>
        /// Sync form of enemyController_getDamage for the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1 enemyController_getDamage");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Queues enemyController_idle on the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_idle()
        {
            Log.Info($"Sending event enemyController_1 enemyController_idle");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        /// <summary>
        /// Sync form of enemyController_idle for the second enemy controller.
        /// </summary>
        public void enemyController_1_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1 enemyController_idle");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                this._enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }
        /// <summary>
        /// Targets _enemyController_1enemyStates; only the enemyStates_2_* events are sent to this
        /// machine, with the same strings used for the first controller's state machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_0()
        {
            Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }
        /// <summary>
        /// Sync form of enemyStates_2_damage_0 for the second controller's state machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }
        /// <summary>
        /// Queues enemyStates_2_damage_1 on the second controller's state machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_1()
        {
            Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }
        /// <summary>
        /// Sync form of enemyStates_2_damage_1 for the second controller's state machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }
        /// <summary>
        /// Queues enemyStates_2_damage_2 on the second controller's state machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_2()
        {
            Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
        /// <summary>
        /// Sync form of enemyStates_2_damage_2 for the second controller's state machine; like
        /// every _Sync method, passing false skips both the marshaller and the log.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info($"Sending event enemyController_1enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                this._enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
    }
}
