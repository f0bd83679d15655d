/*
 * Forwards named icon events to the state machines held by six icon fields of this partial view
 * class, one method per field and event name. Every send builds a new ParamEvent<string> whose
 * text matches the method name's suffix, such as icon_wild_4 or icon_empty. The plain-named form
 * always logs and passes the send to ContextMarshaller.MarshalAsync with Game. The _Sync form
 * defaults to logging and ContextMarshaller.Marshal with Game, but with marshal set to false it
 * calls SendEvent directly and writes no log. No state is kept here; the only inputs are Game and
 * the icon fields, read when the send actually runs.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Autofac;
using Solrivex.Machines;
using Solrivex.Network;
using Solrivex.Shared;
using Solrivex.Features;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Node
    {
        /// <summary>
        /// Sends icon_wild_5 to the _reel_2icon_2_3 state machine. Because marshal defaults to
        /// true, a bare call goes through ContextMarshaller.Marshal rather than MarshalAsync, and
        /// that call is the only difference from the plain-named methods on the logged path.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_5_Sync(bool marshal = true)
        {
            #region Generated code
            // The flag decides both routing and logging. True logs and then marshals; false skips
            // the log, so direct sends leave no line in the info log.
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_3 icon_wild_5");
                // The lambda reads the _reel_2icon_2_3 field when it runs, not when this line
                // executes. A field reassigned in between therefore receives the event on its new
                // object, and a null field throws from inside the lambda.
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                // Calls SendEvent on the caller's own thread with no marshaller involved. A null
                // _reel_2icon_2_3 throws NullReferenceException straight back to the caller.
                _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
            #endregion
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_2icon_2_3 through MarshalAsync and takes no flag, so it has
        /// no unlogged path.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_2()
        {
            // The message is word for word the one in the _Sync variant's marshaled branch, so the
            // log alone cannot show which of the two methods ran.
            Log.Info("Sending event reel_2icon_2_3 icon_wild_2");
            // Each run of the lambda creates its own ParamEvent. Two calls hand over two separate
            // lambdas and produce two sends, because nothing here filters repeated events.
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Synchronous counterpart for icon_wild_2 on _reel_2icon_2_3. Passing false is only
        /// suitable when the caller can already touch the state machine directly, because no
        /// marshalling happens on that path.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_2_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_3 icon_wild_2");
                // Game is the context handed to Marshal here, as in every other method of this
                // class. Changing it in one method would make that single event route differently
                // from its siblings.
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                // Unlike the marshaled branch, nothing is logged before this send.
                _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
            #endregion
        }

        /// <summary>
        /// Fires icon_wild_3 at _reel_2icon_2_3 via MarshalAsync after logging. The event string
        /// must match a name the receiving state machine knows, and nothing in this method checks
        /// that.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_2_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// With marshal true, logs and calls Marshal with Game; with false, sends icon_wild_3
        /// directly and silently.
        /// </summary>
        public void reel_2icon_2_3_icon_wild_3_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_3 icon_wild_3");
                // The string inside the ParamEvent and the one in the log line above are separate
                // literals. Renaming the event means editing both, or the log will name a
                // different event from the one sent.
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
            #endregion
        }

        /// <summary>
        /// Sends icon_empty to _reel_2icon_2_3 through MarshalAsync. The event text is icon_empty,
        /// not a wild variant, and it follows the same log-then-marshal steps.
        /// </summary>
        public void reel_2icon_2_3_icon_empty()
        {
            Log.Info("Sending event reel_2icon_2_3 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// icon_empty counterpart for _reel_2icon_2_3. A call such as
        /// reel_2icon_2_3_icon_empty_Sync(false) sends the event immediately on the current thread
        /// without logging.
        /// </summary>
        public void reel_2icon_2_3_icon_empty_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_3 icon_empty");
                // The closure captures this rather than the state machine object, so StateMachine
                // is also looked up at run time. If that property returns null, the send fails
                // inside the marshaled call.
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_2icon_2_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
            #endregion
        }

        /// <summary>
        /// First of the _reel_2icon_2_2 methods. Its event is the bare icon_wild, distinct from the
        /// numbered icon_wild_2 to icon_wild_5 names.
        /// </summary>
        public void reel_2icon_2_2_icon_wild()
        {
            Log.Info("Sending event reel_2icon_2_2 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Marshaled path by default; passing false sends icon_wild to _reel_2icon_2_2 directly and
        /// logs nothing.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_2 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                // Direct branch; any exception raised by SendEvent reaches the caller of this
                // method unchanged.
                _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
            #endregion
        }

        /// <summary>
        /// Sends icon_wild_4 to _reel_2icon_2_2 through MarshalAsync. The log line is written
        /// before the marshaller is asked to run the send, so it appears even if the send later
        /// fails.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_2_2 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Synchronous icon_wild_4 variant for _reel_2icon_2_2, with the same flag rules as every
        /// other _Sync method here.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_4_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_2 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_5 for _reel_2icon_2_2 via MarshalAsync. Only the field and the event text
        /// differ from the matching method for _reel_2icon_2_3.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_2_2 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// With the default true, the call logs and uses Marshal with Game. False bypasses both the
        /// marshaller and the log.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_5_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_2 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
            #endregion
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_2icon_2_2. The target field is fixed in the lambda, so a
        /// method cannot be reused for another icon by changing arguments.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_2_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Synchronous icon_wild_2 for _reel_2icon_2_2. The marshal parameter is optional, so
        /// existing calls without it keep the marshaled, logged behaviour.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_2_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_2 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_3 for _reel_2icon_2_2 via MarshalAsync. The ParamEvent is created inside the
        /// lambda, so no event object exists until the marshaller runs it.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_2_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Synchronous icon_wild_3 for _reel_2icon_2_2. The flag decides whether the send is logged
        /// and marshaled or made directly.
        /// </summary>
        public void reel_2icon_2_2_icon_wild_3_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_2 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
            #endregion
        }

        /// <summary>
        /// Sends icon_empty to _reel_2icon_2_2 after logging, through MarshalAsync with Game.
        /// </summary>
        public void reel_2icon_2_2_icon_empty()
        {
            Log.Info("Sending event reel_2icon_2_2 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Synchronous icon_empty for _reel_2icon_2_2. The default path logs and marshals; false
        /// sends directly with no log.
        /// </summary>
        public void reel_2icon_2_2_icon_empty_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_2 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_2icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
            #endregion
        }

        /// <summary>
        /// First of the _reel_2icon_2_1 methods: bare icon_wild, logged and then passed to
        /// MarshalAsync.
        /// </summary>
        public void reel_2icon_2_1_icon_wild()
        {
            Log.Info("Sending event reel_2icon_2_1 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Synchronous icon_wild for _reel_2icon_2_1. Both branches build the same ParamEvent text,
        /// so the receiving state machine sees identical events whichever branch runs.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_1 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_4 for _reel_2icon_2_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_2_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Synchronous icon_wild_4 for _reel_2icon_2_1, following the same flag rules.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_4_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_1 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_5 for _reel_2icon_2_1. The log names the field as reel_2icon_2_1, without the
        /// leading underscore, followed by the event text.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_2_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Synchronous icon_wild_5 for _reel_2icon_2_1. Calling it with false from code that also
        /// sends marshaled events to the same icon can make the direct send run before sends that
        /// were queued earlier.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_5_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_1 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_2 for _reel_2icon_2_1 through MarshalAsync with Game.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_2_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Synchronous icon_wild_2 for _reel_2icon_2_1.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_2_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_1 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_3 for _reel_2icon_2_1, logged and then marshaled asynchronously.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_2_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Synchronous icon_wild_3 for _reel_2icon_2_1.
        /// </summary>
        public void reel_2icon_2_1_icon_wild_3_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_1 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
            #endregion
        }

        /// <summary>
        /// icon_empty for _reel_2icon_2_1 via MarshalAsync.
        /// </summary>
        public void reel_2icon_2_1_icon_empty()
        {
            Log.Info("Sending event reel_2icon_2_1 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Synchronous icon_empty for _reel_2icon_2_1.
        /// </summary>
        public void reel_2icon_2_1_icon_empty_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_1 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_2icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
            #endregion
        }

        /// <summary>
        /// First of the _reel_2icon_2_0 methods, sending the bare icon_wild through MarshalAsync.
        /// </summary>
        public void reel_2icon_2_0_icon_wild()
        {
            Log.Info("Sending event reel_2icon_2_0 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Synchronous icon_wild for _reel_2icon_2_0. The flag rules are the same as for the other
        /// icons.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_0 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_4 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_2_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Synchronous icon_wild_4 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_4_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_0 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_5 for _reel_2icon_2_0 through MarshalAsync.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_2_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Synchronous icon_wild_5 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_5_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_0 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_2 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_2_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Synchronous icon_wild_2 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_2_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_0 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_3 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_2_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Synchronous icon_wild_3 for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_wild_3_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_0 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
            #endregion
        }

        /// <summary>
        /// icon_empty for _reel_2icon_2_0 via MarshalAsync.
        /// </summary>
        public void reel_2icon_2_0_icon_empty()
        {
            Log.Info("Sending event reel_2icon_2_0 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Synchronous icon_empty for _reel_2icon_2_0.
        /// </summary>
        public void reel_2icon_2_0_icon_empty_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_2_0 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_2icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
            #endregion
        }

        /// <summary>
        /// First of the _reel_2icon_1_4 methods, sending bare icon_wild. The field's middle number
        /// changes here from 2 to 1, while the call pattern stays the same.
        /// </summary>
        public void reel_2icon_1_4_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Synchronous icon_wild for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_4 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Synchronous icon_wild_4 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_4_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_5 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Synchronous icon_wild_5 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_5_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_2 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        /// <summary>
        /// Synchronous icon_wild_2 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_2_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_wild_2");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else
            {
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_3 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_3()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_wild_3");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Synchronous icon_wild_3 for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_wild_3_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_wild_3");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else
            {
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
            #endregion
        }

        /// <summary>
        /// icon_empty for _reel_2icon_1_4 via MarshalAsync.
        /// </summary>
        public void reel_2icon_1_4_icon_empty()
        {
            Log.Info("Sending event reel_2icon_1_4 icon_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Synchronous icon_empty for _reel_2icon_1_4.
        /// </summary>
        public void reel_2icon_1_4_icon_empty_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_4 icon_empty");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else
            {
                _reel_2icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
            #endregion
        }

        /// <summary>
        /// First of the _reel_2icon_1_3 methods, sending bare icon_wild through MarshalAsync.
        /// </summary>
        public void reel_2icon_1_3_icon_wild()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Synchronous icon_wild for _reel_2icon_1_3.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else
            {
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_4 for _reel_2icon_1_3.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_4()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Synchronous icon_wild_4 for _reel_2icon_1_3.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_4_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild_4");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else
            {
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
            #endregion
        }

        /// <summary>
        /// icon_wild_5 for _reel_2icon_1_3.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_5()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Synchronous icon_wild_5 for _reel_2icon_1_3.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_5_Sync(bool marshal = true)
        {
            #region Generated code
            if (marshal)
            {
                Log.Info("Sending event reel_2icon_1_3 icon_wild_5");
                ContextMarshaller.Marshal(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else
            {
                _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
            #endregion
        }

        /// <summary>
        /// Sends icon_wild_2 to _reel_2icon_1_3 through MarshalAsync after logging. As with every
        /// plain-named method, the send happens whenever the marshaller runs the lambda, not before
        /// this method returns.
        /// </summary>
        public void reel_2icon_1_3_icon_wild_2()
        {
            Log.Info("Sending event reel_2icon_1_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
    }
}
