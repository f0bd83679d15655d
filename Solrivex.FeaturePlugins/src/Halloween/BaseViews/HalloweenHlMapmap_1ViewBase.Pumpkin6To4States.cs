using Pulse;
using Pulse.Events;
using Pulse.Particles;
using Pulse.Platform;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Base view class for halloween_hl_mapmap_1 scene
    /// </summary>
    public partial class HalloweenHlMapmap_1ViewBase : Node
    {
        // Events for State Machine: 'pumpkin_6'
        /// <summary>
        /// Send 'miniGame_pumpkin' event to state machine 'pumpkin_6'
        /// </summary>
        public void pumpkin_6_miniGame_pumpkin()
        {
            // The log entry is written on the calling thread before the event is queued. A logged
            // line therefore shows that the send was requested, not that the state machine has
            // received or handled it.
            Log.Info("Sending event pumpkin_6 miniGame_pumpkin", null);
            // The lambda reads the _pumpkin_6 field when it runs on the main thread, not when this
            // method is called. If the field is reassigned before the queued work runs, the event
            // goes to the new marker's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }
        /// <summary>
        /// Send 'miniGame_pumpkin' event to state machine 'pumpkin_6' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6_miniGame_pumpkin_Sync(bool marshal = true)
        {
            // With the default of true, the send is marshalled to the main thread and this call
            // waits for it. Pass false only when the caller is already on that thread, because the
            // direct branch does no thread switch.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 miniGame_pumpkin", null);
                // Marshal waits for the send, so the state machine has processed the event by the
                // time this method returns. Calling it from inside work that the same marshaller
                // is already running on the main thread may block, depending on how Marshal
                // handles re-entry.
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                // The direct path writes no log entry. Traces from this path therefore lack a
                // "Sending event" line, so a missing line does not prove the event was never sent.
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }
        /// <summary>
        /// Send 'active' event to state machine 'pumpkin_6'
        /// </summary>
        public void pumpkin_6_active()
        {
            // The same log text is used by the queued and the waited variants, so the log alone
            // cannot tell which one sent the event.
            Log.Info("Sending event pumpkin_6 active", null);
            // This queues the same event as pumpkin_6_active_Sync with its default argument, but
            // it does not wait. Callers that depend on the transition having happened should use
            // the _Sync variant.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        /// <summary>
        /// Send 'active' event to state machine 'pumpkin_6' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6_active_Sync(bool marshal = true)
        {
            // The marshal flag only decides the thread and whether a log line is written. The
            // event string is identical in both branches.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 active", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Send 'miniGame' event to state machine 'pumpkin_6'
        /// </summary>
        public void pumpkin_6_miniGame()
        {
            // The names "miniGame", "miniGame_pumpkin" and "pumpkin_miniGame" are distinct events,
            // so a method must not be swapped for a similar-looking one.
            Log.Info("Sending event pumpkin_6 miniGame", null);
            // As in the other queued senders, the field is read when the queued lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }
        /// <summary>
        /// Send 'miniGame' event to state machine 'pumpkin_6' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 miniGame", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }
        /// <summary>
        /// Send 'dis' event to state machine 'pumpkin_6'
        /// </summary>
        public void pumpkin_6_dis()
        {
            // "dis" is passed to the state machine unchanged. Its meaning is defined by the
            // pumpkin_6 machine, not by this view.
            Log.Info("Sending event pumpkin_6 dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Send 'dis' event to state machine 'pumpkin_6' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6_dis_Sync(bool marshal = true)
        {
            // The direct branch below touches _pumpkin_6 on the calling thread. If that is not the
            // main thread, state machine changes happen off the thread the other senders use.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 dis", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        // Events for State Machine: 'pumpkin_6ghostTimerStates'
        /// <summary>
        /// Send 'timer_on' event to state machine 'pumpkin_6ghostTimerStates'
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_on()
        {
            // The ghost timer machine for pumpkin_6 is a separate state machine from _pumpkin_6.
            // An event sent here does not reach the marker machine, and the marker's events do not
            // reach this one.
            Log.Info("Sending event pumpkin_6ghostTimerStates timer_on", null);
            // Events queued here and on _pumpkin_6 are independent calls. No ordering between the
            // two machines is enforced by this class.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }
        /// <summary>
        /// Send 'timer_on' event to state machine 'pumpkin_6ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            // The default of true keeps existing callers on the marshalled, logged path. Pass
            // false only when the caller is already on the main thread.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }
        /// <summary>
        /// Send 'timer_anim' event to state machine 'pumpkin_6ghostTimerStates'
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_anim()
        {
            // "timer_anim" is a separate event from "timer_on". Sending one does not imply the
            // other.
            Log.Info("Sending event pumpkin_6ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }
        /// <summary>
        /// Send 'timer_anim' event to state machine 'pumpkin_6ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }
        /// <summary>
        /// Send 'timer_off' event to state machine 'pumpkin_6ghostTimerStates'
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_off()
        {
            // "timer_off" goes to the same timer machine as "timer_on" and "timer_anim". Which
            // states accept it is decided by that machine.
            Log.Info("Sending event pumpkin_6ghostTimerStates timer_off", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }
        /// <summary>
        /// Send 'timer_off' event to state machine 'pumpkin_6ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostTimerStates timer_off", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }
        // Events for State Machine: 'pumpkin_6ghostLightStates'
        /// <summary>
        /// Send 'light_hide' event to state machine 'pumpkin_6ghostLightStates'
        /// </summary>
        public void pumpkin_6ghostLightStates_light_hide()
        {
            // The light machine is addressed through its own field, _pumpkin_6ghostLightStates.
            // Light events do not pass through the marker or timer machines.
            Log.Info("Sending event pumpkin_6ghostLightStates light_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }
        /// <summary>
        /// Send 'light_hide' event to state machine 'pumpkin_6ghostLightStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            // Both branches send "light_hide". Only the first waits on the main thread and writes
            // a log entry.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostLightStates light_hide", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }
        /// <summary>
        /// Send 'light_show' event to state machine 'pumpkin_6ghostLightStates'
        /// </summary>
        public void pumpkin_6ghostLightStates_light_show()
        {
            // The queued variant returns before the light is shown, so visual checks made right
            // after this call may still see the previous state.
            Log.Info("Sending event pumpkin_6ghostLightStates light_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }
        /// <summary>
        /// Send 'light_show' event to state machine 'pumpkin_6ghostLightStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostLightStates light_show", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }
        /// <summary>
        /// Send 'light_off' event to state machine 'pumpkin_6ghostLightStates'
        /// </summary>
        public void pumpkin_6ghostLightStates_light_off()
        {
            // "light_off" and "light_hide" are different event strings. Each is delivered as
            // written.
            Log.Info("Sending event pumpkin_6ghostLightStates light_off", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }
        /// <summary>
        /// Send 'light_off' event to state machine 'pumpkin_6ghostLightStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_6ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostLightStates light_off", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }
        // Events for State Machine: 'pumpkin_5'
        /// <summary>
        /// Send 'miniGame_active' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_miniGame_active()
        {
            // pumpkin_5 accepts events that are not sent to pumpkin_6 by the methods shown here,
            // such as "miniGame_active", "active_static" and "pumpkin_miniGame". Keep each
            // marker's method set matched to its own machine.
            Log.Info("Sending event pumpkin_5 miniGame_active", null);
            // This reads _pumpkin_5 when the queued lambda runs on the main thread.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }
        /// <summary>
        /// Send 'miniGame_active' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_miniGame_active_Sync(bool marshal = true)
        {
            // With marshal false, there is no log and no thread switch. The caller owns thread
            // affinity.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame_active", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }
        /// <summary>
        /// Send 'active_static' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_active_static()
        {
            // "active_static" is a different event from "active". The two are not aliases here.
            Log.Info("Sending event pumpkin_5 active_static", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        /// <summary>
        /// Send 'active_static' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 active_static", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Send 'pumpkin_miniGame' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_pumpkin_miniGame()
        {
            // "pumpkin_miniGame" and "miniGame_pumpkin" are both sent to pumpkin_5 as separate
            // events, so their word order matters.
            Log.Info("Sending event pumpkin_5 pumpkin_miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }
        /// <summary>
        /// Send 'pumpkin_miniGame' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 pumpkin_miniGame", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }
        /// <summary>
        /// Send 'miniGame_pumpkin' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_miniGame_pumpkin()
        {
            // This is the same event name as pumpkin_6_miniGame_pumpkin, but it is delivered only
            // to pumpkin_5's state machine.
            Log.Info("Sending event pumpkin_5 miniGame_pumpkin", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }
        /// <summary>
        /// Send 'miniGame_pumpkin' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame_pumpkin", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }
        /// <summary>
        /// Send 'active' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_active()
        {
            // Each marker has its own "active" sender. Activating one marker here does not touch
            // the others.
            Log.Info("Sending event pumpkin_5 active", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        /// <summary>
        /// Send 'active' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 active", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Send 'miniGame' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_miniGame()
        {
            Log.Info("Sending event pumpkin_5 miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }
        /// <summary>
        /// Send 'miniGame' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }
        /// <summary>
        /// Send 'dis' event to state machine 'pumpkin_5'
        /// </summary>
        public void pumpkin_5_dis()
        {
            // The log line names the machine and event, which is the only way to tell which marker
            // a logged "dis" was sent to.
            Log.Info("Sending event pumpkin_5 dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Send 'dis' event to state machine 'pumpkin_5' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 dis", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        // Events for State Machine: 'pumpkin_5ghostTimerStates'
        /// <summary>
        /// Send 'timer_on' event to state machine 'pumpkin_5ghostTimerStates'
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_on()
        {
            // pumpkin_5's timer machine is separate from pumpkin_6's, even though they use the
            // same event names.
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_on", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }
        /// <summary>
        /// Send 'timer_on' event to state machine 'pumpkin_5ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            // The waited path blocks the caller until the main thread has sent the event.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }
        /// <summary>
        /// Send 'timer_anim' event to state machine 'pumpkin_5ghostTimerStates'
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }
        /// <summary>
        /// Send 'timer_anim' event to state machine 'pumpkin_5ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }
        /// <summary>
        /// Send 'timer_off' event to state machine 'pumpkin_5ghostTimerStates'
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_off", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }
        /// <summary>
        /// Send 'timer_off' event to state machine 'pumpkin_5ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_off", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }
        // Events for State Machine: 'pumpkin_5ghostLightStates'
        /// <summary>
        /// Send 'light_hide' event to state machine 'pumpkin_5ghostLightStates'
        /// </summary>
        public void pumpkin_5ghostLightStates_light_hide()
        {
            // These light events go to pumpkin_5's light machine only.
            Log.Info("Sending event pumpkin_5ghostLightStates light_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }
        /// <summary>
        /// Send 'light_hide' event to state machine 'pumpkin_5ghostLightStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostLightStates light_hide", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }
        /// <summary>
        /// Send 'light_show' event to state machine 'pumpkin_5ghostLightStates'
        /// </summary>
        public void pumpkin_5ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_5ghostLightStates light_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }
        /// <summary>
        /// Send 'light_show' event to state machine 'pumpkin_5ghostLightStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostLightStates light_show", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }
        /// <summary>
        /// Send 'light_off' event to state machine 'pumpkin_5ghostLightStates'
        /// </summary>
        public void pumpkin_5ghostLightStates_light_off()
        {
            // This is queued, so the light may still be on when this method returns.
            Log.Info("Sending event pumpkin_5ghostLightStates light_off", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }
        /// <summary>
        /// Send 'light_off' event to state machine 'pumpkin_5ghostLightStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_5ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostLightStates light_off", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_5ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }
        // Events for State Machine: 'pumpkin_4'
        /// <summary>
        /// Send 'miniGame_active' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_miniGame_active()
        {
            // pumpkin_4 exposes the same event set as pumpkin_5. The names must stay in step with
            // pumpkin_4's own machine.
            Log.Info("Sending event pumpkin_4 miniGame_active", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }
        /// <summary>
        /// Send 'miniGame_active' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_miniGame_active_Sync(bool marshal = true)
        {
            // The default of true marshals the send and writes a log entry. With false, the event
            // is sent directly on the current thread.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 miniGame_active", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }
        /// <summary>
        /// Send 'active_static' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_active_static()
        {
            Log.Info("Sending event pumpkin_4 active_static", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        /// <summary>
        /// Send 'active_static' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 active_static", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Send 'pumpkin_miniGame' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_pumpkin_miniGame()
        {
            // "pumpkin_miniGame" is sent as written, with no normalisation of case or order.
            Log.Info("Sending event pumpkin_4 pumpkin_miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }
        /// <summary>
        /// Send 'pumpkin_miniGame' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 pumpkin_miniGame", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }
        /// <summary>
        /// Send 'miniGame_pumpkin' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_4 miniGame_pumpkin", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }
        /// <summary>
        /// Send 'miniGame_pumpkin' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 miniGame_pumpkin", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }
        /// <summary>
        /// Send 'active' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_active()
        {
            // The field _pumpkin_4 is read at send time. Reassigning it redirects any events still
            // queued.
            Log.Info("Sending event pumpkin_4 active", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        /// <summary>
        /// Send 'active' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 active", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Send 'miniGame' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_miniGame()
        {
            Log.Info("Sending event pumpkin_4 miniGame", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }
        /// <summary>
        /// Send 'miniGame' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 miniGame", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }
        /// <summary>
        /// Send 'dis' event to state machine 'pumpkin_4'
        /// </summary>
        public void pumpkin_4_dis()
        {
            // This queues "dis" for pumpkin_4. There is no wait, and no result comes back to the
            // caller.
            Log.Info("Sending event pumpkin_4 dis", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Send 'dis' event to state machine 'pumpkin_4' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4_dis_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs. Direct sends leave no trace in the log.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 dis", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        // Events for State Machine: 'pumpkin_4ghostTimerStates'
        /// <summary>
        /// Send 'timer_on' event to state machine 'pumpkin_4ghostTimerStates'
        /// </summary>
        public void pumpkin_4ghostTimerStates_timer_on()
        {
            // pumpkin_4's timer machine is independent of the other markers' timer machines.
            Log.Info("Sending event pumpkin_4ghostTimerStates timer_on", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }
        /// <summary>
        /// Send 'timer_on' event to state machine 'pumpkin_4ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            // Pass false only from the main thread. Otherwise the timer machine is driven from a
            // foreign thread.
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostTimerStates timer_on", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }
        /// <summary>
        /// Send 'timer_anim' event to state machine 'pumpkin_4ghostTimerStates'
        /// </summary>
        public void pumpkin_4ghostTimerStates_timer_anim()
        {
            // "timer_anim" is delivered to pumpkin_4's timer machine alone.
            Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }
        /// <summary>
        /// Send 'timer_anim' event to state machine 'pumpkin_4ghostTimerStates' 
        /// </summary>
        /// <param name="marshal">make sure to marshal on main thread</param>
        public void pumpkin_4ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim", null);
                ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }
        /// <summary>
        /// Send 'timer_off' event to state machine 'pumpkin_4ghostTimerStates'
        /// </summary>
        public void pumpkin_4ghostTimerStates_timer_off()
        {
            // This returns before "timer_off" reaches the machine. Use a waited send where the
            // order relative to later calls matters.
            Log.Info("Sending event pumpkin_4ghostTimerStates timer_off", null);
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }
    }
}
