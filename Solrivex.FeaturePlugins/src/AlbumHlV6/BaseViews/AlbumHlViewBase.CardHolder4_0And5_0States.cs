/*
 * Wraps named events for three card-holder state machines in public methods, one method pair per
 * event name: an asynchronous form and a synchronous form. Each method builds a new
 * ParamEvent<string> holding a fixed literal name and passes it to the StateMachine of
 * _cardHolderStates_3_0, _cardHolderStates_4_0 or _cardHolderStates_5_0. The asynchronous form
 * logs, then hands a delegate to Pulse.ContextMarshaller.MarshalAsync with Game as the context,
 * and awaits nothing. The synchronous form either goes through Pulse.ContextMarshaller.Marshal
 * with Game or, when marshal is false, sends on the caller's thread without logging. No method
 * here reads or changes anything that another method sets, apart from the fields they all read.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Pulse.Scene.Node
    {    
        #region Method/Event Calls

        /// <summary>
        /// Logs on the calling thread first, then hands the send to the marshaller. The lambda
        /// reads _cardHolderStates_3_0 only when it runs, so if that field is reassigned before
        /// then, the state machine held at that moment receives card_to_duplicate.
        /// </summary>
        public void cardHolderStates_3_0_card_to_duplicate()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_to_duplicate");
            // Nothing is awaited, and no return value is kept, so this method finishes without any
            // sign of whether or when the event reached the state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event is built inside the delegate, so each call creates its own ParamEvent
                // object when the delegate runs. No instance is shared between calls.
                _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
            });
        }

        /// <summary>
        /// marshal defaults to true, so a bare call to
        /// cardHolderStates_3_0_card_to_duplicate_Sync() takes the first branch. Passing false
        /// skips both the log entry and the marshaller.
        /// </summary>
        public void cardHolderStates_3_0_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_3_0 card_to_duplicate");

                // This branch matches cardHolderStates_3_0_card_to_duplicate line for line except
                // that it uses Marshal instead of MarshalAsync. That call is the only thing that
                // separates the two forms on this path.
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
                });
            }
            else
            {
                // Delivers the event on whatever thread made the call, without going through Game.
                // No log line is written on this path, so calls with marshal set to false leave no
                // "Sending event" trace.
                _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
            }
        }

        /// <summary>
        /// Follows the same pattern as card_to_duplicate on the same state machine, with card_idle
        /// as the only difference. The log text and the event name are separate literals, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public void cardHolderStates_3_0_card_idle()
        {
            Log.Info("Sending event cardHolderStates_3_0 card_idle");
            // Game is passed as the context on every marshalled send in this file, so all three
            // state machines are reached through the same marshalling target.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
            });
        }

        /// <summary>
        /// For example, cardHolderStates_3_0_card_idle_Sync() logs "Sending event
        /// cardHolderStates_3_0 card_idle" and then marshals, while
        /// cardHolderStates_3_0_card_idle_Sync(false) sends "card_idle" at once and logs nothing.
        /// </summary>
        public void cardHolderStates_3_0_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_3_0 card_idle");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
                });
            }
            else
            {
                // Because this sends directly, any exception thrown by SendEvent here surfaces in
                // the caller. On the marshalled path, how such an exception is reported depends on
                // Marshal.
                _cardHolderStates_3_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
            }
        }

        /// <summary>
        /// From here on, calls target _cardHolderStates_4_0, a different field from the one used
        /// above. The same event name, such as card_idle, sent to the 3_0 and 4_0 holders goes to
        /// two separate state machines.
        /// </summary>
        public void cardHolderStates_4_0_scratch()
        {
            Log.Info("Sending event cardHolderStates_4_0 scratch");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The name "scratch" is the only payload. The state machine gets no card or album
                // data from this call, only the string.
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
            });
        }

        /// <summary>
        /// The paired synchronous form for scratch on the 4_0 holder. Its marshalled branch and its
        /// direct branch send an identical event and differ only in thread handling and logging.
        /// </summary>
        public void cardHolderStates_4_0_scratch_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 scratch");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
                });
            }
            else
            {
                // This is the unlogged direct path for scratch, so no "Sending event" line is
                // written when marshal is false.
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
            }
        }        public void cardHolderStates_4_0_card_to_album_12()
        {
            // The method name and the string literal both carry the album number 12. The number
            // exists only as text in the event name and is not a parameter, so choosing an album
            // at run time means calling a different method.
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_12");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The album methods for this holder run from card_to_album_0 through
                // card_to_album_17, eighteen indices, and each has both an asynchronous and a
                // synchronous form.
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
            });
        }

        /// <summary>
        /// Synchronous counterpart for album 12. With the default marshal=true it logs and uses
        /// Marshal, and with false it calls SendEvent directly on the current thread.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_12");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
            }
        }

        /// <summary>
        /// Album 13 on the 4_0 holder. The methods are not declared in numeric order (12, 13, 10,
        /// 11, 16, 14, 15, 17, then 0 to 9), so look a method up by name rather than by position.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_13()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_13");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The literal must match letter for letter across the method name, the log text
                // and the event string. A mismatch here would log one name and send another.
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
            });
        }

        /// <summary>
        /// Same three-way split as the other synchronous methods: logged and marshalled, or
        /// unlogged and direct, chosen only by the marshal flag.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_13");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// Album 10 on the 4_0 holder. It is queued through MarshalAsync like every other
        /// asynchronous form, so two quick calls queue two separate events in call order from this
        /// thread.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_10()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_10");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
            });
        }

        /// <summary>
        /// Calling cardHolderStates_4_0_card_to_album_10_Sync(true) and
        /// cardHolderStates_4_0_card_to_album_10() both log the same text. The log line alone does
        /// not show which marshaller was used.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_10");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
            }
        }

        /// <summary>
        /// Album 11 on the 4_0 holder. Nothing is checked before queuing the event: there is no
        /// guard on the field, the state machine or the current state.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_11()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_11");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
            });
        }

        /// <summary>
        /// Synchronous form for album 11. The flag is a plain bool with no other use, so it has no
        /// effect beyond choosing the branch.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_11");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
            }
        }

        /// <summary>
        /// Album 16 on the 4_0 holder. It sits between 11 and 14 in declaration order, but it sends
        /// its own literal and does not depend on the methods around it.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_16()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_16");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
            });
        }

        /// <summary>
        /// Synchronous form for album 16. The marshalled branch wraps exactly the statement that
        /// the else branch runs directly.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_16");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
            }
        }

        /// <summary>
        /// Album 14 on the 4_0 holder. The lambda captures this, not a copy of
        /// _cardHolderStates_4_0, so the field is read when the marshalled delegate runs.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_14()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_14");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
            });
        }

        /// <summary>
        /// Synchronous form for album 14. Its log line is written before Marshal is called, so the
        /// log entry appears even if the marshalled send later fails.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_14");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
            }
        }        public void cardHolderStates_4_0_card_to_album_15()
        {
            // Album 15 on the 4_0 holder. The log call comes before MarshalAsync and runs on the
            // caller's thread, so the log order follows the call order rather than the delivery
            // order.
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_15");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15"));
            });
        }

        /// <summary>
        /// Synchronous form for album 15, matching the asynchronous method above in event name and
        /// log text.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_15");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_15"));
            }
        }

        /// <summary>
        /// Sends scratch_to_card, a separate literal from scratch. The two are distinct event
        /// names, and neither method calls the other.
        /// </summary>
        public void cardHolderStates_4_0_scratch_to_card()
        {
            Log.Info("Sending event cardHolderStates_4_0 scratch_to_card");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card"));
            });
        }

        /// <summary>
        /// Synchronous form of scratch_to_card. Like every synchronous method here, it returns
        /// void, so the caller gets no result from either branch.
        /// </summary>
        public void cardHolderStates_4_0_scratch_to_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 scratch_to_card");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_to_card"));
            }
        }

        /// <summary>
        /// Album 17, the highest index among the 4_0 album methods. Indices 0 to 17 each have their
        /// own pair.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_17()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_17");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17"));
            });
        }

        /// <summary>
        /// Synchronous form for album 17. It follows the same logged-and-marshalled or
        /// direct-and-silent split as the other synchronous forms.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_17_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_17");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_17"));
            }
        }

        /// <summary>
        /// Album 0, the lowest index. Numbering starts at zero in these event names, so the
        /// eighteen methods cover 0 through 17.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_0()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0"));
            });
        }

        /// <summary>
        /// Synchronous form for album 0. A bare call with the default marshal logs "Sending event
        /// cardHolderStates_4_0 card_to_album_0" before marshalling.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_0");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_0"));
            }
        }

        /// <summary>
        /// Album 1 on the 4_0 holder. This and the methods for albums 2 through 9 below follow the
        /// same shape and differ only in the digit within the literal.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_1()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1"));
            });
        }

        /// <summary>
        /// Synchronous form for album 1. Passing false sends "card_to_album_1" immediately on the
        /// current thread.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_1");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_1"));
            }
        }

        /// <summary>
        /// Album 2 on the 4_0 holder, queued through MarshalAsync with Game.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_2()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2"));
            });
        }

        /// <summary>
        /// Synchronous form for album 2. It logs only on the marshalled branch.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_2");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_2"));
            }
        }

        /// <summary>
        /// Album 3 on the 4_0 holder. The event object is created when the delegate runs, not when
        /// this method is called.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_3()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3"));
            });
        }

        /// <summary>
        /// Synchronous form for album 3. Its direct branch and its marshalled branch send the same
        /// event name.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_3");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_3"));
            }
        }

        /// <summary>
        /// Album 4 on the 4_0 holder. The delegate reads the field when it runs, so a reassigned
        /// field redirects any event still pending.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_4()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4"));
            });
        }

        /// <summary>
        /// Synchronous form for album 4. The default argument makes the marshalled branch the one
        /// taken when no argument is given.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_4");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_4"));
            }
        }

        /// <summary>
        /// Album 5 on the 4_0 holder, following the same log-then-queue order as the other
        /// asynchronous forms.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_5()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5"));
            });
        }

        /// <summary>
        /// Synchronous form for album 5. Choosing false removes both the marshaller and the log
        /// line from the call.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_5");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_5"));
            }
        }

        /// <summary>
        /// Album 6 on the 4_0 holder. The album number appears in three literals, the method name,
        /// the log text and the event string, which must stay in step.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_6()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6"));
            });
        }

        /// <summary>
        /// Synchronous form for album 6, with the same branch structure as its neighbours.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_6");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_6"));
            }
        }

        /// <summary>
        /// Album 7 on the 4_0 holder. For example, this logs "Sending event cardHolderStates_4_0
        /// card_to_album_7" and then queues "card_to_album_7".
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_7()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7"));
            });
        }

        /// <summary>
        /// cardHolderStates_4_0_card_to_album_7_Sync(false) skips the log and sends
        /// "card_to_album_7" directly, while the default call logs first and uses Marshal.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_7");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_7"));
            }
        }

        /// <summary>
        /// Album 8 on the 4_0 holder, queued asynchronously with nothing awaited.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_8()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8"));
            });
        }

        /// <summary>
        /// Synchronous form for album 8. The flag has no effect other than choosing the branch.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_8");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_8"));
            }
        }

        /// <summary>
        /// Album 9, the last of the single-digit indices on the 4_0 holder.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_9()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_to_album_9");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9"));
            });
        }

        /// <summary>
        /// Synchronous form for album 9, which completes the 0 to 17 set on this holder.
        /// </summary>
        public void cardHolderStates_4_0_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_album_9");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_9"));
            }
        }        public void cardHolderStates_4_0_card_to_duplicate()
        {
            // Same event name as the 3_0 card_to_duplicate method, but sent to
            // _cardHolderStates_4_0, so only the 4_0 state machine receives it.
            Log.Info("Sending event cardHolderStates_4_0 card_to_duplicate");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
            });
        }

        /// <summary>
        /// Synchronous form of card_to_duplicate for the 4_0 holder. The log prefix names 4_0,
        /// which separates it in logs from the 3_0 version.
        /// </summary>
        public void cardHolderStates_4_0_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_to_duplicate");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_duplicate"));
            }
        }

        /// <summary>
        /// card_idle for the 4_0 holder. It is sent to a different state machine from the 3_0
        /// card_idle method, though the event string is the same.
        /// </summary>
        public void cardHolderStates_4_0_card_idle()
        {
            Log.Info("Sending event cardHolderStates_4_0 card_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
            });
        }

        /// <summary>
        /// Synchronous form of card_idle for 4_0. With marshal set to false it is silent in the
        /// log.
        /// </summary>
        public void cardHolderStates_4_0_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_0 card_idle");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
                });
            }
            else
            {
                _cardHolderStates_4_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_idle"));
            }
        }

        /// <summary>
        /// From here the target is _cardHolderStates_5_0. Event names are shared with the 4_0
        /// holder, so the field chosen, not the string, decides which state machine receives the
        /// event.
        /// </summary>
        public void cardHolderStates_5_0_scratch()
        {
            Log.Info("Sending event cardHolderStates_5_0 scratch");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
            });
        }

        /// <summary>
        /// Synchronous form of scratch for the 5_0 holder. It has the same branch structure as the
        /// 4_0 version.
        /// </summary>
        public void cardHolderStates_5_0_scratch_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 scratch");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
                });
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch"));
            }
        }        public void cardHolderStates_5_0_card_to_album_12()
        {
            // Album 12 on the 5_0 holder. The method name, log text and event string all carry 5_0
            // or 12 as literals, with no shared constant.
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_12");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
            });
        }

        /// <summary>
        /// Synchronous form for album 12 on the 5_0 holder.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_12");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
                });
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_12"));
            }
        }

        public void cardHolderStates_5_0_card_to_album_13()
        {
            // Album 13 on the 5_0 holder. The lambda captures this, so _cardHolderStates_5_0 is
            // read when the delegate runs.
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_13");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
            });
        }

        /// <summary>
        /// Synchronous form for album 13 on the 5_0 holder. It logs only when marshal is true.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_13");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
                });
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_13"));
            }
        }

        public void cardHolderStates_5_0_card_to_album_10()
        {
            // Album 10 on the 5_0 holder. It logs before queuing, on the calling thread.
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_10");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
            });
        }

        /// <summary>
        /// Synchronous form for album 10 on the 5_0 holder. Passing false sends directly and writes
        /// no log.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_10");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
                });
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_10"));
            }
        }

        public void cardHolderStates_5_0_card_to_album_11()
        {
            // Album 11 on the 5_0 holder. Nothing is awaited, so the caller cannot tell when the
            // event arrives.
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_11");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
            });
        }

        /// <summary>
        /// Synchronous form for album 11 on the 5_0 holder. Its branches differ only in thread
        /// handling and logging.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_11");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
                });
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_11"));
            }
        }

        public void cardHolderStates_5_0_card_to_album_16()
        {
            // Album 16 on the 5_0 holder, queued through MarshalAsync with Game as the context.
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_16");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
            });
        }

        /// <summary>
        /// Synchronous form for album 16 on the 5_0 holder, with the usual split between the
        /// marshalled, logged path and the direct, silent path.
        /// </summary>
        public void cardHolderStates_5_0_card_to_album_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_0 card_to_album_16");

                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
                });
            }
            else
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_16"));
            }
        }

        public void cardHolderStates_5_0_card_to_album_14()
        {
            // Album 14 on the 5_0 holder. Like every asynchronous form in this file, it logs on
            // the calling thread and leaves the send to the delegate passed to MarshalAsync.
            Log.Info("Sending event cardHolderStates_5_0 card_to_album_14");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _cardHolderStates_5_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_to_album_14"));
            });
        }

        #endregion
    }
}
