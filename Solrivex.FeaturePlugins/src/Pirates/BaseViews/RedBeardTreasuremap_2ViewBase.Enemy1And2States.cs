/*
 * Provides named entry points that fire string-named events into four state machines, each reached
 * through a field of this node: _enemyController_1enemyStates,
 * _enemyController_1shipGlowController, _enemyController_2 and _enemyController_2enemyStates.
 * Every method builds a ParamEvent<String> from a fixed literal and passes it to that field's
 * StateMachine.SendEvent. Most events come in pairs: a plain method that logs and hands the send
 * to ContextMarshaller.MarshalAsync with Game, and a _Sync method whose marshal flag chooses
 * between a logged ContextMarshaller.Marshal call and a direct, unlogged SendEvent on the calling
 * thread. Nothing is stored here, so each call stands alone, and any ordering between events is up
 * to the state machines.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using System;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_2ViewBase : Node
    {
        #region State Machine Calls
        #region enemyController_1enemyStates Calls
        /// <summary>
        /// With the default marshal = true, the send is logged and routed through
        /// ContextMarshaller.Marshal with Game. Passing false skips both the log and the
        /// marshaller. For example, enemyController_1enemyStates_enemyStates_2_damage_2_Sync(false)
        /// calls SendEvent with "enemyStates_2_damage_2" immediately, on whatever thread made the
        /// call, and writes nothing to Log.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            // The flag is the only input. The event name and the target machine are fixed, so both
            // branches have to send the same literal for the marshalled and direct paths to drive
            // the machine the same way.
            if (marshal)
            {
                // The log line is written before the send is handed over. Its presence in the log
                // shows that the request was made, not that the state machine received or handled
                // the event.
                Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2");
                // The lambda reaches the state machine through this._enemyController_1enemyStates,
                // so the field is read when the delegate runs, not when this method is called. If
                // the field is reassigned in between, the new machine receives the event.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_2")));
            }
            else
            {
                // On the direct path there is no log entry and no marshaller. SendEvent runs in
                // the caller's own thread and context, so the caller is responsible for being
                // where the state machine may be touched.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_2"));
            }
        }

        /// <summary>
        /// This form has no opt-out. It always logs and always goes through
        /// ContextMarshaller.MarshalAsync with Game. Use the matching _Sync method when the choice
        /// between Marshal and a direct send is needed.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");
            // A new ParamEvent<String> is built inside the lambda each time it runs. It carries
            // only the event name, so no other payload reaches the state machine.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_hide")));
        }

        /// <summary>
        /// Each event name appears as five literals across a pair of methods: the log text and the
        /// event in the plain method, then the log text and the two events in this one. Renaming an
        /// event means changing all five, or the log and the two dispatch paths will disagree.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log text gives the target's prefix and then the event name, separated by a
                // space. This is how entries for the four targets can be told apart when the same
                // event name is sent to more than one machine.
                Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_hide")));
            }
            else
            {
                // Unlogged direct send. Calls made with marshal = false leave no trace in the log,
                // so they will not appear when tracing event order from the log alone.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_hide"));
            }
        }

        /// <summary>
        /// The enemyStates events use a group number (0, 1 or 2) with damage_0 to damage_2 and a
        /// hide event, plus base and destoyed. The string literal, not the method name, is what is
        /// sent to the machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_0")));
        }

        /// <summary>
        /// This method follows the same three-way pattern as the other _Sync methods. Calling it
        /// with no argument is the same as passing true.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");
                // The marshalled delegate captures only this. Nothing else from the caller's scope
                // is carried into the send.
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_0"));
            }
        }

        /// <summary>
        /// Plain form for "enemyStates_1_damage_1". It logs "Sending event
        /// enemyController_1enemyStates enemyStates_1_damage_1" and then passes the send to
        /// MarshalAsync.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_1")));
        }

        /// <summary>
        /// The _Sync counterpart of the method above. With true it uses Marshal instead of
        /// MarshalAsync; with false it sends directly and does not log.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_1")));
            }
            else
            {
                // This is identical in shape to the other direct branches. Only the event literal
                // changes between methods.
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_1"));
            }
        }

        /// <summary>
        /// Group 1 damage events go to the same machine as group 0 and group 2. Only the number
        /// inside the literal tells them apart.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_2")));
        }

        /// <summary>
        /// Passing false here means "enemyStates_1_damage_2" reaches SendEvent before this method
        /// returns, because the send happens in this call with no marshaller between.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_2"));
            }
        }

        /// <summary>
        /// The hide event for group 1 is a separate literal from the hide events for groups 0 and
        /// 2, so hiding one group does not send anything for the others.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_hide")));
        }

        /// <summary>
        /// The pattern is the same as the other _Sync methods. Keep the log text and the two event
        /// literals in step if the name changes.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_hide"));
            }
        }

        /// <summary>
        /// The literal "enemyStates_destoyed" is sent exactly as written. The method name carries
        /// the same spelling, so callers must use both as they stand.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_destoyed")));
        }

        /// <summary>
        /// The _Sync form of the destoyed event. With marshal = true it logs and uses Marshal; with
        /// false it sends the same literal directly.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_destoyed")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_destoyed"));
            }
        }

        /// <summary>
        /// base is the only enemyStates event here without a group number or damage index. It still
        /// goes to the same _enemyController_1enemyStates machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_base")));
        }

        /// <summary>
        /// This method takes the same flag as every other _Sync method, so callers can switch
        /// between the marshalled and direct paths without changing the event.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_base")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_base"));
            }
        }

        /// <summary>
        /// Group 0 events mirror groups 1 and 2. The method shapes are the same, and only the digit
        /// inside the literal differs.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_0")));
        }

        /// <summary>
        /// Calling enemyController_1enemyStates_enemyStates_0_damage_0_Sync() logs and routes
        /// "enemyStates_0_damage_0" through Marshal. Calling it with false sends the event straight
        /// to the machine.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_0")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_0"));
            }
        }

        /// <summary>
        /// Damage indices run 0 to 2 within each group. Each index is its own event, with no
        /// counter or arithmetic behind it.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_1")));
        }

        public void enemyController_1enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_1")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_1"));
            }
        }

        /// <summary>
        /// The highest damage index for group 0. Like the other events, it is a fixed string, so
        /// the sequence depends on which methods callers invoke.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_2")));
        }

        public void enemyController_1enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_2")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_damage_2"));
            }
        }

        /// <summary>
        /// The hide event for group 0. Logs, then hands the send to MarshalAsync with Game.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_hide")));
        }

        /// <summary>
        /// This is the last event pair for _enemyController_1enemyStates. Below, the same pattern
        /// targets other machines through different fields.
        /// </summary>
        public void enemyController_1enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_hide")));
            }
            else
            {
                _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_0_hide"));
            }
        }
        #endregion
        #region enemyController_1shipGlowController Calls
        /// <summary>
        /// The glow controller has its own state machine, reached through
        /// _enemyController_1shipGlowController. Its events use the shipGlowController_ prefix
        /// inside the literal, and that prefix is part of the name that is sent.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_hide_anim")));
        }

        /// <summary>
        /// This method has the same flag behaviour as the other _Sync methods: it logs and uses
        /// Marshal by default, or sends directly with no log when marshal is false.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_hide_anim")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_hide_anim"));
            }
        }

        /// <summary>
        /// show_anim and show are separate events with separate literals. Neither method calls the
        /// other, so sending one does not send the other.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show_anim")));
        }

        public void enemyController_1shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show_anim")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show_anim"));
            }
        }

        /// <summary>
        /// Plain show event. The log text uses the glow controller prefix, so these entries stand
        /// apart from the enemyStates ones.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show")));
        }

        public void enemyController_1shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show"));
            }
        }

        /// <summary>
        /// The empty event is sent like any other. It is still a non-empty literal passed to
        /// SendEvent.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_empty")));
        }

        /// <summary>
        /// With marshal = false, "shipGlowController_empty" is delivered on the caller's thread,
        /// which ends this block of methods for the glow machine.
        /// </summary>
        public void enemyController_1shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () => _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_empty")));
            }
            else
            {
                _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_empty"));
            }
        }
        #endregion
        #region enemyController_2 Calls
        /// <summary>
        /// _enemyController_2 takes events with the enemyController_ prefix: shot_back, hide,
        /// shot_front, getDamage and idle. The enemyStates and shipGlowController targets use their
        /// own prefixes instead.
        /// </summary>
        public void enemyController_2_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_2 enemyController_shot_back");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_back")));
        }

        /// <summary>
        /// Log text and event both use "enemyController_shot_back". The log prefix
        /// enemyController_2 names the field, not part of the event.
        /// </summary>
        public void enemyController_2_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_shot_back");
                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_back")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_back"));
            }
        }

        /// <summary>
        /// This hide event is separate from the enemyStates hide events. It reaches a different
        /// machine, _enemyController_2, and uses a different literal.
        /// </summary>
        public void enemyController_2_enemyController_hide()
        {
            Log.Info("Sending event enemyController_2 enemyController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_hide")));
        }

        public void enemyController_2_enemyController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_hide")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_hide"));
            }
        }

        /// <summary>
        /// shot_front and shot_back are independent events, each with its own pair of methods, so
        /// callers pick the direction by choosing the method.
        /// </summary>
        public void enemyController_2_enemyController_shot_front()
        {
            Log.Info("Sending event enemyController_2 enemyController_shot_front");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_front")));
        }

        public void enemyController_2_enemyController_shot_front_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_shot_front");
                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_front")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_front"));
            }
        }

        public void enemyController_2_enemyController_getDamage()
        {
            Log.Info("Sending event enemyController_2 enemyController_getDamage");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_getDamage")));
        }

        /// <summary>
        /// Worked case: enemyController_2_enemyController_getDamage_Sync(false) skips the if-branch
        /// and calls _enemyController_2.StateMachine.SendEvent with "enemyController_getDamage"
        /// directly, with no log line.
        /// </summary>
        public void enemyController_2_enemyController_getDamage_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_getDamage");
                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_getDamage")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_getDamage"));
            }
        }

        /// <summary>
        /// The idle event for _enemyController_2. Like every plain method here, it always logs and
        /// always marshals asynchronously.
        /// </summary>
        public void enemyController_2_enemyController_idle()
        {
            Log.Info("Sending event enemyController_2 enemyController_idle");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_idle")));
        }

        public void enemyController_2_enemyController_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2 enemyController_idle");
                ContextMarshaller.Marshal(Game, () => _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_idle")));
            }
            else
            {
                _enemyController_2.StateMachine.SendEvent(new ParamEvent<String>("enemyController_idle"));
            }
        }
        #endregion
        #region enemyController_2enemyStates Calls
        /// <summary>
        /// This region reuses the literals from the enemyController_1enemyStates region, and only
        /// the field differs. "enemyStates_1_damage_0" goes to _enemyController_2enemyStates from
        /// here and to _enemyController_1enemyStates from its counterpart above, so copying a
        /// method between regions means changing the field, not the string.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_0")));
        }

        /// <summary>
        /// The log prefix is enemyController_2enemyStates. This is the only thing in the log that
        /// separates these sends from the identically named events of the first machine.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_0")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_0"));
            }
        }

        public void enemyController_2enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_1")));
        }

        public void enemyController_2enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_1")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_1"));
            }
        }

        /// <summary>
        /// Group 2 damage_2 for the second enemyStates machine. The literal matches the one sent to
        /// the first machine in the earlier region.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_2")));
        }

        public void enemyController_2enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_2")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_damage_2"));
            }
        }

        public void enemyController_2enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_hide")));
        }

        public void enemyController_2enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_hide")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_2_hide"));
            }
        }

        /// <summary>
        /// Group 1 events start here for _enemyController_2enemyStates. The methods keep the same
        /// order and shape as the matching events in the first region.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_0")));
        }

        public void enemyController_2enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_0")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_0"));
            }
        }

        public void enemyController_2enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_1")));
        }

        public void enemyController_2enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_1")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_1"));
            }
        }

        /// <summary>
        /// The last group 1 damage event. Its _Sync form below follows the same marshal rules.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_2")));
        }

        public void enemyController_2enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_2")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_damage_2"));
            }
        }

        /// <summary>
        /// The hide event for group 1 on the second enemyStates machine. It logs, then sends via
        /// MarshalAsync.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_hide")));
        }

        /// <summary>
        /// Passing false sends "enemyStates_1_hide" to _enemyController_2enemyStates immediately
        /// and without a log entry.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_hide")));
            }
            else
            {
                _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_1_hide"));
            }
        }

        /// <summary>
        /// Sends "enemyStates_destoyed" to _enemyController_2enemyStates through MarshalAsync after
        /// logging. This form takes no flag, so it cannot bypass the log or the marshaller.
        /// </summary>
        public void enemyController_2enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<String>("enemyStates_destoyed")));
        }
        #endregion
        #endregion
    }
}
