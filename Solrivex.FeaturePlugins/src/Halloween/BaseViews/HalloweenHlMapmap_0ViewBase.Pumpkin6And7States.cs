/*
 * Forwards named string events to the state machines held by the fields
 * _pumpkin_5ghostLightStates, _pumpkin_6, _pumpkin_6ghostTimerStates, _pumpkin_6ghostLightStates,
 * _pumpkin_7, _pumpkin_7ghostTimerStates, _pumpkin_7ghostLightStates and _pumpkin_3, with one
 * public method per target and event. Most events come as a pair: a plain method that logs and
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with Game, and a _Sync method that either
 * logs and goes through ContextMarshaller.Marshal or, when marshal is false, calls SendEvent on
 * the caller's thread without logging. Every send wraps the event name in a new
 * ParamEvent<string>. The methods keep no state of their own and share only this class's fields
 * and Game. Nothing here enforces a call order; which events take effect in which state is decided
 * by each state machine.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_0ViewBase : Node
    {
        /// <summary>
        /// When marshal is true, logs and then passes a closure to Marshal with Game as the
        /// context. When it is false, sends "light_hide" directly on the calling thread and skips
        /// the marshaller, so the caller takes on whatever thread or context the state machine
        /// needs.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument takes the logged, marshalled
            // path.
            if (marshal)
            {
                // The log line is written before dispatch, so its presence shows only that the
                // send was requested, not that the state machine has received or accepted the
                // event.
                Log.Info("Sending event " + "pumpkin_5ghostLightStates" + " " + "light_hide");
                // The lambda captures this, not the field's current value.
                // _pumpkin_5ghostLightStates is read when the action runs, so if the field is
                // replaced between this call and execution, the new object gets "light_hide". If
                // the field is null at that moment, the exception is raised when the action runs,
                // under whatever handling the marshaller applies.
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"))));
            }
            else
            {
                // Direct path: no context switch and no log entry, so logs alone do not show
                // events sent this way. The literal here must stay identical to the one in the
                // marshalled branch, or the two branches send different events.
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Plain variant: takes no flag and always routes through MarshalAsync with Game, never
        /// through a direct call. How its timing differs from Marshal is decided by
        /// Pulse.ContextMarshaller, not by this class.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_show()
        {
            Log.Info("Sending event " + "pumpkin_5ghostLightStates" + " " + "light_show");
            // A fresh ParamEvent<string> is built inside the lambda each time the action runs, so
            // no event object is shared between calls or between the two variants.
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"))));
        }
        /// <summary>
        /// Same two-branch shape as the light_hide sender above, here sending "light_show" to the
        /// pumpkin_5 light machine.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Logging happens only in the marshalled branch, so turning off marshalling also
                // silences the trace for this event.
                Log.Info("Sending event " + "pumpkin_5ghostLightStates" + " " + "light_show");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"))));
            }
            else
            {
                // With marshal false, SendEvent runs before this method returns, because it is an
                // ordinary call on the current thread.
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Sends "light_off" to the pumpkin_5 light machine through MarshalAsync. It is the last of
        /// the three light events this class sends to that machine.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_off()
        {
            Log.Info("Sending event " + "pumpkin_5ghostLightStates" + " " + "light_off");
            // Each event name appears twice as a plain string, once in the log text and once in
            // the event. Renaming an event means editing both, and the compiler cannot catch a
            // mismatch or a typo.
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"))));
        }
        /// <summary>
        /// _Sync form of light_off. With the default marshal true it behaves like the plain form,
        /// except that it goes through Marshal instead of MarshalAsync.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_5ghostLightStates" + " " + "light_off");
                // Game is passed as the marshalling context on every path in this class, so all
                // marshalled sends for one view share the same context.
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"))));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }
        /// <summary>
        /// First of seven events sent to _pumpkin_6: miniGame_active, active_static,
        /// pumpkin_miniGame, miniGame_pumpkin, active, miniGame and dis. Each has a plain and a
        /// _Sync form.
        /// </summary>
        public void pumpkin_6_miniGame_active()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "miniGame_active");
            // The event string is the only thing that differs between the seven _pumpkin_6
            // senders. The state machine decides what "miniGame_active" does from its current
            // state.
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"))));
        }
        /// <summary>
        /// With marshal false, the caller must already be somewhere it may touch
        /// _pumpkin_6.StateMachine directly, because no marshalling takes place.
        /// </summary>
        public void pumpkin_6_miniGame_active_Sync(bool marshal = true)
        {
            // The flag is checked once at entry, so each call takes exactly one branch and sends
            // the event once.
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "miniGame_active");
                // The log text joins the target name, a space and the event name, so this call
                // logs "Sending event pumpkin_6 miniGame_active".
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"))));
            }
            else
            {
                // The unlogged direct send, so a trace taken with marshal false shows no entry for
                // this event.
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        /// <summary>
        /// Sends "active_static" to _pumpkin_6 asynchronously. It is a separate event from "active"
        /// below, even though the two names share a prefix.
        /// </summary>
        public void pumpkin_6_active_static()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"))));
        }
        /// <summary>
        /// The _Sync pair of active_static follows the same branch rule: marshalled and logged by
        /// default, direct and unlogged when marshal is false.
        /// </summary>
        public void pumpkin_6_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "active_static");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"))));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// "pumpkin_miniGame" and "miniGame_pumpkin" below are two distinct event strings. Mixing
        /// up their word order sends the other event.
        /// </summary>
        public void pumpkin_6_pumpkin_miniGame()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "pumpkin_miniGame");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"))));
        }
        /// <summary>
        /// _Sync form of pumpkin_miniGame for _pumpkin_6. The field is read at send time, whichever
        /// branch is taken.
        /// </summary>
        public void pumpkin_6_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "pumpkin_miniGame");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"))));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Sends "miniGame_pumpkin", the counterpart in name to pumpkin_miniGame, through
        /// MarshalAsync with Game.
        /// </summary>
        public void pumpkin_6_miniGame_pumpkin()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "miniGame_pumpkin");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"))));
        }
        /// <summary>
        /// _Sync form of miniGame_pumpkin. Passing false runs the send before returning, on the
        /// caller's thread.
        /// </summary>
        public void pumpkin_6_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "miniGame_pumpkin");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"))));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends the bare "active" event. Its string differs from "active_static" and
        /// "miniGame_active", so each of the three reaches the machine as its own event.
        /// </summary>
        public void pumpkin_6_active()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "active");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active"))));
        }
        /// <summary>
        /// _Sync form of active for _pumpkin_6, with the usual default of marshal true.
        /// </summary>
        public void pumpkin_6_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "active");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active"))));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Sends "miniGame", which is not the same string as "miniGame_active" or
        /// "pumpkin_miniGame".
        /// </summary>
        public void pumpkin_6_miniGame()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "miniGame");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame"))));
        }
        /// <summary>
        /// _Sync form of miniGame. The marshalled branch both logs and dispatches, and the direct
        /// branch only dispatches.
        /// </summary>
        public void pumpkin_6_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "miniGame");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame"))));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// Sends "dis" to _pumpkin_6, the last of its seven events. The name is used exactly as
        /// written in both the log and the event.
        /// </summary>
        public void pumpkin_6_dis()
        {
            Log.Info("Sending event " + "pumpkin_6" + " " + "dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
        }
        /// <summary>
        /// _Sync form of dis. As with every sender here, the event object is created per call and
        /// never reused.
        /// </summary>
        public void pumpkin_6_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6" + " " + "dis");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
            }
            else
            {
                // The direct branch sends "dis" to _pumpkin_6.StateMachine without logging.
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// First of three events for _pumpkin_6ghostTimerStates: timer_on, timer_anim and
        /// timer_off. This machine is a separate field from _pumpkin_6, so these calls do not pass
        /// through _pumpkin_6's state machine.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_on()
        {
            Log.Info("Sending event " + "pumpkin_6ghostTimerStates" + " " + "timer_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"))));
        }
        /// <summary>
        /// _Sync form of timer_on. It reads _pumpkin_6ghostTimerStates at send time, so a null
        /// field fails only when the send actually runs.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6ghostTimerStates" + " " + "timer_on");
                // The marshalled send to the timer machine goes through the same Game context as
                // the pumpkin_6 sends.
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"))));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        /// <summary>
        /// Sends "timer_anim" to the pumpkin_6 timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event " + "pumpkin_6ghostTimerStates" + " " + "timer_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"))));
        }
        /// <summary>
        /// _Sync form of timer_anim, with the usual two branches.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6ghostTimerStates" + " " + "timer_anim");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"))));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends "timer_off" to the pumpkin_6 timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_off()
        {
            Log.Info("Sending event " + "pumpkin_6ghostTimerStates" + " " + "timer_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"))));
        }
        /// <summary>
        /// _Sync form of timer_off. With marshal false it dispatches immediately, without logging.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6ghostTimerStates" + " " + "timer_off");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"))));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// First of three events for _pumpkin_6ghostLightStates: light_hide, light_show and
        /// light_off. These are the same event names as the pumpkin_5 light machine uses, but sent
        /// to a different field.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_hide()
        {
            Log.Info("Sending event " + "pumpkin_6ghostLightStates" + " " + "light_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"))));
        }
        /// <summary>
        /// _Sync form of light_hide for pumpkin_6. The logged target name
        /// "pumpkin_6ghostLightStates" is what tells its log lines apart from the pumpkin_5 and
        /// pumpkin_7 ones.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6ghostLightStates" + " " + "light_hide");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"))));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Sends "light_show" to the pumpkin_6 light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_show()
        {
            Log.Info("Sending event " + "pumpkin_6ghostLightStates" + " " + "light_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"))));
        }
        /// <summary>
        /// _Sync form of light_show for pumpkin_6.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6ghostLightStates" + " " + "light_show");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"))));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Sends "light_off" to the pumpkin_6 light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_off()
        {
            Log.Info("Sending event " + "pumpkin_6ghostLightStates" + " " + "light_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"))));
        }
        /// <summary>
        /// _Sync form of light_off for pumpkin_6, which completes its light events.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_6ghostLightStates" + " " + "light_off");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"))));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }
        /// <summary>
        /// Start of the _pumpkin_7 senders. They use the same seven event names as _pumpkin_6, in
        /// the same order, but each reads the _pumpkin_7 field, so an edit to one pumpkin's senders
        /// does not carry over to the other.
        /// </summary>
        public void pumpkin_7_miniGame_active()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "miniGame_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"))));
        }
        /// <summary>
        /// _Sync form of miniGame_active for _pumpkin_7.
        /// </summary>
        public void pumpkin_7_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "miniGame_active");
                // The log text names "pumpkin_7". Copying a block from the pumpkin_6 senders
                // requires changing both the log string and the field.
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        /// <summary>
        /// Sends "active_static" to _pumpkin_7 through MarshalAsync.
        /// </summary>
        public void pumpkin_7_active_static()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"))));
        }
        public void pumpkin_7_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "active_static");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Sends "pumpkin_miniGame" to _pumpkin_7. Compare it with miniGame_pumpkin below, which
        /// differs only in word order.
        /// </summary>
        public void pumpkin_7_pumpkin_miniGame()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "pumpkin_miniGame");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"))));
        }
        public void pumpkin_7_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "pumpkin_miniGame");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Sends "miniGame_pumpkin" to _pumpkin_7 through MarshalAsync.
        /// </summary>
        public void pumpkin_7_miniGame_pumpkin()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "miniGame_pumpkin");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"))));
        }
        public void pumpkin_7_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "miniGame_pumpkin");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends "active" to _pumpkin_7 through MarshalAsync.
        /// </summary>
        public void pumpkin_7_active()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "active");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active"))));
        }
        public void pumpkin_7_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "active");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Sends "miniGame" to _pumpkin_7 through MarshalAsync.
        /// </summary>
        public void pumpkin_7_miniGame()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "miniGame");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame"))));
        }
        public void pumpkin_7_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "miniGame");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// Sends "dis" to _pumpkin_7, the last of its seven events.
        /// </summary>
        public void pumpkin_7_dis()
        {
            Log.Info("Sending event " + "pumpkin_7" + " " + "dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
        }
        /// <summary>
        /// _Sync form of dis for _pumpkin_7. The default marshal true logs the send and routes it
        /// through Marshal.
        /// </summary>
        public void pumpkin_7_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7" + " " + "dis");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"))));
            }
            else
            {
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// First of three events for _pumpkin_7ghostTimerStates, with the same timer_on, timer_anim
        /// and timer_off names as the pumpkin_6 timer machine.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_on()
        {
            Log.Info("Sending event " + "pumpkin_7ghostTimerStates" + " " + "timer_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"))));
        }
        /// <summary>
        /// _Sync form of timer_on for pumpkin_7.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7ghostTimerStates" + " " + "timer_on");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"))));
            }
            else
            {
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        /// <summary>
        /// Sends "timer_anim" to the pumpkin_7 timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event " + "pumpkin_7ghostTimerStates" + " " + "timer_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"))));
        }
        public void pumpkin_7ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7ghostTimerStates" + " " + "timer_anim");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"))));
            }
            else
            {
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends "timer_off" to the pumpkin_7 timer machine through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostTimerStates_timer_off()
        {
            Log.Info("Sending event " + "pumpkin_7ghostTimerStates" + " " + "timer_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"))));
        }
        public void pumpkin_7ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7ghostTimerStates" + " " + "timer_off");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"))));
            }
            else
            {
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// First of three events for _pumpkin_7ghostLightStates, with the same light names as the
        /// pumpkin_5 and pumpkin_6 light machines.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_hide()
        {
            Log.Info("Sending event " + "pumpkin_7ghostLightStates" + " " + "light_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"))));
        }
        /// <summary>
        /// _Sync form of light_hide for pumpkin_7.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7ghostLightStates" + " " + "light_hide");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"))));
            }
            else
            {
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// Sends "light_show" to the pumpkin_7 light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_show()
        {
            Log.Info("Sending event " + "pumpkin_7ghostLightStates" + " " + "light_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"))));
        }
        public void pumpkin_7ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7ghostLightStates" + " " + "light_show");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"))));
            }
            else
            {
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// Sends "light_off" to the pumpkin_7 light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_off()
        {
            Log.Info("Sending event " + "pumpkin_7ghostLightStates" + " " + "light_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"))));
        }
        /// <summary>
        /// _Sync form of light_off for pumpkin_7.
        /// </summary>
        public void pumpkin_7ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_7ghostLightStates" + " " + "light_off");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"))));
            }
            else
            {
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }
        /// <summary>
        /// Senders for _pumpkin_3 follow, with the same event names and shape as the pumpkin_6 and
        /// pumpkin_7 senders.
        /// </summary>
        public void pumpkin_3_miniGame_active()
        {
            Log.Info("Sending event " + "pumpkin_3" + " " + "miniGame_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"))));
        }
        /// <summary>
        /// _Sync form of miniGame_active for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_3" + " " + "miniGame_active");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"))));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        /// <summary>
        /// Sends "active_static" to _pumpkin_3 through MarshalAsync.
        /// </summary>
        public void pumpkin_3_active_static()
        {
            Log.Info("Sending event " + "pumpkin_3" + " " + "active_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"))));
        }
        public void pumpkin_3_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_3" + " " + "active_static");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"))));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Sends "pumpkin_miniGame" to _pumpkin_3 through MarshalAsync.
        /// </summary>
        public void pumpkin_3_pumpkin_miniGame()
        {
            Log.Info("Sending event " + "pumpkin_3" + " " + "pumpkin_miniGame");
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"))));
        }
        public void pumpkin_3_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "pumpkin_3" + " " + "pumpkin_miniGame");
                Pulse.ContextMarshaller.Marshal(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"))));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Sends "miniGame_pumpkin" to _pumpkin_3. It has only the plain, MarshalAsync form here.
        /// </summary>
        public void pumpkin_3_miniGame_pumpkin()
        {
            Log.Info("Sending event " + "pumpkin_3" + " " + "miniGame_pumpkin");
            // As elsewhere, _pumpkin_3 is read when the action runs, not when this method is
            // called.
            Pulse.ContextMarshaller.MarshalAsync(Game, new System.Action(() => _pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"))));
        }
    }
}
