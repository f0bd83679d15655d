/*
 * Turns named triggers into string events for the state machines behind five fields of this node:
 * _enemyController_2enemyStates, _enemyController_2shipGlowController, _enemyController_3,
 * _enemyController_3enemyStates and _enemyController_3shipGlowController. Every method builds a
 * new ParamEvent<string> holding a fixed event name and passes it to that field's
 * StateMachine.SendEvent, and every method returns void. Most triggers come in pairs. The plain
 * method logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync method
 * logs and goes through ContextMarshaller.Marshal, or, when called with marshal set to false,
 * skips both the log and the marshaller and sends on the caller's thread. The field is read inside
 * the delegate, so the event goes to whatever object the field holds when the delegate runs.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using MetroLog;


namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_4ViewBase : Node
    {
        /// <summary>
        /// Sends "enemyStates_destoyed" to the _enemyController_2enemyStates machine. With the
        /// default marshal = true the send goes through ContextMarshaller.Marshal against Game,
        /// while marshal = false calls SendEvent directly from the caller.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            // The flag only picks the route. Both branches send the identical event string, so the
            // receiving machine gets the same event either way.
            if (marshal)
            {
                // Written only on the marshalled branch, so a call with marshal = false leaves no
                // log line at all.
                Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
                // The lambda captures this, not the field's current value, so
                // _enemyController_2enemyStates is read when the delegate executes. If the field
                // is null at that point, the exception is raised inside the delegate rather than
                // at this line.
                ContextMarshaller.Marshal(Game, () =>
                {
                    // The literal is handed to the state machine as the event name, so its exact
                    // spelling, kept as written here and in the log text above, decides which
                    // event the machine receives.
                    _enemyController_2enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_destoyed")
                    );
                });
            }
            else
            {
                // Unmarshalled path: SendEvent runs on whichever thread called this method, with
                // no hop through ContextMarshaller and no log line.
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_destoyed")
                );
            }
            
        }

        /// <summary>
        /// Fire-and-forget form for "enemyStates_base" on the _enemyController_2enemyStates
        /// machine. It logs on the caller's thread, then passes the send to
        /// ContextMarshaller.MarshalAsync, whose result is neither kept nor awaited, so nothing
        /// here waits for the delegate to run.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_base()
        {
            // The log call comes before the marshaller is invoked, so the line records the
            // request, and it is written even if the delegate later fails.
            Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
            // Game is the only argument besides the delegate. Every marshalled send in this file
            // passes it unchanged, so all of them go to the same context.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Same target and event string as the _Sync variant below; only the dispatch route
                // differs.
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_base")
                );
            });
        }

        /// <summary>
        /// Counterpart of the method above that uses ContextMarshaller.Marshal instead of
        /// MarshalAsync. Its marshal flag defaults to true, so a call with no argument always takes
        /// the marshalled route.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_base")
                    );
                });
            }
            else
            {
                // With marshal = false the event is sent straight from the caller, so this path
                // and the one above must keep the same literal to stay equivalent.
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_base")
                );
            }
            
        }

        /// <summary>
        /// Sends "enemyStates_0_damage_0" to _enemyController_2enemyStates through MarshalAsync.
        /// The _0_damage_0, _0_damage_1 and _0_damage_2 triggers differ only in the trailing digit
        /// of the string they send.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
            // The delegate is built on every call and holds no per-call data, so repeated calls
            // each queue an identical, independent send.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_0")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_0_damage_0". For example,
        /// enemyController_2enemyStates_enemyStates_0_damage_0_Sync(false) sends the event at once
        /// with no log entry.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_damage_0")
                    );
                });
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_0")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_0_damage_1" on the _enemyController_2enemyStates
        /// machine, logged before it is marshalled.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_1")
                );
            });
        }

        /// <summary>
        /// Sync pair of the method above. The marshal parameter picks ContextMarshaller.Marshal
        /// (true, the default) or a direct SendEvent (false).
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_damage_1")
                    );
                });
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_1")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_0_damage_2", the last of the three _0_damage_
        /// events sent to _enemyController_2enemyStates.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_2")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_0_damage_2". The log text repeats the field prefix and event
        /// name, so log lines can be matched to calls.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_damage_2")
                    );
                });
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_2")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger that sends "enemyStates_0_hide" to _enemyController_2enemyStates.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_hide")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_0_hide". Only the marshalled branch writes the
        /// log line.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_hide")
                    );
                });
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_hide")
                );
            }
            
        }

        /// <summary>
        /// First trigger aimed at _enemyController_2shipGlowController, a different field from the
        /// enemyStates machine above. It sends "shipGlowController_hide_anim" through MarshalAsync.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The receiver changes here while the pattern stays the same, so an edit to the
                // dispatch pattern has to be repeated for each target field.
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_hide_anim")
                );
            });
        }

        /// <summary>
        /// Sync pair for "shipGlowController_hide_anim" on _enemyController_2shipGlowController;
        /// marshal = false skips both the log and ContextMarshaller.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2shipGlowController.StateMachine.SendEvent(
                        new ParamEvent<string>("shipGlowController_hide_anim")
                    );
                });
            }
            else
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_hide_anim")
                );
            }
            
        }

        /// <summary>
        /// Sends "shipGlowController_show_anim" asynchronously. This string is distinct from
        /// "shipGlowController_show" below, so calling one trigger never sends the other event.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_show_anim")
                );
            });
        }

        /// <summary>
        /// Sync pair for "shipGlowController_show_anim", with the same flag handling as every other
        /// _Sync method here.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2shipGlowController.StateMachine.SendEvent(
                        new ParamEvent<string>("shipGlowController_show_anim")
                    );
                });
            }
            else
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_show_anim")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "shipGlowController_show" on
        /// _enemyController_2shipGlowController.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_show")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "shipGlowController_show". The default marshal = true
        /// routes it through ContextMarshaller.Marshal with Game.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2shipGlowController.StateMachine.SendEvent(
                        new ParamEvent<string>("shipGlowController_show")
                    );
                });
            }
            else
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_show")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "shipGlowController_empty", the last event in this file sent to
        /// _enemyController_2shipGlowController.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_empty")
                );
            });
        }

        /// <summary>
        /// Sync pair for "shipGlowController_empty". As elsewhere, the direct branch sends the same
        /// string with no log.
        /// </summary>
        public void enemyController_2shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_2shipGlowController.StateMachine.SendEvent(
                        new ParamEvent<string>("shipGlowController_empty")
                    );
                });
            }
            else
            {
                _enemyController_2shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_empty")
                );
            }
            
        }

        /// <summary>
        /// Targets the _enemyController_3 field, whose events are named enemyController_* rather
        /// than enemyStates_*. The part of the method name before the event picks the field, so
        /// enemyController_3_enemyController_hide sends "enemyController_hide" to
        /// _enemyController_3.
        /// </summary>
        public void enemyController_3_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_3 enemyController_shot_back");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // _enemyController_3 and _enemyController_3enemyStates are separate fields with
                // their own StateMachine, so events sent here never reach the enemyStates machine.
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_shot_back")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyController_shot_back" on _enemyController_3, with marshalling on by
        /// default.
        /// </summary>
        public void enemyController_3_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_shot_back");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyController_shot_back")
                    );
                });
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_shot_back")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyController_hide". Compare
        /// enemyController_3enemyStates_enemyStates_0_hide, which sends "enemyStates_0_hide" to a
        /// different field.
        /// </summary>
        public void enemyController_3_enemyController_hide()
        {
            Log.Info("Sending event enemyController_3 enemyController_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_hide")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyController_hide" to _enemyController_3.
        /// </summary>
        public void enemyController_3_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyController_hide")
                    );
                });
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_hide")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyController_shot_front". It is independent of
        /// "enemyController_shot_back", and the code imposes no order between them.
        /// </summary>
        public void enemyController_3_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_3 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_shot_front")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyController_shot_front". The direct branch runs SendEvent on the
        /// caller's thread.
        /// </summary>
        public void enemyController_3_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_shot_front");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyController_shot_front")
                    );
                });
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_shot_front")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyController_getDamage" on _enemyController_3. It is a
        /// separate event from the numbered enemyStates_*_damage_* events sent to
        /// _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_3 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_getDamage")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyController_getDamage". The log is written only when marshal is true.
        /// </summary>
        public void enemyController_3_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyController_getDamage")
                    );
                });
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_getDamage")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyController_idle", the last _enemyController_3 event in
        /// this file.
        /// </summary>
        public void enemyController_3_enemyController_idle()
        {
            Log.Info("Sending event enemyController_3 enemyController_idle");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_idle")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyController_idle" to _enemyController_3.
        /// </summary>
        public void enemyController_3_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3 enemyController_idle");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyController_idle")
                    );
                });
            }
            else
            {
                _enemyController_3.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyController_idle")
                );
            }
            
        }

        /// <summary>
        /// Begins the triggers for _enemyController_3enemyStates. They reuse event strings also
        /// sent to _enemyController_2enemyStates, but they act only on this field's machine. This
        /// one sends "enemyStates_2_damage_0" through MarshalAsync.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event name alone does not say which enemy is meant; the field it is sent to
                // does, so this line and its _2enemyStates twins must keep their distinct
                // receivers.
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_damage_0")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_2_damage_0" on _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_2_damage_0")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_damage_0")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_2_damage_1".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_damage_1")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_2_damage_1". A call with marshal = false sends immediately
        /// and logs nothing.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_2_damage_1")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_damage_1")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_2_damage_2", the third of the _2_damage_ strings
        /// sent to this field.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_damage_2")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_2_damage_2".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_2_damage_2")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_damage_2")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger that sends "enemyStates_2_hide" to _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_hide")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_2_hide", with the same two branches as the other _Sync
        /// methods.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_2_hide")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_2_hide")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_1_damage_0". The _1_ events shown here are sent
        /// only to _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_damage_0")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_1_damage_0". The flag defaults to true, so the marshalled
        /// route is used unless false is passed.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_1_damage_0")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_damage_0")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_1_damage_1".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_damage_1")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_1_damage_1" to _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_1_damage_1")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_damage_1")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_1_damage_2".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_damage_2")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_1_damage_2"; the direct branch skips the log line.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_1_damage_2")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_damage_2")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_1_hide" on _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_hide")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_1_hide".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_1_hide")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_1_hide")
                );
            }
            
        }

        /// <summary>
        /// Sends "enemyStates_destoyed" to _enemyController_3enemyStates through MarshalAsync. The
        /// string is identical to the one sent at the top of this file to
        /// _enemyController_2enemyStates, but the receiver differs.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_destoyed")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_destoyed" to _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_destoyed")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_destoyed")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_base" on _enemyController_3enemyStates. It does
        /// not touch the _enemyController_2enemyStates machine that receives the same string
        /// elsewhere here.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_base")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_base"; with marshal = true it goes through
        /// ContextMarshaller.Marshal against Game.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_base")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_base")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_0_damage_0" on _enemyController_3enemyStates.
        /// Compared with the _2enemyStates version, only the field that receives the event differs.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_0")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_0_damage_0" on this field.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_damage_0")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_0")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_0_damage_1".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_1")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_0_damage_1"; nothing is logged on the direct
        /// branch.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_damage_1")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_1")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_0_damage_2" on _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_2")
                );
            });
        }

        /// <summary>
        /// Sync pair for "enemyStates_0_damage_2".
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_damage_2")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_damage_2")
                );
            }
            
        }

        /// <summary>
        /// Asynchronous trigger for "enemyStates_0_hide" on _enemyController_3enemyStates.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_hide")
                );
            });
        }

        /// <summary>
        /// Marshalled or direct send of "enemyStates_0_hide". With its _1_ and _2_ counterparts
        /// above, this field receives a hide event for each index shown in this file.
        /// </summary>
        public void enemyController_3enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _enemyController_3enemyStates.StateMachine.SendEvent(
                        new ParamEvent<string>("enemyStates_0_hide")
                    );
                });
            }
            else
            {
                _enemyController_3enemyStates.StateMachine.SendEvent(
                    new ParamEvent<string>("enemyStates_0_hide")
                );
            }
            
        }

        /// <summary>
        /// Sends "shipGlowController_hide_anim" through MarshalAsync to
        /// _enemyController_3shipGlowController, which is a separate receiver from the
        /// _enemyController_2shipGlowController machine that gets the same string earlier in this
        /// file.
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _enemyController_3shipGlowController.StateMachine.SendEvent(
                    new ParamEvent<string>("shipGlowController_hide_anim")
                );
            });
        }
    }
}
