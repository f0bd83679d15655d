/*
 * Sends named string events to the state machines of individual reel icon nodes, one public method
 * per node and event, with events such as icon_wild, icon_wild_2 to icon_wild_5 and icon_empty.
 * Most events come as a pair: a void method that logs and passes the send to
 * ContextMarshaller.MarshalAsync together with Game, and a _Sync method. By default the _Sync
 * method logs and uses ContextMarshaller.Marshal; with marshal set to false it calls SendEvent
 * directly and logs nothing. The methods keep no state of their own: they read only Log, Game and
 * the _reel_ node fields, and none calls another.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// The flag picks one of two paths that send the same icon_wild_5 event. True, the default,
        /// logs and routes the send through ContextMarshaller.Marshal with Game. False sends on the
        /// calling thread and writes no log line, so reel_1icon_0_3_icon_wild_5_Sync(false) leaves
        /// no trace in the log.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_5_Sync(bool marshal = true)
        {
            // Nothing here inspects the current thread or context; whether to bypass
            // ContextMarshaller is left entirely to the caller's choice of flag.
            if (marshal)
            {
                // The entry is written before the marshal call, so it marks when the send was
                // requested, not when the state machine handled it. The text is identical to the
                // one the MarshalAsync variant writes, so the log alone cannot show which of the
                // two paths was taken.
                Log.Info("Sending event reel_1icon_0_3 icon_wild_5");
                // The lambda captures this rather than the node, so _reel_1icon_0_3 and its
                // StateMachine are read only when the lambda runs. A null at that point raises
                // NullReferenceException from inside the lambda, wherever ContextMarshaller
                // executes it.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));


            }
            else
            {
                // On this inline path the ParamEvent is built and sent on the caller's thread.
                // SendEvent has returned before this method does, and any exception it throws, or
                // a null field, reaches the caller directly.
                _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));


            }
        }

        /// <summary>
        /// Fire-and-forget form with no flag: it always logs and always goes through MarshalAsync.
        /// Because it returns void, the caller gets nothing to wait on and no way from here to
        /// learn whether the event was delivered or failed.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_3 icon_wild_2");
            // Whatever MarshalAsync returns is discarded, and this method adds no sequencing of
            // its own, so the order in which two quick calls reach the state machine is whatever
            // ContextMarshaller gives.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }


        /// <summary>
        /// The event literal appears twice, once in the log text and once in the ParamEvent.
        /// Changing only one of them would make the log name a different event from the one
        /// actually sent.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_3 icon_wild_2");
                // The ParamEvent<string> is constructed inside the lambda, so every execution of
                // the lambda sends its own new event object carrying icon_wild_2.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));


            }
            else
            {
                _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));


            }
        }

        /// <summary>
        /// Every method name here is the node field name without its leading underscore, then the
        /// event name, with _Sync appended for the flag-taking form. For example, the field
        /// _reel_1icon_0_3 and the event icon_wild_3 give reel_1icon_0_3_icon_wild_3.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }


        /// <summary>
        /// Called with no argument, this differs from reel_1icon_0_3_icon_wild_3 only in using
        /// Marshal instead of MarshalAsync; how those two calls differ in timing is decided by
        /// ContextMarshaller, not here.
        /// </summary>
        public void reel_1icon_0_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_3 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));


            }
            else
            {
                _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));


            }
        }

        /// <summary>
        /// icon_empty travels the same way as the wild events. This code changes nothing on the
        /// node itself, so any effect comes from how the state machine reacts to the string.
        /// </summary>
        public void reel_1icon_0_3_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_3 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }


        public void reel_1icon_0_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_3 icon_empty");
                // Game, not the reel node, is the first argument of every ContextMarshaller call
                // in this code, so the context each send is routed to is selected from Game.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));


            }
            else
            {
                _reel_1icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));


            }
        }

        /// <summary>
        /// Senders for _reel_1icon_0_2 begin here. This node has icon_wild as well as icon_wild_2
        /// through icon_wild_5 and icon_empty, each with both the MarshalAsync form and the _Sync
        /// form.
        /// </summary>
        public void reel_1icon_0_2_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild");
            // The method has only two steps: the log entry is written on the calling thread, then
            // the send is handed off. The state change has not necessarily happened when this
            // method returns.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }


        /// <summary>
        /// Because marshal defaults to true, a caller that omits the argument gets the logged,
        /// marshaled path; only an explicit false skips both ContextMarshaller and the log.
        /// </summary>
        public void reel_1icon_0_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));


            }
            else
            {
                // On this branch SendEvent has returned before the method returns, since nothing
                // sits between the caller and the state machine.
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));


            }
        }

        public void reel_1icon_0_2_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild_4");
            // The wild numbers are just part of the string; nothing here checks that the state
            // machine of _reel_1icon_0_2 defines an icon_wild_4 event before sending it.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }


        public void reel_1icon_0_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));


            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));


            }
        }

        public void reel_1icon_0_2_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild_5");
            // The closure reads the field; it does not hold a copy. If _reel_1icon_0_2 is
            // reassigned after this call but before the lambda runs, the icon_wild_5 event goes to
            // the newly assigned node.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }


        public void reel_1icon_0_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));


            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));


            }
        }

        public void reel_1icon_0_2_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }


        public void reel_1icon_0_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_2");
                // Worked trace with the default flag: the log gets "Sending event reel_1icon_0_2
                // icon_wild_2". Marshal then receives Game and the lambda, which builds a
                // ParamEvent with icon_wild_2 and passes it to
                // _reel_1icon_0_2.StateMachine.SendEvent.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));


            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));


            }
        }

        public void reel_1icon_0_2_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_wild_3");
            // The method completes right after the handoff. A caller chaining several
            // fire-and-forget senders therefore fixes only the order in which they are handed to
            // MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }


        public void reel_1icon_0_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));


            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));


            }
        }

        public void reel_1icon_0_2_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_2 icon_empty");
            // A new event object is created for each send and nothing is reused between calls, so
            // repeated icon_empty calls are independent of each other at this level.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }


        public void reel_1icon_0_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_2 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));


            }
            else
            {
                _reel_1icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));


            }
        }

        /// <summary>
        /// Senders for _reel_1icon_0_1 follow, with the same six events and the same two forms per
        /// event as the _reel_1icon_0_2 group.
        /// </summary>
        public void reel_1icon_0_1_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }


        public void reel_1icon_0_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));


            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));


            }
        }

        public void reel_1icon_0_1_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }


        public void reel_1icon_0_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_4");
                // The logged text names the node without its leading underscore, as in
                // reel_1icon_0_1 icon_wild_4, which matches the method name rather than the field
                // name.
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));


            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));


            }
        }

        public void reel_1icon_0_1_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }


        public void reel_1icon_0_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));


            }
            else
            {
                // A null _reel_1icon_0_1 or StateMachine fails here at the call site, inside this
                // method's own stack frame, instead of inside the marshaled lambda.
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));


            }
        }

        public void reel_1icon_0_1_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }


        public void reel_1icon_0_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));


            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));


            }
        }

        public void reel_1icon_0_1_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }


        public void reel_1icon_0_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));


            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));


            }
        }

        public void reel_1icon_0_1_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_1 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }


        public void reel_1icon_0_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_1 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));


            }
            else
            {
                _reel_1icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));


            }
        }

        /// <summary>
        /// Senders for _reel_1icon_0_0 follow, again covering icon_wild, the four numbered wild
        /// events and icon_empty in both forms.
        /// </summary>
        public void reel_1icon_0_0_icon_wild()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }


        public void reel_1icon_0_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));


            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));


            }
        }

        public void reel_1icon_0_0_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }


        public void reel_1icon_0_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));


            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));


            }
        }

        public void reel_1icon_0_0_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_5");
            // Logging comes first and the send second. The event itself carries only the string,
            // not the node name that the log text includes.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }


        public void reel_1icon_0_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));


            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));


            }
        }

        public void reel_1icon_0_0_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_2");
            // Calls for different nodes are fully independent here: sending icon_wild_2 to
            // _reel_1icon_0_0 touches no other node field.
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }


        public void reel_1icon_0_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));


            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));


            }
        }

        public void reel_1icon_0_0_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }


        public void reel_1icon_0_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));


            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));


            }
        }

        public void reel_1icon_0_0_icon_empty()
        {
            Log.Info("Sending event reel_1icon_0_0 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }


        public void reel_1icon_0_0_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_1icon_0_0 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));


            }
            else
            {
                _reel_1icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));


            }
        }

        /// <summary>
        /// Senders switch to _reel_0icon_2_4, a node with a different naming pattern. The six
        /// events and the two forms per event are the same as for the _reel_1icon_0_ nodes.
        /// </summary>
        public void reel_0icon_2_4_icon_wild()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }


        public void reel_0icon_2_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));


            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));


            }
        }

        public void reel_0icon_2_4_icon_wild_4()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }


        public void reel_0icon_2_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));


            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));


            }
        }

        public void reel_0icon_2_4_icon_wild_5()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }


        /// <summary>
        /// Worked trace: reel_0icon_2_4_icon_wild_5_Sync() logs "Sending event reel_0icon_2_4
        /// icon_wild_5" and hands the send to Marshal. reel_0icon_2_4_icon_wild_5_Sync(false) goes
        /// straight to _reel_0icon_2_4.StateMachine.SendEvent with icon_wild_5 and logs nothing.
        /// </summary>
        public void reel_0icon_2_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));


            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));


            }
        }

        public void reel_0icon_2_4_icon_wild_2()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }


        public void reel_0icon_2_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));


            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));


            }
        }

        public void reel_0icon_2_4_icon_wild_3()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_wild_3");
            // Each sender names its target node at compile time. No method here takes a node or an
            // event as a parameter, so a new node or event needs its own pair of methods.
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }


        public void reel_0icon_2_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));


            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));


            }
        }

        public void reel_0icon_2_4_icon_empty()
        {
            Log.Info("Sending event reel_0icon_2_4 icon_empty");
            // Sending icon_empty twice in a row results in two separate MarshalAsync calls;
            // nothing here suppresses a repeat of the event last sent.
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }


        public void reel_0icon_2_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_4 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));


            }
            else
            {
                _reel_0icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));


            }
        }

        /// <summary>
        /// Senders for _reel_0icon_2_3 start here, with icon_wild first and the numbered wild
        /// events after it.
        /// </summary>
        public void reel_0icon_2_3_icon_wild()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }


        public void reel_0icon_2_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));


            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));


            }
        }

        public void reel_0icon_2_3_icon_wild_4()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }


        public void reel_0icon_2_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_4");
                // Any exception from the marshal call itself propagates out of this method to the
                // caller; there is no try/catch around either branch.
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));


            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));


            }
        }

        public void reel_0icon_2_3_icon_wild_5()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }


        public void reel_0icon_2_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));


            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));


            }
        }

        public void reel_0icon_2_3_icon_wild_2()
        {
            Log.Info("Sending event reel_0icon_2_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }


        public void reel_0icon_2_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_0icon_2_3 icon_wild_2");
                // When marshal is true, icon_wild_2 for _reel_0icon_2_3 goes through Marshal with
                // Game, and otherwise directly to SendEvent, like every _Sync method here.
                ContextMarshaller.Marshal(Game, () => _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));


            }
            else
            {
                _reel_0icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));


            }
        }
    }
}
