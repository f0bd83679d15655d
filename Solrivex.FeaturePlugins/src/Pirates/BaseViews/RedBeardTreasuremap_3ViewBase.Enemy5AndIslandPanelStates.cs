/*
 * Forwards named string events to the state machines held by several view members:
 * _enemyController_5 and its enemyStates and shipGlowController children, _enemyController_6 and
 * its enemyStates child, and _islandWinPanel. Most events come in a pair. The plain method logs,
 * then hands the SendEvent call to ContextMarshaller.MarshalAsync along with Game. The _Sync
 * method uses its marshal flag to choose between ContextMarshaller.Marshal and a direct SendEvent
 * on the calling thread. The only shared state is the target fields and Game, both read when each
 * send runs; nothing here enforces an order between events, so any sequencing is left to callers
 * and the receiving state machines.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_3ViewBase : Node
    {
        /// <summary>
        /// Sends enemyController_idle to _enemyController_5 only through this _Sync form. With the
        /// default marshal = true it logs and routes SendEvent through ContextMarshaller.Marshal
        /// bound to Game. With false it skips both the log line and the marshaller.
        /// </summary>
        public void enemyController_5_enemyController_idle_Sync(bool marshal = true)
        {
            // The flag is the only switch between the two paths. When it is false, SendEvent runs
            // right here on the calling thread with no marshalling, so the state machine receives
            // the event in whatever context the caller happens to be in.
            if (marshal)
            {
                // The log line is written before marshalling and in the caller's context. It
                // therefore records that a send was requested, not that the state machine has
                // processed the event.
                Log.Info("Sending event enemyController_5 enemyController_idle");
                // The lambda captures this rather than the current field value, so
                // _enemyController_5 is read only when the marshaller invokes the delegate. If the
                // field is reassigned in the meantime, the new instance receives the event. The
                // ParamEvent is also constructed at that later point.
                ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                // Here the field is read and the event is built immediately. A null
                // _enemyController_5 would throw NullReferenceException straight back to this
                // caller instead of inside a marshalled delegate.
                _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }

        /// <summary>
        /// The plain variant always logs and then passes the send to ContextMarshaller.MarshalAsync
        /// with Game. It has no flag to bypass the marshaller, so every call goes through it;
        /// callers that need to control how the send is dispatched use the _Sync variant below.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0");
            // Each call creates a new ParamEvent<string> that carries only the literal name. That
            // string is the sole identifier the state machine receives, so editing the literal
            // changes which event is sent even though the method name stays the same.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }

        /// <summary>
        /// Sends the same event as the method above. This form uses ContextMarshaller.Marshal
        /// instead of MarshalAsync, or sends directly when marshal is false. The parameter defaults
        /// to true, so a call without an argument always takes the marshalled branch.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                // The unmarshalled branch writes no log line. Direct sends therefore leave no
                // trace in the log, unlike both marshalled paths, which each log before
                // dispatching.
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }

        /// <summary>
        /// Identical in shape to the damage_0 method and differs only in the literal. Nothing here
        /// computes the damage index: for example, the caller picks between the _0, _1 and _2
        /// methods, and each one sends its own fixed string.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }

        /// <summary>
        /// Both branches target _enemyController_5enemyStates. The only difference between them is
        /// how the call is dispatched; the event name is the same.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }

        /// <summary>
        /// This is the last of the index-2 damage sends. Because the literals are fixed, calling
        /// damage_2 twice sends the same event twice; whether a repeat has any effect depends
        /// entirely on the receiving state machine.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }

        public void enemyController_5enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }

        /// <summary>
        /// The hide event for the index-2 set goes to the same _enemyController_5enemyStates field
        /// as the damage events. The state machine behind that field therefore receives hide and
        /// damage events alike, in whatever order callers issue them.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }

        /// <summary>
        /// With marshal false, SendEvent is called directly, so by the time this method returns the
        /// state machine has run SendEvent for enemyStates_2_hide in the caller's context.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }

        /// <summary>
        /// The index-1 series targets the same field as the index-2 and index-0 series. The index
        /// appears only inside the string, so one state machine receives every enemyStates_N event
        /// sent from this file for enemy 5.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }

        /// <summary>
        /// Uses the same two-branch layout as every other _Sync method. Logging happens only in the
        /// marshalled branch, so a caller passing false sees nothing in the log for
        /// enemyStates_1_damage_0.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }

        /// <summary>
        /// Passes enemyStates_1_damage_1 through MarshalAsync. The closure reads
        /// _enemyController_5enemyStates only when the marshaller invokes the delegate, not at the
        /// moment of this call.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }

        public void enemyController_5enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }

        /// <summary>
        /// Sends enemyStates_1_damage_2. Like its siblings, it returns nothing and reports no
        /// outcome, so callers cannot tell from here whether the state machine accepted the event.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }

        public void enemyController_5enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }

        /// <summary>
        /// The hide event for the index-1 set. It shares both its target field and its dispatch
        /// pattern with the other index-1 sends above.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }

        public void enemyController_5enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }

        /// <summary>
        /// The literal enemyStates_destoyed matches the method name character for character.
        /// Renaming either the method or the literal without the other would leave the name and the
        /// event sent out of step.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }

        /// <summary>
        /// The _Sync counterpart for enemyStates_destoyed. When marshal is true the delegate goes
        /// to ContextMarshaller.Marshal with Game; when false, SendEvent is called inline.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }

        /// <summary>
        /// Sends enemyStates_base to _enemyController_5enemyStates. Unlike the indexed events, this
        /// name carries no set number in its literal.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }

        /// <summary>
        /// Default marshal = true gives the logged and marshalled path; passing false gives a
        /// silent inline send of enemyStates_base.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }

        /// <summary>
        /// The index-0 series repeats the damage_0/1/2 and hide pattern of sets 1 and 2 against the
        /// same field, differing only in the literal prefix enemyStates_0.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }

        /// <summary>
        /// Sends the same event as the plain method above. Because the target field is read inside
        /// the lambda in the marshalled branch, that branch delivers the event to whatever object
        /// the field refers to when the delegate runs.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }

        /// <summary>
        /// Sends enemyStates_0_damage_1 asynchronously through the marshaller. The Log.Info line
        /// above the call runs first, in the caller's context.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }

        public void enemyController_5enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }

        /// <summary>
        /// Sends enemyStates_0_damage_2. Apart from the literal, it does exactly what the
        /// corresponding index-1 and index-2 methods do.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }

        public void enemyController_5enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }

        /// <summary>
        /// The hide event for the index-0 set, routed the same way as the hide events for sets 1
        /// and 2.
        /// </summary>
        public void enemyController_5enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }

        public void enemyController_5enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_5enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }

        /// <summary>
        /// Targets _enemyController_5shipGlowController, a separate field from
        /// _enemyController_5enemyStates. The two state machines receive events independently, so a
        /// caller that wants to change both must call a method for each.
        /// </summary>
        public void enemyController_5shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }

        /// <summary>
        /// Marshalled or inline dispatch of shipGlowController_hide_anim, chosen by the flag in the
        /// same way as the enemyStates _Sync methods.
        /// </summary>
        public void enemyController_5shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }

        /// <summary>
        /// shipGlowController_show_anim and shipGlowController_show (below) are distinct literals
        /// with separate methods. Calling one does not send the other.
        /// </summary>
        public void enemyController_5shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }

        public void enemyController_5shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }

        /// <summary>
        /// Sends the plain shipGlowController_show event, without the _anim suffix, to the same
        /// glow state machine.
        /// </summary>
        public void enemyController_5shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }

        public void enemyController_5shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }

        /// <summary>
        /// Sends shipGlowController_empty. Like every event in this file it has no payload beyond
        /// its name string.
        /// </summary>
        public void enemyController_5shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }

        public void enemyController_5shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_5shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_5shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }

        /// <summary>
        /// The enemyController_6 sends follow the same pattern as enemyController_5 but read
        /// _enemyController_6. The same literal name, such as enemyController_idle, therefore
        /// reaches a different state machine depending on which method is called.
        /// </summary>
        public void enemyController_6_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_6 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }

        public void enemyController_6_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6 enemyController_shot_front");
                ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }

        /// <summary>
        /// Sends enemyController_getDamage to _enemyController_6. The per-set damage index events
        /// go instead to _enemyController_6enemyStates through the methods further down.
        /// </summary>
        public void enemyController_6_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_6 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }

        public void enemyController_6_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }

        /// <summary>
        /// This is the plain, MarshalAsync-based counterpart of the enemyController_idle send. For
        /// _enemyController_6 both forms are present here.
        /// </summary>
        public void enemyController_6_enemyController_idle()
        {
            Log.Info("Sending event enemyController_6 enemyController_idle");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }

        /// <summary>
        /// When marshal is false, _enemyController_6 is dereferenced immediately on the caller's
        /// thread, unlike the marshalled branch, which dereferences it only when the delegate runs.
        /// </summary>
        public void enemyController_6_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6 enemyController_idle");
                ContextMarshaller.Marshal(Game, () => _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                _enemyController_6.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }

        /// <summary>
        /// Sends to _islandWinPanel, whose events use the islandPanel_ prefix rather than a prefix
        /// matching the field name. The literal, not the field name, is what the state machine
        /// receives.
        /// </summary>
        public void islandWinPanel_islandPanel_hide()
        {
            Log.Info("Sending event islandWinPanel islandPanel_hide");
            ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide")));
        }

        public void islandWinPanel_islandPanel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event islandWinPanel islandPanel_hide");
                ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide")));
            }
            else
            {
                _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_hide"));
            }
        }

        /// <summary>
        /// Sends islandPanel_default to _islandWinPanel; it is the counterpart of the hide method
        /// above and uses the same dispatch.
        /// </summary>
        public void islandWinPanel_islandPanel_default()
        {
            Log.Info("Sending event islandWinPanel islandPanel_default");
            ContextMarshaller.MarshalAsync(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default")));
        }

        /// <summary>
        /// The same three-way behaviour as the other _Sync methods: logged and marshalled by
        /// default, or silent and inline when marshal is false.
        /// </summary>
        public void islandWinPanel_islandPanel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event islandWinPanel islandPanel_default");
                ContextMarshaller.Marshal(Game, () => _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default")));
            }
            else
            {
                _islandWinPanel.StateMachine.SendEvent(new ParamEvent<string>("islandPanel_default"));
            }
        }

        /// <summary>
        /// Sends enemyStates_3_damage_2 to _enemyController_6enemyStates. The set-3 events here use
        /// index 3 in their literals, so they share no event names with enemy 5's sets 0, 1 and 2.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_3_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2")));
        }

        public void enemyController_6enemyStates_enemyStates_3_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_2"));
            }
        }

        /// <summary>
        /// Sends enemyStates_3_damage_1. The order in which the methods appear in this file implies
        /// no order of calls; each method is independent.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_3_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1")));
        }

        public void enemyController_6enemyStates_enemyStates_3_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_1"));
            }
        }

        /// <summary>
        /// Sends enemyStates_3_damage_0, the last of the set-3 damage sends, through MarshalAsync
        /// after logging.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_3_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0")));
        }

        public void enemyController_6enemyStates_enemyStates_3_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_3_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_damage_0"));
            }
        }

        /// <summary>
        /// The hide event for set 3, sent to the same _enemyController_6enemyStates state machine
        /// as the set-3 damage events.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_3_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide")));
        }

        public void enemyController_6enemyStates_enemyStates_3_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_3_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_hide"));
            }
        }

        /// <summary>
        /// Set 3 offers enemyStates_3_default where enemy 5's set offers enemyStates_base. These
        /// are different literals, so code that sends to both enemies must call the matching method
        /// for each.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_3_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")));
        }

        public void enemyController_6enemyStates_enemyStates_3_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default"));
            }
        }

        /// <summary>
        /// Set 4 has only a hide method here. It shares _enemyController_6enemyStates with set 3,
        /// and the set number is carried solely by the enemyStates_4 prefix in the literal.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")));
        }

        /// <summary>
        /// The final _Sync method follows the same layout: marshal true logs and then calls
        /// ContextMarshaller.Marshal with Game, while false sends enemyStates_4_hide inline without
        /// logging.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide"));
            }
        }
    }
}
