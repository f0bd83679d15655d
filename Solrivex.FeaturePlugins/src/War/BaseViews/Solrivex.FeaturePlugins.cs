/*
 * Forwards named string events to the state machines of the tutorial and prize controller fields
 * that this partial node class holds. Most events have two entry points. The plain method writes a
 * log line, then hands the send to ContextMarshaller.MarshalAsync together with Game. The _Sync
 * method uses its marshal flag to choose between ContextMarshaller.Marshal and calling SendEvent
 * at once on the caller's thread. Every prize controller receives the same two strings,
 * prizeController_win and prizeController_noWin, so the target field, not the payload, tells the
 * controllers apart.
 */
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// With marshal left at its default of true, this writes the log line and passes the send
        /// to ContextMarshaller.Marshal with Game. Passing false calls SendEvent immediately and
        /// writes no log line, so the log records only the marshalled sends of tutorial_10.
        /// </summary>
        public void tutorial_tutorial_10_Sync(bool marshal = true)
        {
            // The flag is checked once per call. Each branch builds its own ParamEvent<string>, so
            // no event object is shared between calls.
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_10");
                // The lambda captures this rather than the current value of _tutorial. The field
                // is read when the lambda runs, so if it has been reassigned in the meantime, the
                // newer object's state machine gets the event.
                ContextMarshaller.Marshal(Game, () => {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10"));
                });
            }
            else
            {
                // Nothing on this path changes context. SendEvent runs on whatever thread called
                // the method, before the method returns.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10"));
            }
        }
        /// <summary>
        /// The log line is written before the send is handed to MarshalAsync. The value
        /// MarshalAsync returns is discarded, so the caller cannot wait on or observe the delivery
        /// of tutorial_7.
        /// </summary>
        public void tutorial_tutorial_7()
        {
            Log.Info("Sending event tutorial tutorial_7");
            // Game is passed as the context argument, the same one the _Sync variants give to
            // Marshal. Both entry points for an event therefore target the same context object.
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7"));
            });
        }
        /// <summary>
        /// Same branching as the other _Sync methods, with "tutorial_7" as the payload. Calling
        /// tutorial_tutorial_7_Sync(false) delivers the event before returning and logs nothing,
        /// while the default call logs "Sending event tutorial tutorial_7" first.
        /// </summary>
        public void tutorial_tutorial_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_7");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7"));
                });
            }
            else
            {
                // Unlogged direct send; the state machine receives the event synchronously on the
                // calling thread.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7"));
            }
        }
        /// <summary>
        /// Fire-and-forget sender for tutorial_6. It returns as soon as MarshalAsync has been
        /// called, and nothing is returned to the caller.
        /// </summary>
        public void tutorial_tutorial_6()
        {
            Log.Info("Sending event tutorial tutorial_6");
            // Because _tutorial is read inside the lambda, the field's value when the lambda runs
            // decides the receiver, not its value when this method was called.
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
            });
        }
        /// <summary>
        /// The marshal flag decides the path. True means the log line followed by
        /// ContextMarshaller.Marshal with Game. False means SendEvent right away with "tutorial_6"
        /// and no log line.
        /// </summary>
        public void tutorial_tutorial_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_6");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
                });
            }
            else
            {
                // Skipping the marshaller here also skips logging, so this call leaves no trace in
                // the log.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
            }
        }
        /// <summary>
        /// The payload is the literal string "tutorial_empty", handed over like any other event
        /// name. Its meaning lies with the state machine's handling, which the code here does not
        /// inspect.
        /// </summary>
        public void tutorial_tutorial_empty()
        {
            Log.Info("Sending event tutorial tutorial_empty");
            // The event object is created inside the lambda, so a new ParamEvent<string> is made
            // each time the queued work runs.
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            });
        }
        /// <summary>
        /// Synchronous-option sender for tutorial_empty, with the same default of true for marshal
        /// as the other _Sync methods.
        /// </summary>
        public void tutorial_tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_empty");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
                });
            }
            else
            {
                // Direct call with no log line, taken only when the caller passes marshal as
                // false.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            }
        }
        /// <summary>
        /// Sends "prizeController_win" to _prizeController_Spades.StateMachine through
        /// MarshalAsync. The log line reads "Sending event prizeController_Spades
        /// prizeController_win": the field name without its underscore, then the event string.
        /// </summary>
        public void prizeController_Spades_prizeController_win()
        {
            Log.Info("Sending event prizeController_Spades prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                // The payload string is the same for every prize controller. Only the field read
                // here, _prizeController_Spades, decides which state machine receives it.
                _prizeController_Spades.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// With the default marshal of true, this logs and sends through ContextMarshaller.Marshal
        /// with Game. With false, SendEvent runs on the caller's thread and nothing is logged.
        /// </summary>
        public void prizeController_Spades_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Spades prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Spades.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                // This unlogged branch delivers the Spades win event before the method returns.
                _prizeController_Spades.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues the "prizeController_noWin" event for _prizeController_Spades and discards the
        /// value MarshalAsync returns.
        /// </summary>
        public void prizeController_Spades_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_Spades prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                // The same "prizeController_noWin" string is sent to each prize controller. The
                // target field, here _prizeController_Spades, is the only difference between those
                // senders.
                _prizeController_Spades.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Two paths for the Spades noWin event: log plus Marshal when marshal is true, and an
        /// immediate unlogged SendEvent when it is false.
        /// </summary>
        public void prizeController_Spades_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Spades prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Spades.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_Spades.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous sender of "prizeController_win" to _prizeController_Clubs. The log line,
        /// "Sending event prizeController_Clubs prizeController_win", is written before the send is
        /// handed to MarshalAsync.
        /// </summary>
        public void prizeController_Clubs_prizeController_win()
        {
            Log.Info("Sending event prizeController_Clubs prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                // The lambda reads _prizeController_Clubs at the time it runs, not at the time it
                // was queued.
                _prizeController_Clubs.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// The default call, prizeController_Clubs_prizeController_win_Sync(), takes the marshalled
        /// and logged branch. Passing false sends directly.
        /// </summary>
        public void prizeController_Clubs_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Clubs prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Clubs.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                // Direct send with no logging and no context change.
                _prizeController_Clubs.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_Clubs without waiting for it.
        /// </summary>
        public void prizeController_Clubs_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_Clubs prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Clubs.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// As with the other _Sync senders, only the marshalled branch writes the log line, so
        /// direct sends of the Clubs noWin event never show in the log.
        /// </summary>
        public void prizeController_Clubs_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Clubs prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Clubs.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_Clubs.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Queues "prizeController_win" for _prizeController_Hearts via MarshalAsync with Game.
        /// </summary>
        public void prizeController_Hearts_prizeController_win()
        {
            Log.Info("Sending event prizeController_Hearts prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Hearts.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// marshal true logs and calls ContextMarshaller.Marshal. false calls SendEvent on the
        /// Hearts state machine straight away.
        /// </summary>
        public void prizeController_Hearts_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Hearts prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Hearts.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_Hearts.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Example: this sends a ParamEvent&lt;string&gt; holding "prizeController_noWin" to
        /// _prizeController_Hearts.StateMachine, after logging "Sending event
        /// prizeController_Hearts prizeController_noWin".
        /// </summary>
        public void prizeController_Hearts_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_Hearts prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Hearts.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Synchronous-option variant of the Hearts noWin sender. The log and Marshal run only when
        /// marshal is true.
        /// </summary>
        public void prizeController_Hearts_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Hearts prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Hearts.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_Hearts.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_Diamonds. The caller gets no handle on the
        /// queued send.
        /// </summary>
        public void prizeController_Diamonds_prizeController_win()
        {
            Log.Info("Sending event prizeController_Diamonds prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// Same shape as the other _Sync methods: the log plus Marshal branch by default, and a
        /// direct SendEvent when marshal is false.
        /// </summary>
        public void prizeController_Diamonds_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Diamonds prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_Diamonds. A new event object is made
        /// inside the lambda each time it runs.
        /// </summary>
        public void prizeController_Diamonds_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_Diamonds prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Passing false skips both the log and the marshaller, so the Diamonds noWin event reaches
        /// the state machine before this returns.
        /// </summary>
        public void prizeController_Diamonds_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Diamonds prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_Diamonds.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_A. Its log line is "Sending event
        /// prizeController_A prizeController_win".
        /// </summary>
        public void prizeController_A_prizeController_win()
        {
            Log.Info("Sending event prizeController_A prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_A.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// Default marshal of true routes through ContextMarshaller.Marshal with Game. false sends
        /// directly and unlogged.
        /// </summary>
        public void prizeController_A_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_A prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_A.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_A.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_A via MarshalAsync.
        /// </summary>
        public void prizeController_A_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_A prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_A.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Chooses between the marshalled and logged send and the direct one, according to marshal.
        /// </summary>
        public void prizeController_A_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_A prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_A.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_A.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_K. The field is read inside the lambda when
        /// it runs.
        /// </summary>
        public void prizeController_K_prizeController_win()
        {
            Log.Info("Sending event prizeController_K prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_K.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// marshal true writes the log and uses Marshal. false delivers the win event on the
        /// current thread.
        /// </summary>
        public void prizeController_K_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_K prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_K.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_K.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues the noWin event for _prizeController_K and returns without waiting.
        /// </summary>
        public void prizeController_K_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_K prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_K.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Synchronous-option noWin sender for _prizeController_K. Only the marshalled branch is
        /// logged.
        /// </summary>
        public void prizeController_K_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_K prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_K.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_K.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_Q, logging before the hand-off to
        /// MarshalAsync.
        /// </summary>
        public void prizeController_Q_prizeController_win()
        {
            Log.Info("Sending event prizeController_Q prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Q.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// The default call takes the marshalled path. Passing false calls SendEvent right away
        /// without logging.
        /// </summary>
        public void prizeController_Q_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Q prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Q.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_Q.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_Q.
        /// </summary>
        public void prizeController_Q_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_Q prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_Q.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Same marshal switch as the other _Sync senders, here for the Q noWin event.
        /// </summary>
        public void prizeController_Q_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_Q prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_Q.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_Q.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_J. The value MarshalAsync returns is
        /// discarded.
        /// </summary>
        public void prizeController_J_prizeController_win()
        {
            Log.Info("Sending event prizeController_J prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_J.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// marshal true logs and calls Marshal with Game. false sends immediately, with no log
        /// line.
        /// </summary>
        public void prizeController_J_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_J prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_J.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_J.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues the noWin event for _prizeController_J through MarshalAsync.
        /// </summary>
        public void prizeController_J_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_J prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_J.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Two paths for the J noWin event: marshalled and logged, or direct and unlogged.
        /// </summary>
        public void prizeController_J_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_J prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_J.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_J.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_10. Its log line reads "Sending event
        /// prizeController_10 prizeController_win".
        /// </summary>
        public void prizeController_10_prizeController_win()
        {
            Log.Info("Sending event prizeController_10 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_10.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// The marshal flag picks Marshal plus the log, or a direct SendEvent on the 10
        /// controller's state machine.
        /// </summary>
        public void prizeController_10_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_10 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_10.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_10.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_10 without waiting.
        /// </summary>
        public void prizeController_10_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_10 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_10.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Synchronous-option noWin sender for _prizeController_10. Only the marshalled branch
        /// writes to the log.
        /// </summary>
        public void prizeController_10_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_10 prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_10.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_10.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_9, reading the field when the queued lambda
        /// runs.
        /// </summary>
        public void prizeController_9_prizeController_win()
        {
            Log.Info("Sending event prizeController_9 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_9.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// By default this logs and uses ContextMarshaller.Marshal. With false it sends directly.
        /// </summary>
        public void prizeController_9_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_9 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_9.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_9.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues the noWin event for _prizeController_9.
        /// </summary>
        public void prizeController_9_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_9 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_9.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Same marshal switch as the other _Sync methods, for the 9 noWin event.
        /// </summary>
        public void prizeController_9_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_9 prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_9.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_9.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_8, logging before the hand-off.
        /// </summary>
        public void prizeController_8_prizeController_win()
        {
            Log.Info("Sending event prizeController_8 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_8.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// marshal true goes through Marshal and writes the log. false delivers the event
        /// immediately with no log line.
        /// </summary>
        public void prizeController_8_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_8 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_8.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_8.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_8 through MarshalAsync.
        /// </summary>
        public void prizeController_8_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_8 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_8.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Two-path noWin sender for _prizeController_8, controlled by marshal.
        /// </summary>
        public void prizeController_8_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_8 prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_8.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_8.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_7. It shares the payload string with every
        /// other prize controller.
        /// </summary>
        public void prizeController_7_prizeController_win()
        {
            Log.Info("Sending event prizeController_7 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_7.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// The default call takes the logged, marshalled path. Passing false sends straight to the
        /// 7 controller's state machine.
        /// </summary>
        public void prizeController_7_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_7 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_7.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_7.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues the noWin event for _prizeController_7 and returns at once.
        /// </summary>
        public void prizeController_7_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_7 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_7.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Synchronous-option noWin sender for _prizeController_7. The direct branch is unlogged.
        /// </summary>
        public void prizeController_7_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_7 prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_7.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_7.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_6.
        /// </summary>
        public void prizeController_6_prizeController_win()
        {
            Log.Info("Sending event prizeController_6 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_6.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// marshal true logs and calls Marshal with Game. false calls SendEvent on the current
        /// thread.
        /// </summary>
        public void prizeController_6_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_6 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_6.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_6.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_6.
        /// </summary>
        public void prizeController_6_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_6 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_6.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// The marshal flag chooses the logged, marshalled send or the immediate, unlogged one for
        /// the 6 noWin event.
        /// </summary>
        public void prizeController_6_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_6 prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_6.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_6.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_5, logging "Sending event prizeController_5
        /// prizeController_win" first.
        /// </summary>
        public void prizeController_5_prizeController_win()
        {
            Log.Info("Sending event prizeController_5 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_5.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// The default marshal of true routes through ContextMarshaller.Marshal. false sends
        /// directly.
        /// </summary>
        public void prizeController_5_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_5 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_5.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_5.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues the noWin event for _prizeController_5 via MarshalAsync.
        /// </summary>
        public void prizeController_5_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_5 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_5.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
        /// <summary>
        /// Two-path noWin sender for _prizeController_5: logged through Marshal, or direct without
        /// a log line.
        /// </summary>
        public void prizeController_5_prizeController_noWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_5 prizeController_noWin");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_5.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
                });
            }
            else
            {
                _prizeController_5.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            }
        }
        /// <summary>
        /// Asynchronous win sender for _prizeController_4. The field is read when the lambda
        /// executes, not when it is queued.
        /// </summary>
        public void prizeController_4_prizeController_win()
        {
            Log.Info("Sending event prizeController_4 prizeController_win");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_4.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            });
        }
        /// <summary>
        /// marshal true logs and uses Marshal with Game. false delivers the 4 controller's win
        /// event before returning.
        /// </summary>
        public void prizeController_4_prizeController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_4 prizeController_win");
                ContextMarshaller.Marshal(Game, () => {
                    _prizeController_4.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
                });
            }
            else
            {
                _prizeController_4.StateMachine.SendEvent(new ParamEvent<string>("prizeController_win"));
            }
        }
        /// <summary>
        /// Queues "prizeController_noWin" for _prizeController_4. Like every plain sender in this
        /// class, it discards the value MarshalAsync returns.
        /// </summary>
        public void prizeController_4_prizeController_noWin()
        {
            Log.Info("Sending event prizeController_4 prizeController_noWin");
            ContextMarshaller.MarshalAsync(Game, () => {
                _prizeController_4.StateMachine.SendEvent(new ParamEvent<string>("prizeController_noWin"));
            });
        }
    }
}
