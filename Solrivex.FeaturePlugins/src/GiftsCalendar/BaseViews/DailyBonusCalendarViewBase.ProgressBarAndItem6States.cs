/*
 * Sends named string events to the state machines of several child nodes: four progress-bar light
 * nodes, a light-animation node, a blackout bar, and a set of nodes prefixed item_6 (the item, its
 * box, its badge and its holders). Each public method targets one node field and one fixed event
 * literal. Most come in pairs. The plain method logs, then hands a delegate to
 * ContextMarshaller.MarshalAsync with Game and ignores any result. The _Sync twin goes through
 * ContextMarshaller.Marshal or, when marshal is false, calls SendEvent directly on the calling
 * thread. No state is kept here beyond the node fields the delegates read when they execute.
 */
using System;
using Autofac;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Event = Pulse.Events.Event;
namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public partial class DailyBonusCalendarViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget variant: it writes the log line, then passes MarshalAsync a delegate
        /// that sends show_lightAnim to _dailyBarLightAnim's state machine. Whatever MarshalAsync
        /// returns is discarded, so the caller has nothing to wait on or check for completion or
        /// failure.
        /// </summary>
        public void dailyBarLightAnim_show_lightAnim()
        {
            // The log is written before the marshaller is called, so it records that a send was
            // requested, not that the state machine accepted it.
            Log.Info("Sending event dailyBarLightAnim show_lightAnim");
            // An anonymous method reads the _dailyBarLightAnim field when it executes, not when it
            // is created. If the field is reassigned before the marshaller runs the delegate, the
            // newly assigned node receives the event.
            ContextMarshaller.MarshalAsync(Game, delegate {
                // A new ParamEvent<string> is built for every send. The string literal is the only
                // link to the target state machine's transition, so renaming a transition there
                // means changing this literal too.
                _dailyBarLightAnim.StateMachine.SendEvent(new ParamEvent<string>("show_lightAnim"));
            });
        }

        /// <summary>
        /// Twin of the method above that uses Marshal instead of MarshalAsync. For example, calling
        /// with no argument logs "Sending event dailyBarLightAnim show_lightAnim" and marshals.
        /// Calling with false sends show_lightAnim at once on the caller's thread with no log line.
        /// </summary>
        public void dailyBarLightAnim_show_lightAnim_Sync(bool marshal=true)
        {
            
            // The flag picks the route. True goes through the Game marshaller, and false bypasses
            // it entirely, so whichever thread calls this method is the one that touches the state
            // machine.
            if (marshal)
            {
                // Logging happens only on the marshalled branch, so traces of direct sends never
                // appear in the log.
                Log.Info("Sending event dailyBarLightAnim show_lightAnim");
                ContextMarshaller.Marshal(Game, delegate {
                    _dailyBarLightAnim.StateMachine.SendEvent(new ParamEvent<string>("show_lightAnim"));
                });
            }
            else
            {
                // On this branch nothing sits between caller and state machine. An exception from
                // SendEvent, or a null _dailyBarLightAnim, propagates straight to the code that
                // called this method.
                _dailyBarLightAnim.StateMachine.SendEvent(new ParamEvent<string>("show_lightAnim"));
            }
        }

        /// <summary>
        /// Same fire-and-forget route as show_lightAnim, but sends empty_lightAnim to the same
        /// _dailyBarLightAnim node. Show and empty are separate events, so each must be sent
        /// explicitly.
        /// </summary>
        public void dailyBarLightAnim_empty_lightAnim()
        {
            Log.Info("Sending event dailyBarLightAnim empty_lightAnim");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _dailyBarLightAnim.StateMachine.SendEvent(new ParamEvent<string>("empty_lightAnim"));
            });
        }

        /// <summary>
        /// Direct-or-marshalled twin for empty_lightAnim. Passing false skips both the log and
        /// Marshal, and the event is handled on the current thread.
        /// </summary>
        public void dailyBarLightAnim_empty_lightAnim_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event dailyBarLightAnim empty_lightAnim");
                // The delegate is handed to Marshal together with Game, the same context object
                // every method in this file passes to the marshaller.
                ContextMarshaller.Marshal(Game, delegate {
                    _dailyBarLightAnim.StateMachine.SendEvent(new ParamEvent<string>("empty_lightAnim"));
                });
            }
            else
            {
                _dailyBarLightAnim.StateMachine.SendEvent(new ParamEvent<string>("empty_lightAnim"));
            }
        }

        /// <summary>
        /// The four progress-light fields, _pBar_3lightProgressStates down to
        /// _pBar_0lightProgressStates, each accept the same three events: light_hide, light_show
        /// and light_empty. Only the target field differs, so each light has to be driven by its
        /// own call.
        /// </summary>
        public void pBar_3lightProgressStates_light_hide()
        {
            Log.Info("Sending event pBar_3lightProgressStates light_hide");
            // Queued with MarshalAsync and not awaited. Two consecutive calls to different pBar
            // methods from one thread leave their relative execution order to the marshaller.
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            });
        }

        /// <summary>
        /// Sync variant of light_hide for light 3. With marshal true the send goes through Marshal;
        /// with false it runs inline without logging.
        /// </summary>
        public void pBar_3lightProgressStates_light_hide_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_3lightProgressStates light_hide");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
                });
            }
            else
            {
                _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Sends light_show to light 3 through MarshalAsync. It mirrors light_hide except for the
        /// literal, so callers choose visibility by choosing the method, not by passing a value.
        /// </summary>
        public void pBar_3lightProgressStates_light_show()
        {
            Log.Info("Sending event pBar_3lightProgressStates light_show");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            });
        }

        /// <summary>
        /// Twin of light_show for light 3. The default argument true keeps existing callers on the
        /// marshalled path; pass false to send inline.
        /// </summary>
        public void pBar_3lightProgressStates_light_show_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_3lightProgressStates light_show");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
                });
            }
            else
            {
                // Direct send: any exception from the state machine reaches the caller
                // synchronously here, unlike the MarshalAsync variant.
                _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Sends light_empty to light 3, the third of the three per-light events, through the
        /// fire-and-forget route.
        /// </summary>
        public void pBar_3lightProgressStates_light_empty()
        {
            Log.Info("Sending event pBar_3lightProgressStates light_empty");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            });
        }

        /// <summary>
        /// Twin of light_empty for light 3, following the same flag rules as every other _Sync
        /// method in this file.
        /// </summary>
        public void pBar_3lightProgressStates_light_empty_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_3lightProgressStates light_empty");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
                });
            }
            else
            {
                _pBar_3lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            }
        }

        /// <summary>
        /// Light 2 group: identical event names and routing to light 3, but every send goes to
        /// _pBar_2lightProgressStates.
        /// </summary>
        public void pBar_2lightProgressStates_light_hide()
        {
            Log.Info("Sending event pBar_2lightProgressStates light_hide");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            });
        }

        /// <summary>
        /// Sync twin of light_hide for light 2. False bypasses the marshaller and the log.
        /// </summary>
        public void pBar_2lightProgressStates_light_hide_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_2lightProgressStates light_hide");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
                });
            }
            else
            {
                _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Fire-and-forget light_show for light 2.
        /// </summary>
        public void pBar_2lightProgressStates_light_show()
        {
            Log.Info("Sending event pBar_2lightProgressStates light_show");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            });
        }

        /// <summary>
        /// Sync twin of light_show for light 2.
        /// </summary>
        public void pBar_2lightProgressStates_light_show_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_2lightProgressStates light_show");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
                });
            }
            else
            {
                _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Fire-and-forget light_empty for light 2.
        /// </summary>
        public void pBar_2lightProgressStates_light_empty()
        {
            Log.Info("Sending event pBar_2lightProgressStates light_empty");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            });
        }

        /// <summary>
        /// Sync twin of light_empty for light 2. With marshal false, the event is sent inline.
        /// </summary>
        public void pBar_2lightProgressStates_light_empty_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_2lightProgressStates light_empty");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
                });
            }
            else
            {
                _pBar_2lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            }
        }

        /// <summary>
        /// Light 1 group: same three events, routed to _pBar_1lightProgressStates.
        /// </summary>
        public void pBar_1lightProgressStates_light_hide()
        {
            Log.Info("Sending event pBar_1lightProgressStates light_hide");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            });
        }

        /// <summary>
        /// Sync twin of light_hide for light 1.
        /// </summary>
        public void pBar_1lightProgressStates_light_hide_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_1lightProgressStates light_hide");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
                });
            }
            else
            {
                _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Fire-and-forget light_show for light 1.
        /// </summary>
        public void pBar_1lightProgressStates_light_show()
        {
            Log.Info("Sending event pBar_1lightProgressStates light_show");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            });
        }

        /// <summary>
        /// Sync twin of light_show for light 1.
        /// </summary>
        public void pBar_1lightProgressStates_light_show_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_1lightProgressStates light_show");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
                });
            }
            else
            {
                _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Fire-and-forget light_empty for light 1.
        /// </summary>
        public void pBar_1lightProgressStates_light_empty()
        {
            Log.Info("Sending event pBar_1lightProgressStates light_empty");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            });
        }

        /// <summary>
        /// Sync twin of light_empty for light 1.
        /// </summary>
        public void pBar_1lightProgressStates_light_empty_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_1lightProgressStates light_empty");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
                });
            }
            else
            {
                _pBar_1lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            }
        }

        /// <summary>
        /// Light 0 group, the last of the four lights: same events, routed to
        /// _pBar_0lightProgressStates.
        /// </summary>
        public void pBar_0lightProgressStates_light_hide()
        {
            Log.Info("Sending event pBar_0lightProgressStates light_hide");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            });
        }

        /// <summary>
        /// Sync twin of light_hide for light 0.
        /// </summary>
        public void pBar_0lightProgressStates_light_hide_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_0lightProgressStates light_hide");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
                });
            }
            else
            {
                _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Fire-and-forget light_show for light 0.
        /// </summary>
        public void pBar_0lightProgressStates_light_show()
        {
            Log.Info("Sending event pBar_0lightProgressStates light_show");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            });
        }

        /// <summary>
        /// Sync twin of light_show for light 0.
        /// </summary>
        public void pBar_0lightProgressStates_light_show_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_0lightProgressStates light_show");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
                });
            }
            else
            {
                _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Fire-and-forget light_empty for light 0.
        /// </summary>
        public void pBar_0lightProgressStates_light_empty()
        {
            Log.Info("Sending event pBar_0lightProgressStates light_empty");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            });
        }

        /// <summary>
        /// Sync twin of light_empty for light 0. Passing false sends directly with no log.
        /// </summary>
        public void pBar_0lightProgressStates_light_empty_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event pBar_0lightProgressStates light_empty");
                ContextMarshaller.Marshal(Game, delegate {
                    _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
                });
            }
            else
            {
                _pBar_0lightProgressStates.StateMachine.SendEvent(new ParamEvent<string>("light_empty"));
            }
        }

        /// <summary>
        /// The blackout bar takes three events, show_blackout, hide_blackout and empty_blackout.
        /// Unlike the progress lights, the action comes first in each event name. This method
        /// queues show_blackout through MarshalAsync.
        /// </summary>
        public void blackoutBar_show_blackout()
        {
            Log.Info("Sending event blackoutBar show_blackout");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("show_blackout"));
            });
        }

        /// <summary>
        /// Sync twin of show_blackout. Through Marshal by default, or inline with false.
        /// </summary>
        public void blackoutBar_show_blackout_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event blackoutBar show_blackout");
                ContextMarshaller.Marshal(Game, delegate {
                    _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("show_blackout"));
                });
            }
            else
            {
                _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("show_blackout"));
            }
        }

        /// <summary>
        /// Fire-and-forget hide_blackout to _blackoutBar.
        /// </summary>
        public void blackoutBar_hide_blackout()
        {
            Log.Info("Sending event blackoutBar hide_blackout");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("hide_blackout"));
            });
        }

        /// <summary>
        /// Sync twin of hide_blackout.
        /// </summary>
        public void blackoutBar_hide_blackout_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event blackoutBar hide_blackout");
                ContextMarshaller.Marshal(Game, delegate {
                    _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("hide_blackout"));
                });
            }
            else
            {
                _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("hide_blackout"));
            }
        }

        /// <summary>
        /// Fire-and-forget empty_blackout to _blackoutBar.
        /// </summary>
        public void blackoutBar_empty_blackout()
        {
            Log.Info("Sending event blackoutBar empty_blackout");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("empty_blackout"));
            });
        }

        /// <summary>
        /// Sync twin of empty_blackout. An exception on the inline branch propagates to the caller.
        /// </summary>
        public void blackoutBar_empty_blackout_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event blackoutBar empty_blackout");
                ContextMarshaller.Marshal(Game, delegate {
                    _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("empty_blackout"));
                });
            }
            else
            {
                _blackoutBar.StateMachine.SendEvent(new ParamEvent<string>("empty_blackout"));
            }
        }

        /// <summary>
        /// The item_6 node itself takes short events, dis and up. This one queues dis through
        /// MarshalAsync.
        /// </summary>
        public void item_6_dis()
        {
            Log.Info("Sending event item_6 dis");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Sync twin of dis. For example, item_6_dis_Sync(false) sends "dis" immediately with no
        /// log entry.
        /// </summary>
        public void item_6_dis_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6 dis");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire-and-forget up to _item_6.
        /// </summary>
        public void item_6_up()
        {
            Log.Info("Sending event item_6 up");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Sync twin of up for _item_6.
        /// </summary>
        public void item_6_up_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6 up");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The box of item 6 has its own state machine, separate from _item_6, with five events:
        /// box_idle, box_open, box_add_mark, box_static and box_default. Sending one box event does
        /// not notify the item_6 node or the badge node.
        /// </summary>
        public void item_6boxStates_box_idle()
        {
            Log.Info("Sending event item_6boxStates box_idle");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
            });
        }

        /// <summary>
        /// Sync twin of box_idle.
        /// </summary>
        public void item_6boxStates_box_idle_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStates box_idle");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
                });
            }
            else
            {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
            }
        }

        /// <summary>
        /// Fire-and-forget box_open to _item_6boxStates.
        /// </summary>
        public void item_6boxStates_box_open()
        {
            Log.Info("Sending event item_6boxStates box_open");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            });
        }

        /// <summary>
        /// Sync twin of box_open.
        /// </summary>
        public void item_6boxStates_box_open_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStates box_open");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
                });
            }
            else
            {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            }
        }

        /// <summary>
        /// Fire-and-forget box_add_mark to _item_6boxStates.
        /// </summary>
        public void item_6boxStates_box_add_mark()
        {
            Log.Info("Sending event item_6boxStates box_add_mark");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            });
        }

        /// <summary>
        /// Sync twin of box_add_mark.
        /// </summary>
        public void item_6boxStates_box_add_mark_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStates box_add_mark");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
                });
            }
            else
            {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            }
        }

        /// <summary>
        /// Fire-and-forget box_static to _item_6boxStates.
        /// </summary>
        public void item_6boxStates_box_static()
        {
            Log.Info("Sending event item_6boxStates box_static");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            });
        }

        /// <summary>
        /// Sync twin of box_static.
        /// </summary>
        public void item_6boxStates_box_static_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStates box_static");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
                });
            }
            else
            {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }

        /// <summary>
        /// Fire-and-forget box_default to _item_6boxStates.
        /// </summary>
        public void item_6boxStates_box_default()
        {
            Log.Info("Sending event item_6boxStates box_default");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            });
        }

        /// <summary>
        /// Sync twin of box_default. With marshal false, the send happens on the calling thread.
        /// </summary>
        public void item_6boxStates_box_default_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStates box_default");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
                });
            }
            else
            {
                _item_6boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            }
        }

        /// <summary>
        /// The badge node takes day_hide and the day_1 to day_7 events. Each day has its own method
        /// with its literal fixed in code, so no day number is computed or range-checked here.
        /// Selecting a day means calling the matching method.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_hide");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            });
        }

        /// <summary>
        /// Sync twin of day_hide.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_hide_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_hide");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_2 to _item_6boxStatesbadgeStates.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_2");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            });
        }

        /// <summary>
        /// Sync twin of day_2.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_2_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_2");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_3.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_3");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
            });
        }

        /// <summary>
        /// Sync twin of day_3.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_3_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_3");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_6. The day methods are not declared in numeric order, so look each
        /// one up by name.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_6");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
            });
        }

        /// <summary>
        /// Sync twin of day_6.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_6_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_6");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_7.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_7");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
            });
        }

        /// <summary>
        /// Sync twin of day_7.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_7_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_7");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_4.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_4");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
            });
        }

        /// <summary>
        /// Sync twin of day_4.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_4_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_4");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_5.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_5");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
            });
        }

        /// <summary>
        /// Sync twin of day_5.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_5_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_5");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
            }
        }

        /// <summary>
        /// Fire-and-forget day_1 to the badge node.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_6boxStatesbadgeStates day_1");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
            });
        }

        /// <summary>
        /// Sync twin of day_1. True marshals and logs, and false sends inline with no log.
        /// </summary>
        public void item_6boxStatesbadgeStates_day_1_Sync(bool marshal=true)
        {
            
            if (marshal)
            {
                Log.Info("Sending event item_6boxStatesbadgeStates day_1");
                ContextMarshaller.Marshal(Game, delegate {
                    _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
                });
            }
            else
            {
                _item_6boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
            }
        }

        /// <summary>
        /// Queues holder_3 to the holders node of item 6 through MarshalAsync. The event goes to
        /// _item_6boxStatesitemHoldersStates, a different state machine from both the box and the
        /// badge.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_6boxStatesitemHoldersStates holder_3");
            ContextMarshaller.MarshalAsync(Game, delegate {
                _item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3"));
            });
        }
    }
}
