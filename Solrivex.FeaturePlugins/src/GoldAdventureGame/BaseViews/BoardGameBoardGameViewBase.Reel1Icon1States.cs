/*
 * Drives the visual state of reel icon nodes by sending fixed string events to each node's state
 * machine. Each event has a plain method that logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game, and usually a _Sync method whose marshal flag picks
 * either ContextMarshaller.Marshal with Game or a direct SendEvent on the calling thread. Every
 * send builds a new ParamEvent<string> whose text is the event name, so the receiving state
 * machine must match that exact string. The methods share no state beyond the node fields they
 * read. No call order is enforced here; whether an event is accepted in a node's current state is
 * decided by that node's state machine.
 */
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    /// <summary>
    ///    Class BoardGameBoardGameViewBase.
    /// </summary>
        public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
        {
      
        /// <summary>
        /// Sends icon_wild_4 to the _reel_1icon_1_3 node through MarshalAsync. Nothing from that
        /// call is awaited or kept, so a caller gets no signal from this method of when the state
        /// machine has handled the event.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_4()
        {
            // The log line is written on the caller's side before marshaling, so it records the
            // request, not the moment the state machine receives the event.
            Log.Info("Sending event reel_1icon_1_3 icon_wild_4");
            // The lambda reads the _reel_1icon_1_3 field and builds the ParamEvent only when it
            // runs. If the field is replaced between queueing and running, the node held at run
            // time gets the event.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// The marshal flag defaults to true, so a call with no argument logs and goes through
        /// ContextMarshaller.Marshal, not MarshalAsync as the plain method does.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_4_Sync(bool marshal = true)
        {
            // Example: reel_1icon_1_3_icon_wild_4_Sync() takes this branch and logs "Sending event
            // reel_1icon_1_3 icon_wild_4". reel_1icon_1_3_icon_wild_4_Sync(false) skips it and
            // logs nothing.
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_3 icon_wild_4");
                // Only the choice of Marshal over MarshalAsync separates this path from the plain
                // method; the event, target node and log text are the same.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
               	// The unmarshaled path calls SendEvent right on the calling thread and writes no
               	// log entry, so Info logs show only marshaled sends.
               	_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Same pattern for icon_wild_5 on _reel_1icon_1_3. The event text sits in three literals
        /// here (log, async lambda, sync lambdas), and renaming the event means changing every one
        /// so the logs keep matching what is sent.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// A blocking-or-direct counterpart of reel_1icon_1_3_icon_wild_5. Pick this one when the
        /// following code relies on the node having already received the event, as far as Marshal
        /// provides that.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_3 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
               	// A direct send like this skips Game's marshaller entirely, so whatever context
               	// rules it keeps fall to the caller.
               	_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_1icon_1_3. The numbered wild events are distinct strings, so
        /// the state machine treats icon_wild_2 and icon_wild_3 as unrelated events unless it maps
        /// them together itself.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// The flag only chooses how the event is delivered. It does not change which node or event
        /// is used.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_3 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
               	// Example: reel_1icon_1_3_icon_wild_2_Sync(false) reaches this line and sends
               	// ParamEvent<string>("icon_wild_2") to _reel_1icon_1_3 at once, with no log line.
               	_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends icon_wild_3 to _reel_1icon_1_3 through MarshalAsync. Several calls made in a row
        /// go through separate MarshalAsync calls, so their handling order depends on the
        /// marshaller, not on this class.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// This variant suits a sequence of sends that must reach the node one after another,
        /// either through Marshal or directly when the flag is false.
        /// </summary>
        public void reel_1icon_1_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_3 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
               	_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends icon_empty to _reel_1icon_1_3. Like the wild events, it is just a string event,
        /// and its effect on the node comes from the state machine.
        /// </summary>
        public void reel_1icon_1_3_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// Paired with reel_1icon_1_3_icon_empty and sends the same icon_empty event. A maintainer
        /// changing one of the pair should change the other so both paths stay the same.
        /// </summary>
        public void reel_1icon_1_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_3 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
               	// A new ParamEvent is built on every call, so no event object is shared between
               	// sends.
               	_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Starts the run of methods for the _reel_1icon_1_2 node. These are the same as the
        /// _reel_1icon_1_3 ones except for the field they read, and this one sends the unnumbered
        /// icon_wild event.
        /// </summary>
        public void reel_1icon_1_2_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild");
            // The node field is read inside the lambda. If _reel_1icon_1_2 is null when the
            // marshalled work runs, the failure happens there and not in this method.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// Example: reel_1icon_1_2_icon_wild_Sync() logs "Sending event reel_1icon_1_2 icon_wild"
        /// and marshals through Marshal. Passing false sends directly and logs nothing.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_2 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
               	_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends icon_wild_4 to _reel_1icon_1_2 through MarshalAsync. Only the node field and the
        /// literals set it apart from the matching _reel_1icon_1_3 method.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// In the false branch, _reel_1icon_1_2 is read on the calling thread at call time, and not
        /// later as in the marshalled paths.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_2 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
               	_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends icon_wild_5 to _reel_1icon_1_2. The log text puts a space between node and event
        /// where the method name uses an underscore, which is handy when searching logs.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// The synchronous counterpart of reel_1icon_1_2_icon_wild_5. It shares the log text and
        /// event literal, so it is logged the same way whichever path is taken.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_2 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
               	_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_1icon_1_2 through MarshalAsync, fire and forget from the
        /// caller's view.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// The default of true keeps existing no-argument callers on the marshaled path. Only an
        /// explicit false bypasses Game's marshaller.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_2 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
               	_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends icon_wild_3 to _reel_1icon_1_2. Whether the node accepts it in its current state
        /// is up to the node's state machine.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// The direct and the marshaled branch send identical ParamEvent payloads. The two differ
        /// only in context and in logging.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_2 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
               	_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends icon_empty to _reel_1icon_1_2 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_2_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// Example: reel_1icon_1_2_icon_empty_Sync(true) logs "Sending event reel_1icon_1_2
        /// icon_empty" and then hands the send to ContextMarshaller.Marshal with Game.
        /// </summary>
        public void reel_1icon_1_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_2 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
               	_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Starts the methods for the _reel_1icon_1_1 node, again with the unnumbered icon_wild
        /// event. Bodies match the other nodes' methods except for the field read.
        /// </summary>
        public void reel_1icon_1_1_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_1 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// A synchronous counterpart for icon_wild on _reel_1icon_1_1. The flag chooses Marshal or
        /// a direct send.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_1 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
               	_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends icon_wild_4 to _reel_1icon_1_1. Because the event name is hard-coded, each node
        /// and event pair needs its own method here.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// A caller already on Game's context can pass false to avoid a second marshal hop; that
        /// path writes no log line.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_1 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
               	_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends icon_wild_5 to _reel_1icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_5 on _reel_1icon_1_1.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_1 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
               	_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_1icon_1_1. Calling it twice queues two separate sends, since
        /// nothing here checks whether the node is already in that state.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// Example: reel_1icon_1_1_icon_wild_2_Sync(false) goes to the else branch and sends
        /// "icon_wild_2" to _reel_1icon_1_1 straight away.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_1 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
               	_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends icon_wild_3 to _reel_1icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_3 on _reel_1icon_1_1.
        /// </summary>
        public void reel_1icon_1_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_1 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
               	_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends icon_empty to _reel_1icon_1_1 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_1_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_1 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_empty on _reel_1icon_1_1. Logging happens only when
        /// marshal is true.
        /// </summary>
        public void reel_1icon_1_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_1 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
               	_reel_1icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Starts the methods for the _reel_1icon_1_0 node, beginning with the unnumbered icon_wild
        /// event.
        /// </summary>
        public void reel_1icon_1_0_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_0 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild on _reel_1icon_1_0.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_0 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
               	_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends icon_wild_4 to _reel_1icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_4 on _reel_1icon_1_0.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_0 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
               	_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends icon_wild_5 to _reel_1icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_5 on _reel_1icon_1_0.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_0 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
               	_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_1icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_2 on _reel_1icon_1_0.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_0 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
               	_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends icon_wild_3 to _reel_1icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// Example: reel_1icon_1_0_icon_wild_3_Sync() logs "Sending event reel_1icon_1_0
        /// icon_wild_3" and then runs the send through Marshal. With false it skips both and calls
        /// SendEvent directly.
        /// </summary>
        public void reel_1icon_1_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_0 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
               	_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends icon_empty to _reel_1icon_1_0 through MarshalAsync.
        /// </summary>
        public void reel_1icon_1_0_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_0 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_empty on _reel_1icon_1_0.
        /// </summary>
        public void reel_1icon_1_0_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_1_0 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
               	_reel_1icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Starts the methods for the _reel_1icon_0_4 node, beginning with the unnumbered icon_wild
        /// event.
        /// </summary>
        public void reel_1icon_0_4_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild on _reel_1icon_0_4.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
               	_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends icon_wild_4 to _reel_1icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_4 on _reel_1icon_0_4.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
               	_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends icon_wild_5 to _reel_1icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_5 on _reel_1icon_0_4.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
               	_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_1icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_2 on _reel_1icon_0_4.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
               	_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }

        /// <summary>
        /// Sends icon_wild_3 to _reel_1icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_4 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_3 on _reel_1icon_0_4.
        /// </summary>
        public void reel_1icon_0_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_4 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
               	_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }

        /// <summary>
        /// Sends icon_empty to _reel_1icon_0_4 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_4_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_4 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_empty on _reel_1icon_0_4.
        /// </summary>
        public void reel_1icon_0_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_4 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
               	_reel_1icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }

        /// <summary>
        /// Starts the methods for the _reel_1icon_0_3 node, beginning with the unnumbered icon_wild
        /// event.
        /// </summary>
        public void reel_1icon_0_3_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_3 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild on _reel_1icon_0_3.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
               	_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }

        /// <summary>
        /// Sends icon_wild_4 to _reel_1icon_0_3 through MarshalAsync.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        /// <summary>
        /// The synchronous counterpart for icon_wild_4 on _reel_1icon_0_3.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_3 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
               	_reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }

        /// <summary>
        /// Sends icon_wild_5 to _reel_1icon_0_3 through MarshalAsync. In this class it is the only
        /// way to send icon_wild_5 to this node, so a caller needing a synchronous or unmarshaled
        /// send of it has no matching method here.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        }
    }
