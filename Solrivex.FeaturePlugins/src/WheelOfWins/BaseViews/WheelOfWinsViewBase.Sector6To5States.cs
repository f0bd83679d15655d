/*
 * Gives callers named methods that push string events into the state machines of wheel segment
 * nodes held in fields of this view. Each event has a pair of methods. One logs and then hands the
 * send to ContextMarshaller.MarshalAsync with Game. The other is a _Sync method whose marshal flag
 * chooses between ContextMarshaller.Marshal with Game and a direct, unlogged SendEvent on the
 * calling thread. Sector fields are sent sector_, value_ and valueAdd_ events named by colour,
 * while their companion sectroController fields are sent increase_prize and default events; none
 * of these methods keeps state of its own.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Audio;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
        #region Segment events

        /// <summary>
        /// With marshal left at its default of true, this logs and passes the send to
        /// ContextMarshaller.Marshal with Game. Passing false sends valueAdd_white to
        /// _seg_20_sector_6 at once on the calling thread and writes no log line, so only the true
        /// path leaves a trace in the logs.
        /// </summary>
        public void seg_20_sector_6_valueAdd_white_Sync(bool marshal = true)
        {
            // This flag is the only branch in any of these methods. For example,
            // seg_20_sector_6_valueAdd_white_Sync(false) skips this block and goes straight to the
            // else, with nothing logged.
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 valueAdd_white");
                // The lambda reads the _seg_20_sector_6 field when it runs, not when it is handed
                // over. Whichever node the field holds at that moment gets the event, and a null
                // field there throws inside the lambda rather than here.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                    });
            }
            else
            {
                // Direct path: SendEvent runs inline, so any exception it throws reaches the
                // caller of this method unchanged, and the send has finished by the time the
                // method returns.
                _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// This counterpart has no flag, so it always logs first and then hands the value_black
        /// send to ContextMarshaller.MarshalAsync. Because the method returns void, callers get
        /// nothing to wait on and no way to see whether the send succeeded.
        /// </summary>
        public void seg_20_sector_6_value_black()
        {
            // The log line is written before the send is handed over, so a logged message shows
            // that the request was made, not that the state machine accepted the event.
            Log.Info("Sending event seg_20_sector_6 value_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A fresh ParamEvent<string> is built for each send and carries only the event
                // name. Nothing here checks that name against the target's states, so a misspelled
                // literal still compiles.
                _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                });
        }

        /// <summary>
        /// The marshalled branch logs exactly the same text as seg_20_sector_6_value_black. The log
        /// alone cannot tell you which of the two methods sent the event, or whether Marshal or
        /// MarshalAsync carried it.
        /// </summary>
        public void seg_20_sector_6_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 value_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    // The send runs on whatever context ContextMarshaller.Marshal uses for Game,
                    // not necessarily on the thread that called this method.
                    _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                    });
            }
            else
            {
                // Unlike the async-named variant, this branch needs no Game value at all; only the
                // _seg_20_sector_6 field is touched.
                _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// This targets the separate _seg_20_sector_6sectroController node rather than
        /// _seg_20_sector_6, so prize-controller events and colour events for the same sector go to
        /// two different state machines.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_6sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The payload string repeats the sectroController_ prefix. Keep it exactly as
                // written when editing, because this string is the only data the event carries.
                _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                });
        }

        /// <summary>
        /// Tracing a call: ..._increase_prize_Sync() with no argument takes the marshal branch. It
        /// logs "Sending event seg_20_sector_6sectroController sectroController_increase_prize" and
        /// then calls ContextMarshaller.Marshal(Game, ...).
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                    });
            }
            else
            {
                // With marshal false, the controller receives increase_prize before this method
                // returns, and the log shows no sign of it.
                _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends sectroController_default to the same controller node as the increase_prize pair.
        /// Within this file, increase_prize and default are the only two events sent to any
        /// sectroController field.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_6sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                });
        }

        /// <summary>
        /// The marshal argument only picks between Marshal and a direct send. Reaching MarshalAsync
        /// instead means calling the flagless method above, so that choice is fixed by which method
        /// the caller uses.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                    });
            }
            else
            {
                _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// This is the first of the _seg_8_sector_5 methods. That field is sent sector_, value_ and
        /// valueAdd_ events for red, yellow, white and black, twelve event names in all, and each
        /// has an async-named method and a _Sync method.
        /// </summary>
        public void seg_8_sector_5_sector_red()
        {
            Log.Info("Sending event seg_8_sector_5 sector_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // sector_red, value_red and valueAdd_red differ only in the string sent. All three
                // families reach the same _seg_8_sector_5 state machine.
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                });
        }

        /// <summary>
        /// Tracing both cases: seg_8_sector_5_sector_red_Sync(true) logs and then calls Marshal,
        /// while seg_8_sector_5_sector_red_Sync(false) does nothing but call SendEvent.
        /// </summary>
        public void seg_8_sector_5_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 sector_red");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Calling this twice logs twice and hands over two separate sends, because nothing here
        /// checks whether the sector has already had this event.
        /// </summary>
        public void seg_8_sector_5_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_5 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                });
        }

        /// <summary>
        /// With marshal false, the send happens before this method returns. The async-named variant
        /// above only passes a lambda to MarshalAsync, so its send happens whenever that lambda
        /// runs.
        /// </summary>
        public void seg_8_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 sector_yellow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// The colour is written out separately in the method name, the log text and the event
        /// literal. Editing one of them does not change the others, so all three must be kept in
        /// step by hand.
        /// </summary>
        public void seg_8_sector_5_sector_white()
        {
            Log.Info("Sending event seg_8_sector_5 sector_white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                });
        }

        public void seg_8_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 sector_white");
                // Game is read when this line runs and is passed as the marshalling context; the
                // value used is whatever the class holds at that moment.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends sector_black through the same log-then-MarshalAsync path used for the other three
        /// sector_ colours on this field.
        /// </summary>
        public void seg_8_sector_5_sector_black()
        {
            Log.Info("Sending event seg_8_sector_5 sector_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                });
        }

        /// <summary>
        /// The marshalled and direct branches send identical event objects. The only differences
        /// are the log line and the context the send runs in.
        /// </summary>
        public void seg_8_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 sector_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// This is the first valueAdd_ event for this sector. The value_ and valueAdd_ methods are
        /// ordered irregularly here (valueAdd_black, value_white, valueAdd_yellow, value_yellow and
        /// so on), so look them up by name rather than by position.
        /// </summary>
        public void seg_8_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                });
        }

        /// <summary>
        /// _Sync partner of valueAdd_black. The default true makes callers that omit the argument
        /// take the marshalled, logged path.
        /// </summary>
        public void seg_8_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// value_white and valueAdd_white are distinct strings sent to one state machine. Swapping
        /// them silently sends the other event, because both compile and both go through the same
        /// code.
        /// </summary>
        public void seg_8_sector_5_value_white()
        {
            Log.Info("Sending event seg_8_sector_5 value_white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                });
        }

        /// <summary>
        /// The direct branch writes no log line, so when events are traced through the logs, a
        /// value_white sent with marshal false leaves nothing behind.
        /// </summary>
        public void seg_8_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 value_white");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends valueAdd_yellow. As with every async-named method, the log line is written even if
        /// the lambda later fails inside MarshalAsync.
        /// </summary>
        public void seg_8_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                });
        }

        /// <summary>
        /// When marshal is true, the log call comes before Marshal, so a failing Marshal still
        /// leaves a log line suggesting the event was sent.
        /// </summary>
        public void seg_8_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Targets the same _seg_8_sector_5 field as the sector_yellow and valueAdd_yellow methods,
        /// with value_yellow as the payload.
        /// </summary>
        public void seg_8_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_8_sector_5 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                });
        }

        public void seg_8_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 value_yellow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                    });
            }
            else
            {
                // The field is read at this point on the calling thread. If _seg_8_sector_5 or its
                // StateMachine is null, the call throws here, before any event exists.
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends valueAdd_red, the red member of the valueAdd_ family for this sector.
        /// </summary>
        public void seg_8_sector_5_valueAdd_red()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                });
        }

        public void seg_8_sector_5_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_red");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends value_red. The value_ family differs from sector_ and valueAdd_ only in the
        /// literal it sends.
        /// </summary>
        public void seg_8_sector_5_value_red()
        {
            Log.Info("Sending event seg_8_sector_5 value_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                });
        }

        public void seg_8_sector_5_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 value_red");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends valueAdd_white. The same string is sent to _seg_20_sector_6 and _seg_12_sector_5
        /// by their own methods, so each sector has its own copy of the event name.
        /// </summary>
        public void seg_8_sector_5_valueAdd_white()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                });
        }

        public void seg_8_sector_5_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_white");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends value_black and completes the twelve colour events for _seg_8_sector_5; the
        /// controller methods for this sector follow.
        /// </summary>
        public void seg_8_sector_5_value_black()
        {
            Log.Info("Sending event seg_8_sector_5 value_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                });
        }

        public void seg_8_sector_5_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 value_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                    });
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Sends increase_prize to _seg_8_sector_5sectroController, the companion node of
        /// _seg_8_sector_5. Colour methods never touch this field, and these controller methods
        /// never touch the sector field.
        /// </summary>
        public void seg_8_sector_5sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_8_sector_5sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                });
        }

        public void seg_8_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () =>
                {
                    // As with the colour events, the controller field is read inside the lambda,
                    // so the node it holds when Marshal runs the lambda is the one that gets the
                    // event.
                    _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                    });
            }
            else
            {
                _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends sectroController_default to the seg_8 controller. Nothing here orders it against
        /// increase_prize, so the order of calls is entirely the caller's.
        /// </summary>
        public void seg_8_sector_5sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_8_sector_5sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                });
        }

        public void seg_8_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                    });
            }
            else
            {
                _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// These are the same twelve colour events as for _seg_8_sector_5, sent to _seg_12_sector_5
        /// instead. The bodies differ only in the field and the strings, so any change to the send
        /// pattern has to be made in every copy.
        /// </summary>
        public void seg_12_sector_5_sector_red()
        {
            Log.Info("Sending event seg_12_sector_5 sector_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                });
        }

        public void seg_12_sector_5_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 sector_red");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends sector_yellow to _seg_12_sector_5. A call meant for seg_8 but made here moves the
        /// wrong sector, and both compile alike.
        /// </summary>
        public void seg_12_sector_5_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_5 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                });
        }

        public void seg_12_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 sector_yellow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        public void seg_12_sector_5_sector_white()
        {
            Log.Info("Sending event seg_12_sector_5 sector_white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                });
        }

        /// <summary>
        /// With marshal false, nothing here touches Game or ContextMarshaller; only
        /// _seg_12_sector_5 is read.
        /// </summary>
        public void seg_12_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 sector_white");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        public void seg_12_sector_5_sector_black()
        {
            Log.Info("Sending event seg_12_sector_5 sector_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                });
        }

        public void seg_12_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 sector_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends valueAdd_black to _seg_12_sector_5, with the same irregular value_/valueAdd_
        /// ordering as the seg_8 block.
        /// </summary>
        public void seg_12_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                });
        }

        public void seg_12_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        public void seg_12_sector_5_value_white()
        {
            Log.Info("Sending event seg_12_sector_5 value_white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                });
        }

        /// <summary>
        /// Tracing a call: seg_12_sector_5_value_white_Sync(false) skips logging and calls
        /// _seg_12_sector_5.StateMachine.SendEvent with a new
        /// ParamEvent&lt;string&gt;("value_white").
        /// </summary>
        public void seg_12_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 value_white");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        public void seg_12_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                });
        }

        public void seg_12_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends value_yellow. Its log text names seg_12_sector_5, which is how its entries are
        /// told apart from the seg_8 ones that use the same event name.
        /// </summary>
        public void seg_12_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_5 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                });
        }

        public void seg_12_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 value_yellow");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        public void seg_12_sector_5_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                });
        }

        public void seg_12_sector_5_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_red");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends value_red to _seg_12_sector_5 through the log-then-MarshalAsync path.
        /// </summary>
        public void seg_12_sector_5_value_red()
        {
            Log.Info("Sending event seg_12_sector_5 value_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                });
        }

        public void seg_12_sector_5_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 value_red");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        public void seg_12_sector_5_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                });
        }

        public void seg_12_sector_5_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_white");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends value_black and ends the seg_12 colour events. The async-named form returns as
        /// soon as MarshalAsync returns.
        /// </summary>
        public void seg_12_sector_5_value_black()
        {
            Log.Info("Sending event seg_12_sector_5 value_black");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                });
        }

        public void seg_12_sector_5_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5 value_black");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                    });
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Sends increase_prize to _seg_12_sector_5sectroController, the seg_12 counterpart of the
        /// seg_8 and seg_20 controller methods.
        /// </summary>
        public void seg_12_sector_5sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_5sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                });
        }

        public void seg_12_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                    });
            }
            else
            {
                _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends default to the seg_12 controller. The logged text names the controller field and
        /// the event, which is the only record left by the marshalled paths.
        /// </summary>
        public void seg_12_sector_5sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_5sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                });
        }

        public void seg_12_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_5sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                    });
            }
            else
            {
                _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Sends sector_red to _seg_16_sector_5 through the same log-then-MarshalAsync path as the
        /// other sectors' sector_red methods.
        /// </summary>
        public void seg_16_sector_5_sector_red()
        {
            Log.Info("Sending event seg_16_sector_5 sector_red");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                });
        }

        #endregion

    }
}
