/*
 * Forwards named events to the state machines of several scene objects held in fields, so other
 * code can drive each object's gift, blackout, holder and default transitions with one call per
 * object and event. Each method wraps the same call: SendEvent on a new ParamEvent<string>
 * carrying the event name. The plain methods log and hand that call to
 * ContextMarshaller.MarshalAsync with Game. The _Sync methods either log and hand it to
 * ContextMarshaller.Marshal or, when marshal is false, call SendEvent directly without logging.
 * The fields are shared state, read when each lambda runs rather than when the method is called.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Node
    {
        /// <summary>
        /// Sends show_gift to _cell_50miniGiftStates by logging and then passing a lambda with Game
        /// to ContextMarshaller.MarshalAsync. The lambda reads the field only when it runs, so
        /// whatever _cell_50miniGiftStates holds at that moment receives the event, not what it
        /// held at the call.
        /// </summary>
        public
        void cell_50miniGiftStates_show_gift()
        {
            // The log line is written by the caller before anything is marshalled, so it appears
            // even if SendEvent later throws or the event has no effect.
            Log.Info("Sending event cell_50miniGiftStates show_gift");
            // The method returns void and passes nothing from MarshalAsync back, so the caller has
            // no handle to wait on for delivery.
            ContextMarshaller.MarshalAsync(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }


        /// <summary>
        /// Same event as the method above, with a choice of route. Marshal true, the default, goes
        /// through ContextMarshaller.Marshal with Game. False skips ContextMarshaller and Game
        /// entirely and runs SendEvent before this method returns.
        /// </summary>
        public
        void cell_50miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            // Because the default is true, a bare call takes the logged, marshalled route; only an
            // explicit false changes it.
            if (marshal)
            {
                Log.Info("Sending event cell_50miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                // This branch writes no log line, so events sent with marshal false leave no
                // "Sending event" trace. A null field throws here at the call site rather than
                // inside a marshalled lambda.
                _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }


        /// <summary>
        /// Sends anim_gift_tutorial to _cell_50miniGiftStates through MarshalAsync. The event name
        /// appears twice, in the log text and in the ParamEvent, and the two must be edited
        /// together or the log will name a different event than the one sent.
        /// </summary>
        public
        void cell_50miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_50miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }


        /// <summary>
        /// Marshal-or-direct sender for anim_gift_tutorial. Each call builds a fresh ParamEvent, so
        /// repeated calls send separate event objects rather than reusing one.
        /// </summary>
        public
        void cell_50miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_50miniGiftStates anim_gift_tutorial");
                // Game is the context argument on both routes; this line differs from the
                // asynchronous sender only in calling Marshal instead of MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }


        /// <summary>
        /// Sends anim_gift, which is a different string from anim_gift_tutorial. The method a
        /// caller picks decides which of the two names the state machine receives; nothing here
        /// relates one to the other.
        /// </summary>
        public
        void cell_50miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_50miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }


        /// <summary>
        /// Synchronous counterpart for anim_gift. With marshal false, SendEvent has run by the time
        /// the method returns; with true, when it runs is left to ContextMarshaller.Marshal.
        /// </summary>
        public
        void cell_50miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_50miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }


        /// <summary>
        /// Sends hide_gift to _cell_50miniGiftStates. Of the four gift events offered for this
        /// field (show_gift, anim_gift_tutorial, anim_gift, hide_gift), this code enforces no
        /// order; a hide can be sent without a prior show.
        /// </summary>
        public
        void cell_50miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_50miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }


        /// <summary>
        /// In this method, as in every _Sync method in the class, both branches send the same event
        /// and differ only in logging and routing.
        /// </summary>
        public
        void cell_50miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_50miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game, () => _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_50miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// _cell_41 takes a different set of events from the miniGiftStates fields:
        /// blackout_turn_on, blackout_turn_off, holder_on, holder_show and default. This method
        /// logs blackout_turn_on and marshals its delivery asynchronously with Game.
        /// </summary>
        public
        void cell_41_blackout_turn_on()
        {
            Log.Info("Sending event cell_41 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }


        /// <summary>
        /// Mixing this method's direct branch with the plain asynchronous sender gives no ordering
        /// guarantee from this code: the direct call runs before returning, while the marshalled
        /// one runs whenever MarshalAsync runs its lambda.
        /// </summary>
        public
        void cell_41_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41 blackout_turn_on");
                ContextMarshaller.Marshal(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                // A direct SendEvent on _cell_41, with no marshalling and no log entry.
                _cell_41.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }


        /// <summary>
        /// blackout_turn_off is a separate event, not a toggle of blackout_turn_on. This class
        /// keeps no flag saying whether blackout is on, so sending off twice simply sends two
        /// events.
        /// </summary>
        public
        void cell_41_blackout_turn_off()
        {
            Log.Info("Sending event cell_41 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }


        /// <summary>
        /// Marshal defaults to true, so existing calls with no argument keep going through
        /// ContextMarshaller.Marshal; adding a parameter before it would shift callers that pass
        /// false positionally.
        /// </summary>
        public
        void cell_41_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41 blackout_turn_off");
                ContextMarshaller.Marshal(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_41.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }


        /// <summary>
        /// Sends holder_on to _cell_41 asynchronously. The method name suffix, the log text and the
        /// ParamEvent literal all repeat the event name, so a rename touches all three.
        /// </summary>
        public
        void cell_41_holder_on()
        {
            Log.Info("Sending event cell_41 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }


        /// <summary>
        /// Synchronous or direct holder_on for _cell_41; with marshal false no exception handling
        /// wraps SendEvent, so anything it throws reaches the caller.
        /// </summary>
        public
        void cell_41_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41 holder_on");
                ContextMarshaller.Marshal(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_41.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }


        /// <summary>
        /// Sends holder_show, a different string from holder_on; the two names are sent separately,
        /// and this code ties neither to the other.
        /// </summary>
        public
        void cell_41_holder_show()
        {
            Log.Info("Sending event cell_41 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }


        /// <summary>
        /// Routing choice for holder_show on _cell_41; identical in shape to the other _Sync
        /// methods, so changes to the routing pattern must be repeated here.
        /// </summary>
        public
        void cell_41_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41 holder_show");
                ContextMarshaller.Marshal(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_41.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }


        /// <summary>
        /// Sends the event named "default". It is a string literal passed as is, not the C# default
        /// keyword, so no value conversion takes place.
        /// </summary>
        public
        void cell_41_default()
        {
            Log.Info("Sending event cell_41 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }


        /// <summary>
        /// Synchronous or direct default event for _cell_41; the logged text "cell_41 default"
        /// matches only when marshal is true.
        /// </summary>
        public
        void cell_41_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41 default");
                ContextMarshaller.Marshal(Game, () => _cell_41.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_41.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }



        /// <summary>
        /// _cell_41miniGiftStates is a separate field from _cell_41, so these gift methods address
        /// its own state machine and never reach _cell_41's.
        /// </summary>
        public
        void cell_41miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_41miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }


        /// <summary>
        /// Synchronous or direct show_gift for _cell_41miniGiftStates; the lambda captures this and
        /// reads the field when it runs, the same as the asynchronous variant.
        /// </summary>
        public
        void cell_41miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }


        /// <summary>
        /// Sends anim_gift_tutorial to _cell_41miniGiftStates through MarshalAsync with Game; the
        /// log text names the field so output from the different gift objects can be told apart.
        /// </summary>
        public
        void cell_41miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_41miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }


        /// <summary>
        /// Synchronous or direct anim_gift_tutorial for _cell_41miniGiftStates.
        /// </summary>
        public
        void cell_41miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41miniGiftStates anim_gift_tutorial");
                ContextMarshaller.Marshal(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }


        /// <summary>
        /// Sends anim_gift to _cell_41miniGiftStates asynchronously; nothing here checks which
        /// state the machine is in before sending.
        /// </summary>
        public
        void cell_41miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_41miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }


        /// <summary>
        /// Synchronous or direct anim_gift for _cell_41miniGiftStates.
        /// </summary>
        public
        void cell_41miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }


        /// <summary>
        /// Sends hide_gift to _cell_41miniGiftStates; the log is written before marshalling, so it
        /// records the request rather than its completion.
        /// </summary>
        public
        void cell_41miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_41miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }


        /// <summary>
        /// Synchronous or direct hide_gift for _cell_41miniGiftStates.
        /// </summary>
        public
        void cell_41miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_41miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game, () => _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_41miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// _cell_32 takes the same five events as _cell_41. This method sends blackout_turn_on
        /// asynchronously; it affects _cell_32 only, not other cells.
        /// </summary>
        public
        void cell_32_blackout_turn_on()
        {
            Log.Info("Sending event cell_32 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }


        /// <summary>
        /// Synchronous or direct blackout_turn_on for _cell_32.
        /// </summary>
        public
        void cell_32_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32 blackout_turn_on");
                ContextMarshaller.Marshal(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_32.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }


        /// <summary>
        /// Sends blackout_turn_off to _cell_32 through MarshalAsync with Game.
        /// </summary>
        public
        void cell_32_blackout_turn_off()
        {
            Log.Info("Sending event cell_32 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }


        /// <summary>
        /// Synchronous or direct blackout_turn_off for _cell_32; passing false gives immediate
        /// delivery with no log entry.
        /// </summary>
        public
        void cell_32_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32 blackout_turn_off");
                ContextMarshaller.Marshal(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_32.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }


        /// <summary>
        /// Sends holder_on to _cell_32 asynchronously.
        /// </summary>
        public
        void cell_32_holder_on()
        {
            Log.Info("Sending event cell_32 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }


        /// <summary>
        /// Synchronous or direct holder_on for _cell_32.
        /// </summary>
        public
        void cell_32_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32 holder_on");
                ContextMarshaller.Marshal(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_32.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }


        /// <summary>
        /// Sends holder_show to _cell_32 asynchronously.
        /// </summary>
        public
        void cell_32_holder_show()
        {
            Log.Info("Sending event cell_32 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }


        /// <summary>
        /// Synchronous or direct holder_show for _cell_32.
        /// </summary>
        public
        void cell_32_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32 holder_show");
                ContextMarshaller.Marshal(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_32.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }


        /// <summary>
        /// Sends "default" to _cell_32; like every sender here, it carries no payload beyond the
        /// event-name string.
        /// </summary>
        public
        void cell_32_default()
        {
            Log.Info("Sending event cell_32 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }


        /// <summary>
        /// Synchronous or direct "default" for _cell_32.
        /// </summary>
        public
        void cell_32_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32 default");
                ContextMarshaller.Marshal(Game, () => _cell_32.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_32.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }



        /// <summary>
        /// Gift events for _cell_32miniGiftStates, kept separate from _cell_32's blackout and
        /// holder events. This method sends show_gift asynchronously.
        /// </summary>
        public
        void cell_32miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_32miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }


        /// <summary>
        /// Synchronous or direct show_gift for _cell_32miniGiftStates.
        /// </summary>
        public
        void cell_32miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }


        /// <summary>
        /// Sends anim_gift_tutorial to _cell_32miniGiftStates asynchronously.
        /// </summary>
        public
        void cell_32miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_32miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }


        /// <summary>
        /// Synchronous or direct anim_gift_tutorial for _cell_32miniGiftStates.
        /// </summary>
        public
        void cell_32miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32miniGiftStates anim_gift_tutorial");
                ContextMarshaller.Marshal(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }


        /// <summary>
        /// Sends anim_gift to _cell_32miniGiftStates asynchronously.
        /// </summary>
        public
        void cell_32miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_32miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }


        /// <summary>
        /// Synchronous or direct anim_gift for _cell_32miniGiftStates.
        /// </summary>
        public
        void cell_32miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }


        /// <summary>
        /// Sends hide_gift to _cell_32miniGiftStates asynchronously.
        /// </summary>
        public
        void cell_32miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_32miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }


        /// <summary>
        /// Synchronous or direct hide_gift for _cell_32miniGiftStates.
        /// </summary>
        public
        void cell_32miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_32miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game, () => _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_32miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// _cell_51 receives the same five-event set as _cell_41 and _cell_32. This method sends
        /// blackout_turn_on through MarshalAsync.
        /// </summary>
        public
        void cell_51_blackout_turn_on()
        {
            Log.Info("Sending event cell_51 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }


        /// <summary>
        /// Synchronous or direct blackout_turn_on for _cell_51.
        /// </summary>
        public
        void cell_51_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51 blackout_turn_on");
                ContextMarshaller.Marshal(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_51.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }


        /// <summary>
        /// Sends blackout_turn_off to _cell_51 asynchronously.
        /// </summary>
        public
        void cell_51_blackout_turn_off()
        {
            Log.Info("Sending event cell_51 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }


        /// <summary>
        /// Synchronous or direct blackout_turn_off for _cell_51.
        /// </summary>
        public
        void cell_51_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51 blackout_turn_off");
                ContextMarshaller.Marshal(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_51.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }


        /// <summary>
        /// Sends holder_on to _cell_51 asynchronously.
        /// </summary>
        public
        void cell_51_holder_on()
        {
            Log.Info("Sending event cell_51 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }


        /// <summary>
        /// Synchronous or direct holder_on for _cell_51.
        /// </summary>
        public
        void cell_51_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51 holder_on");
                ContextMarshaller.Marshal(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_51.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }


        /// <summary>
        /// Sends holder_show to _cell_51 asynchronously.
        /// </summary>
        public
        void cell_51_holder_show()
        {
            Log.Info("Sending event cell_51 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }


        /// <summary>
        /// Synchronous or direct holder_show for _cell_51.
        /// </summary>
        public
        void cell_51_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51 holder_show");
                ContextMarshaller.Marshal(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_51.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }


        /// <summary>
        /// Sends "default" to _cell_51 asynchronously.
        /// </summary>
        public
        void cell_51_default()
        {
            Log.Info("Sending event cell_51 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }


        /// <summary>
        /// Synchronous or direct "default" for _cell_51.
        /// </summary>
        public
        void cell_51_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51 default");
                ContextMarshaller.Marshal(Game, () => _cell_51.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_51.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }



        /// <summary>
        /// Gift events for _cell_51miniGiftStates, the same four names used for the other
        /// miniGiftStates fields. This method sends show_gift.
        /// </summary>
        public
        void cell_51miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_51miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }


        /// <summary>
        /// Synchronous or direct show_gift for _cell_51miniGiftStates.
        /// </summary>
        public
        void cell_51miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }


        /// <summary>
        /// Sends anim_gift_tutorial to _cell_51miniGiftStates asynchronously.
        /// </summary>
        public
        void cell_51miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_51miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }


        /// <summary>
        /// Synchronous or direct anim_gift_tutorial for _cell_51miniGiftStates.
        /// </summary>
        public
        void cell_51miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51miniGiftStates anim_gift_tutorial");
                ContextMarshaller.Marshal(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }


        /// <summary>
        /// Sends anim_gift to _cell_51miniGiftStates asynchronously.
        /// </summary>
        public
        void cell_51miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_51miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }


        /// <summary>
        /// Synchronous or direct anim_gift for _cell_51miniGiftStates.
        /// </summary>
        public
        void cell_51miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }


        /// <summary>
        /// Sends hide_gift to _cell_51miniGiftStates asynchronously.
        /// </summary>
        public
        void cell_51miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_51miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }


        /// <summary>
        /// Synchronous or direct hide_gift for _cell_51miniGiftStates.
        /// </summary>
        public
        void cell_51miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_51miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game, () => _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_51miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }



        /// <summary>
        /// _cell_42 uses the blackout and holder event names of the other plain cell fields. This
        /// method logs and marshals blackout_turn_on with Game.
        /// </summary>
        public
        void cell_42_blackout_turn_on()
        {
            Log.Info("Sending event cell_42 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }


        /// <summary>
        /// Synchronous or direct blackout_turn_on for _cell_42.
        /// </summary>
        public
        void cell_42_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_42 blackout_turn_on");
                ContextMarshaller.Marshal(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_42.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }


        /// <summary>
        /// Sends blackout_turn_off to _cell_42 asynchronously.
        /// </summary>
        public
        void cell_42_blackout_turn_off()
        {
            Log.Info("Sending event cell_42 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }


        /// <summary>
        /// Synchronous or direct blackout_turn_off for _cell_42.
        /// </summary>
        public
        void cell_42_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_42 blackout_turn_off");
                ContextMarshaller.Marshal(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_42.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }


        /// <summary>
        /// Sends holder_on to _cell_42, logging first and then handing the SendEvent lambda to
        /// MarshalAsync with Game.
        /// </summary>
        public
        void cell_42_holder_on()
        {
            Log.Info("Sending event cell_42 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_42.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }

    }
}
