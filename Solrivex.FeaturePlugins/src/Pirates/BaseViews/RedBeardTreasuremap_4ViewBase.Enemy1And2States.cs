/*
 * Lets callers drive the state machines of four child nodes of this scene node:
 * _enemyController_1enemyStates, _enemyController_1shipGlowController, _enemyController_2 and
 * _enemyController_2enemyStates. Each method builds a new ParamEvent<string> holding one fixed
 * event string and hands it to that node's StateMachine.SendEvent. Most events come in two forms.
 * The plain method logs and passes the send to ContextMarshaller.MarshalAsync together with Game.
 * The _Sync method logs and uses ContextMarshaller.Marshal, or, when marshal is false, sends at
 * once without logging. Game and the target field must hold values before any of these is called.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	using MetroLog;
	using Pulse;
	using Pulse.Scene;
	using Pulse.Events;
    public partial class RedBeardTreasuremap_4ViewBase : Pulse.Scene.Node
    {
        #region event senders
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_2_damage_2' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, a bare call such as
            // enemyController_1enemyStates_enemyStates_2_damage_2_Sync() takes this branch. Only
            // an explicit false skips both the log line and the marshaller.
            if (marshal)
            {
                // Logging comes before the dispatch, so the line is written even if the Marshal
                // call below throws. The text is the node name, one space, then the event string,
                // which makes the two parts easy to split when reading logs.
                Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2");

                // The lambda reads _enemyController_1enemyStates when it runs, not when this
                // method is called, so whichever node the field holds at that moment receives the
                // event. If the field is null, the failure happens when the lambda executes. The
                // string sent is enemyStates_2_damage_2, without the node-name prefix that the
                // method name carries.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                // Unmarshalled path: SendEvent is called directly on the current thread before
                // this method returns, and nothing is logged. A caller choosing false therefore
                // leaves no trace of the event in the log.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_2_hide' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_hide()
        {
            // The plain form has no switch. It always logs and always goes through MarshalAsync.
            // The only way to bypass the marshaller for this event is the _Sync form with marshal
            // set to false.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");

            // Game is the first argument to the marshaller and must be set before the call. The
            // event string enemyStates_2_hide is the same one that
            // enemyController_2enemyStates_enemyStates_2_hide sends; only the target field
            // differs, so the two methods must not be swapped.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }
        /// <summary>
        /// Pairs with the method above: same target field, same event string and same log text. It
        /// differs only in calling Marshal instead of MarshalAsync and in offering the marshal
        /// switch.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            // The log line is inside the true branch, so the message appears only for marshalled
            // sends, never for direct ones.
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");

                // Each call builds a new ParamEvent, so two calls in a row deliver two separate
                // events. Nothing here merges or drops repeats; any such handling depends entirely
                // on the receiving state machine.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                // The field is read immediately here rather than inside a lambda. A null
                // _enemyController_1enemyStates therefore throws a NullReferenceException straight
                // into the caller's own stack.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_1_damage_0' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_0()
        {
            // The strings sent to this node in this file are enemyStates_<n>_damage_<m>,
            // enemyStates_<n>_hide, enemyStates_destoyed and enemyStates_base. Each method name is
            // the node name, an underscore, then the exact string. For example,
            // enemyController_1enemyStates + _ + enemyStates_1_damage_0 gives this method's name.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");

            // Only the string literal inside ParamEvent decides which event the state machine
            // receives. Renaming the method leaves the event unchanged. Editing this literal does
            // not update the log text, which is written separately on the line above.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }
        /// <summary>
        /// Synchronous counterpart of enemyController_1enemyStates_enemyStates_1_damage_0. Passing
        /// false is meant for callers that want the send done inline rather than through
        /// ContextMarshaller.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");

                // The same literal appears in three places in this method pair (log, marshalled
                // lambda, direct send) plus once in the plain method. A change to the event name
                // has to be made in all of them to keep the log and the sent event in step.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                // Direct send of enemyStates_1_damage_0. Unlike the marshalled branch, Game is not
                // used at all here, so this path works even when Game has not been set.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_1_damage_1' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_1()
        {
            // Sends enemyStates_1_damage_1; apart from the literal, the body matches every other
            // plain sender in this file.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");

            // Because the lambda captures this instance rather than a copy of the field,
            // reassigning _enemyController_1enemyStates before the marshaller runs the lambda
            // sends the event to the new node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }
        /// <summary>
        /// Three damage strings exist for each numbered group here (damage_0, damage_1, damage_2).
        /// This method sends the middle one, enemyStates_1_damage_1.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");

                // Marshalled send of enemyStates_1_damage_1 through Marshal. Any exception Marshal
                // itself raises reaches the caller after the log line has already been written.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_1_damage_2' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_2()
        {
            // Log text for enemyStates_1_damage_2; grepping for the event string in the logs finds
            // only marshalled sends of it.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");

            // MarshalAsync receives Game and a parameterless lambda; the event object itself is
            // created inside the lambda, only when the lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }
        /// <summary>
        /// With marshal true this logs and uses Marshal. With marshal false it calls SendEvent at
        /// once, skipping both the log and Game.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                // Direct path for enemyStates_1_damage_2; any exception from SendEvent propagates
                // straight out of this method.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_1_hide' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_hide()
        {
            // Logs the hide event for group 1 of _enemyController_1enemyStates; the matching group
            // 0 and group 2 hide senders follow the same shape.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");

            // The string sent is enemyStates_1_hide. It is distinct from enemyStates_0_hide and
            // enemyStates_2_hide, so calling one hide sender affects only the state machine's
            // handling of that exact string.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }
        /// <summary>
        /// Synchronous variant for enemyStates_1_hide; the argument is a plain bool with no other
        /// effect than choosing between the two branches.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_destoyed' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_destoyed()
        {
            // The event string is spelled enemyStates_destoyed. It must match the receiving state
            // machine character for character, since ParamEvent carries only this string.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");

            // Unlike the damage and hide strings, this event carries no group number, so a single
            // method covers it for this node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        /// <summary>
        /// Marshal or direct send of enemyStates_destoyed; the spelling in the log, in the lambda
        /// and in the direct call is identical, keeping the log searchable by the sent name.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_base' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_base()
        {
            // Logs enemyStates_base for _enemyController_1enemyStates; like enemyStates_destoyed
            // it has no group number.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_base");

            // Posts enemyStates_base via MarshalAsync. If several plain senders are called in
            // sequence, their events are handed to the marshaller in call order.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }
        /// <summary>
        /// Synchronous form for enemyStates_base. It has the same default of marshal = true as
        /// every _Sync method in this file.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_base");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            }
            else
            {
                // Direct send of enemyStates_base with no log; the state machine sees exactly the
                // same event as on the marshalled path.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_0_damage_0' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_0()
        {
            // Group 0 damage events start here; the strings run enemyStates_0_damage_0, _1, _2 and
            // then enemyStates_0_hide, mirroring groups 1 and 2.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");

            // Sends enemyStates_0_damage_0 to _enemyController_1enemyStates through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }
        /// <summary>
        /// Either marshals enemyStates_0_damage_0 with Marshal or sends it directly, depending on
        /// marshal.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_0_damage_1' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_1()
        {
            // Logs before the asynchronous handoff, so the log order follows the order of calls,
            // not the order in which the marshaller later runs the sends.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");

            // Sends enemyStates_0_damage_1; the target field is read again each time the lambda
            // runs, with no cached reference.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }
        public void enemyController_1enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");

                // Marshalled send of enemyStates_0_damage_1; the lambda body is identical to the
                // one in the plain method above.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_0_damage_2' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_2()
        {
            // Logs enemyStates_0_damage_2, the last damage string of group 0.
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");

            // Posts enemyStates_0_damage_2 through MarshalAsync with Game as the context argument.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }
        public void enemyController_1enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            }
            else
            {
                // Direct SendEvent of enemyStates_0_damage_2, bypassing ContextMarshaller and the
                // log.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1enemyStates_enemyStates_0_hide' to node with name 'enemyController_1enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");

            // Sends enemyStates_0_hide. This is the last event in this file aimed at
            // _enemyController_1enemyStates; the senders below switch to other fields.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }
        /// <summary>
        /// Synchronous variant for enemyStates_0_hide.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");

                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1shipGlowController_shipGlowController_hide_anim' to node with name 'enemyController_1shipGlowController' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_hide_anim()
        {
            // Target switches to _enemyController_1shipGlowController. Its strings carry their own
            // shipGlowController_ prefix, so the method name repeats it:
            // enemyController_1shipGlowController + _ + shipGlowController_hide_anim.
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");

            // Sends shipGlowController_hide_anim. The state machine on this node is separate from
            // the enemyStates one, so these events do not reach _enemyController_1enemyStates.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }
        /// <summary>
        /// Synchronous form of shipGlowController_hide_anim; marshal false sends inline without
        /// logging.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");

                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1shipGlowController_shipGlowController_show_anim' to node with name 'enemyController_1shipGlowController' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_show_anim()
        {
            // Logs shipGlowController_show_anim. Note that the node name and the event string both
            // start with shipGlowController in the log text, separated by the space.
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");

            // shipGlowController_show_anim and shipGlowController_show below are two different
            // strings. Choosing the wrong sender sends a different event to the same node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }
        public void enemyController_1shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");

                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            }
            else
            {
                // Direct send of shipGlowController_show_anim; as with every direct branch here,
                // Game is not touched.
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1shipGlowController_shipGlowController_show' to node with name 'enemyController_1shipGlowController' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");

            // Sends shipGlowController_show via MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }
        /// <summary>
        /// Synchronous form for shipGlowController_show.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");

                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_1shipGlowController_shipGlowController_empty' to node with name 'enemyController_1shipGlowController' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");

            // Sends shipGlowController_empty, the last glow event in this file.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }
        /// <summary>
        /// Synchronous form for shipGlowController_empty; same logging rule as the other _Sync
        /// methods, with the log written on the marshalled branch only.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");

                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2_enemyController_shot_back' to node with name 'enemyController_2' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2_enemyController_shot_back()
        {
            // Target switches to _enemyController_2. Its events use the enemyController_ prefix:
            // shot_back, hide, shot_front, getDamage and idle.
            Log.Info("Sending event enemyController_2 enemyController_shot_back");

            // Sends enemyController_shot_back to the state machine of _enemyController_2. No event
            // in this file sends these enemyController_ strings to any other field.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        /// <summary>
        /// Synchronous form for enemyController_shot_back.
        /// </summary>
        public void enemyController_2_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_shot_back");

                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2_enemyController_hide' to node with name 'enemyController_2' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2_enemyController_hide()
        {
            Log.Info("Sending event enemyController_2 enemyController_hide");

            // Sends enemyController_hide. This differs from the enemyStates_<n>_hide strings,
            // which go to the enemyStates nodes instead.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        /// <summary>
        /// Marshal or direct send of enemyController_hide to _enemyController_2.
        /// </summary>
        public void enemyController_2_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_hide");

                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2_enemyController_shot_front' to node with name 'enemyController_2' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_2 enemyController_shot_front");

            // Sends enemyController_shot_front, the counterpart string to
            // enemyController_shot_back above; both go to the same state machine.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        public void enemyController_2_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_shot_front");

                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2_enemyController_getDamage' to node with name 'enemyController_2' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_2 enemyController_getDamage");

            // Sends enemyController_getDamage. The string carries no damage amount;
            // ParamEvent<string> here holds only the event name.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        /// <summary>
        /// Synchronous form for enemyController_getDamage.
        /// </summary>
        public void enemyController_2_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_getDamage");

                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2_enemyController_idle' to node with name 'enemyController_2' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2_enemyController_idle()
        {
            Log.Info("Sending event enemyController_2 enemyController_idle");

            // Sends enemyController_idle through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        /// <summary>
        /// Synchronous form for enemyController_idle; the last _enemyController_2 sender in this
        /// file.
        /// </summary>
        public void enemyController_2_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_idle");

                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_2_damage_0' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_0()
        {
            // Target switches to _enemyController_2enemyStates. The event strings are the same
            // enemyStates_... literals used for _enemyController_1enemyStates; only the field and
            // the method-name prefix tell them apart.
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");

            // Sends enemyStates_2_damage_0 to the second states node. Calling
            // enemyController_1enemyStates_... by mistake would send the identical string to the
            // first node instead.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }
        /// <summary>
        /// Synchronous form; the log text uses enemyController_2enemyStates as the node name, so
        /// logs distinguish the two states nodes.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_2_damage_1' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");

            // Sends enemyStates_2_damage_1 to _enemyController_2enemyStates.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }
        public void enemyController_2enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_2_damage_2' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");

            // Sends enemyStates_2_damage_2 to _enemyController_2enemyStates.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
        /// <summary>
        /// Synchronous form for enemyStates_2_damage_2 on the second states node.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_2_hide' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");

            // Sends enemyStates_2_hide to _enemyController_2enemyStates through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }
        /// <summary>
        /// Synchronous form for enemyStates_2_hide on the second states node.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_1_damage_0' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");

            // Group 1 for the second states node begins with enemyStates_1_damage_0.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }
        public void enemyController_2enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_1_damage_1' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");

            // Sends enemyStates_1_damage_1 to the second states node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }
        public void enemyController_2enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_1_damage_2' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");

            // Sends enemyStates_1_damage_2 to the second states node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }
        public void enemyController_2enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_1_hide' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");

            // Sends enemyStates_1_hide to the second states node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }
        /// <summary>
        /// Synchronous form for enemyStates_1_hide; it follows the same marshal/direct split as
        /// every other _Sync method.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");

                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }
        /// <summary>
        /// Sends event 'enemyController_2enemyStates_enemyStates_destoyed' to node with name 'enemyController_2enemyStates' in parent 'ViewBase' 
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_destoyed()
        {
            // Logs enemyStates_destoyed for the second states node, using the same spelling as the
            // first node's sender.
            Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");

            // Posts enemyStates_destoyed to _enemyController_2enemyStates via MarshalAsync. This
            // is the only form of this sender in the file, so the event cannot be sent directly
            // from here.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        #endregion event senders
    }
}
