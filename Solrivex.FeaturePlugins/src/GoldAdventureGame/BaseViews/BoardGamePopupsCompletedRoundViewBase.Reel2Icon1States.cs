/*
 * Drives a group of per-icon state machines by sending them named string events, with one public
 * method for each pairing of icon node and event name. Each method builds a new ParamEvent<string>
 * whose payload is the event name and sends it to the StateMachine of one reel icon field. The
 * plain variant logs and then passes the send to ContextMarshaller.MarshalAsync with Game. The
 * _Sync variant either logs and passes the send to ContextMarshaller.Marshal, or, when marshal is
 * false, calls SendEvent at once on the calling thread without logging. Nothing here keeps state
 * beyond the icon fields the lambdas read.
 */
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    using System;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Utils;
    using Pulse.Text;
    using Pulse.Json;
    using Pulse.Fsm;
    using Pulse.Events;
    using Pulse.Actions;
    using Event = Pulse.Events.Event;
    using Solrivex.Network;
    using global::System.Collections;
    using global::System.Collections.Concurrent;
    using global::System.Reflection;
    using global::Autofac;
    using global::MetroLog;
    using global::MetroLog.Targets;

    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
        /// <summary>
        /// Sends "icon_wild_2" to the reel_2icon_1_3 node's state machine. The caller chooses
        /// between handing the send to ContextMarshaller.Marshal with Game and running it inline.
        /// Marshal is the default because the marshal parameter defaults to true.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_2_Sync(bool marshal = true)
        {
            // With marshal true, the send goes through the marshaller for the Game context. With
            // false, it runs on whatever thread called this method, so that caller must already be
            // where the state machine may be touched.
            if (marshal)
                {
                    // The log line is written only on the marshalled path. The inline branch below
                    // logs nothing, so a log trace misses every event sent with marshal set to
                    // false.
                    Log.Info("Sending event reel_2icon_1_3 icon_wild_2");           
                    // The lambda reads _reel_2icon_1_3 when it runs, not when it is created. If
                    // the field is replaced in between, the new node's state machine receives the
                    // event.
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
                }
            else
                {
                    // Direct path: SendEvent is called before this method returns, with no
                    // marshaller and no log line.
                    _reel_2icon_1_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));   
                }    
            }
        /// <summary>
        /// Logs and then passes the send to ContextMarshaller.MarshalAsync. It takes no marshal
        /// flag, so this form has no inline option.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_3()
        {
            // The log text separates node and event with a space, while the method name uses an
            // underscore. A search of the logs must use the spaced form, for example
            // "reel_2icon_1_3 icon_wild_3".
            Log.Info("Sending event reel_2icon_1_3 icon_wild_3");           
            // The ParamEvent<string> is constructed inside the lambda, so each call creates its
            // own event object carrying the literal "icon_wild_3".
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Same event and node as reel_2icon_1_3_icon_wild_3, but with the choice of path. Calling
        /// it with no argument behaves like passing true.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    // Same message as the asynchronous variant, so the log alone does not show
                    // which of the two methods sent the event.
                    Log.Info("Sending event reel_2icon_1_3 icon_wild_3");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
                }
            else
                {
                    // Inline send of "icon_wild_3". This branch is taken only when the caller
                    // passes false explicitly.
                    _reel_2icon_1_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));   
                }    
            }
        /// <summary>
        /// Sends "icon_empty" to reel_2icon_1_3 through MarshalAsync. The string literal is the
        /// only link between this method and the state-machine event it triggers, so renaming the
        /// event in the machine means editing this literal too.
        /// </summary>
        public void reel_2icon_1_3_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_empty");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Two-path counterpart of reel_2icon_1_3_icon_empty. The marshalled branch uses Marshal
        /// rather than MarshalAsync, which is the only difference from that method when marshal is
        /// true.
        /// </summary>
        public void reel_2icon_1_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_3 icon_empty");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
                }
            else
                {
                    // No logging and no context switch: the event reaches reel_2icon_1_3's state
                    // machine on the current thread.
                    _reel_2icon_1_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));   
                }    
            }
        /// <summary>
        /// From here on, the same six events (icon_wild, icon_wild_4, icon_wild_5, icon_wild_2,
        /// icon_wild_3, icon_empty) repeat for reel_2icon_1_2. Each has a MarshalAsync form and a
        /// _Sync form, and only the target field and the string change.
        /// </summary>
        public void reel_2icon_1_2_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild");           
            // Game is passed to the marshaller together with the lambda. The lambda itself does
            // not use Game; it only touches _reel_2icon_1_2.
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Targets reel_2icon_1_2 with "icon_wild". When copying this pattern, the field in both
        /// branches and the string in all three places must be changed together, or the log and the
        /// actual send will disagree.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_2 icon_wild");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
                }
            else
                {
                    // Inline branch for reel_2icon_1_2: the event is delivered before the method
                    // returns.
                    _reel_2icon_1_2.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));   
                }    
            }
        /// <summary>
        /// Event "icon_wild_4" for reel_2icon_1_2, dispatched via MarshalAsync after logging.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_4");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Marshalled by default. Passing false skips both the marshaller and the log for the
        /// "icon_wild_4" send.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_2 icon_wild_4");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
                }
            else
                {
                    _reel_2icon_1_2.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));   
                }    
            }
        /// <summary>
        /// Sends "icon_wild_5" to reel_2icon_1_2 through MarshalAsync, following the same
        /// log-then-dispatch order as its siblings.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_5");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Choice of Marshal or inline delivery of "icon_wild_5" to reel_2icon_1_2.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_2 icon_wild_5");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
                }
            else
                {
                    _reel_2icon_1_2.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));   
                }    
            }
        /// <summary>
        /// "icon_wild_2" for reel_2icon_1_2. The log is written before the marshaller is called, so
        /// the message appears even if the send is later dropped or fails inside the marshalled
        /// work.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_2");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Two-path form of the reel_2icon_1_2 "icon_wild_2" send.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_2 icon_wild_2");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
                }
            else
                {
                    _reel_2icon_1_2.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));   
                }    
            }
        /// <summary>
        /// "icon_wild_3" for reel_2icon_1_2 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_wild_3");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Marshalled (default) or inline "icon_wild_3" send to reel_2icon_1_2.
        /// </summary>
        public void reel_2icon_1_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_2 icon_wild_3");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
                }
            else
                {
                    _reel_2icon_1_2.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));   
                }    
            }
        /// <summary>
        /// "icon_empty" for reel_2icon_1_2. It uses the same payload string as the other icon
        /// nodes, so the event name alone does not identify which node reacted; the log prefix
        /// does.
        /// </summary>
        public void reel_2icon_1_2_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_2 icon_empty");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_2.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Two-path "icon_empty" send for reel_2icon_1_2.
        /// </summary>
        public void reel_2icon_1_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_2 icon_empty");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_2.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
                }
            else
                {
                    // Inline path: no marshaller, no log.
                    _reel_2icon_1_2.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));   
                }    
            }
        /// <summary>
        /// Begins the same event family for reel_2icon_1_1.
        /// </summary>
        public void reel_2icon_1_1_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild");           
            // The closure captures this and reads _reel_2icon_1_1 only when the marshaller invokes
            // it.
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// "icon_wild" to reel_2icon_1_1, either through Marshal with Game or directly when marshal
        /// is false.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_1 icon_wild");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
                }
            else
                {
                    _reel_2icon_1_1.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));   
                }    
            }
        /// <summary>
        /// "icon_wild_4" for reel_2icon_1_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_4");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Two-path "icon_wild_4" send for reel_2icon_1_1. With marshal false, the caller's thread
        /// performs the state-machine update.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_1 icon_wild_4");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
                }
            else
                {
                    _reel_2icon_1_1.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));   
                }    
            }
        /// <summary>
        /// "icon_wild_5" for reel_2icon_1_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_5");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Marshalled or inline "icon_wild_5" for reel_2icon_1_1.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_1 icon_wild_5");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
                }
            else
                {
                    _reel_2icon_1_1.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));   
                }    
            }
        /// <summary>
        /// "icon_wild_2" for reel_2icon_1_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_2");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Two-path "icon_wild_2" for reel_2icon_1_1.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_1 icon_wild_2");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
                }
            else
                {
                    _reel_2icon_1_1.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));   
                }    
            }
        /// <summary>
        /// "icon_wild_3" for reel_2icon_1_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_wild_3");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Two-path "icon_wild_3" for reel_2icon_1_1.
        /// </summary>
        public void reel_2icon_1_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_1 icon_wild_3");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
                }
            else
                {
                    _reel_2icon_1_1.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));   
                }    
            }
        /// <summary>
        /// "icon_empty" for reel_2icon_1_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_1_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_1 icon_empty");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_1.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Two-path "icon_empty" for reel_2icon_1_1.
        /// </summary>
        public void reel_2icon_1_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_1 icon_empty");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_1.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
                }
            else
                {
                    _reel_2icon_1_1.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));   
                }    
            }
        /// <summary>
        /// Begins the event family for reel_2icon_1_0, with the same structure as the nodes above.
        /// </summary>
        public void reel_2icon_1_0_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// "icon_wild" for reel_2icon_1_0. The default marshal=true goes through Marshal; false
        /// sends inline without a log entry.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_0 icon_wild");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
                }
            else
                {
                    _reel_2icon_1_0.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));   
                }    
            }
        /// <summary>
        /// "icon_wild_4" for reel_2icon_1_0 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_4");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Two-path "icon_wild_4" for reel_2icon_1_0.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_0 icon_wild_4");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
                }
            else
                {
                    _reel_2icon_1_0.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));   
                }    
            }
        /// <summary>
        /// "icon_wild_5" for reel_2icon_1_0 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_5");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Two-path "icon_wild_5" for reel_2icon_1_0.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_0 icon_wild_5");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
                }
            else
                {
                    _reel_2icon_1_0.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));   
                }    
            }
        /// <summary>
        /// "icon_wild_2" for reel_2icon_1_0 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_2");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Two-path "icon_wild_2" for reel_2icon_1_0.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_0 icon_wild_2");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
                }
            else
                {
                    _reel_2icon_1_0.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));   
                }    
            }
        /// <summary>
        /// "icon_wild_3" for reel_2icon_1_0 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_wild_3");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Two-path "icon_wild_3" for reel_2icon_1_0.
        /// </summary>
        public void reel_2icon_1_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_0 icon_wild_3");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
                }
            else
                {
                    _reel_2icon_1_0.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));   
                }    
            }
        /// <summary>
        /// "icon_empty" for reel_2icon_1_0 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_0_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_0 icon_empty");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_0.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Two-path "icon_empty" for reel_2icon_1_0.
        /// </summary>
        public void reel_2icon_1_0_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_1_0 icon_empty");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_1_0.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
                }
            else
                {
                    _reel_2icon_1_0.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));   
                }    
            }
        /// <summary>
        /// Begins the event family for reel_2icon_0_4. The node suffix changes in its first digit
        /// here, but the methods follow the same pattern.
        /// </summary>
        public void reel_2icon_0_4_icon_wild()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// "icon_wild" for reel_2icon_0_4, marshalled by default or inline on request.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_4 icon_wild");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
                }
            else
                {
                    _reel_2icon_0_4.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));   
                }    
            }
        /// <summary>
        /// "icon_wild_4" for reel_2icon_0_4 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_4");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Two-path "icon_wild_4" for reel_2icon_0_4.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_4 icon_wild_4");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
                }
            else
                {
                    _reel_2icon_0_4.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));   
                }    
            }
        /// <summary>
        /// "icon_wild_5" for reel_2icon_0_4 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_5");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Two-path "icon_wild_5" for reel_2icon_0_4.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_4 icon_wild_5");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
                }
            else
                {
                    _reel_2icon_0_4.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));   
                }    
            }
        /// <summary>
        /// "icon_wild_2" for reel_2icon_0_4 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_2");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Two-path "icon_wild_2" for reel_2icon_0_4.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_4 icon_wild_2");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
                }
            else
                {
                    _reel_2icon_0_4.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));   
                }    
            }
        /// <summary>
        /// "icon_wild_3" for reel_2icon_0_4 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_wild_3");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Two-path "icon_wild_3" for reel_2icon_0_4.
        /// </summary>
        public void reel_2icon_0_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_4 icon_wild_3");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
                }
            else
                {
                    _reel_2icon_0_4.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3"));   
                }    
            }
        /// <summary>
        /// "icon_empty" for reel_2icon_0_4 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_4_icon_empty()
        {
            Log.Info("Sending event reel_2icon_0_4 icon_empty");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Two-path "icon_empty" for reel_2icon_0_4.
        /// </summary>
        public void reel_2icon_0_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_4 icon_empty");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty")));
                }
            else
                {
                    _reel_2icon_0_4.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_empty"));   
                }    
            }
        /// <summary>
        /// Begins the event family for reel_2icon_0_3.
        /// </summary>
        public void reel_2icon_0_3_icon_wild()
        {
            Log.Info("Sending event reel_2icon_0_3 icon_wild");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// "icon_wild" for reel_2icon_0_3, marshalled by default or inline when marshal is false.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_3 icon_wild");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild")));
                }
            else
                {
                    _reel_2icon_0_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild"));   
                }    
            }
        /// <summary>
        /// "icon_wild_4" for reel_2icon_0_3 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_0_3 icon_wild_4");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Two-path "icon_wild_4" for reel_2icon_0_3.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_3 icon_wild_4");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4")));
                }
            else
                {
                    _reel_2icon_0_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_4"));   
                }    
            }
        /// <summary>
        /// "icon_wild_5" for reel_2icon_0_3 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_0_3 icon_wild_5");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Two-path "icon_wild_5" for reel_2icon_0_3.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_3 icon_wild_5");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5")));
                }
            else
                {
                    _reel_2icon_0_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_5"));   
                }    
            }
        /// <summary>
        /// "icon_wild_2" for reel_2icon_0_3 via MarshalAsync.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_0_3 icon_wild_2");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Two-path "icon_wild_2" for reel_2icon_0_3.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
                {
                    Log.Info("Sending event reel_2icon_0_3 icon_wild_2");           
                    ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.
                        SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2")));
                }
            else
                {
                    _reel_2icon_0_3.StateMachine.
                    SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_2"));   
                }    
            }
        /// <summary>
        /// Sends "icon_wild_3" to reel_2icon_0_3 through MarshalAsync after logging. As with every
        /// asynchronous variant here, it returns nothing, so the caller gets no handle on when the
        /// event is applied.
        /// </summary>
        public void reel_2icon_0_3_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_0_3 icon_wild_3");           
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.
                SendEvent(new Pulse.Events.ParamEvent<string>("icon_wild_3")));
        }
    }
}
