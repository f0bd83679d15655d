/*
 * Sends fixed string events to the state machines of several child nodes, with one public method
 * per node and event pair. Each event has two entry points. The plain method logs and then hands a
 * send lambda to ContextMarshaller.MarshalAsync together with Game. The _Sync method uses
 * ContextMarshaller.Marshal by default, or calls SendEvent directly when marshal is false. The
 * methods keep no state of their own beyond reading Game and the node fields, so any of them can
 * be called at any time and in any order.
 */
using Solrivex.FeaturePlugins.GoldAdventureGame;
using Pulse.Scene;
using Pulse.Audio;
using Pulse.Events;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase :Node
    {
        /// <summary>
        /// This is the asynchronous form. The log line is written on the caller's thread before the
        /// hand-off to ContextMarshaller.MarshalAsync, so it records that the send was requested,
        /// not that it was delivered.
        /// </summary>
        public void reel_3icon_0_3_icon_wild_4()
        {
            Log.Info("Sending event reel_3icon_0_3 icon_wild_4");
            // The lambda captures this, so it reads _reel_3icon_0_3 when it runs rather than when
            // this method is called, and it builds a fresh ParamEvent<string> each time. Whatever
            // MarshalAsync returns is discarded, so this void method gives its caller no
            // completion signal and no error.
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// marshal defaults to true, so a bare call such as reel_3icon_0_3_icon_wild_4_Sync() takes
        /// the ContextMarshaller.Marshal path. Only an explicit false reaches the direct branch.
        /// </summary>
        public void reel_3icon_0_3_icon_wild_4_Sync(bool marshal=true)
        {
            // The if only decides how the send is routed and whether it is logged. The event built
            // is the same "icon_wild_4" in both branches, so both branches must be edited together
            // if the event string changes.
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_3 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            } else {
                // In the direct branch Game and ContextMarshaller are not involved and no log
                // entry is written, so sends made with marshal false do not show in the log. A
                // null _reel_3icon_0_3 throws NullReferenceException straight to the caller here.
                _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// This has the same shape as the icon_wild_4 pair and differs only in the event string.
        /// The log text and the ParamEvent argument are separate literals, so renaming an event
        /// means changing both.
        /// </summary>
        public void reel_3icon_0_3_icon_wild_5()
        {
            Log.Info("Sending event reel_3icon_0_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// For example, reel_3icon_0_3_icon_wild_5_Sync(false) writes no log line and calls
        /// _reel_3icon_0_3.StateMachine.SendEvent with a new ParamEvent&lt;string&gt; carrying
        /// "icon_wild_5".
        /// </summary>
        public void reel_3icon_0_3_icon_wild_5_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_3 icon_wild_5");
                // This lambda is the same expression as the one in the asynchronous method. The
                // only difference between the two entry points on this path is which
                // ContextMarshaller method receives it.
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            } else {
                _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Nothing here checks the node's current state before sending. Calling this after
        /// icon_wild_5 passes "icon_wild_2" through unchanged, and what follows is decided entirely
        /// by the state machine.
        /// </summary>
        public void reel_3icon_0_3_icon_wild_2()
        {
            Log.Info("Sending event reel_3icon_0_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_3icon_0_3_icon_wild_2_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_3 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            } else {
                _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// No calls are de-duplicated. Two calls in a row build and send two separate "icon_wild_3"
        /// events to _reel_3icon_0_3.
        /// </summary>
        public void reel_3icon_0_3_icon_wild_3()
        {
            Log.Info("Sending event reel_3icon_0_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_3icon_0_3_icon_wild_3_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_3 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            } else {
                _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// "icon_empty" goes to the same _reel_3icon_0_3 state machine as the wild events above. In
        /// this file it is the only event for this node whose string is not an icon_wild variant.
        /// </summary>
        public void reel_3icon_0_3_icon_empty()
        {
            Log.Info("Sending event reel_3icon_0_3 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_3icon_0_3_icon_empty_Sync(bool marshal=true)
        {
            // This branch logs before calling Marshal, so the entry appears even if the marshalled
            // send later throws.
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_3 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            } else {
                _reel_3icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// The _reel_3icon_0_2 methods start here. They follow the _reel_3icon_0_3 pattern and add
        /// the plain "icon_wild" event. Only the field and the strings change between groups, so a
        /// method whose name and field disagree would drive a different node than its name says.
        /// </summary>
        public void reel_3icon_0_2_icon_wild()
        {
            Log.Info("Sending event reel_3icon_0_2 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Callers inside code that already runs on the game's context can pass false to skip the
        /// marshaller. Any other caller keeps the default.
        /// </summary>
        public void reel_3icon_0_2_icon_wild_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_2 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            } else {
                _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// The strings "icon_wild" and "icon_wild_4" are distinct events. ParamEvent&lt;string&gt;
        /// carries the whole literal, so a suffix typed wrong produces a different event, not an
        /// error at compile time.
        /// </summary>
        public void reel_3icon_0_2_icon_wild_4()
        {
            Log.Info("Sending event reel_3icon_0_2 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_3icon_0_2_icon_wild_4_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_2 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            } else {
                _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        public void reel_3icon_0_2_icon_wild_5()
        {
            Log.Info("Sending event reel_3icon_0_2 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// The parameter is the only input. The target node and the event are fixed, so two calls
        /// with the same marshal value behave the same apart from whatever state the node has
        /// reached by then.
        /// </summary>
        public void reel_3icon_0_2_icon_wild_5_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_2 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            } else {
                _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// This is the asynchronous form for "icon_wild_2" on _reel_3icon_0_2. The log line and the
        /// send refer to the same node, so a log search by node name finds every marshalled event
        /// for it.
        /// </summary>
        public void reel_3icon_0_2_icon_wild_2()
        {
            Log.Info("Sending event reel_3icon_0_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_3icon_0_2_icon_wild_2_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_2 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            } else {
                _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        public void reel_3icon_0_2_icon_wild_3()
        {
            Log.Info("Sending event reel_3icon_0_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_3icon_0_2_icon_wild_3_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_2 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            } else {
                _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Like every plain method here, this returns as soon as MarshalAsync accepts the lambda. A
        /// caller that needs the node updated before continuing should use the _Sync variant
        /// instead.
        /// </summary>
        public void reel_3icon_0_2_icon_empty()
        {
            Log.Info("Sending event reel_3icon_0_2 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_3icon_0_2_icon_empty_Sync(bool marshal=true)
        {
            // With marshal true the send runs inside ContextMarshaller.Marshal against Game. The
            // caller's thread does not touch the state machine itself on this path.
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_2 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            } else {
                _reel_3icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// The _reel_3icon_0_1 group starts here with the same six events as _reel_3icon_0_2, in
        /// the same order. Only the captured field and the log prefix differ.
        /// </summary>
        public void reel_3icon_0_1_icon_wild()
        {
            Log.Info("Sending event reel_3icon_0_1 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_3icon_0_1_icon_wild_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_1 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            } else {
                // For example, reel_3icon_0_1_icon_wild_Sync(false) ends up here. It logs nothing
                // and sends "icon_wild" to _reel_3icon_0_1 on the current thread.
                _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        public void reel_3icon_0_1_icon_wild_4()
        {
            Log.Info("Sending event reel_3icon_0_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_3icon_0_1_icon_wild_4_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_1 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            } else {
                _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        public void reel_3icon_0_1_icon_wild_5()
        {
            Log.Info("Sending event reel_3icon_0_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_3icon_0_1_icon_wild_5_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_1 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            } else {
                _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// The event string is fixed per method. Supporting a new variant means adding another
        /// method pair, because no method takes the event name as a parameter.
        /// </summary>
        public void reel_3icon_0_1_icon_wild_2()
        {
            Log.Info("Sending event reel_3icon_0_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_3icon_0_1_icon_wild_2_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_1 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            } else {
                _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        public void reel_3icon_0_1_icon_wild_3()
        {
            Log.Info("Sending event reel_3icon_0_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_3icon_0_1_icon_wild_3_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_1 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            } else {
                _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// "icon_empty" for _reel_3icon_0_1 is built fresh inside the lambda, so no event object is
        /// shared between calls or between nodes.
        /// </summary>
        public void reel_3icon_0_1_icon_empty()
        {
            Log.Info("Sending event reel_3icon_0_1 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_3icon_0_1_icon_empty_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_1 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            } else {
                _reel_3icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// The _reel_3icon_0_0 group starts here with the same six events. Each method reads only
        /// _reel_3icon_0_0 and Game, so calls on this node never affect the other nodes' state
        /// machines.
        /// </summary>
        public void reel_3icon_0_0_icon_wild()
        {
            Log.Info("Sending event reel_3icon_0_0 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_3icon_0_0_icon_wild_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_0 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            } else {
                _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        public void reel_3icon_0_0_icon_wild_4()
        {
            Log.Info("Sending event reel_3icon_0_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_3icon_0_0_icon_wild_4_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_0 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            } else {
                _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        public void reel_3icon_0_0_icon_wild_5()
        {
            Log.Info("Sending event reel_3icon_0_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// The default of true matters for call sites that omit the argument. Changing it would
        /// silently move every such caller onto the direct, unlogged branch.
        /// </summary>
        public void reel_3icon_0_0_icon_wild_5_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_0 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            } else {
                _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        public void reel_3icon_0_0_icon_wild_2()
        {
            Log.Info("Sending event reel_3icon_0_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_3icon_0_0_icon_wild_2_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_0 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            } else {
                _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        public void reel_3icon_0_0_icon_wild_3()
        {
            Log.Info("Sending event reel_3icon_0_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_3icon_0_0_icon_wild_3_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_0 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            } else {
                _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// This is the asynchronous "icon_empty" send for _reel_3icon_0_0. If the field is
        /// reassigned before the queued lambda runs, the new node receives the event.
        /// </summary>
        public void reel_3icon_0_0_icon_empty()
        {
            Log.Info("Sending event reel_3icon_0_0 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_3icon_0_0_icon_empty_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_3icon_0_0 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            } else {
                _reel_3icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// The methods for _reel_2icon_2_4, a node from a different reel row, start here. They use
        /// the same event set and the same two routing paths as the reel_3 nodes above.
        /// </summary>
        public void reel_2icon_2_4_icon_wild()
        {
            Log.Info("Sending event reel_2icon_2_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_2icon_2_4_icon_wild_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            } else {
                _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        public void reel_2icon_2_4_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_2_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// The Sync name refers to the choice between Marshal and a direct call. Neither branch
        /// awaits anything, and both return void.
        /// </summary>
        public void reel_2icon_2_4_icon_wild_4_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            } else {
                _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        public void reel_2icon_2_4_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_2_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_2icon_2_4_icon_wild_5_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            } else {
                _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// This has the same structure as the other wild-variant senders. Only "icon_wild_2" and
        /// _reel_2icon_2_4 distinguish it.
        /// </summary>
        public void reel_2icon_2_4_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_2_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_2icon_2_4_icon_wild_2_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            } else {
                _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        public void reel_2icon_2_4_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_2_4 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_2icon_2_4_icon_wild_3_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_4 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            } else {
                _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// This is the asynchronous "icon_empty" for _reel_2icon_2_4. Its log prefix
        /// "reel_2icon_2_4" is the text to search for when tracing this node's marshalled events.
        /// </summary>
        public void reel_2icon_2_4_icon_empty()
        {
            Log.Info("Sending event reel_2icon_2_4 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_2icon_2_4_icon_empty_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_4 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            } else {
                // This is the unlogged direct send of "icon_empty". An exception thrown by
                // SendEvent propagates to the caller, with no marshaller in between.
                _reel_2icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// The _reel_2icon_2_3 methods start here and follow the same pattern. Each one reads the
        /// field when its lambda or direct call executes.
        /// </summary>
        public void reel_2icon_2_3_icon_wild()
        {
            Log.Info("Sending event reel_2icon_2_3 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_2icon_2_3_icon_wild_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            } else {
                _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// This sends "icon_wild_4" to _reel_2icon_2_3 through MarshalAsync, and the returned value
        /// is dropped as in the other asynchronous methods.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_2_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_2icon_2_3_icon_wild_4_Sync(bool marshal=true)
        {
            if(marshal) {
                Log.Info("Sending event reel_2icon_2_3 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            } else {
                _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// This is the asynchronous "icon_wild_5" sender for _reel_2icon_2_3. Like the others, it
        /// logs before the hand-off.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_2_3 icon_wild_5");
            // The lambda is the only work deferred. Game is read now, as an argument to
            // MarshalAsync, while _reel_2icon_2_3 is read only when the lambda executes.
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
    }
}
