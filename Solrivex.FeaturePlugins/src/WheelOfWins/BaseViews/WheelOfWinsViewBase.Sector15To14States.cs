/*
 * Turns named triggers into state-machine events for wheel sector nodes. Each public method wraps
 * one fixed string in a ParamEvent<string> and sends it to the StateMachine of one node field:
 * _seg_16_sector_15, _seg_20_sector_15, _seg_16_sector_14, or one of the two sectroController
 * nodes. Methods without a suffix log the event, then hand the send to
 * ContextMarshaller.MarshalAsync with this.Game. Methods ending in _Sync take a marshal flag that
 * chooses between ContextMarshaller.Marshal and a direct send on the caller's thread. The methods
 * keep no state of their own beyond those node fields and need no call order; which events take
 * effect is decided by each node's state machine.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    using Solrivex.Features;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// With marshal left at its default of true, the send is logged and routed through
        /// ContextMarshaller.Marshal against this.Game. With false, SendEvent is called straight
        /// away and nothing is logged, so that path leaves no trace in the log. For example,
        /// seg_16_sector_15_valueAdd_black_Sync(false) does nothing but send "valueAdd_black" to
        /// the node's state machine.
        /// </summary>
        public void seg_16_sector_15_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 valueAdd_black");
                // The lambda reads this._seg_16_sector_15 when it executes, not when it is
                // created. A node assigned to the field in between therefore receives the event,
                // and a null field raises NullReferenceException only at execution time.
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // No marshalling and no logging happen here. SendEvent is called on whatever
                // thread called this method, and a null node throws directly on the caller's
                // stack.
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// This is the async form of the same event. The log line is written before MarshalAsync is
        /// called, so it appears even if the marshalled send later fails or never runs.
        /// </summary>
        public void seg_16_sector_15_value_white()
        {
            Log.Info("Sending event seg_16_sector_15 value_white");
            // The string "value_white" appears three times: here, in the log text, and in the
            // _Sync method below. Renaming the event means changing all three together.
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sends the same event as seg_16_sector_15_value_white but lets the caller choose the
        /// path. True uses Marshal instead of MarshalAsync, while false skips both the marshaller
        /// and the log.
        /// </summary>
        public void seg_16_sector_15_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 value_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                // This is the direct branch. It suits only callers that may touch the node's state
                // machine from their current thread, because nothing here switches context.
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Each colour (white, yellow, red, black) has its own valueAdd_ and value_ methods for
        /// this node. They send distinct strings, such as "valueAdd_yellow" versus "value_yellow",
        /// and a call to one sends nothing for the other.
        /// </summary>
        public void seg_16_sector_15_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_15 valueAdd_yellow");
            // The ParamEvent is constructed inside the lambda, so every execution of the
            // marshalled action creates its own event object instead of sharing one across calls.
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Because the argument defaults to true, a bare call
        /// seg_16_sector_15_valueAdd_yellow_Sync() goes through the marshaller and logs; only an
        /// explicit false takes the direct branch.
        /// </summary>
        public void seg_16_sector_15_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 valueAdd_yellow");
                // Marshal receives this.Game as its context argument, the same value every method
                // in this file passes, so all marshalled sends for these nodes are routed by that
                // one object.
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Differs from seg_16_sector_15_valueAdd_yellow only in the string it sends. The log
        /// format, the marshaller call and the target node are identical.
        /// </summary>
        public void seg_16_sector_15_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_15 value_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Mirrors the other _Sync methods: logging happens only on the marshalled branch, so
        /// turning marshal off also silences the log line.
        /// </summary>
        public void seg_16_sector_15_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 value_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_red" through MarshalAsync. Whether the caller continues before the state
        /// machine handles it depends on ContextMarshaller, not on this code.
        /// </summary>
        public void seg_16_sector_15_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_15 valueAdd_red");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Follows the same two-branch shape as every other _Sync method, with the event
        /// "valueAdd_red" and the node _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 valueAdd_red");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends "value_red" to the same node's state machine. This code does not order it against
        /// a valueAdd_red sent just before; the order in which they arrive depends on the paths
        /// used.
        /// </summary>
        public void seg_16_sector_15_value_red()
        {
            Log.Info("Sending event seg_16_sector_15 value_red");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// If a caller mixes paths, for example sending "valueAdd_red" with MarshalAsync and then
        /// "value_red" with this method and marshal false, the arrival order at the state machine
        /// is not fixed by this file.
        /// </summary>
        public void seg_16_sector_15_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 value_red");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// This is the white counterpart of the valueAdd_ methods above. It logs, then hands
        /// "valueAdd_white" to MarshalAsync for _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_15 valueAdd_white");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// The parameter is named marshal, not async. True still hands the work to
        /// ContextMarshaller, using Marshal rather than MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 valueAdd_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Completes the value_ set for _seg_16_sector_15 by sending "value_black" asynchronously
        /// with the usual log line first.
        /// </summary>
        public void seg_16_sector_15_value_black()
        {
            Log.Info("Sending event seg_16_sector_15 value_black");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// The same event, "value_black", as the method above, offered through the _Sync shape with
        /// the marshal flag.
        /// </summary>
        public void seg_16_sector_15_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15 value_black");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                this._seg_16_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Targets the field _seg_16_sector_15sectroController rather than _seg_16_sector_15. The
        /// event goes to that node's StateMachine, and the colour methods above do not send
        /// anything to it.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_15sectroController sectroController_increase_prize");
            // Event names for the controller node carry a sectroController_ prefix, unlike the
            // colour events sent to sector nodes. The log line names the node and the event
            // separated by a space.
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// With marshal true the log line is written and the send goes through Marshal. With false
        /// the controller's state machine gets "sectroController_increase_prize" directly, with no
        /// log.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                this._seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends "sectroController_default" to the same controller node. Together with
        /// increase_prize, these are the controller events this file exposes for seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_15sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Same event as the method above. A null controller field throws only when SendEvent's
        /// receiver is evaluated: inside the lambda on the marshalled path, or immediately on the
        /// direct path.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_15sectroController sectroController_default");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                this._seg_16_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// The sector_ events (red, yellow, white, black) start the method set for
        /// _seg_20_sector_15. They go to the same state machine as this node's value_ and valueAdd_
        /// events.
        /// </summary>
        public void seg_20_sector_15_sector_red()
        {
            Log.Info("Sending event seg_20_sector_15 sector_red");
            // Like every lambda in this file, it captures this rather than the node, so the field
            // is looked up again when the marshalled action runs.
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Gives the caller a choice between Marshal with logging and an unlogged direct send of
        /// "sector_red" to _seg_20_sector_15.
        /// </summary>
        public void seg_20_sector_15_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 sector_red");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends "sector_yellow". Only the event string differs from seg_20_sector_15_sector_red;
        /// the log prefix and marshaller call are unchanged.
        /// </summary>
        public void seg_20_sector_15_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_15 sector_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// The default of true keeps marshalling on unless the caller explicitly passes false.
        /// </summary>
        public void seg_20_sector_15_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 sector_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends "sector_white" through MarshalAsync after logging it.
        /// </summary>
        public void seg_20_sector_15_sector_white()
        {
            Log.Info("Sending event seg_20_sector_15 sector_white");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// On the false branch, SendEvent for "sector_white" runs before this method returns,
        /// because it is called inline.
        /// </summary>
        public void seg_20_sector_15_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 sector_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends "sector_black" asynchronously. The four sector_ methods for this node differ only
        /// in their colour string.
        /// </summary>
        public void seg_20_sector_15_sector_black()
        {
            Log.Info("Sending event seg_20_sector_15 sector_black");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Follows the same two-branch pattern as the other _Sync methods for the event
        /// "sector_black".
        /// </summary>
        public void seg_20_sector_15_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 sector_black");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Starts the valueAdd_/value_ set for _seg_20_sector_15, which uses the same event strings
        /// as the set for _seg_16_sector_15 but a different node field.
        /// </summary>
        public void seg_20_sector_15_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_15 valueAdd_black");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Because the event strings are shared across nodes, the only thing that distinguishes
        /// this from seg_16_sector_15_valueAdd_black_Sync is the field whose StateMachine is used.
        /// </summary>
        public void seg_20_sector_15_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 valueAdd_black");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends "value_white" to _seg_20_sector_15. The log text names seg_20_sector_15, which is
        /// how the log tells it apart from the same event on other nodes.
        /// </summary>
        public void seg_20_sector_15_value_white()
        {
            Log.Info("Sending event seg_20_sector_15 value_white");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// On the direct branch nothing is logged, so a direct "value_white" to this node cannot be
        /// told apart in the log from one that was never sent.
        /// </summary>
        public void seg_20_sector_15_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 value_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_yellow" through MarshalAsync with this.Game as context.
        /// </summary>
        public void seg_20_sector_15_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_15 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// The same yellow add event, with the marshal flag choosing between Marshal and an inline
        /// send.
        /// </summary>
        public void seg_20_sector_15_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 valueAdd_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends "value_yellow"; it pairs with seg_20_sector_15_valueAdd_yellow but is an
        /// independent call.
        /// </summary>
        public void seg_20_sector_15_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_15 value_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Matches the other _Sync methods: log and Marshal when true, bare SendEvent when false.
        /// </summary>
        public void seg_20_sector_15_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 value_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_red" to _seg_20_sector_15 asynchronously.
        /// </summary>
        public void seg_20_sector_15_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_15 valueAdd_red");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// A caller that needs the event handed over through Marshal rather than MarshalAsync uses
        /// this method with the default argument.
        /// </summary>
        public void seg_20_sector_15_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 valueAdd_red");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends "value_red"; only the string and the node field set it apart from the other colour
        /// methods.
        /// </summary>
        public void seg_20_sector_15_value_red()
        {
            Log.Info("Sending event seg_20_sector_15 value_red");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Passing false here bypasses ContextMarshaller completely, so the caller carries the
        /// responsibility of being in a context where this state machine may be driven.
        /// </summary>
        public void seg_20_sector_15_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 value_red");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_white" asynchronously, logging first.
        /// </summary>
        public void seg_20_sector_15_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_15 valueAdd_white");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Follows the usual two-branch form for the event "valueAdd_white".
        /// </summary>
        public void seg_20_sector_15_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 valueAdd_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends "value_black", the last colour event for _seg_20_sector_15.
        /// </summary>
        public void seg_20_sector_15_value_black()
        {
            Log.Info("Sending event seg_20_sector_15 value_black");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// With marshal true, the log line and the Marshal call happen in that order; with false,
        /// there is only the inline send.
        /// </summary>
        public void seg_20_sector_15_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15 value_black");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                this._seg_20_sector_15.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Controller event for seg_20_sector_15, sent to _seg_20_sector_15sectroController and not
        /// to the sector node itself.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_15sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// The same increase_prize event as the method above, with a choice of path. The unlogged
        /// branch calls SendEvent inline.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                this._seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends "sectroController_default" to the seg_20_sector_15 controller node through
        /// MarshalAsync.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_15sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Last controller method for seg_20_sector_15; it has the same shape as its
        /// seg_16_sector_15 counterpart, but uses the other controller field.
        /// </summary>
        public void seg_20_sector_15sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_15sectroController sectroController_default");
                ContextMarshaller.Marshal(this.Game, () => this._seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                this._seg_20_sector_15sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Starts the method set for _seg_16_sector_14, which uses the same sector_ event names as
        /// _seg_20_sector_15 but its own node field.
        /// </summary>
        public void seg_16_sector_14_sector_red()
        {
            Log.Info("Sending event seg_16_sector_14 sector_red");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sends "sector_red" to _seg_16_sector_14, either logged through Marshal or inline without
        /// a log.
        /// </summary>
        public void seg_16_sector_14_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 sector_red");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends "sector_yellow" to _seg_16_sector_14 asynchronously.
        /// </summary>
        public void seg_16_sector_14_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_14 sector_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Same as above, but with the marshal flag.
        /// </summary>
        public void seg_16_sector_14_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 sector_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends "sector_white" after logging it, through MarshalAsync.
        /// </summary>
        public void seg_16_sector_14_sector_white()
        {
            Log.Info("Sending event seg_16_sector_14 sector_white");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// A direct call with false runs SendEvent on the caller's thread before returning.
        /// </summary>
        public void seg_16_sector_14_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 sector_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends "sector_black" to _seg_16_sector_14.
        /// </summary>
        public void seg_16_sector_14_sector_black()
        {
            Log.Info("Sending event seg_16_sector_14 sector_black");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Follows the two-branch pattern for "sector_black".
        /// </summary>
        public void seg_16_sector_14_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 sector_black");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Starts the value events for _seg_16_sector_14, beginning with "valueAdd_black".
        /// </summary>
        public void seg_16_sector_14_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_14 valueAdd_black");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Logged and marshalled by default; passing false sends "valueAdd_black" directly.
        /// </summary>
        public void seg_16_sector_14_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 valueAdd_black");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends "value_white" to _seg_16_sector_14 asynchronously.
        /// </summary>
        public void seg_16_sector_14_value_white()
        {
            Log.Info("Sending event seg_16_sector_14 value_white");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Same event, with a choice between Marshal and an inline send.
        /// </summary>
        public void seg_16_sector_14_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 value_white");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_yellow" through MarshalAsync with the usual log line first.
        /// </summary>
        public void seg_16_sector_14_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_14 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Follows the two-branch pattern for "valueAdd_yellow" on _seg_16_sector_14.
        /// </summary>
        public void seg_16_sector_14_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 valueAdd_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends "value_yellow" asynchronously to the same node.
        /// </summary>
        public void seg_16_sector_14_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_14 value_yellow");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Logs and calls Marshal when marshal is true; otherwise calls SendEvent inline with no
        /// log.
        /// </summary>
        public void seg_16_sector_14_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_14 value_yellow");
                ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends "valueAdd_red" to _seg_16_sector_14 through MarshalAsync, logging the event name
        /// first.
        /// </summary>
        public void seg_16_sector_14_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_14 valueAdd_red");
            ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    }
}
