/*
 * Sends fixed, named string events to the state machines held by this view: the machines of
 * _pumpkin_5 and _pumpkin_3 with their ghost timer and ghost light machines, and the
 * particle-progression and anticipation machines of progress steps 10, 9 and 8. Every method wraps
 * one hard-coded event name in a ParamEvent<String> and passes it to the SendEvent method of one
 * field's StateMachine. Each event has two forms. The plain form logs and hands the send to
 * ContextMarshaller.MarshalAsync with this.Game. The _Sync form uses a marshal flag to choose
 * between ContextMarshaller.Marshal and a direct call on the calling thread. No method checks the
 * current state or keeps any state of its own, so callers choose the order of events.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Solrivex.BaseViews;
    using Solrivex.Common;
    using Solrivex.Shared;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

    public partial class HalloweenHlMapmap_2ViewBase : Node
    {
        /// <summary>
        /// Sync form of the pumpkin_miniGame event for _pumpkin_5. A call with no argument leaves
        /// marshal at its default of true, so the send goes through ContextMarshaller.Marshal with
        /// this.Game. Pass false only when the caller is already where SendEvent may be called
        /// directly, because that branch does no hand-off.
        /// </summary>
        public void pumpkin_5_pumpkin_miniGame_Sync(bool marshal = true)
        {
            // The flag chooses only the route. Both branches build a ParamEvent<String> with the
            // same name, so calls with true and with false deliver the same payload to the same
            // machine.
            if (marshal)
            {
                // Only the marshalled branch logs. Calls made with marshal set to false leave no
                // log line, so they will not appear when tracing events through the log.
                Log.Info("Sending event pumpkin_5 pumpkin_miniGame", null);
                // The lambda captures this, so _pumpkin_5 is read when the marshaller runs the
                // delegate, not when this method is entered. If the field is reassigned in
                // between, the event reaches the new value.
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("pumpkin_miniGame")));
            }
            else
            {
                // Direct call: SendEvent runs before this method returns, on whichever thread
                // called it.
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Plain form of miniGame_pumpkin for _pumpkin_5. It takes no flag, always logs, and always
        /// uses ContextMarshaller.MarshalAsync rather than Marshal, so this method cannot send the
        /// event directly.
        /// </summary>
        public void pumpkin_5_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_5 miniGame_pumpkin", null);
            // The event name is a bare string literal, so the compiler cannot check it against the
            // names the state machine handles. A changed or misspelt name still builds. The log
            // text above repeats the name by hand, so keep the two in step when renaming.
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("miniGame_pumpkin")));
        }

        /// <summary>
        /// Same event as the plain method above. Here the marshal flag sets the route, and its
        /// default of true uses ContextMarshaller.Marshal instead of MarshalAsync.
        /// </summary>
        public void pumpkin_5_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame_pumpkin", null);
                // As in every _Sync method here, the log line and the marshalled send sit inside
                // the same branch, so the log is written just before the send is handed over, not
                // after it completes.
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("miniGame_pumpkin")));
            }
            else
            {
                // Unlogged direct send of miniGame_pumpkin to _pumpkin_5.
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends active to _pumpkin_5. The same literal is sent to _pumpkin_3 further down, but
        /// each method targets one machine only, so reaching both takes two calls.
        /// </summary>
        public void pumpkin_5_active()
        {
            Log.Info("Sending event pumpkin_5 active", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }

        /// <summary>
        /// Sync form of active for _pumpkin_5. An explicit false skips both the marshaller and the
        /// log.
        /// </summary>
        public void pumpkin_5_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 active", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }

        /// <summary>
        /// The string miniGame differs from both miniGame_pumpkin and pumpkin_miniGame. These three
        /// methods therefore send three separate events, even though their names share words.
        /// </summary>
        public void pumpkin_5_miniGame()
        {
            Log.Info("Sending event pumpkin_5 miniGame", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("miniGame")));
        }

        /// <summary>
        /// Sync form of miniGame for _pumpkin_5, with the same two routes as the other _Sync
        /// methods.
        /// </summary>
        public void pumpkin_5_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("miniGame")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("miniGame"));
            }
        }

        /// <summary>
        /// Sends dis to _pumpkin_5 through MarshalAsync. Like every plain method here, it returns
        /// without waiting for the delegate and reports no result.
        /// </summary>
        public void pumpkin_5_dis()
        {
            Log.Info("Sending event pumpkin_5 dis", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Sync form of dis for _pumpkin_5. Neither branch returns a value or catches an exception,
        /// so anything SendEvent throws on the direct branch reaches the caller unchanged.
        /// </summary>
        public void pumpkin_5_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 dis", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        /// <summary>
        /// _pumpkin_5ghostTimerStates is a separate field from _pumpkin_5, so timer events go to
        /// its own StateMachine. As far as this code goes, sending timer_on leaves the pumpkin's
        /// own machine untouched.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_on", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_on")));
        }

        /// <summary>
        /// Sync form of timer_on for the _pumpkin_5 ghost timer machine.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_on")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_on"));
            }
        }

        /// <summary>
        /// Sends timer_anim to the _pumpkin_5 ghost timer machine. Nothing here requires timer_on
        /// to be sent first.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_anim")));
        }

        /// <summary>
        /// Sync form of timer_anim. The default true routes through ContextMarshaller.Marshal.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_anim")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends timer_off to the _pumpkin_5 ghost timer machine. Repeated calls each send another
        /// event, because this code does not track whether the timer is already off.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_off", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_off")));
        }

        /// <summary>
        /// Sync form of timer_off for the _pumpkin_5 ghost timer machine.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_off", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_off")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_off"));
            }
        }

        /// <summary>
        /// light_hide, light_show and light_off are three separate literals sent to
        /// _pumpkin_5ghostLightStates. Nothing here pairs hide with show, so calling light_show
        /// twice sends two events.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_5ghostLightStates light_hide", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_hide")));
        }

        /// <summary>
        /// Sync form of light_hide, with the usual routes.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostLightStates light_hide", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_hide")));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_hide"));
            }
        }

        /// <summary>
        /// Sends light_show to the _pumpkin_5 ghost light machine through MarshalAsync.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_5ghostLightStates light_show", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_show")));
        }

        /// <summary>
        /// Sync form of light_show. Only the true branch writes a log entry.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostLightStates light_show", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_show")));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_show"));
            }
        }

        /// <summary>
        /// Sends light_off, a different event from light_hide, to the _pumpkin_5 ghost light
        /// machine.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_5ghostLightStates light_off", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_off")));
        }

        /// <summary>
        /// Sync form of light_off for the _pumpkin_5 ghost light machine.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostLightStates light_off", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_off")));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_off"));
            }
        }

        /// <summary>
        /// Methods for _pumpkin_3 repeat the _pumpkin_5 set. They add miniGame_active and
        /// active_static, which the _pumpkin_5 methods above never send.
        /// </summary>
        public void pumpkin_3_miniGame_active()
        {
            Log.Info("Sending event pumpkin_3 miniGame_active", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame_active")));
        }

        /// <summary>
        /// Sync form of miniGame_active for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 miniGame_active", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame_active")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame_active"));
            }
        }

        /// <summary>
        /// active_static is its own literal, separate from active. Sending one does not send the
        /// other.
        /// </summary>
        public void pumpkin_3_active_static()
        {
            Log.Info("Sending event pumpkin_3 active_static", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("active_static")));
        }

        /// <summary>
        /// Sync form of active_static for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 active_static", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("active_static")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("active_static"));
            }
        }

        /// <summary>
        /// Sends pumpkin_miniGame to _pumpkin_3. This is the same string the _pumpkin_5 method at
        /// the top sends, but to a different machine.
        /// </summary>
        public void pumpkin_3_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_3 pumpkin_miniGame", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("pumpkin_miniGame")));
        }

        /// <summary>
        /// Sync form of pumpkin_miniGame for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 pumpkin_miniGame", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Sends miniGame_pumpkin to _pumpkin_3 through MarshalAsync.
        /// </summary>
        public void pumpkin_3_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame_pumpkin")));
        }

        /// <summary>
        /// Sync form of miniGame_pumpkin for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// Sends active to _pumpkin_3 only. The matching _pumpkin_5 method is separate.
        /// </summary>
        public void pumpkin_3_active()
        {
            Log.Info("Sending event pumpkin_3 active", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }

        /// <summary>
        /// Sync form of active for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 active", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }

        /// <summary>
        /// Sends miniGame to _pumpkin_3.
        /// </summary>
        public void pumpkin_3_miniGame()
        {
            Log.Info("Sending event pumpkin_3 miniGame", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame")));
        }

        /// <summary>
        /// Sync form of miniGame for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 miniGame", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("miniGame"));
            }
        }

        /// <summary>
        /// Sends dis to _pumpkin_3 through MarshalAsync.
        /// </summary>
        public void pumpkin_3_dis()
        {
            Log.Info("Sending event pumpkin_3 dis", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Sync form of dis for _pumpkin_3.
        /// </summary>
        public void pumpkin_3_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3 dis", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _pumpkin_3.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        /// <summary>
        /// Timer events for _pumpkin_3 go to _pumpkin_3ghostTimerStates, not to
        /// _pumpkin_5ghostTimerStates. Copying a method between the two groups means changing both
        /// the field and the log text.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_on")));
        }

        /// <summary>
        /// Sync form of timer_on for the _pumpkin_3 ghost timer machine.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_on")));
            }
            else
            {
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_on"));
            }
        }

        /// <summary>
        /// Sends timer_anim to the _pumpkin_3 ghost timer machine.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_anim")));
        }

        /// <summary>
        /// Sync form of timer_anim for _pumpkin_3.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_anim")));
            }
            else
            {
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends timer_off to the _pumpkin_3 ghost timer machine.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_off")));
        }

        /// <summary>
        /// Sync form of timer_off for _pumpkin_3.
        /// </summary>
        public void pumpkin_3ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_off")));
            }
            else
            {
                _pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<String>("timer_off"));
            }
        }

        /// <summary>
        /// Sends light_hide to _pumpkin_3ghostLightStates.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_hide")));
        }

        /// <summary>
        /// Sync form of light_hide for the _pumpkin_3 ghost light machine.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_hide")));
            }
            else
            {
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_hide"));
            }
        }

        /// <summary>
        /// Sends light_show to the _pumpkin_3 ghost light machine.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_show")));
        }

        /// <summary>
        /// Sync form of light_show for _pumpkin_3.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_show")));
            }
            else
            {
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_show"));
            }
        }

        /// <summary>
        /// Sends light_off to the _pumpkin_3 ghost light machine.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_off")));
        }

        /// <summary>
        /// Sync form of light_off for _pumpkin_3.
        /// </summary>
        public void pumpkin_3ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
                ContextMarshaller.Marshal(this.Game,()=>_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_off")));
            }
            else
            {
                _pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<String>("light_off"));
            }
        }

        /// <summary>
        /// The progress step 10 particle machine takes show and hide. If both are sent back to back
        /// through the async forms, this code does not itself set the order in which their
        /// delegates run; that order is up to ContextMarshaller.
        /// </summary>
        public void progress_10particleProgression_show()
        {
            Log.Info("Sending event progress_10particleProgression show", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        /// <summary>
        /// Sync form of show for progress step 10. With marshal true, the send goes through
        /// ContextMarshaller.Marshal rather than the async path.
        /// </summary>
        public void progress_10particleProgression_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_10particleProgression show", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// Sends hide to the same progress step 10 particle machine that show targets.
        /// </summary>
        public void progress_10particleProgression_hide()
        {
            Log.Info("Sending event progress_10particleProgression hide", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// Sync form of hide for progress step 10.
        /// </summary>
        public void progress_10particleProgression_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_10particleProgression hide", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// The anticipation machine for step 10 is a separate field from its particle machine, so
        /// anim and empty do not reach _progress_10particleProgression.
        /// </summary>
        public void progress_10progressAnticipation_anim()
        {
            Log.Info("Sending event progress_10progressAnticipation anim", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
        }

        /// <summary>
        /// Sync form of anim for the step 10 anticipation machine.
        /// </summary>
        public void progress_10progressAnticipation_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_10progressAnticipation anim", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
            }
            else
            {
                _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
            }
        }

        /// <summary>
        /// Here empty is the literal event name, not an empty string, and it is sent like any other
        /// name.
        /// </summary>
        public void progress_10progressAnticipation_empty()
        {
            Log.Info("Sending event progress_10progressAnticipation empty", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
        }

        /// <summary>
        /// Sync form of empty for the step 10 anticipation machine.
        /// </summary>
        public void progress_10progressAnticipation_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_10progressAnticipation empty", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }

        /// <summary>
        /// Step 9 repeats the step 10 pair of machines with the same four event names, aimed at the
        /// _progress_9 fields.
        /// </summary>
        public void progress_9particleProgression_show()
        {
            Log.Info("Sending event progress_9particleProgression show", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        /// <summary>
        /// Sync form of show for the step 9 particle machine.
        /// </summary>
        public void progress_9particleProgression_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_9particleProgression show", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// Sends hide to the step 9 particle machine.
        /// </summary>
        public void progress_9particleProgression_hide()
        {
            Log.Info("Sending event progress_9particleProgression hide", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// Sync form of hide for step 9.
        /// </summary>
        public void progress_9particleProgression_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_9particleProgression hide", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// Sends anim to the step 9 anticipation machine.
        /// </summary>
        public void progress_9progressAnticipation_anim()
        {
            Log.Info("Sending event progress_9progressAnticipation anim", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
        }

        /// <summary>
        /// Sync form of anim for step 9.
        /// </summary>
        public void progress_9progressAnticipation_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_9progressAnticipation anim", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim")));
            }
            else
            {
                _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("anim"));
            }
        }

        /// <summary>
        /// Sends empty to the step 9 anticipation machine.
        /// </summary>
        public void progress_9progressAnticipation_empty()
        {
            Log.Info("Sending event progress_9progressAnticipation empty", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
        }

        /// <summary>
        /// Sync form of empty for step 9.
        /// </summary>
        public void progress_9progressAnticipation_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_9progressAnticipation empty", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }

        /// <summary>
        /// Sends show to the step 8 particle machine. Step 8 has only the show event among these
        /// methods.
        /// </summary>
        public void progress_8particleProgression_show()
        {
            Log.Info("Sending event progress_8particleProgression show", null);
            ContextMarshaller.MarshalAsync(this.Game,()=>_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        /// <summary>
        /// Sync form of show for step 8, with the same flag handling and log behaviour as every
        /// other _Sync method.
        /// </summary>
        public void progress_8particleProgression_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progress_8particleProgression show", null);
                ContextMarshaller.Marshal(this.Game,()=>_progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }
    }

}
