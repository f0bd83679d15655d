/*
 * Turns named method calls into string events sent to three state machines held by this view: the
 * enemy-6 state controller, the enemy-6 ship glow controller and the lighthouse animation
 * controller. For most events there are two entry points. A plain method logs and passes the send
 * to ContextMarshaller.MarshalAsync with Game. A _Sync method uses its marshal flag to choose
 * between ContextMarshaller.Marshal with Game and a direct SendEvent on the caller's thread.
 * Within one controller's methods, only the event text wrapped in a new ParamEvent<string>
 * differs. The controller fields are only read here, so they must be set before any of these
 * methods or their delegates run, or SendEvent is called on null.
 */
using MetroLog;

using Pulse;
using Pulse.Utils;
using Pulse.Scene;
using Pulse.Images;
using Pulse.Events;
using Pulse.Particles;



using Solrivex.Features;


namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_4ViewBase : Node
    {
        /// <summary>
        /// With marshal left at its default of true, the send is handed to
        /// ContextMarshaller.Marshal together with Game. Passing false calls SendEvent directly on
        /// whatever thread the caller is on, with no marshalling step in between.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_3_default_Sync(bool marshal = true)
        {
            // The flag is the only branch point. Both arms send the same "enemyStates_3_default"
            // text, so the choice changes how the send is invoked, not which event the state
            // machine receives.
            if (marshal)
            {
                // The log line is written before Marshal is called. It records that the send was
                // requested, not that the state machine accepted or finished handling the event.
                Log.Info("Sending event enemyController_6enemyStates enemyStates_3_default");
                // The lambda captures this, not the controller object.
                // _enemyController_6enemyStates is therefore read when the delegate executes, and
                // if the field is reassigned before then, the newer controller gets the event.
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default")); });
            }
            else
            {
                // This arm writes no log line. Calls made with marshal set to false leave no
                // "Sending event" trace, unlike every marshalled path in this class.
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_3_default"));
            }

        }
            
        /// <summary>
        /// The non-Sync form has no flag and always goes through MarshalAsync. It returns void, so
        /// the caller gets nothing to await and cannot observe when or whether the send ran.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_hide()
        {
            // Each log message names the controller and the event, separated by a space. The event
            // part repeats the string passed to ParamEvent below, so the two must be edited
            // together to keep logs accurate.
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
            // The ParamEvent is created inside the lambda. Allocating the event and reading the
            // field both happen when MarshalAsync runs the delegate, not at the moment this method
            // is called.
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")); });
        }

        /// <summary>
        /// Tracing marshal = false: the if fails, the else sends "enemyStates_4_hide" immediately,
        /// and no ContextMarshaller call or log happens. With true, the same event goes through
        /// Marshal.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_hide");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide")); });
            }
            else
            {
                // The direct send runs on the caller's thread and touches the controller's
                // StateMachine without any handoff to Game's context.
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_hide"));
            }

        }
                    
        /// <summary>
        /// The group-4 damage events come as three separate method pairs: damage_0, damage_1 and
        /// damage_2. The suffix is fixed text inside each string, not a value computed or passed
        /// in.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
            // This posts "enemyStates_4_damage_2" through MarshalAsync. It is the same controller
            // and path as the other enemy-state posts; only the string differs.
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2")); });
        }

        /// <summary>
        /// Synchronous counterpart for "enemyStates_4_damage_2". Callers choose here whether to
        /// marshal, whereas the plain method above gives no such choice.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_2");
                // Marshal receives Game as its first argument in every marshalled call in this
                // class. Whatever context Game supplies is shared by all three controllers' sends.
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_2"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_4_damage_0". Because each event has its own method, sending a damage
        /// level chosen at run time requires the caller to pick the method, for example with a
        /// switch on the level.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0")); });
        }

        /// <summary>
        /// This follows the same flag rule as the other _Sync methods. The default true marshals
        /// and logs; false sends directly without logging.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_0");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_0"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_4_damage_1" to the enemy-state controller. The numbering of methods
        /// in this file is not in suffix order, so the damage_1 pair follows damage_0 here only by
        /// placement.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1")); });
        }

        /// <summary>
        /// The direct-send arm for "enemyStates_4_damage_1" gives no ordering guarantee relative to
        /// events already posted through MarshalAsync that have not run yet.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_damage_1");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_damage_1"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_4_default". Default events exist for groups 0 to 4 in this file; this
        /// one only addresses group 4.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default")); });
        }

        /// <summary>
        /// The synchronous form for "enemyStates_4_default". When marshal is true, it logs first,
        /// then hands the lambda to Marshal.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_4_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_4_default");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_4_default"));
            }

        }
                    
        /// <summary>
        /// Group-1 methods begin here. They target the same _enemyController_6enemyStates field as
        /// group 4 and differ only in the "_1_" part of the event string.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")); });
        }

        /// <summary>
        /// _Sync pair for "enemyStates_1_damage_1". When marshal is false, the event is delivered
        /// before this method returns, on the calling thread.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_1");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_1_hide". As with every plain method here, any failure inside the
        /// delegate surfaces wherever MarshalAsync runs it, not in this method.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")); });
        }

        /// <summary>
        /// Synchronous form of the group-1 hide event. The logging and marshalling rules are
        /// identical to the other _Sync methods.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_hide");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_1_damage_2" to the enemy-state controller via MarshalAsync.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")); });
        }

        /// <summary>
        /// With the default marshal = true, this logs and calls Marshal. With false, it calls
        /// SendEvent directly with "enemyStates_1_damage_2".
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_2");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_1_damage_0". The string is built inside the lambda when the delegate
        /// runs, not stored in a field.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")); });
        }

        /// <summary>
        /// Synchronous counterpart for "enemyStates_1_damage_0". Both arms construct their own new
        /// ParamEvent instance.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_damage_0");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_1_default", the group-1 entry in the set of default events.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_1_default". When marshal is false, it skips both the
        /// log line and ContextMarshaller.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_1_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_1_default");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_default"));
            }

        }
                    
        /// <summary>
        /// Group-2 methods start here with damage_0. Their shape and target controller match groups
        /// 1 and 4.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")); });
        }

        /// <summary>
        /// _Sync pair for "enemyStates_2_damage_0". The flag decides only the invocation path,
        /// never the event text.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_0");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_2_damage_1" through MarshalAsync with Game.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_2_damage_1". The marshalled arm logs, and the direct
        /// arm does not.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_1");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_2_damage_2", the last of the three group-2 damage variants in this
        /// file.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_2_damage_2". The lambda in the marshalled arm reads
        /// the controller field when Marshal invokes it.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_damage_2");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_2_hide" to the enemy-state controller.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_2_hide". With marshal false, the event reaches
        /// SendEvent before this method returns.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_hide");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_2_default" via MarshalAsync.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_2_default". It follows the same rules as the other
        /// _Sync methods.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_2_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_2_default");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_default"));
            }

        }
            
        /// <summary>
        /// Sends "enemyStates_destoyed", which carries no group number. The text is passed through
        /// verbatim, so changing the string changes which event the state machine receives, and the
        /// method name mirrors that exact spelling.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_destoyed()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_destoyed". When marshal is true, the log line and the
        /// sent event use the same text.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_destoyed");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }

        }

        /// <summary>
        /// Sends "enemyStates_base", another event without a group number, to the same enemy-state
        /// controller.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_base()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_base". Like the others, it chooses between Marshal and
        /// a direct send.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_base_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_base");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }

        }
                    
        /// <summary>
        /// Group-0 methods begin here. They target the same controller field, and only the "_0_"
        /// part of each string marks the group.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_2()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_0_damage_2". When marshal is false, it sends
        /// immediately with no log line.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_2");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_0_hide" via MarshalAsync.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_hide()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_0_hide". The event text is identical in both arms.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_hide");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_0_damage_0" to the enemy-state controller.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_0()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_0_damage_0". The marshalled arm logs before calling
        /// Marshal.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_0");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }

        }
                    
        /// <summary>
        /// Posts "enemyStates_0_damage_1" via MarshalAsync with Game.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_1()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_0_damage_1". It follows the flag rule of the other
        /// _Sync methods.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_damage_1");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }

        }
            
        /// <summary>
        /// Posts "enemyStates_0_default", the last enemy-state event defined in this file.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_default()
        {
            Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default")); });
        }

        /// <summary>
        /// Synchronous form for "enemyStates_0_default". With marshal false, it calls SendEvent
        /// directly on the caller's thread.
        /// </summary>
        public void enemyController_6enemyStates_enemyStates_0_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6enemyStates enemyStates_0_default");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default")); });
            }
            else
            {
                _enemyController_6enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_default"));
            }

        }
            
        /// <summary>
        /// The target switches here to _enemyController_6shipGlowController. Events from these
        /// methods go only to the glow controller's StateMachine and never to the enemy-state
        /// machine above.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
            // The glow controller's posts follow the same pattern as the enemy-state posts: log,
            // then MarshalAsync with Game, with the field read inside the lambda.
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")); });
        }

        /// <summary>
        /// Synchronous form for "shipGlowController_hide_anim". The flag semantics match the
        /// enemy-state _Sync methods.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")); });
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }

        }
            
        /// <summary>
        /// Posts "shipGlowController_show_anim" to the glow controller.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")); });
        }

        /// <summary>
        /// Synchronous form for "shipGlowController_show_anim". The direct arm writes no log line.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")); });
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }

        }
                    
        /// <summary>
        /// Posts "shipGlowController_show". It is a different string from
        /// "shipGlowController_show_anim", so the two methods send different events.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")); });
        }

        /// <summary>
        /// Synchronous form for "shipGlowController_show". When marshal is true, it logs and calls
        /// Marshal.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")); });
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }

        }
                    
        /// <summary>
        /// Posts "shipGlowController_empty" to the glow controller via MarshalAsync.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")); });
        }

        /// <summary>
        /// Synchronous form for "shipGlowController_empty". With marshal false, the event reaches
        /// SendEvent before the method returns.
        /// </summary>
        public void enemyController_6shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event enemyController_6shipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(Game, () => { _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")); });
            }
            else
            {
                _enemyController_6shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }

        }
                    
        /// <summary>
        /// The target switches to _lighthouseAnimStates, the third controller. These events go only
        /// to its StateMachine.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_off()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_off");
            ContextMarshaller.MarshalAsync(Game, () => { _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off")); });
        }

        /// <summary>
        /// Synchronous form for "lighthouse_off". The default true marshals and logs; false sends
        /// directly.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_off");
                ContextMarshaller.Marshal(Game, () => { _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off")); });
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_off"));
            }

        }
                    
        /// <summary>
        /// Posts "lighthouse_anim" to the lighthouse controller via MarshalAsync with Game.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_anim()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim")); });
        }

        /// <summary>
        /// Synchronous form for "lighthouse_anim". The marshalled lambda reads
        /// _lighthouseAnimStates at the time it runs.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lighthouseAnimStates lighthouse_anim");
                ContextMarshaller.Marshal(Game, () => { _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim")); });
            }
            else
            {
                _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_anim"));
            }

        }
            
        /// <summary>
        /// Posts "lighthouse_on". In this file it is the one lighthouse event with no _Sync
        /// counterpart, so callers here can only reach it through MarshalAsync.
        /// </summary>
        public void lighthouseAnimStates_lighthouse_on()
        {
            Log.Info("Sending event lighthouseAnimStates lighthouse_on");
            // As with every posted send, this method returns as soon as MarshalAsync accepts the
            // delegate. It gives the caller no signal about when the event is handled.
            ContextMarshaller.MarshalAsync(Game, () => { _lighthouseAnimStates.StateMachine.SendEvent(new ParamEvent<string>("lighthouse_on")); });
        }
    }

}
