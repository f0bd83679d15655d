#pragma warning disable CS1591

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : global::Pulse.Scene.Node
    {
        /// <summary>
        /// Delivers White_10 to the board label controller's state machine. With the default
        /// marshal = true the send goes through Pulse.ContextMarshaller.Marshal bound to Game.
        /// Passing false sends it in the caller's own context. For example,
        /// boardLblController_White_10_Sync() logs and marshals, while
        /// boardLblController_White_10_Sync(false) calls SendEvent directly and writes no log
        /// entry.
        /// </summary>
        public void boardLblController_White_10_Sync(bool marshal = true)
        {
            // The flag is the method's only branch. Both arms build the same event string, so the
            // choice changes only where the send runs and whether it is logged, never which event
            // is sent.
            if (marshal)
            {
                // Logging sits only inside the marshalled branch, so the log records requests
                // routed through the Game context and says nothing about direct sends from the
                // else arm. The second argument is null in every Log.Info call here.
                Log.Info("Sending event boardLblController White_10", null);
                // The lambda captures this and reads _boardLblController when the marshaller runs
                // it, not when the lambda is created. The event therefore goes to whatever
                // instance the field holds at execution time, and a new ParamEvent is built on
                // each run.
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_10")));
            }
            else
            {
                // Direct path: SendEvent is called on the current thread before this method
                // returns, with no marshalling and no log line. Any exception thrown by the state
                // machine propagates straight to this caller.
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_10"));
            }
        }

        /// <summary>
        /// Fire-and-forget form of Gold_K. It takes no arguments, always logs and always goes
        /// through MarshalAsync with Game as the context, so unlike the _Sync form it has no
        /// unmarshalled path.
        /// </summary>
        public void boardLblController_Gold_K()
        {
            // The log entry is written before MarshalAsync is even called, so it marks the request
            // and may come before the state machine actually receives the event.
            Log.Info("Sending event boardLblController Gold_K", null);
            // This passes the same lambda shape that the _Sync variant gives to Marshal. The two
            // forms differ only in which ContextMarshaller method receives it. To keep the log
            // text and the event name matching, a renamed event has to be changed in every literal
            // of both methods.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_K")));
        }

        /// <summary>
        /// Worked trace with the default argument: marshal is true, "Sending event
        /// boardLblController Gold_K" is logged, then Marshal(Game, ...) runs the lambda that sends
        /// ParamEvent&lt;string&gt;("Gold_K"). Called with false, the log is skipped and the same
        /// event is sent immediately from the calling context.
        /// </summary>
        public void boardLblController_Gold_K_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_K", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_K")));
            }
            else
            {
                // This arm is a copy of the marshalled arm above and must keep the same literal.
                // If the two literals differed, the flag would change which event reaches the
                // state machine rather than only how it gets there.
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_K"));
            }
        }

        /// <summary>
        /// White_K pairs with Gold_K. The board label events come as a Gold_ and a White_ variant
        /// of each label, both sent to the same _boardLblController state machine and differing
        /// only in the string literal.
        /// </summary>
        public void boardLblController_White_K()
        {
            Log.Info("Sending event boardLblController White_K", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_K")));
        }

        public void boardLblController_White_K_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_K", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_K")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_K"));
            }
        }

        /// <summary>
        /// Gold_Q repeats the pattern. Its literal appears in the log message and in the send of
        /// the async method, and in the log and both sends of the _Sync method, and all of these
        /// copies have to agree.
        /// </summary>
        public void boardLblController_Gold_Q()
        {
            Log.Info("Sending event boardLblController Gold_Q", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Q")));
        }

        public void boardLblController_Gold_Q_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_Q", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Q")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Q"));
            }
        }

        public void boardLblController_White_Q()
        {
            Log.Info("Sending event boardLblController White_Q", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Q")));
        }

        /// <summary>
        /// The marshal parameter defaults to true, so callers that omit it always take the logged,
        /// marshalled route. Only an explicit false reaches the direct SendEvent arm.
        /// </summary>
        public void boardLblController_White_Q_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_Q", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Q")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Q"));
            }
        }

        /// <summary>
        /// Gold_A targets the same _boardLblController state machine as the other board label
        /// events. The method name is simply the field prefix plus the event name, which makes the
        /// matching event easy to find by search.
        /// </summary>
        public void boardLblController_Gold_A()
        {
            Log.Info("Sending event boardLblController Gold_A", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_A")));
        }

        public void boardLblController_Gold_A_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_A", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_A")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_A"));
            }
        }

        public void boardLblController_White_A()
        {
            Log.Info("Sending event boardLblController White_A", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_A")));
        }

        public void boardLblController_White_A_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_A", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_A")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_A"));
            }
        }

        /// <summary>
        /// Suit events such as Gold_Clubs use the same _boardLblController target as the rank
        /// events above. Nothing in this class tells ranks and suits apart, since every one is a
        /// plain ParamEvent&lt;string&gt; payload.
        /// </summary>
        public void boardLblController_Gold_Clubs()
        {
            Log.Info("Sending event boardLblController Gold_Clubs", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Clubs")));
        }

        public void boardLblController_Gold_Clubs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_Clubs", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Clubs")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Clubs"));
            }
        }

        public void boardLblController_White_Clubs()
        {
            Log.Info("Sending event boardLblController White_Clubs", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Clubs")));
        }

        public void boardLblController_White_Clubs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_Clubs", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Clubs")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Clubs"));
            }
        }

        /// <summary>
        /// Each call allocates a fresh ParamEvent&lt;string&gt; with the literal "Gold_Spades". No
        /// event object is cached or shared between calls, so two calls in a row send two separate
        /// event instances.
        /// </summary>
        public void boardLblController_Gold_Spades()
        {
            Log.Info("Sending event boardLblController Gold_Spades", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Spades")));
        }

        public void boardLblController_Gold_Spades_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_Spades", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Spades")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Spades"));
            }
        }

        public void boardLblController_White_Spades()
        {
            Log.Info("Sending event boardLblController White_Spades", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Spades")));
        }

        public void boardLblController_White_Spades_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_Spades", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Spades")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Spades"));
            }
        }

        /// <summary>
        /// Gold_Diamonds uses the same async path. Because MarshalAsync is handed a closure over
        /// this, the event is sent to _boardLblController as it stands when the closure runs, not
        /// when this method was called.
        /// </summary>
        public void boardLblController_Gold_Diamonds()
        {
            Log.Info("Sending event boardLblController Gold_Diamonds", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Diamonds")));
        }

        public void boardLblController_Gold_Diamonds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_Diamonds", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Diamonds")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Diamonds"));
            }
        }

        public void boardLblController_White_Diamonds()
        {
            Log.Info("Sending event boardLblController White_Diamonds", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Diamonds")));
        }

        /// <summary>
        /// With marshal false this must be called from a context where touching the state machine
        /// directly is acceptable, because no marshalling protects the else arm.
        /// </summary>
        public void boardLblController_White_Diamonds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_Diamonds", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Diamonds")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Diamonds"));
            }
        }

        /// <summary>
        /// Gold_Hearts follows the async pattern. The log text is built from a literal, not from
        /// the event object, so it stays correct only while both literals are edited together.
        /// </summary>
        public void boardLblController_Gold_Hearts()
        {
            Log.Info("Sending event boardLblController Gold_Hearts", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Hearts")));
        }

        public void boardLblController_Gold_Hearts_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_Hearts", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Hearts")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_Hearts"));
            }
        }

        public void boardLblController_White_Hearts()
        {
            Log.Info("Sending event boardLblController White_Hearts", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Hearts")));
        }

        public void boardLblController_White_Hearts_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_Hearts", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Hearts")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_Hearts"));
            }
        }

        /// <summary>
        /// Numeric labels such as Gold_3 are passed as the whole string "Gold_3", not as a number.
        /// The digit is part of the event name and is never parsed here.
        /// </summary>
        public void boardLblController_Gold_3()
        {
            Log.Info("Sending event boardLblController Gold_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_3")));
        }

        public void boardLblController_Gold_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_3", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_3")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_3"));
            }
        }

        public void boardLblController_White_3()
        {
            Log.Info("Sending event boardLblController White_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_3")));
        }

        public void boardLblController_White_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_3", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_3")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_3"));
            }
        }

        /// <summary>
        /// Methods are paired by label, but the numeric labels are not in ascending order (3, 2, 5,
        /// 4, 7, 6). Find a rank by its name rather than by its position in the file.
        /// </summary>
        public void boardLblController_Gold_2()
        {
            Log.Info("Sending event boardLblController Gold_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_2")));
        }

        public void boardLblController_Gold_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_2")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_2"));
            }
        }

        public void boardLblController_White_2()
        {
            Log.Info("Sending event boardLblController White_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_2")));
        }

        public void boardLblController_White_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_2")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_2"));
            }
        }

        /// <summary>
        /// Gold_5 is identical in shape to the other async senders. Only the literal changes, and
        /// it must match in the log call and in the ParamEvent.
        /// </summary>
        public void boardLblController_Gold_5()
        {
            Log.Info("Sending event boardLblController Gold_5", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_5")));
        }

        public void boardLblController_Gold_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_5", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_5")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_5"));
            }
        }

        public void boardLblController_White_5()
        {
            Log.Info("Sending event boardLblController White_5", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_5")));
        }

        public void boardLblController_White_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_5", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_5")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_5"));
            }
        }

        /// <summary>
        /// Gold_4 queues its event through MarshalAsync on Game. This method returns right after
        /// queuing, so callers cannot rely on the state machine having processed the event when it
        /// returns.
        /// </summary>
        public void boardLblController_Gold_4()
        {
            Log.Info("Sending event boardLblController Gold_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_4")));
        }

        public void boardLblController_Gold_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_4", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_4")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_4"));
            }
        }

        public void boardLblController_White_4()
        {
            Log.Info("Sending event boardLblController White_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_4")));
        }

        public void boardLblController_White_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_4", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_4")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_4"));
            }
        }

        /// <summary>
        /// Gold_7 follows the same async pattern as the other board label events, sending "Gold_7"
        /// to _boardLblController.
        /// </summary>
        public void boardLblController_Gold_7()
        {
            Log.Info("Sending event boardLblController Gold_7", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_7")));
        }

        public void boardLblController_Gold_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_7", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_7")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_7"));
            }
        }

        public void boardLblController_White_7()
        {
            Log.Info("Sending event boardLblController White_7", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_7")));
        }

        public void boardLblController_White_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_7", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_7")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_7"));
            }
        }

        /// <summary>
        /// Gold_6 is the last Gold_ board label here. Like the others, it logs first and then
        /// queues the send through MarshalAsync on Game.
        /// </summary>
        public void boardLblController_Gold_6()
        {
            Log.Info("Sending event boardLblController Gold_6", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_6")));
        }

        public void boardLblController_Gold_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController Gold_6", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_6")));
            }
            else
            {
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Gold_6"));
            }
        }

        /// <summary>
        /// White_6 mirrors Gold_6 exactly except for its literal, and goes to the same
        /// _boardLblController target.
        /// </summary>
        public void boardLblController_White_6()
        {
            Log.Info("Sending event boardLblController White_6", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_6")));
        }

        /// <summary>
        /// With the default argument this logs "Sending event boardLblController White_6" and
        /// marshals the send. With false it skips both steps and calls SendEvent at once.
        /// </summary>
        public void boardLblController_White_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardLblController White_6", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_6")));
            }
            else
            {
                // Unlogged direct send, the same as every other else arm in this class.
                _boardLblController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("White_6"));
            }
        }

        /// <summary>
        /// Line_A methods target _line_A's state machine instead of the board label controller.
        /// Line_K and Line_Q use the same event names (lineHorizontal_show,
        /// lineHorizontal_show_static, lineHorizontal_hide), so the field, not the string, decides
        /// which line reacts.
        /// </summary>
        public void Line_A_lineHorizontal_show()
        {
            Log.Info("Sending event Line_A lineHorizontal_show", null);
            // The lambda reads _line_A when it runs inside the marshaller, so a later reassignment
            // of that field before execution redirects this event to the new instance.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show")));
        }

        /// <summary>
        /// Synchronous counterpart for _line_A's lineHorizontal_show. marshal = true logs and uses
        /// Marshal on Game; false sends straight to _line_A with no log.
        /// </summary>
        public void Line_A_lineHorizontal_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_A lineHorizontal_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show")));
            }
            else
            {
                // Direct send to _line_A from the caller's context, with no marshalling and no log
                // entry.
                _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show"));
            }
        }

        /// <summary>
        /// lineHorizontal_show_static is a separate event string from lineHorizontal_show. This
        /// method never sends lineHorizontal_show before or after, so any difference between the
        /// two lies in how _line_A's state machine handles each name.
        /// </summary>
        public void Line_A_lineHorizontal_show_static()
        {
            Log.Info("Sending event Line_A lineHorizontal_show_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static")));
        }

        public void Line_A_lineHorizontal_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_A lineHorizontal_show_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static")));
            }
            else
            {
                _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static"));
            }
        }

        /// <summary>
        /// Sends lineHorizontal_hide to _line_A. Nothing here checks whether the line is currently
        /// shown, so hide can be sent in any state and the state machine decides what it means.
        /// </summary>
        public void Line_A_lineHorizontal_hide()
        {
            Log.Info("Sending event Line_A lineHorizontal_hide", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide")));
        }

        public void Line_A_lineHorizontal_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_A lineHorizontal_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide")));
            }
            else
            {
                _line_A.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide"));
            }
        }

        /// <summary>
        /// Line_K methods repeat the Line_A set against _line_K. The log text names Line_K, which
        /// is the only way to tell them apart from Line_A and Line_Q entries that carry the same
        /// event names.
        /// </summary>
        public void Line_K_lineHorizontal_show()
        {
            Log.Info("Sending event Line_K lineHorizontal_show", null);
            // Reads _line_K when the queued lambda runs, so the event is sent to whichever
            // instance that field holds then.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show")));
        }

        public void Line_K_lineHorizontal_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_K lineHorizontal_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show")));
            }
            else
            {
                _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show"));
            }
        }

        /// <summary>
        /// Sends lineHorizontal_show_static to _line_K through MarshalAsync. Like the other show
        /// and hide methods, it is independent of them and triggers no other event.
        /// </summary>
        public void Line_K_lineHorizontal_show_static()
        {
            Log.Info("Sending event Line_K lineHorizontal_show_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static")));
        }

        public void Line_K_lineHorizontal_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_K lineHorizontal_show_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static")));
            }
            else
            {
                _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static"));
            }
        }

        /// <summary>
        /// Sends lineHorizontal_hide to _line_K. Calling it twice queues two separate hide events,
        /// since nothing here removes duplicates.
        /// </summary>
        public void Line_K_lineHorizontal_hide()
        {
            Log.Info("Sending event Line_K lineHorizontal_hide", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide")));
        }

        public void Line_K_lineHorizontal_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_K lineHorizontal_hide", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide")));
            }
            else
            {
                _line_K.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide"));
            }
        }

        /// <summary>
        /// Line_Q methods repeat the same three events against _line_Q. To switch a call from one
        /// line to another, change the field in every literal and send, not just the method name.
        /// </summary>
        public void Line_Q_lineHorizontal_show()
        {
            Log.Info("Sending event Line_Q lineHorizontal_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show")));
        }

        public void Line_Q_lineHorizontal_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_Q lineHorizontal_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show")));
            }
            else
            {
                _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show"));
            }
        }

        /// <summary>
        /// Sends lineHorizontal_show_static to _line_Q. Its log entry is written before queuing, so
        /// it may appear before the state machine receives the event.
        /// </summary>
        public void Line_Q_lineHorizontal_show_static()
        {
            Log.Info("Sending event Line_Q lineHorizontal_show_static", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static")));
        }

        public void Line_Q_lineHorizontal_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Line_Q lineHorizontal_show_static", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static")));
            }
            else
            {
                _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_show_static"));
            }
        }

        /// <summary>
        /// Async hide for _line_Q, following the same log-then-MarshalAsync order as every other
        /// plain sender here.
        /// </summary>
        public void Line_Q_lineHorizontal_hide()
        {
            Log.Info("Sending event Line_Q lineHorizontal_hide", null);
            // The closure captures this, so _line_Q is looked up when the marshalled call runs,
            // not when this method is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _line_Q.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lineHorizontal_hide")));
        }
    }
}
#pragma warning restore CS1591
