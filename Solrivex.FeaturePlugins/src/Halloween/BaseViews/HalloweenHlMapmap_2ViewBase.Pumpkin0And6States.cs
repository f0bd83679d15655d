/*
 * Sends named string events to the state machines held by a set of pumpkin fields and their ghost
 * timer and ghost light fields, with one public method for each pair of target and event name.
 * Most events come in two forms. The plain method always logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync method's marshal flag chooses
 * between logging plus ContextMarshaller.Marshal and a direct, unlogged SendEvent on the calling
 * thread. Nothing here keeps state: each call builds a fresh ParamEvent<string> whose payload is
 * the event name, and the meaning of that name is left to the target state machine.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class HalloweenHlMapmap_2ViewBase : Node
    {
        /// <summary>
        /// The marshal flag defaults to true, so a bare call logs and routes through Marshal with
        /// Game as the context. Passing false skips both the log line and the Marshal call, so
        /// SendEvent runs on whichever thread called this method. Every _Sync method below has the
        /// same two-branch shape.
        /// </summary>
        public void pumpkin_1ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1ghostTimerStates timer_off");
                // The lambda reads _pumpkin_1ghostTimerStates when Marshal runs it, not when this
                // method is entered. If that field is reassigned in between, the newly assigned
                // object is the one that receives timer_off.
                ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                // This branch writes no log line, so only marshalled sends of timer_off show up in
                // the log.
                _pumpkin_1ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// The plain variant has no marshal flag. It always logs and always goes through
        /// MarshalAsync, unlike light_hide_Sync below, which can bypass marshalling when given
        /// false.
        /// </summary>
        public void pumpkin_1ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_1ghostLightStates light_hide");
            // Game is passed as the context to MarshalAsync, and the SendEvent call runs only when
            // MarshalAsync invokes the lambda. This method itself does not confirm that light_hide
            // has reached the state machine by the time it returns.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }

        /// <summary>
        /// Example: light_hide_Sync() logs "Sending event pumpkin_1ghostLightStates light_hide" and
        /// then calls Marshal. light_hide_Sync(false) sends the same
        /// ParamEvent&lt;string&gt;("light_hide") with no log entry at all.
        /// </summary>
        public void pumpkin_1ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1ghostLightStates light_hide");
                ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        public void pumpkin_1ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_1ghostLightStates light_show");
            // A new ParamEvent<string> is built inside the lambda on every call. No event object
            // is shared between repeated light_show calls, or between this method and its _Sync
            // twin.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }

        public void pumpkin_1ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1ghostLightStates light_show");
                ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// light_off goes to the same _pumpkin_1ghostLightStates machine as light_hide and
        /// light_show. The three names are separate events, and any transitions they cause are
        /// defined by that state machine, not here.
        /// </summary>
        public void pumpkin_1ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_1ghostLightStates light_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }

        public void pumpkin_1ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_1ghostLightStates light_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_1ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }

        /// <summary>
        /// The pumpkin_0 group targets _pumpkin_0 itself rather than its ghost timer or ghost light
        /// machines. It covers seven event names: miniGame_active, active_static, pumpkin_miniGame,
        /// miniGame_pumpkin, active, miniGame and dis.
        /// </summary>
        public void pumpkin_0_miniGame_active()
        {
            Log.Info("Sending event pumpkin_0 miniGame_active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }

        /// <summary>
        /// The event literal appears in both branches here and again in pumpkin_0_miniGame_active.
        /// Renaming the event means changing all three strings, or the variants will send different
        /// names. The log text is separate and does not affect what is sent.
        /// </summary>
        public void pumpkin_0_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 miniGame_active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        public void pumpkin_0_active_static()
        {
            Log.Info("Sending event pumpkin_0 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        public void pumpkin_0_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 active_static");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// pumpkin_miniGame and miniGame_pumpkin are distinct events whose words run in opposite
        /// order. Both are plain strings, so calling the wrong one of these methods compiles
        /// cleanly and sends the other event.
        /// </summary>
        public void pumpkin_0_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_0 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }

        public void pumpkin_0_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 pumpkin_miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// miniGame_pumpkin is the reverse-order counterpart of pumpkin_miniGame above. It goes to
        /// the same _pumpkin_0 state machine through the same MarshalAsync path.
        /// </summary>
        public void pumpkin_0_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_0 miniGame_pumpkin");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }

        public void pumpkin_0_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 miniGame_pumpkin");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// active, active_static and miniGame_active are three separate strings. Nothing in this
        /// code links them, so sending one sends only that name.
        /// </summary>
        public void pumpkin_0_active()
        {
            Log.Info("Sending event pumpkin_0 active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        public void pumpkin_0_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// miniGame is sent on its own name, distinct from miniGame_active, miniGame_pumpkin and
        /// pumpkin_miniGame, which are separate methods.
        /// </summary>
        public void pumpkin_0_miniGame()
        {
            Log.Info("Sending event pumpkin_0 miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }

        public void pumpkin_0_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// The event name dis is sent exactly as written. The method name follows the same
        /// pumpkin_0_ plus event-name pattern as its neighbours.
        /// </summary>
        public void pumpkin_0_dis()
        {
            Log.Info("Sending event pumpkin_0 dis");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Example: pumpkin_0_dis_Sync(false) calls _pumpkin_0.StateMachine.SendEvent(new
        /// ParamEvent&lt;string&gt;("dis")) immediately on the current thread and returns once that
        /// call returns. With true, the same call happens inside Marshal.
        /// </summary>
        public void pumpkin_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0 dis");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// timer_on, timer_anim and timer_off go to _pumpkin_0ghostTimerStates, not to _pumpkin_0.
        /// Through this code, timer events never reach the pumpkin's own machine, and pumpkin
        /// events never reach the timer.
        /// </summary>
        public void pumpkin_0ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_0ghostTimerStates timer_on");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }

        public void pumpkin_0ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostTimerStates timer_on");
                // Marshal receives Game, the same context that every method in this file passes.
                // Marshalled and async sends here all name one context.
                ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        public void pumpkin_0ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        public void pumpkin_0ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                // The unmarshalled branch calls SendEvent directly, so any exception SendEvent
                // throws for timer_anim surfaces straight to the caller of this method.
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        public void pumpkin_0ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_0ghostTimerStates timer_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }

        public void pumpkin_0ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostTimerStates timer_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_0ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// The ghost light events for pumpkin_0 (light_hide, light_show and light_off) use the same
        /// three names as the pumpkin_1 and pumpkin_6 light groups. Each group reaches its own
        /// field, so the same name sent here affects only _pumpkin_0ghostLightStates.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_0ghostLightStates light_hide");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }

        public void pumpkin_0ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostLightStates light_hide");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        public void pumpkin_0ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_0ghostLightStates light_show");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }

        public void pumpkin_0ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostLightStates light_show");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        public void pumpkin_0ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_0ghostLightStates light_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }

        /// <summary>
        /// Like every _Sync method, light_off_Sync logs only on the marshalled path. With false,
        /// nothing records that light_off was sent to _pumpkin_0ghostLightStates.
        /// </summary>
        public void pumpkin_0ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_0ghostLightStates light_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_0ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }

        /// <summary>
        /// The pumpkin_6 methods match pumpkin_0's set one for one. They differ only in the fields
        /// used (_pumpkin_6, _pumpkin_6ghostTimerStates and _pumpkin_6ghostLightStates) and in the
        /// target name inside the log text.
        /// </summary>
        public void pumpkin_6_miniGame_active()
        {
            Log.Info("Sending event pumpkin_6 miniGame_active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }

        public void pumpkin_6_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 miniGame_active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        public void pumpkin_6_active_static()
        {
            Log.Info("Sending event pumpkin_6 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        public void pumpkin_6_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 active_static");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        public void pumpkin_6_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_6 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }

        /// <summary>
        /// Example: pumpkin_6_pumpkin_miniGame_Sync() logs "Sending event pumpkin_6
        /// pumpkin_miniGame" and then marshals the send onto Game. The event goes to _pumpkin_6,
        /// and _pumpkin_0 receives nothing.
        /// </summary>
        public void pumpkin_6_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 pumpkin_miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        public void pumpkin_6_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_6 miniGame_pumpkin");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }

        public void pumpkin_6_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 miniGame_pumpkin");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        public void pumpkin_6_active()
        {
            Log.Info("Sending event pumpkin_6 active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        public void pumpkin_6_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }

        public void pumpkin_6_miniGame()
        {
            Log.Info("Sending event pumpkin_6 miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }

        /// <summary>
        /// The default marshal value is true, so a caller that omits the argument always gets the
        /// logged, marshalled path for miniGame.
        /// </summary>
        public void pumpkin_6_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }

        public void pumpkin_6_dis()
        {
            Log.Info("Sending event pumpkin_6 dis");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void pumpkin_6_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6 dis");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The ghost timer events for pumpkin_6 go to _pumpkin_6ghostTimerStates and carry the same
        /// three names as the pumpkin_0 timer group: timer_on, timer_anim and timer_off.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_6ghostTimerStates timer_on");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }

        public void pumpkin_6ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostTimerStates timer_on");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }

        public void pumpkin_6ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_6ghostTimerStates timer_anim");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        public void pumpkin_6ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// timer_off through MarshalAsync builds its event inside the lambda, so the ParamEvent is
        /// created only when the lambda runs, not when this method is called.
        /// </summary>
        public void pumpkin_6ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_6ghostTimerStates timer_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }

        public void pumpkin_6ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostTimerStates timer_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_6ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// light_hide, light_show and light_off for pumpkin_6 target _pumpkin_6ghostLightStates.
        /// Each sends a fresh ParamEvent&lt;string&gt; carrying just the name.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_6ghostLightStates light_hide");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }

        public void pumpkin_6ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostLightStates light_hide");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }

        public void pumpkin_6ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_6ghostLightStates light_show");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }

        public void pumpkin_6ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostLightStates light_show");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }

        public void pumpkin_6ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_6ghostLightStates light_off");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }

        /// <summary>
        /// Example: pumpkin_6ghostLightStates_light_off_Sync(false) skips Log.Info and Marshal and
        /// sends "light_off" straight to _pumpkin_6ghostLightStates.StateMachine.
        /// </summary>
        public void pumpkin_6ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_6ghostLightStates light_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_6ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }

        /// <summary>
        /// The pumpkin_5 group applies the same pattern to _pumpkin_5, starting with
        /// miniGame_active, active_static and pumpkin_miniGame. Event names and log text follow the
        /// pumpkin_0 and pumpkin_6 groups exactly.
        /// </summary>
        public void pumpkin_5_miniGame_active()
        {
            Log.Info("Sending event pumpkin_5 miniGame_active");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }

        public void pumpkin_5_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame_active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }

        public void pumpkin_5_active_static()
        {
            Log.Info("Sending event pumpkin_5 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// As with the other targets, the unmarshalled branch reads _pumpkin_5 at call time. The
        /// log line is written only when marshal is true.
        /// </summary>
        public void pumpkin_5_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 active_static");
                ContextMarshaller.Marshal(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// pumpkin_miniGame for _pumpkin_5 always logs and always goes through MarshalAsync with
        /// Game as the context. Like the other plain variants, it has no flag to send the event
        /// directly.
        /// </summary>
        public void pumpkin_5_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_5 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_5.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }
    }
}
