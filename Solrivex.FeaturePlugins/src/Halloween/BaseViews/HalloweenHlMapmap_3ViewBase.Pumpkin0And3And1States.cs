/*
 * Turns named method calls into string events sent to the state machines of nine scene objects
 * held in fields: _pumpkin_0, _pumpkin_3 and _pumpkin_1, each with a matching ghostTimerStates and
 * ghostLightStates object. Most events come in pairs. The plain method logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method's marshal flag chooses between a
 * logged ContextMarshaller.Marshal call and a direct, unlogged send. Nothing here reads or checks
 * the current state or enforces an order between events, so whether an event causes a transition
 * is up to the receiving machine.
 */
using System;
using Solrivex.Shared;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_3ViewBase : Node
    {
        /// <summary>
        /// Sends "miniGame_pumpkin" to _pumpkin_0's machine. It logs first, then passes the send as
        /// a lambda to ContextMarshaller.MarshalAsync with Game. The event is sent whenever the
        /// marshaller runs that lambda, not necessarily before this method returns.
        /// </summary>
        public void pumpkin_0_miniGame_pumpkin()
        {
            // The second argument fills the exception slot of MetroLog's Info; null logs the
            // message alone. The line is written at call time on the caller's thread, not when the
            // event is delivered.
            Log.Info("Sending event pumpkin_0 miniGame_pumpkin", null);
            // The lambda reads _pumpkin_0 when it runs, not when it is created. If the field is
            // reassigned in between, the new object receives the event. A fresh ParamEvent is
            // built for every send.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }

        /// <summary>
        /// Counterpart of the method above with the same event and target. The default marshal =
        /// true routes the send through ContextMarshaller.Marshal rather than MarshalAsync; passing
        /// false sends straight away.
        /// </summary>
        public void pumpkin_0_miniGame_pumpkin_Sync(bool marshal = true)
        {
            // The flag picks the path. Only the marshalled branch writes a log line, so direct
            // sends leave no entry in the log.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 miniGame_pumpkin", null);
                // This branch uses Marshal, not MarshalAsync, with the same Game context and the
                // same event string as the plain method.
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                // Direct send on the caller's thread with no marshaller and no log line. Any
                // context Game requires is left to the caller.
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends "active" to _pumpkin_0 through MarshalAsync. The name is a plain string literal,
        /// so a misspelling still compiles, and the receiving machine alone decides what an
        /// unmatched name does.
        /// </summary>
        public void pumpkin_0_active()
        {
            Log.Info("Sending event pumpkin_0 active", null);
            // As above, a new ParamEvent<string> wraps the name, and the field is read only when
            // the marshaller runs the lambda.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// With marshal left at true, "active" is sent via ContextMarshaller.Marshal after logging.
        /// With false it goes straight to _pumpkin_0's machine.
        /// </summary>
        public void pumpkin_0_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 active", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                // Unlogged direct path; the send happens before this method returns, because no
                // lambda is involved.
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Sends "miniGame" to _pumpkin_0. This is a different string from "miniGame_pumpkin"
        /// above, so the two methods are not interchangeable.
        /// </summary>
        public void pumpkin_0_miniGame()
        {
            Log.Info("Sending event pumpkin_0 miniGame", null);
            // Queued through MarshalAsync with Game, like the other plain senders in this class.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }

        /// <summary>
        /// Pairs with pumpkin_0_miniGame. The flag selects either the logged Marshal path or an
        /// immediate, unlogged send.
        /// </summary>
        public void pumpkin_0_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 miniGame", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                // Direct send; the caller must pass marshal: false explicitly to reach this
                // branch.
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// Sends "dis" to _pumpkin_0's own machine, not to its ghost timer or light machines, which
        /// each have separate senders.
        /// </summary>
        public void pumpkin_0_dis()
        {
            Log.Info("Sending event pumpkin_0 dis", null);
            // The log message and the event name carry the same text, so the log shows exactly
            // which string was queued.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Counterpart of pumpkin_0_dis: the marshal flag chooses between the logged Marshal path
        /// and an immediate, unlogged send.
        /// </summary>
        public void pumpkin_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 dis", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // Reached only with marshal: false; the event is sent at once with no log entry.
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// First sender aimed at _pumpkin_0ghostTimerStates, a separate object from _pumpkin_0.
        /// Events sent here do not reach the pumpkin's main machine.
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_0ghostTimerStates timer_on", null);
            // The target is the timer object's StateMachine. The lambda captures this and reads
            // the field at run time.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }

        /// <summary>
        /// Same "timer_on" event to the same timer machine; the marshal flag picks the path.
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                // Unmarshalled, unlogged send to the timer machine.
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        /// <summary>
        /// Sends "timer_anim" to _pumpkin_0's timer machine. It is one of three timer event names
        /// used in this class, alongside "timer_on" and "timer_off".
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim", null);
            // The event is queued through MarshalAsync; this method returns without waiting on any
            // result, because the call's return value, if any, is discarded.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        /// <summary>
        /// With the default true, the event is logged and marshalled via Marshal. With false it is
        /// sent directly and not logged.
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                // Direct send of "timer_anim"; no Game context is involved on this path.
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends "timer_off" to _pumpkin_0's timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_0ghostTimerStates timer_off", null);
            // Routed through Game as the target context, the same as every other MarshalAsync call
            // here.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }

        /// <summary>
        /// Pairs with the method above for the same timer machine and the same event name.
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostTimerStates timer_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                // Immediate send that bypasses both logging and marshalling.
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// First sender aimed at _pumpkin_0ghostLightStates, which takes "light_hide", "light_show"
        /// and "light_off" in this class.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_0ghostLightStates light_hide", null);
            // The lambda reads _pumpkin_0ghostLightStates when the marshaller runs it, not at call
            // time.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }

        /// <summary>
        /// Same "light_hide" event; marshal = true logs and uses Marshal, while false sends
        /// straight away.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostLightStates light_hide", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                // Direct send to the light machine with no log line.
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Sends "light_show" to _pumpkin_0's light machine asynchronously via MarshalAsync.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_0ghostLightStates light_show", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }

        /// <summary>
        /// Counterpart of light_show; the flag chooses the path, as in the other _Sync methods.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostLightStates light_show", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                // Unlogged direct send of "light_show".
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Sends "light_off" to _pumpkin_0's light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_0ghostLightStates light_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }

        /// <summary>
        /// The marshalled branch logs and calls Marshal; the other branch sends directly.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostLightStates light_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                // The send happens on the caller's thread before return.
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }

        /// <summary>
        /// Start of the _pumpkin_3 group. Its machine also receives "miniGame_active", which none
        /// of _pumpkin_0's senders shown here send.
        /// </summary>
        public void pumpkin_3_miniGame_active()
        {
            Log.Info("Sending event pumpkin_3 miniGame_active", null);
            // Queued through MarshalAsync with Game; the field is read when the lambda executes.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }

        /// <summary>
        /// Same event to _pumpkin_3; the marshal flag picks the logged Marshal path or an immediate
        /// send.
        /// </summary>
        public void pumpkin_3_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 miniGame_active", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                // Direct, unlogged send to _pumpkin_3's machine.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        /// <summary>
        /// Sends "active_static" to _pumpkin_3. This string differs from "active", so the two
        /// methods send different events.
        /// </summary>
        public void pumpkin_3_active_static()
        {
            Log.Info("Sending event pumpkin_3 active_static", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Counterpart of active_static, with the same flag behaviour as the other _Sync methods.
        /// </summary>
        public void pumpkin_3_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 active_static", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                // Immediate send with no marshaller involved.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Sends "pumpkin_miniGame" to _pumpkin_3. It is the reverse word order of
        /// "miniGame_pumpkin" sent two methods later; the strings are distinct events.
        /// </summary>
        public void pumpkin_3_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_3 pumpkin_miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }

        /// <summary>
        /// Flag-driven pair of the method above: logged Marshal when true, direct send when false.
        /// </summary>
        public void pumpkin_3_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 pumpkin_miniGame", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                // Direct path; no log entry for this send.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Sends "miniGame_pumpkin" to _pumpkin_3. This is the same string
        /// pumpkin_0_miniGame_pumpkin uses, but the event reaches only this pumpkin's machine.
        /// </summary>
        public void pumpkin_3_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }

        /// <summary>
        /// Same event and target; marshal selects the route.
        /// </summary>
        public void pumpkin_3_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                // Unlogged immediate send.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends "active" to _pumpkin_3. The identical event name sent through pumpkin_0_active
        /// goes to a different machine, because the field decides the receiver.
        /// </summary>
        public void pumpkin_3_active()
        {
            Log.Info("Sending event pumpkin_3 active", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Counterpart of pumpkin_3_active, with the usual marshal flag behaviour.
        /// </summary>
        public void pumpkin_3_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 active", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                // Direct send on the caller's thread.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Sends "miniGame" to _pumpkin_3 via MarshalAsync.
        /// </summary>
        public void pumpkin_3_miniGame()
        {
            Log.Info("Sending event pumpkin_3 miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }

        /// <summary>
        /// The marshalled branch logs; the direct branch does not.
        /// </summary>
        public void pumpkin_3_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 miniGame", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                // Immediate send to _pumpkin_3's machine.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// Sends "dis" to _pumpkin_3's main machine only; its timer and light machines are
        /// addressed separately below.
        /// </summary>
        public void pumpkin_3_dis()
        {
            Log.Info("Sending event pumpkin_3 dis", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Pair of pumpkin_3_dis; the flag picks the path.
        /// </summary>
        public void pumpkin_3_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 dis", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send.
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Start of _pumpkin_3's ghost timer senders, which target _pumpkin_3ghostTimerStates
        /// rather than _pumpkin_3.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }

        /// <summary>
        /// "timer_on" again; with marshal = true it is logged and sent via Marshal.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                // Direct send to the timer machine.
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        /// <summary>
        /// Sends "timer_anim" to _pumpkin_3's timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        /// <summary>
        /// Same event; the marshal flag chooses the route.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                // Unlogged immediate send.
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends "timer_off" to _pumpkin_3's timer machine asynchronously.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }

        /// <summary>
        /// Flag-selected pair of the method above.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                // Direct send with no context switch.
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// Start of _pumpkin_3's light senders, which target _pumpkin_3ghostLightStates.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }

        /// <summary>
        /// "light_hide" via Marshal with logging, or sent directly when marshal is false.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                // Immediate, unlogged send.
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Sends "light_show" to _pumpkin_3's light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }

        /// <summary>
        /// Same event; the flag chooses between the logged Marshal path and a direct send.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                // Direct send on the calling thread.
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Sends "light_off" to _pumpkin_3's light machine.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }

        /// <summary>
        /// Counterpart with the marshal flag.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                // Unlogged immediate send.
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }

        /// <summary>
        /// Start of the _pumpkin_1 group, which takes the same event names as _pumpkin_3 starting
        /// with "miniGame_active".
        /// </summary>
        public void pumpkin_1_miniGame_active()
        {
            Log.Info("Sending event pumpkin_1 miniGame_active", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }

        /// <summary>
        /// With marshal = true it is logged and sent through Marshal; with false it is sent at
        /// once.
        /// </summary>
        public void pumpkin_1_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 miniGame_active", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                // Direct send to _pumpkin_1's machine.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        /// <summary>
        /// Sends "active_static" to _pumpkin_1 via MarshalAsync.
        /// </summary>
        public void pumpkin_1_active_static()
        {
            Log.Info("Sending event pumpkin_1 active_static", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Pair of the method above.
        /// </summary>
        public void pumpkin_1_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 active_static", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                // Immediate send without logging.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Sends "pumpkin_miniGame" to _pumpkin_1. This is distinct from "miniGame_pumpkin" two
        /// methods below.
        /// </summary>
        public void pumpkin_1_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_1 pumpkin_miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }

        /// <summary>
        /// The flag picks the logged Marshal path or a direct send.
        /// </summary>
        public void pumpkin_1_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 pumpkin_miniGame", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                // Direct send.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Sends "miniGame_pumpkin" to _pumpkin_1 through MarshalAsync.
        /// </summary>
        public void pumpkin_1_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_1 miniGame_pumpkin", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }

        /// <summary>
        /// Counterpart with the usual flag behaviour.
        /// </summary>
        public void pumpkin_1_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 miniGame_pumpkin", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                // Unlogged immediate send.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends "active" to _pumpkin_1's machine.
        /// </summary>
        public void pumpkin_1_active()
        {
            Log.Info("Sending event pumpkin_1 active", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Same event and target; marshal selects the route.
        /// </summary>
        public void pumpkin_1_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 active", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                // Direct send on the caller's thread.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Sends "miniGame" to _pumpkin_1 asynchronously.
        /// </summary>
        public void pumpkin_1_miniGame()
        {
            Log.Info("Sending event pumpkin_1 miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }

        /// <summary>
        /// The marshalled path logs; the direct path does not.
        /// </summary>
        public void pumpkin_1_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 miniGame", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                // Immediate send.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// Sends "dis" to _pumpkin_1's main machine only.
        /// </summary>
        public void pumpkin_1_dis()
        {
            Log.Info("Sending event pumpkin_1 dis", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Flag-driven pair of pumpkin_1_dis.
        /// </summary>
        public void pumpkin_1_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1 dis", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send.
                _pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Start of _pumpkin_1's ghost timer senders, which target _pumpkin_1ghostTimerStates.
        /// </summary>
        public void pumpkin_1ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_1ghostTimerStates timer_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }

        /// <summary>
        /// "timer_on" via the logged Marshal path, or sent at once when marshal is false.
        /// </summary>
        public void pumpkin_1ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                // Direct send to the timer machine.
                _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        /// <summary>
        /// Sends "timer_anim" to _pumpkin_1's timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_1ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        /// <summary>
        /// Same event; the flag chooses the path.
        /// </summary>
        public void pumpkin_1ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(Game, () =>
                    _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                // Unlogged immediate send.
                _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends "timer_off" to _pumpkin_1's timer machine. Only this asynchronous, logged form is
        /// defined in this class.
        /// </summary>
        public void pumpkin_1ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_1ghostTimerStates timer_off", null);
            // Queued via MarshalAsync with Game; the field is read when the marshaller runs the
            // lambda.
            ContextMarshaller.MarshalAsync(Game, () =>
                _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }
    }
}
