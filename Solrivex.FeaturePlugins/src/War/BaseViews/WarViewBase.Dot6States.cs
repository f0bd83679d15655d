/*
 * Forwards named string events to the state machines of five members of this node: _dot_Spades_7,
 * _dot_Diamonds_6, _dot_Hearts_6, _dot_Clubs_6 and _dot_Spades_6. The methods follow two shapes.
 * The first logs the request with String.Format and hands a send to ContextMarshaller.MarshalAsync
 * against this.Game. The second, ending in _Sync, takes a marshal flag. When the flag is true it
 * logs a literal string and uses ContextMarshaller.Marshal. When it is false it sends on the
 * calling thread without logging. No state is kept here beyond the member fields the lambdas read.
 */
using Solrivex.Machines;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Node
    {
        /// <summary>
        /// Logs the request, then passes a lambda to ContextMarshaller.MarshalAsync with this.Game
        /// as the context. The method is void and keeps nothing from the call, so the caller gets
        /// no handle to wait on the send or observe its failure.
        /// </summary>
        public void dot_Spades_7_dot_silver_static()
        {
            // The log is written before the lambda is handed over. It therefore records that a
            // send was requested, not that the state machine received the event.
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_7", "dot_silver_static"));
            // The lambda captures this, not the field's current value. _dot_Spades_7 is read only
            // when the lambda runs, so a field reassigned before then gets the event, and a null
            // field throws inside the lambda.
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // Each call builds a new ParamEvent<string> carrying only the event name. The name
                // appears again in the log string above, so a rename must change both literals to
                // keep the log matching what is sent.
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            });
        }

        /// <summary>
        /// With the default marshal = true this logs and marshals through
        /// ContextMarshaller.Marshal. Passing false skips both steps and calls SendEvent at once.
        /// </summary>
        public void dot_Spades_7_dot_silver_static_Sync(bool marshal = true)
        {
            // This branch is the only difference between the two paths. Marshalling and logging go
            // together, so a caller that opts out of marshalling also gets no log line.
            if (marshal)
            {
                // This literal gives the same text the formatted message gives, "Sending event
                // dot_Spades_7 dot_silver_static", so logs look the same whichever form was
                // called.
                Log.Info("Sending event dot_Spades_7 dot_silver_static");
                // This uses Marshal rather than MarshalAsync, with the same this.Game context. The
                // choice of Marshal is what sets this path apart from
                // dot_Spades_7_dot_silver_static.
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            } else
            {
                // The send happens on whatever thread called this method, with no marshalling to
                // this.Game. The caller is then responsible for calling from a thread where
                // touching the state machine is valid.
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// This is the same asynchronous pattern, for the event name "gift_active_static" on
        /// _dot_Spades_7.
        /// </summary>
        public void dot_Spades_7_gift_active_static()
        {
            // The formatted message is "Sending event dot_Spades_7 gift_active_static". Format
            // arguments {0} and {1} take the member name and the event name, in that order.
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_7", "gift_active_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // The field is read when the marshalled lambda executes, not when this method is
                // entered.
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            });
        }

        /// <summary>
        /// The marshal flag is optional. Callers who omit it get the marshalled path with logging.
        /// </summary>
        public void dot_Spades_7_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_7 gift_active_static");
                // The event instance is created inside the lambda, so no event object is made
                // until the marshalled delegate runs.
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            } else
            {
                // This is the unmarshalled branch. It sends the same event name as the marshalled
                // one but writes no log entry.
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Queues the "dot_silver" event for _dot_Spades_7 through MarshalAsync. The event name
        /// differs from "dot_silver_static" only by its suffix, and each name is its own literal.
        /// </summary>
        public void dot_Spades_7_dot_silver()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_7", "dot_silver"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            });
        }

        /// <summary>
        /// Sends "dot_silver" to _dot_Spades_7 either through Marshal with logging (the default) or
        /// directly on the current thread.
        /// </summary>
        public void dot_Spades_7_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_7 dot_silver");
                // The lambda reads _dot_Spades_7 when Marshal invokes it. A null field at that
                // moment throws from inside the delegate.
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            } else
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Asynchronous form for "gift_active". The sibling method gift_active_static sends a
        /// different string, and the two are never combined.
        /// </summary>
        public void dot_Spades_7_gift_active()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_7", "gift_active"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            });
        }

        /// <summary>
        /// Synchronous counterpart for "gift_active". The flag picks the marshalled, logged path or
        /// a direct send.
        /// </summary>
        public void dot_Spades_7_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_7 gift_active");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            } else
            {
                // A direct SendEvent call, with nothing between this caller and the state machine.
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Requests "gift_basic" on _dot_Spades_7 through MarshalAsync. The log line is written
        /// first, on the caller's thread.
        /// </summary>
        public void dot_Spades_7_gift_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_7", "gift_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            });
        }

        /// <summary>
        /// Sync form for "gift_basic". Calling it with marshal: false is the same as calling
        /// _dot_Spades_7.StateMachine.SendEvent yourself with this event.
        /// </summary>
        public void dot_Spades_7_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_7 gift_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            } else
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Asynchronous send of "dot_basic" to _dot_Spades_7. This is the last of that member's
        /// events here before the methods move to _dot_Diamonds_6.
        /// </summary>
        public void dot_Spades_7_dot_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_7", "dot_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            });
        }

        /// <summary>
        /// Synchronous form for "dot_basic" on _dot_Spades_7.
        /// </summary>
        public void dot_Spades_7_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_7 dot_basic");
                // Marshal runs the same SendEvent the else-branch calls directly. Only the context
                // the call is routed through differs.
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            } else
            {
                this._dot_Spades_7.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// Starts the group for _dot_Diamonds_6, which also takes a "dot_hide" event. For example,
        /// calling this logs "Sending event dot_Diamonds_6 dot_hide" and then queues that name for
        /// the member's state machine.
        /// </summary>
        public void dot_Diamonds_6_dot_hide()
        {
            // The same two-argument format as every asynchronous method here. Only the member name
            // and the event literal change.
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "dot_hide"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // Targets _dot_Diamonds_6. Copying a method for a new member means changing this
                // field reference as well as both string literals.
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            });
        }

        /// <summary>
        /// Sync form of "dot_hide" for _dot_Diamonds_6. The default true value marshals and logs.
        /// </summary>
        public void dot_Diamonds_6_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 dot_hide");
                // Marshalled through this.Game, the same context object every method in this file
                // passes.
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            } else
            {
                // A direct send of "dot_hide" with no log and no marshalling.
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver_static" for _dot_Diamonds_6. It mirrors the _dot_Spades_7
        /// version except for the field it targets.
        /// </summary>
        public void dot_Diamonds_6_dot_silver_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "dot_silver_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            });
        }

        /// <summary>
        /// Sync "dot_silver_static" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 dot_silver_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            } else
            {
                // Skips the marshaller entirely. Events sent this way reach the state machine
                // before this method returns.
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active_static" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_gift_active_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "gift_active_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            });
        }

        /// <summary>
        /// Sync "gift_active_static". The flag is checked once per call, and only one branch ever
        /// sends.
        /// </summary>
        public void dot_Diamonds_6_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 gift_active_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            } else
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver" for _dot_Diamonds_6. Two calls in a row queue two separate
        /// event objects.
        /// </summary>
        public void dot_Diamonds_6_dot_silver()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "dot_silver"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            });
        }

        /// <summary>
        /// Sync "dot_silver" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 dot_silver");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            } else
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_gift_active()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "gift_active"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            });
        }

        /// <summary>
        /// Sync "gift_active". Its marshalled log text is "Sending event dot_Diamonds_6
        /// gift_active".
        /// </summary>
        public void dot_Diamonds_6_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 gift_active");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            } else
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_basic" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_gift_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "gift_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            });
        }

        /// <summary>
        /// Sync "gift_basic" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 gift_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            } else
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_basic" for _dot_Diamonds_6, the last of that member's events before
        /// the _dot_Hearts_6 group.
        /// </summary>
        public void dot_Diamonds_6_dot_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Diamonds_6", "dot_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            });
        }

        /// <summary>
        /// Sync "dot_basic" for _dot_Diamonds_6.
        /// </summary>
        public void dot_Diamonds_6_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Diamonds_6 dot_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            } else
            {
                this._dot_Diamonds_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// Starts the _dot_Hearts_6 group with the same seven event names in the same order as
        /// _dot_Diamonds_6, beginning with "dot_hide".
        /// </summary>
        public void dot_Hearts_6_dot_hide()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "dot_hide"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // The closure reads _dot_Hearts_6 through this when it runs, so the node must
                // still hold that member by then.
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            });
        }

        /// <summary>
        /// Sync "dot_hide" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 dot_hide");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver_static" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_dot_silver_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "dot_silver_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            });
        }

        /// <summary>
        /// Sync "dot_silver_static" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 dot_silver_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active_static" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_gift_active_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "gift_active_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            });
        }

        /// <summary>
        /// Sync "gift_active_static" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 gift_active_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_dot_silver()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "dot_silver"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            });
        }

        /// <summary>
        /// Sync "dot_silver" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 dot_silver");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_gift_active()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "gift_active"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            });
        }

        /// <summary>
        /// Sync "gift_active" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 gift_active");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_basic" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_gift_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "gift_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            });
        }

        /// <summary>
        /// Sync "gift_basic" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 gift_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_basic" for _dot_Hearts_6.
        /// </summary>
        public void dot_Hearts_6_dot_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Hearts_6", "dot_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            });
        }

        /// <summary>
        /// Sync "dot_basic" for _dot_Hearts_6. It closes that member's group.
        /// </summary>
        public void dot_Hearts_6_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Hearts_6 dot_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            } else
            {
                this._dot_Hearts_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// Starts the _dot_Clubs_6 group with "dot_hide", following the _dot_Hearts_6 pattern.
        /// </summary>
        public void dot_Clubs_6_dot_hide()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "dot_hide"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // The event goes only to _dot_Clubs_6's state machine. No other member receives it
                // from this call.
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            });
        }

        /// <summary>
        /// Sync "dot_hide" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 dot_hide");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver_static" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_dot_silver_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "dot_silver_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            });
        }

        /// <summary>
        /// Sync "dot_silver_static" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 dot_silver_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active_static" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_gift_active_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "gift_active_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            });
        }

        /// <summary>
        /// Sync "gift_active_static" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 gift_active_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_dot_silver()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "dot_silver"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            });
        }

        /// <summary>
        /// Sync "dot_silver" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 dot_silver");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_gift_active()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "gift_active"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            });
        }

        /// <summary>
        /// Sync "gift_active" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 gift_active");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_basic" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_gift_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "gift_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            });
        }

        /// <summary>
        /// Sync "gift_basic" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_gift_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 gift_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_basic" for _dot_Clubs_6.
        /// </summary>
        public void dot_Clubs_6_dot_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Clubs_6", "dot_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            });
        }

        /// <summary>
        /// Sync "dot_basic" for _dot_Clubs_6, the last method of that group.
        /// </summary>
        public void dot_Clubs_6_dot_basic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Clubs_6 dot_basic");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic")));
            } else
            {
                this._dot_Clubs_6.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
            }
        }

        /// <summary>
        /// Starts the _dot_Spades_6 group, which targets a different field from the _dot_Spades_7
        /// methods at the top despite the similar name.
        /// </summary>
        public void dot_Spades_6_dot_hide()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_6", "dot_hide"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // Reads _dot_Spades_6, not _dot_Spades_7. The two share a suit in their names but
                // are separate fields and separate state machines.
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            });
        }

        /// <summary>
        /// Sync "dot_hide" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_dot_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_6 dot_hide");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide")));
            } else
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver_static" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_dot_silver_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_6", "dot_silver_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            });
        }

        /// <summary>
        /// Sync "dot_silver_static" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_dot_silver_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_6 dot_silver_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static")));
            } else
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active_static" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_gift_active_static()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_6", "gift_active_static"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            });
        }

        /// <summary>
        /// Sync "gift_active_static" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_gift_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_6 gift_active_static");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static")));
            } else
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
            }
        }

        /// <summary>
        /// Asynchronous "dot_silver" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_dot_silver()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_6", "dot_silver"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            });
        }

        /// <summary>
        /// Sync "dot_silver" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_dot_silver_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_6 dot_silver");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver")));
            } else
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_active" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_gift_active()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_6", "gift_active"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            });
        }

        /// <summary>
        /// Sync "gift_active" for _dot_Spades_6.
        /// </summary>
        public void dot_Spades_6_gift_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dot_Spades_6 gift_active");
                ContextMarshaller.Marshal(this.Game, () => this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active")));
            } else
            {
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
            }
        }

        /// <summary>
        /// Asynchronous "gift_basic" for _dot_Spades_6. Like the others, it logs "Sending event
        /// dot_Spades_6 gift_basic" before handing the send to MarshalAsync.
        /// </summary>
        public void dot_Spades_6_gift_basic()
        {
            Log.Info(String.Format("Sending event {0} {1}", "dot_Spades_6", "gift_basic"));
            ContextMarshaller.MarshalAsync(this.Game, () => 
            {
                // A new ParamEvent<string> with the name "gift_basic" is sent to _dot_Spades_6's
                // state machine when the marshalled lambda runs.
                this._dot_Spades_6.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
            });
        }
    }
}
