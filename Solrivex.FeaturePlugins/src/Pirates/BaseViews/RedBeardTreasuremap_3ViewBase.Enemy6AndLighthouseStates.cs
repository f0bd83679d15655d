/*
 * Routes fixed string events into three state machines held in fields of the class: the enemy-6
 * state set, the enemy-6 ship glow controller and the lighthouse animation states. Every event
 * gets a pair of methods. The plain one logs and passes a SendEvent lambda to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync one, by default, logs and
 * uses ContextMarshaller.Marshal; with marshal set to false it calls SendEvent directly on the
 * caller's thread and writes no log. Each send wraps a string literal in a new ParamEvent<string>.
 * A last protected method logs and invokes the tooltipWheelBtnClicked delegate when it has
 * subscribers.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Resource;
    using Pulse.Scene;
    
    
    public partial class RedBeardTreasuremap_3ViewBase : Node
    {
        
        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_4_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_2()
        {
            // The log text is the target field's name without its underscore, a space, then the
            // event literal. It is written before anything is handed to ContextMarshaller, so it
            // records that a send was requested, not that the state machine took the event.
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
            // Game is read right here as an argument. _enemyController_6enemyStates is read inside
            // the lambda, so its value is taken only when ContextMarshaller runs the lambda. If
            // the field is replaced in between, the new object gets the event. If it is null at
            // that moment, a NullReferenceException is thrown from inside the lambda. The caller
            // gets nothing back.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_4_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_2_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal.
            // Passing false bypasses ContextMarshaller and Game entirely, and SendEvent then runs
            // on whatever thread made the call.
            if (marshal)
            {
                // Logging happens only in this branch, so sends made with marshal set to false
                // leave no log line. Searching the log for an event name finds only marshalled
                // requests.
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
                // The lambda and literal match the plain method exactly. The only difference
                // between the two public methods of a pair is which ContextMarshaller entry point
                // they use: Marshal here, MarshalAsync there.
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2")));
            }
            else
            {
                // Direct path: no log and no marshaller, so this send is not sequenced by
                // ContextMarshaller against sends that went through it. For example,
                // enemyController_6enemyStates_enemyStates_4_damage_2_Sync(false) calls SendEvent
                // with "enemyStates_4_damage_2" before it returns.
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_4_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_0()
        {
            // Each pair repeats its literal in up to five places: two log lines and three sends.
            // All copies must stay identical, or the log will name a different event from the one
            // actually sent.
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
            // The state machine identifies the event only by this literal. Renaming the method
            // leaves the sent event unchanged, but editing "enemyStates_4_damage_0" changes which
            // event the machine receives.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_4_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_0_Sync(bool marshal = true)
        {
            // This pair works exactly like the other enemyStates pairs. The literals follow the
            // pattern enemyStates_, a digit, then a suffix such as damage_0, hide or default, and
            // the method names copy that pattern.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0")));
            }
            else
            {
                // Whatever SendEvent returns is dropped here, as it is on every path; all these
                // methods return void, so no result from the state machine reaches the caller.
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_4_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
            // The ParamEvent<string> is constructed inside the lambda, so a new instance is made
            // each time the lambda runs. No event object is shared between calls or between the
            // async and sync paths.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_4_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_1_Sync(bool marshal = true)
        {
            // No arguments are checked and no state is kept between calls. Calling the same method
            // twice hands the marshaller two separate lambdas, each sending
            // "enemyStates_4_damage_1".
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_4_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
            // Same target field as the damage events above. Sending "enemyStates_4_default" goes
            // to the same _enemyController_6enemyStates.StateMachine, so how it interacts with the
            // damage events is decided by that machine, not here.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_4_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_default_Sync(bool marshal = true)
        {
            // For example, enemyController_6enemyStates_enemyStates_4_default_Sync() with no
            // argument logs once and then calls Marshal. The same call with false skips both and
            // sends at once.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_1_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
            // Second literal group, using digit 1. The structure is unchanged from group 4; only
            // the literal differs.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_1_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            // Adding another event to this group means copying a pair and changing every copy of
            // the literal. Keeping the field name _enemyController_6enemyStates is what routes the
            // event to this state machine.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_1_hide event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
            // Group 1 has a hide literal alongside its damage and default literals. It is sent the
            // same way; how it is handled depends only on the state machine that receives
            // "enemyStates_1_hide".
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_1_hide event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            // Example: enemyController_6enemyStates_enemyStates_1_hide_Sync(false) writes no log
            // and calls _enemyController_6enemyStates.StateMachine.SendEvent with
            // "enemyStates_1_hide" on the calling thread.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_1_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
            // The order of pairs within the class has no effect at runtime. Each method is
            // independent, and "enemyStates_1_damage_2" reaches the machine only when this method
            // or its _Sync partner is called.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_1_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_1_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
            // Because Game is evaluated when MarshalAsync is called, while the field is evaluated
            // later inside the lambda, the context is the one current at the call but the target
            // is the one current when the lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_1_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_1_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
            // One asynchronous request per call: calling this twice in a row gives
            // ContextMarshaller two lambdas, each sending "enemyStates_1_default".
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_1_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_2_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
            // Third literal group, using digit 2. It follows the same log-then-MarshalAsync shape
            // as groups 4 and 1.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_2_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            // If a caller mixes marshal true and false for events of this state machine, the
            // direct sends skip ContextMarshaller. Their position relative to marshalled sends
            // then depends on when the marshaller runs its lambdas.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_2_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
            // The log names the event before the send is queued, so a failure inside SendEvent
            // still leaves this "Sending event" line behind.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_2_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_2_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
            // "enemyStates_2_damage_2" is built fresh inside the lambda, like every other event
            // here.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_2_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_2_hide event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
            // Like the hide event in group 1, "enemyStates_2_hide" goes to the same enemy state
            // machine field.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_2_hide event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_2_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
            // Group 2's default literal is sent with no parameters beyond the string itself.
            // ParamEvent<string> carries only the name in every method of this class.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_2_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_destoyed event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
            // The literal is "enemyStates_destoyed" spelled exactly as written, and the method and
            // log text use the same spelling. A sender that uses another spelling would produce a
            // different event string.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_destoyed event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            // Both branches send the same "enemyStates_destoyed" string. Passing false changes
            // only the thread it runs on and whether a log line is written, not what is sent.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_base event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
            // "enemyStates_base" carries no digit group but takes the same route through
            // MarshalAsync to _enemyController_6enemyStates.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_base event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_0_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
            // Fourth literal group, using digit 0. Its damage, hide and default literals mirror
            // the other groups, and each is sent independently.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_0_damage_2 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_0_hide event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
            // Example: enemyController_6enemyStates_enemyStates_0_hide() logs "Sending event
            // enemyController_6enemyStates enemyStates_0_hide" and then queues the send through
            // MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_0_hide event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_0_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
            // Nothing here checks which state the machine is in. The event is always sent, and
            // whether it causes a transition is up to the receiving state machine.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_0_damage_0 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_0_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_0_damage_1 event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            // The default parameter value is applied where the call is written, so callers that
            // omit the argument get true, the marshalled branch.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.EnemyStates.enemyStates_0_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
            // Last of the enemyStates events. The methods that follow target different fields.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.EnemyStates.enemyStates_0_default event.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
                ContextMarshaller.Marshal(Game, () => _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default")));
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.shipGlowController.shipGlowController_hide_anim event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
            // Ship glow events go to _enemyController_6shipGlowController, a separate state
            // machine from _enemyController_6enemyStates. Copying a pair from the group above
            // without changing the field would deliver the glow literal to the wrong machine.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.shipGlowController.shipGlowController_hide_anim event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            // Same true/false split as the enemy pairs. With false, SendEvent runs on the ship
            // glow controller's state machine directly, with no log line.
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.shipGlowController.shipGlowController_show_anim event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
            // "shipGlowController_show_anim" and "shipGlowController_show" are distinct literals
            // and therefore distinct events. Each has its own pair of methods.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.shipGlowController.shipGlowController_show_anim event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.shipGlowController.shipGlowController_show event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.shipGlowController.shipGlowController_show event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }

        /// <summary>
        /// Handles the EnemyController.6.shipGlowController.shipGlowController_empty event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
            // "shipGlowController_empty" is sent as written; the empty in its name is part of the
            // literal, not an empty string.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }

        /// <summary>
        /// Synchronously handles the EnemyController.6.shipGlowController.shipGlowController_empty event.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () => _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }

        /// <summary>
        /// Handles the LighthouseAnimStates.lighthouse_off event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_off()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_off");
            // Lighthouse events go to _lighthouseAnimStates. Its log prefix is
            // "lighthouseAnimStates", the field name without the underscore, following the same
            // log format as the other pairs.
            ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off")));
        }

        /// <summary>
        /// Synchronously handles the LighthouseAnimStates.lighthouse_off event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_off_Sync(bool marshal = true)
        {
            // Example: lighthouseAnimStates_lighthouse_off_Sync(false) calls
            // _lighthouseAnimStates.StateMachine.SendEvent with "lighthouse_off" immediately. With
            // true, or with no argument, it logs and calls Marshal first.
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_off");
                ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off")));
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off"));
            }
        }

        /// <summary>
        /// Handles the LighthouseAnimStates.lighthouse_anim event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_anim()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
            // Sending "lighthouse_anim" follows the same route as "lighthouse_on" and
            // "lighthouse_off". Only the literal tells them apart.
            ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim")));
        }

        /// <summary>
        /// Synchronously handles the LighthouseAnimStates.lighthouse_anim event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
                ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim")));
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim"));
            }
        }

        /// <summary>
        /// Handles the LighthouseAnimStates.lighthouse_on event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_on()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_on");
            ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on")));
        }

        /// <summary>
        /// Synchronously handles the LighthouseAnimStates.lighthouse_on event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_on");
                ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on")));
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on"));
            }
        }

        /// <summary>
        /// Handles the LighthouseAnimStates.lighthouse_regular event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_regular()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
            // "lighthouse_regular" is the last event literal in the class, and its pair works like
            // every other pair.
            ContextMarshaller.MarshalAsync(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_regular")));
        }

        /// <summary>
        /// Synchronously handles the LighthouseAnimStates.lighthouse_regular event.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_regular");
                ContextMarshaller.Marshal(Game, () => _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_regular")));
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_regular"));
            }
        }
        
        /// <summary>
        /// Calls all the handlers subscribing to the TooltipWheelBtnClicked event.
        /// </summary>
        protected virtual void OntooltipWheelBtnClicked()
        {
            // Unlike the forwarding methods, this logs the bare delegate name without a "Sending
            // event" prefix, and it writes the log even when there are no subscribers.
            Log.Info("tooltipWheelBtnClicked");
            // With no subscribers the delegate field is null, so the check skips the call and only
            // the log line remains. Being protected virtual, a subclass can override this; an
            // override that does not call the base version skips both the log and the subscribers.
            if ((this.tooltipWheelBtnClicked != null))
            {
                // Invoking a multicast delegate calls each subscriber in the order it was added.
                // If one subscriber throws, the remaining subscribers are not called and the
                // exception passes out of this method.
                this.tooltipWheelBtnClicked();
            }
        }
    }
}
