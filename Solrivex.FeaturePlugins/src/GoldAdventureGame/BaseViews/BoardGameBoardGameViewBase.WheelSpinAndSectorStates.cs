/*
 * Forwards named string events from this view to the state machines of its child components:
 * _wheelController, _spinBtn, _spinParticles, the five fields _sector_0sectorController to
 * _sector_4sectorController, _roundIndicator, _timerStates, _reelsParticlesController, _fsTitle,
 * _winController and _templeAnim. Every event has a pair of methods. The plain method logs the
 * event and passes a delegate to ContextMarshaller.MarshalAsync with Game. The _Sync method passes
 * the same delegate to ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent
 * directly without logging. Each delegate reads its component field and builds a new
 * ParamEvent<string> only when it runs, so the field must be set by then.
 */
using Solrivex.Features;
using Solrivex.Common;
using Solrivex.Shared;
using Solrivex.Machines;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Each method name is the component field without its leading underscore, then an
        /// underscore, then the event string. Here _wheelController receives
        /// "wheelController_default", which is why the name repeats wheelController. Renaming an
        /// event means changing the string in the log text and in every SendEvent call of both
        /// methods, because nothing ties the method name to the string.
        /// </summary>
        public void wheelController_wheelController_default()
        {
            // The log line is written before the delegate is handed over. It records that the
            // event was requested, not that the state machine has taken it.
            Log.Info("Sending event wheelController wheelController_default");
            // The lambda captures this, not the current value of _wheelController. Whichever
            // instance the field holds when the delegate runs receives the event, and a null field
            // fails when the delegate runs rather than when it is built. Any value MarshalAsync
            // returns is not used, so the caller gets nothing to wait on or to check for failure.
            ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default")));
        }
        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal. Passing false sends the event on the caller's own stack, with
        /// no logging and no ContextMarshaller involved.
        /// </summary>
        public void wheelController_wheelController_default_Sync(bool marshal = true)
        {
            // Only this branch logs. The else branch sends the same event silently, so log traces
            // show no events sent with marshal set to false.
            if (marshal)
            {
                Log.Info("Sending event wheelController wheelController_default");
                // The delegate is identical to the plain method's. The only difference in this
                // code is that Marshal is called instead of MarshalAsync, so any difference in
                // timing comes from ContextMarshaller.
                ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default")));
            }
            else
            {
                // The direct path reads _wheelController at this moment. A null field, or an
                // exception thrown from SendEvent, reaches this caller instead of passing through
                // ContextMarshaller.
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default"));
            }
        }

        /// <summary>
        /// The spin button receives four distinct strings from this file: up, upStop, dis and
        /// disStop, each through its own pair of methods. None of these strings carries a component
        /// prefix, so the method name and the log text are the only places where spinBtn appears
        /// beside them.
        /// </summary>
        public void spinBtn_upStop()
        {
            Log.Info("Sending event spinBtn upStop");
            // The event sent is just "upStop". The log line "Sending event spinBtn upStop" adds
            // the component name, which the event itself does not carry.
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("upStop")));
        }
        /// <summary>
        /// Callers that omit the argument depend on the default of true. Changing that default
        /// would switch all of those calls to the direct, unlogged send.
        /// </summary>
        public void spinBtn_upStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn upStop");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("upStop")));
            }
            else
            {
                // Mixing the plain and _Sync methods for the same component gives no ordering
                // guarantee. Nothing in these methods orders a direct send here against a delegate
                // queued earlier through MarshalAsync, so the later call's event could arrive
                // first if that delegate has not yet run.
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("upStop"));
            }
        }

        /// <summary>
        /// disStop and upStop differ from dis and up only in the string sent. Which state the spin
        /// button ends up in is decided by its state machine's definition, not by anything in these
        /// methods.
        /// </summary>
        public void spinBtn_disStop()
        {
            Log.Info("Sending event spinBtn disStop");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("disStop")));
        }
        public void spinBtn_disStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn disStop");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("disStop")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("disStop"));
            }
        }

        /// <summary>
        /// "dis" is passed as the whole event string. Nothing here checks that the state machine
        /// accepts it, so a misspelled string would still compile and would only change what
        /// SendEvent receives.
        /// </summary>
        public void spinBtn_dis()
        {
            Log.Info("Sending event spinBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void spinBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn dis");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// "up" completes the set of four spin button events. As with the others, the plain method
        /// neither returns a value nor reports failure, so callers learn nothing about whether the
        /// state changed.
        /// </summary>
        public void spinBtn_up()
        {
            Log.Info("Sending event spinBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void spinBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn up");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// _spinParticles receives three strings: spinParticles_show, spinParticles_hide and
        /// spinParticles_empty. Each event is a new ParamEvent&lt;string&gt; built inside the
        /// delegate, so no event object is shared between calls, even when the same method is
        /// called twice in a row.
        /// </summary>
        public void spinParticles_spinParticles_show()
        {
            Log.Info("Sending event spinParticles spinParticles_show");
            ContextMarshaller.MarshalAsync(Game, () => _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_show")));
        }
        public void spinParticles_spinParticles_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinParticles spinParticles_show");
                ContextMarshaller.Marshal(Game, () => _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_show")));
            }
            else
            {
                _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_show"));
            }
        }

        /// <summary>
        /// spinParticles_hide is a separate event, not a toggle of spinParticles_show. Calling show
        /// twice sends two show events, and only the state machine decides what the second one
        /// does.
        /// </summary>
        public void spinParticles_spinParticles_hide()
        {
            Log.Info("Sending event spinParticles spinParticles_hide");
            ContextMarshaller.MarshalAsync(Game, () => _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_hide")));
        }
        public void spinParticles_spinParticles_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinParticles spinParticles_hide");
                ContextMarshaller.Marshal(Game, () => _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_hide")));
            }
            else
            {
                _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_hide"));
            }
        }

        /// <summary>
        /// spinParticles_empty is used as the name stands. It is a third, independent string for
        /// the same state machine, reached only through this pair of methods.
        /// </summary>
        public void spinParticles_spinParticles_empty()
        {
            Log.Info("Sending event spinParticles spinParticles_empty");
            ContextMarshaller.MarshalAsync(Game, () => _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_empty")));
        }
        public void spinParticles_spinParticles_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinParticles spinParticles_empty");
                ContextMarshaller.Marshal(Game, () => _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_empty")));
            }
            else
            {
                _spinParticles.StateMachine.SendEvent(new ParamEvent<string>("spinParticles_empty"));
            }
        }

        /// <summary>
        /// The five sector fields share the strings sectorController_win and
        /// sectorController_default, and only the target field differs. Each call therefore reaches
        /// exactly one sector. For example, returning all sectors to their default state takes five
        /// calls, from sector_0sectorController_sectorController_default through
        /// sector_4sectorController_sectorController_default.
        /// </summary>
        public void sector_4sectorController_sectorController_win()
        {
            // The log text names the field, for example "Sending event sector_4sectorController
            // sectorController_win". This is the only way to tell from the log which sector
            // received the shared event string.
            Log.Info("Sending event sector_4sectorController sectorController_win");
            ContextMarshaller.MarshalAsync(Game, () => _sector_4sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
        }
        public void sector_4sectorController_sectorController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_4sectorController sectorController_win");
                ContextMarshaller.Marshal(Game, () => _sector_4sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
            }
            else
            {
                _sector_4sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win"));
            }
        }

        public void sector_4sectorController_sectorController_default()
        {
            Log.Info("Sending event sector_4sectorController sectorController_default");
            ContextMarshaller.MarshalAsync(Game, () => _sector_4sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
        }
        public void sector_4sectorController_sectorController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_4sectorController sectorController_default");
                ContextMarshaller.Marshal(Game, () => _sector_4sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
            }
            else
            {
                _sector_4sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default"));
            }
        }

        /// <summary>
        /// This pair has the same shape as the sector_4 pair but targets _sector_3sectorController.
        /// When copying a block for another field, the field appears twice in each _Sync method and
        /// once in each plain method, and the log text names it once more in each. Any copy left
        /// unchanged keeps sending to the old sector.
        /// </summary>
        public void sector_3sectorController_sectorController_win()
        {
            Log.Info("Sending event sector_3sectorController sectorController_win");
            ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
        }
        public void sector_3sectorController_sectorController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_3sectorController sectorController_win");
                ContextMarshaller.Marshal(Game, () => _sector_3sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
            }
            else
            {
                _sector_3sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win"));
            }
        }

        public void sector_3sectorController_sectorController_default()
        {
            Log.Info("Sending event sector_3sectorController sectorController_default");
            ContextMarshaller.MarshalAsync(Game, () => _sector_3sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
        }
        public void sector_3sectorController_sectorController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_3sectorController sectorController_default");
                ContextMarshaller.Marshal(Game, () => _sector_3sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
            }
            else
            {
                _sector_3sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default"));
            }
        }

        /// <summary>
        /// _sector_2sectorController gets the win event through this pair. No method here takes a
        /// sector index, so choosing which numbered method to call is left entirely to the caller.
        /// </summary>
        public void sector_2sectorController_sectorController_win()
        {
            Log.Info("Sending event sector_2sectorController sectorController_win");
            ContextMarshaller.MarshalAsync(Game, () => _sector_2sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
        }
        public void sector_2sectorController_sectorController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_2sectorController sectorController_win");
                ContextMarshaller.Marshal(Game, () => _sector_2sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
            }
            else
            {
                _sector_2sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win"));
            }
        }

        public void sector_2sectorController_sectorController_default()
        {
            Log.Info("Sending event sector_2sectorController sectorController_default");
            ContextMarshaller.MarshalAsync(Game, () => _sector_2sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
        }
        public void sector_2sectorController_sectorController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_2sectorController sectorController_default");
                ContextMarshaller.Marshal(Game, () => _sector_2sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
            }
            else
            {
                _sector_2sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default"));
            }
        }

        /// <summary>
        /// _sector_1sectorController follows the same two-event pattern. Sending win to one sector
        /// does not send default to the others, because each method touches only its own field.
        /// </summary>
        public void sector_1sectorController_sectorController_win()
        {
            Log.Info("Sending event sector_1sectorController sectorController_win");
            ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
        }
        public void sector_1sectorController_sectorController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_1sectorController sectorController_win");
                ContextMarshaller.Marshal(Game, () => _sector_1sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
            }
            else
            {
                _sector_1sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win"));
            }
        }

        public void sector_1sectorController_sectorController_default()
        {
            Log.Info("Sending event sector_1sectorController sectorController_default");
            ContextMarshaller.MarshalAsync(Game, () => _sector_1sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
        }
        public void sector_1sectorController_sectorController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_1sectorController sectorController_default");
                ContextMarshaller.Marshal(Game, () => _sector_1sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
            }
            else
            {
                _sector_1sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default"));
            }
        }

        /// <summary>
        /// _sector_0sectorController is the lowest-numbered field. Together with sector_4 at the
        /// top, the methods cover indices 0 to 4, and no method reaches any other index.
        /// </summary>
        public void sector_0sectorController_sectorController_win()
        {
            Log.Info("Sending event sector_0sectorController sectorController_win");
            ContextMarshaller.MarshalAsync(Game, () => _sector_0sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
        }
        public void sector_0sectorController_sectorController_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorController sectorController_win");
                ContextMarshaller.Marshal(Game, () => _sector_0sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win")));
            }
            else
            {
                _sector_0sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_win"));
            }
        }

        public void sector_0sectorController_sectorController_default()
        {
            Log.Info("Sending event sector_0sectorController sectorController_default");
            ContextMarshaller.MarshalAsync(Game, () => _sector_0sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
        }
        public void sector_0sectorController_sectorController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorController sectorController_default");
                ContextMarshaller.Marshal(Game, () => _sector_0sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default")));
            }
            else
            {
                _sector_0sectorController.StateMachine.SendEvent(new ParamEvent<string>("sectorController_default"));
            }
        }

        /// <summary>
        /// _roundIndicator receives four strings, round_0 to round_3, from one field. The number is
        /// built into each method name, so roundIndicator_round_2 sends "round_2". Mapping a round
        /// number to a call is up to the caller, and a round outside 0 to 3 has no method to call.
        /// </summary>
        public void roundIndicator_round_2()
        {
            Log.Info("Sending event roundIndicator round_2");
            ContextMarshaller.MarshalAsync(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
        }
        public void roundIndicator_round_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundIndicator round_2");
                ContextMarshaller.Marshal(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
            }
            else
            {
                _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_2"));
            }
        }

        public void roundIndicator_round_3()
        {
            Log.Info("Sending event roundIndicator round_3");
            ContextMarshaller.MarshalAsync(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_3")));
        }
        public void roundIndicator_round_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundIndicator round_3");
                ContextMarshaller.Marshal(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_3")));
            }
            else
            {
                _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_3"));
            }
        }

        public void roundIndicator_round_1()
        {
            Log.Info("Sending event roundIndicator round_1");
            ContextMarshaller.MarshalAsync(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
        }
        public void roundIndicator_round_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundIndicator round_1");
                ContextMarshaller.Marshal(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
            }
            else
            {
                _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
            }
        }

        /// <summary>
        /// round_0 comes last in the file even though its number is the lowest. The order of
        /// methods here has no effect on behaviour; only which method is called matters.
        /// </summary>
        public void roundIndicator_round_0()
        {
            Log.Info("Sending event roundIndicator round_0");
            ContextMarshaller.MarshalAsync(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_0")));
        }
        public void roundIndicator_round_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundIndicator round_0");
                ContextMarshaller.Marshal(Game, () => _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_0")));
            }
            else
            {
                _roundIndicator.StateMachine.SendEvent(new ParamEvent<string>("round_0"));
            }
        }

        /// <summary>
        /// _timerStates receives three strings: last_day_timer, hide_timer and default_timer. Like
        /// the spin button and round events, these carry no component prefix, so the same string
        /// sent to another component's state machine would be a different event.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        /// <summary>
        /// hide_timer is sent as an event of its own. Switching back requires sending default_timer
        /// or last_day_timer, because no method here reverses it.
        /// </summary>
        public void timerStates_hide_timer()
        {
            Log.Info("Sending event timerStates hide_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }
        public void timerStates_hide_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hide_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }

        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// _reelsParticlesController receives reelsParticlesController_default,
        /// reelsParticlesController_anim and reelsParticlesController_empty. The full field name is
        /// both the prefix of each string and part of the log text.
        /// </summary>
        public void reelsParticlesController_reelsParticlesController_default()
        {
            Log.Info("Sending event reelsParticlesController reelsParticlesController_default");
            ContextMarshaller.MarshalAsync(Game, () => _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_default")));
        }
        public void reelsParticlesController_reelsParticlesController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reelsParticlesController reelsParticlesController_default");
                ContextMarshaller.Marshal(Game, () => _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_default")));
            }
            else
            {
                _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_default"));
            }
        }

        /// <summary>
        /// The anim event is queued, or sent directly, like any other. Nothing here waits for an
        /// animation, so code after this call runs without knowing whether the animation has
        /// started.
        /// </summary>
        public void reelsParticlesController_reelsParticlesController_anim()
        {
            Log.Info("Sending event reelsParticlesController reelsParticlesController_anim");
            ContextMarshaller.MarshalAsync(Game, () => _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_anim")));
        }
        public void reelsParticlesController_reelsParticlesController_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reelsParticlesController reelsParticlesController_anim");
                ContextMarshaller.Marshal(Game, () => _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_anim")));
            }
            else
            {
                _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_anim"));
            }
        }

        public void reelsParticlesController_reelsParticlesController_empty()
        {
            Log.Info("Sending event reelsParticlesController reelsParticlesController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_empty")));
        }
        public void reelsParticlesController_reelsParticlesController_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reelsParticlesController reelsParticlesController_empty");
                ContextMarshaller.Marshal(Game, () => _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_empty")));
            }
            else
            {
                _reelsParticlesController.StateMachine.SendEvent(new ParamEvent<string>("reelsParticlesController_empty"));
            }
        }

        /// <summary>
        /// _fsTitle has two strings, fsTitle_anim and fsTitle_default. Each call sends one of them
        /// and reads _fsTitle when the delegate runs.
        /// </summary>
        public void fsTitle_fsTitle_anim()
        {
            Log.Info("Sending event fsTitle fsTitle_anim");
            ContextMarshaller.MarshalAsync(Game, () => _fsTitle.StateMachine.SendEvent(new ParamEvent<string>("fsTitle_anim")));
        }
        public void fsTitle_fsTitle_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsTitle fsTitle_anim");
                ContextMarshaller.Marshal(Game, () => _fsTitle.StateMachine.SendEvent(new ParamEvent<string>("fsTitle_anim")));
            }
            else
            {
                _fsTitle.StateMachine.SendEvent(new ParamEvent<string>("fsTitle_anim"));
            }
        }

        public void fsTitle_fsTitle_default()
        {
            Log.Info("Sending event fsTitle fsTitle_default");
            ContextMarshaller.MarshalAsync(Game, () => _fsTitle.StateMachine.SendEvent(new ParamEvent<string>("fsTitle_default")));
        }
        public void fsTitle_fsTitle_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsTitle fsTitle_default");
                ContextMarshaller.Marshal(Game, () => _fsTitle.StateMachine.SendEvent(new ParamEvent<string>("fsTitle_default")));
            }
            else
            {
                _fsTitle.StateMachine.SendEvent(new ParamEvent<string>("fsTitle_default"));
            }
        }

        /// <summary>
        /// _winController receives one_booster and regular, which are two alternative strings for
        /// the same state machine. Choosing between them is the caller's decision, and no method
        /// here looks at any win data.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }
        public void winController_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// regular is sent as the whole event string. Its log line, "Sending event winController
        /// regular", is the only place where the component name appears next to it.
        /// </summary>
        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }
        public void winController_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// _templeAnim receives templeAnim_show and templeAnim_default. Calling show repeatedly
        /// sends repeated show events, and nothing here checks the current state first.
        /// </summary>
        public void templeAnim_templeAnim_show()
        {
            Log.Info("Sending event templeAnim templeAnim_show");
            ContextMarshaller.MarshalAsync(Game, () => _templeAnim.StateMachine.SendEvent(new ParamEvent<string>("templeAnim_show")));
        }
        public void templeAnim_templeAnim_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event templeAnim templeAnim_show");
                ContextMarshaller.Marshal(Game, () => _templeAnim.StateMachine.SendEvent(new ParamEvent<string>("templeAnim_show")));
            }
            else
            {
                _templeAnim.StateMachine.SendEvent(new ParamEvent<string>("templeAnim_show"));
            }
        }

        public void templeAnim_templeAnim_default()
        {
            Log.Info("Sending event templeAnim templeAnim_default");
            ContextMarshaller.MarshalAsync(Game, () => _templeAnim.StateMachine.SendEvent(new ParamEvent<string>("templeAnim_default")));
        }
        public void templeAnim_templeAnim_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event templeAnim templeAnim_default");
                ContextMarshaller.Marshal(Game, () => _templeAnim.StateMachine.SendEvent(new ParamEvent<string>("templeAnim_default")));
            }
            else
            {
                // The direct branch for templeAnim_default sends the same event as the other two
                // paths, just without a log line and without ContextMarshaller.
                _templeAnim.StateMachine.SendEvent(new ParamEvent<string>("templeAnim_default"));
            }
        }
    }
}
