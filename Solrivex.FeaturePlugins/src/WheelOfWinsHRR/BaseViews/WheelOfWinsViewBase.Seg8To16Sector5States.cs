/*
 * Sends fixed, named string events to the state machines of scene nodes held in fields for three
 * wheel layouts, covering sector nodes and their sectroController nodes. Each method picks one
 * node field, wraps one literal event name in a new ParamEvent<string>, and passes it to that
 * node's StateMachine.SendEvent. Most events come as a pair: a plain method that logs and queues
 * the send onto the Game context through ContextMarshaller.MarshalAsync, and a _Sync method whose
 * marshal flag chooses between ContextMarshaller.Marshal on Game and a direct, unlogged send on
 * the calling thread. The methods share no state except the node fields and Game, and the code
 * here enforces no call order.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Pulse.Audio;
using Solrivex.FeaturePlugins.WheelOfWinsHRR;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews 
{ 
    public partial class WheelOfWinsViewBase : Node
    {          

        /// <summary>
        /// With marshal left at its default of true, the event is logged and handed to
        /// ContextMarshaller.Marshal on Game. With false, SendEvent runs at once on the caller's
        /// thread and nothing is logged, so the false path leaves no log trace of the event.
        /// </summary>
        public void seg_8_sector_5_valueAdd_red_Sync(bool marshal = true)
        {
            // This is the same test as a plain marshal check. A bare call such as
            // seg_8_sector_5_valueAdd_red_Sync() takes this branch.
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_red");
                // The lambda reads _seg_8_sector_5 when Game runs it, not when the lambda is
                // built. If the field is reassigned in between, the new node gets the event. If
                // the field is null at that moment, the lambda throws.
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                // The direct path skips the Game context. Any exception from SendEvent, or a
                // NullReferenceException from a null field, reaches the caller immediately.
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); 
            }
        }

        /// <summary>
        /// This is the fire-and-forget form. It uses MarshalAsync instead of Marshal and returns
        /// void, so the caller gets no handle for knowing when value_red reached the state machine.
        /// </summary>
        public void seg_8_sector_5_value_red()
        {
            // The log line is written on the calling thread before the send is queued, so it
            // always comes before any reaction from the state machine.
            Log.Info("Sending event seg_8_sector_5 value_red");
            // A fresh ParamEvent<string> is built on every call, and the string is its only
            // content. Renaming the literal changes which event the state machine receives.
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sends the same value_red event as seg_8_sector_5_value_red, but lets the caller choose
        /// the dispatch path. The default marshalled branch swaps MarshalAsync for Marshal.
        /// </summary>
        public void seg_8_sector_5_value_red_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 value_red");
                // This branch has the same body as the async method except that it calls Marshal,
                // so both variants log identical text. The log alone cannot show which variant
                // ran.
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                // Here the event is delivered from whatever thread calls the method, without the
                // Game context that both marshalled paths use.
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red")); 
            }
        }

        /// <summary>
        /// valueAdd_white and value_white are separate literal strings. Calling this method instead
        /// of a value_ method delivers a different event to the same node.
        /// </summary>
        public void seg_8_sector_5_valueAdd_white()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_white");
            // The event name, node field and log text are written separately in each method. A
            // rename must change all three together to keep the log in step with what is actually
            // sent.
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Example: seg_8_sector_5_valueAdd_white_Sync(false) calls
        /// _seg_8_sector_5.StateMachine.SendEvent with a ParamEvent holding "valueAdd_white" on the
        /// current thread and logs nothing.
        /// </summary>
        public void seg_8_sector_5_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); 
            }
        }

        /// <summary>
        /// For this node, the value_ color events are value_red and value_black, and the valueAdd_
        /// events are valueAdd_red and valueAdd_white. Each color and prefix pair has its own
        /// method rather than taking a parameter.
        /// </summary>
        public void seg_8_sector_5_value_black()
        {
            Log.Info("Sending event seg_8_sector_5 value_black");
            // Two quick calls to this method queue two separate delegates and two separate
            // ParamEvent objects. The code does not merge or skip duplicate sends.
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Follows the same two-branch rule as the other _Sync methods. Only the literal
        /// value_black and the target field differ.
        /// </summary>
        public void seg_8_sector_5_value_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 value_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black")); 
            }
        }

        /// <summary>
        /// The sector_ events (red, yellow, white, black) form a group that is separate from the
        /// value_ and valueAdd_ events on the same _seg_8_sector_5 node.
        /// </summary>
        public void seg_8_sector_5_sector_red()
        {
            Log.Info("Sending event seg_8_sector_5 sector_red");
            // MarshalAsync receives Game as its context argument. Every send in this file is tied
            // to that same Game instance.
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Example: with marshal true, the log reads "Sending event seg_8_sector_5 sector_red" and
        /// the send goes through Marshal. The logged node name is the field name without its
        /// leading underscore.
        /// </summary>
        public void seg_8_sector_5_sector_red_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 sector_red");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Sends the same ParamEvent content as the marshalled branch above. Only the
                // thread and the logging differ.
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); 
            }
        }

        /// <summary>
        /// Sends sector_yellow to the seg_8 sector node. The method name is the field name without
        /// its underscore, joined by an underscore to the event string.
        /// </summary>
        public void seg_8_sector_5_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_5 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        public void seg_8_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); 
            }
        }

        /// <summary>
        /// Sends sector_white through MarshalAsync. Like every async method here, it gives the
        /// caller nothing back to wait on.
        /// </summary>
        public void seg_8_sector_5_sector_white()
        {
            Log.Info("Sending event seg_8_sector_5 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        public void seg_8_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 sector_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); 
            }
        }

        /// <summary>
        /// This is the last sector_ color sent to _seg_8_sector_5 here. The events after it go to
        /// the separate controller node.
        /// </summary>
        public void seg_8_sector_5_sector_black()
        {
            Log.Info("Sending event seg_8_sector_5 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        public void seg_8_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5 sector_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); 
            }
        }

        /// <summary>
        /// Targets _seg_8_sector_5sectroController, a separate node with its own StateMachine. Its
        /// events do not go to _seg_8_sector_5, even though the names share a prefix.
        /// </summary>
        public void seg_8_sector_5sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_8_sector_5sectroController sectroController_increase_prize");
            // The event string is sectroController_increase_prize, spelled as it stands. The
            // receiving state machine matches on this exact text.
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Example: seg_8_sector_5sectroController_sectroController_increase_prize_Sync() logs
        /// "Sending event seg_8_sector_5sectroController sectroController_increase_prize" and then
        /// calls Marshal on Game.
        /// </summary>
        public void seg_8_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // The direct send to the controller node shares the rule of the other _Sync
                // methods: no log line and no hop onto the Game context.
                _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); 
            }
        }

        /// <summary>
        /// Sends sectroController_default to the seg_8 controller node. It is the only other event
        /// this file sends to that node, besides increase_prize.
        /// </summary>
        public void seg_8_sector_5sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_8_sector_5sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// With false, a caller can send the default event to the controller without going through
        /// Game, for example from code that already runs where Game runs sends.
        /// </summary>
        public void seg_8_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_8_sector_5sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_8_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); 
            }
        }

        /// <summary>
        /// The seg_12 layout starts here. Its methods repeat the seg_8 pattern against
        /// _seg_12_sector_5, with the same event strings.
        /// </summary>
        public void seg_12_sector_5_sector_red()
        {
            Log.Info("Sending event seg_12_sector_5 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Example: seg_12_sector_5_sector_red_Sync(true) calls Marshal with a lambda that sends
        /// "sector_red" to _seg_12_sector_5. With false, the same send runs inline.
        /// </summary>
        public void seg_12_sector_5_sector_red_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 sector_red");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // The inline send reads _seg_12_sector_5 immediately. A null field throws here, on
                // the caller's thread.
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); 
            }
        }

        /// <summary>
        /// Sends sector_yellow to the seg_12 node. Because the string matches the seg_8 event, only
        /// the chosen field decides which wheel's sector receives it.
        /// </summary>
        public void seg_12_sector_5_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_5 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        public void seg_12_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); 
            }
        }

        public void seg_12_sector_5_sector_white()
        {
            Log.Info("Sending event seg_12_sector_5 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        public void seg_12_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 sector_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); 
            }
        }

        /// <summary>
        /// This sector_black send completes the seg_12 sector_ color group. Value events for this
        /// node follow.
        /// </summary>
        public void seg_12_sector_5_sector_black()
        {
            Log.Info("Sending event seg_12_sector_5 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        public void seg_12_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 sector_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); 
            }
        }

        /// <summary>
        /// The seg_12 node gets valueAdd_black, valueAdd_yellow, valueAdd_red and valueAdd_white.
        /// Its value_ events are value_white, value_yellow, value_red and value_black, so both
        /// prefixes cover all four colors.
        /// </summary>
        public void seg_12_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Choosing the marshal value picks the dispatch path only. Both branches send the
        /// identical valueAdd_black event.
        /// </summary>
        public void seg_12_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); 
            }
        }

        /// <summary>
        /// Sends value_white through MarshalAsync. The delegate captures this instance, so the
        /// field is read on Game's side when the delegate runs.
        /// </summary>
        public void seg_12_sector_5_value_white()
        {
            Log.Info("Sending event seg_12_sector_5 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        public void seg_12_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 value_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")); 
            }
        }

        /// <summary>
        /// Sends valueAdd_yellow, which is distinct from the value_yellow event in the next method.
        /// Swapping these calls changes which transition is requested.
        /// </summary>
        public void seg_12_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        public void seg_12_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); 
            }
        }

        /// <summary>
        /// Queues value_yellow on Game. Calling it several times queues one send per call, in call
        /// order as submitted.
        /// </summary>
        public void seg_12_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_5 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        public void seg_12_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); 
            }
        }

        /// <summary>
        /// Sends valueAdd_red to the seg_12 node, the same string the seg_8 valueAdd_red_Sync
        /// method sends to its own node.
        /// </summary>
        public void seg_12_sector_5_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        public void seg_12_sector_5_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); 
            }
        }

        /// <summary>
        /// Sends value_red asynchronously. The log line is written before MarshalAsync is called.
        /// </summary>
        public void seg_12_sector_5_value_red()
        {
            Log.Info("Sending event seg_12_sector_5 value_red");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        public void seg_12_sector_5_value_red_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 value_red");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_red")); 
            }
        }

        /// <summary>
        /// Sends valueAdd_white. The literal is repeated in both this method and its _Sync partner,
        /// so a rename must touch both.
        /// </summary>
        public void seg_12_sector_5_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_5 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        public void seg_12_sector_5_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); 
            }
        }

        /// <summary>
        /// Sends value_black, the last of the seg_12 value events before the controller methods.
        /// </summary>
        public void seg_12_sector_5_value_black()
        {
            Log.Info("Sending event seg_12_sector_5 value_black");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        public void seg_12_sector_5_value_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5 value_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_12_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_black")); 
            }
        }

        /// <summary>
        /// Targets the seg_12 controller node, _seg_12_sector_5sectroController, with the same
        /// increase_prize string used for the seg_8 controller.
        /// </summary>
        public void seg_12_sector_5sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_5sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// With true, the send goes through Marshal on Game. With false, SendEvent runs on the spot
        /// with no log, as in every _Sync method here.
        /// </summary>
        public void seg_12_sector_5sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); 
            }
        }

        /// <summary>
        /// Sends sectroController_default to the seg_12 controller node through MarshalAsync.
        /// </summary>
        public void seg_12_sector_5sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_5sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Example: passing false calls _seg_12_sector_5sectroController.StateMachine.SendEvent
        /// with "sectroController_default" directly and returns once that call returns.
        /// </summary>
        public void seg_12_sector_5sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_12_sector_5sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_12_sector_5sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); 
            }
        }

        /// <summary>
        /// The seg_16 layout starts here. Its methods follow the seg_12 method set against
        /// _seg_16_sector_5.
        /// </summary>
        public void seg_16_sector_5_sector_red()
        {
            Log.Info("Sending event seg_16_sector_5 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        public void seg_16_sector_5_sector_red_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 sector_red");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); 
            }
        }

        /// <summary>
        /// Sends sector_yellow to the seg_16 node on Game through MarshalAsync.
        /// </summary>
        public void seg_16_sector_5_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_5 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        public void seg_16_sector_5_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); 
            }
        }

        /// <summary>
        /// Sends sector_white to the seg_16 node. The log text names seg_16_sector_5, which
        /// separates it from the seg_8 and seg_12 sends with the same event string.
        /// </summary>
        public void seg_16_sector_5_sector_white()
        {
            Log.Info("Sending event seg_16_sector_5 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        public void seg_16_sector_5_sector_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 sector_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); 
            }
        }

        /// <summary>
        /// Sends sector_black to the seg_16 node, the last sector_ color for this node here.
        /// </summary>
        public void seg_16_sector_5_sector_black()
        {
            Log.Info("Sending event seg_16_sector_5 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        public void seg_16_sector_5_sector_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 sector_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); 
            }
        }

        /// <summary>
        /// The seg_16 value events use the same strings and order as seg_12: valueAdd_black first,
        /// then value_white, valueAdd_yellow, value_yellow and valueAdd_red.
        /// </summary>
        public void seg_16_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_5 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        public void seg_16_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); 
            }
        }

        /// <summary>
        /// Sends value_white asynchronously. A null _seg_16_sector_5 throws only when Game runs the
        /// delegate, not during this call.
        /// </summary>
        public void seg_16_sector_5_value_white()
        {
            Log.Info("Sending event seg_16_sector_5 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        public void seg_16_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 value_white");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")); 
            }
        }

        /// <summary>
        /// Sends valueAdd_yellow, which is distinct from the value_yellow event sent two methods
        /// later.
        /// </summary>
        public void seg_16_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_5 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        public void seg_16_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); 
            }
        }

        /// <summary>
        /// Queues value_yellow on Game with a new ParamEvent per call.
        /// </summary>
        public void seg_16_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_5 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Both branches send value_yellow. The false branch also skips the log line that the true
        /// branch writes first.
        /// </summary>
        public void seg_16_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event seg_16_sector_5 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); 
            }
        }

        /// <summary>
        /// Sends valueAdd_red to the seg_16 node through MarshalAsync. It is the last method in
        /// this file and has the same body shape as the other async senders.
        /// </summary>
        public void seg_16_sector_5_valueAdd_red()
        {
            // The log line names the node and event so that sends through the async queue can be
            // traced in order of issue.
            Log.Info("Sending event seg_16_sector_5 valueAdd_red");
            // The lambda reads _seg_16_sector_5 when Game runs it. The event name valueAdd_red
            // must match the state machine's event text exactly.
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_seg_16_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    }
}
