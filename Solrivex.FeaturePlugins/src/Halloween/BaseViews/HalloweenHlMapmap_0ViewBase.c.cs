/*
 * Sends fixed string events to the state machines held in this view's fields: the challenge timer,
 * the challenge indicator, the chip type, and two pumpkins, each with a ghost timer and a ghost
 * light. Most events have a pair of methods. The plain method logs, then passes the send to
 * ContextMarshaller.MarshalAsync with Game and ignores whatever that call returns. The _Sync
 * method logs and goes through ContextMarshaller.Marshal, or, when marshal is false, sends
 * directly without logging. Every send builds a new ParamEvent<string> whose payload is the event
 * name as a literal, and the lambdas read the target field only when they run.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_0ViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget sender for default_timer on _challengeTimerStates. The MarshalAsync call
        /// is used as a statement, so nothing is awaited here and any task or value it returns is
        /// dropped; the method returns as soon as ContextMarshaller has been handed the lambda.
        /// </summary>
        public void challengeTimerStates_default_timer()
        {
            // The log entry is written on the caller's side before any marshalling, so it records
            // the request and not its delivery. The text matches the one in the _Sync method, so
            // the log alone cannot show which of the two paths sent the event.
            Log.Info("Sending event challengeTimerStates default_timer");
            // The lambda captures this, not the state machine, so _challengeTimerStates is read
            // when the lambda runs. If the field is replaced in between, the newer object gets the
            // event. If it is null at that moment, the NullReferenceException is raised inside the
            // marshalled work, not in this method.
            ContextMarshaller.MarshalAsync(
                Game,
                () => _challengeTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("default_timer")));
        }

        /// <summary>
        /// Because marshal defaults to true, a call with no argument takes the logged path through
        /// ContextMarshaller.Marshal with Game. Passing false uses the direct branch instead.
        /// </summary>
        public void challengeTimerStates_default_timer_Sync(bool marshal = true)
        {
            // When marshal is false, neither Game nor ContextMarshaller takes part, so whether the
            // calling context is the right one to drive the state machine is left entirely to the
            // caller.
            if (marshal)
            {
                Log.Info("Sending event challengeTimerStates default_timer");
                ContextMarshaller.Marshal(
                    Game,
                    () => _challengeTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("default_timer")));
            }
            else
            {
                // This direct send leaves no log entry, unlike both marshalled paths. It also
                // reads the field immediately rather than inside a lambda, so a null
                // _challengeTimerStates throws here in the caller's own stack.
                _challengeTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// This is the first of three events for _indicatorChallenge: hide, static and show. The
        /// caller picks the event by choosing the method, and the payload is a fixed literal, so
        /// there is no input to validate and no invalid value can be passed in.
        /// </summary>
        public void indicatorChallenge_hide()
        {
            Log.Info("Sending event indicatorChallenge hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _indicatorChallenge.StateMachine.SendEvent(
                    new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Same shape as challengeTimerStates_default_timer_Sync, but aimed at _indicatorChallenge.
        /// The default of true means callers that pass no argument keep the logged, marshalled
        /// behaviour.
        /// </summary>
        public void indicatorChallenge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorChallenge hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => _indicatorChallenge.StateMachine.SendEvent(
                        new ParamEvent<string>("hide")));
            }
            else
            {
                // Nothing here checks the indicator's current state before sending. Calling hide
                // twice delivers two hide events, and what that does is up to the state machine.
                _indicatorChallenge.StateMachine.SendEvent(
                    new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// static goes to the same _indicatorChallenge as hide and show, so the order in which they
        /// arrive decides the result. Two calls in a row reach MarshalAsync in call order; any
        /// ordering after that is up to ContextMarshaller.
        /// </summary>
        public void indicatorChallenge_static()
        {
            Log.Info("Sending event indicatorChallenge static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _indicatorChallenge.StateMachine.SendEvent(
                    new ParamEvent<string>("static")));
        }

        /// <summary>
        /// If this is mixed with indicatorChallenge_static, the log order shows the order of the
        /// calls, not the order of delivery, because both methods log before handing off the send.
        /// </summary>
        public void indicatorChallenge_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorChallenge static");
                ContextMarshaller.Marshal(
                    Game,
                    () => _indicatorChallenge.StateMachine.SendEvent(
                        new ParamEvent<string>("static")));
            }
            else
            {
                _indicatorChallenge.StateMachine.SendEvent(
                    new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// show completes the trio for _indicatorChallenge. The ParamEvent is created inside the
        /// lambda, so each delivery gets its own event object and no two calls share one.
        /// </summary>
        public void indicatorChallenge_show()
        {
            Log.Info("Sending event indicatorChallenge show");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _indicatorChallenge.StateMachine.SendEvent(
                    new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal set to false, the log line is skipped along with the marshalling. This
        /// matters when tracing an indicator change that has no matching "Sending event" entry.
        /// </summary>
        public void indicatorChallenge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorChallenge show");
                ContextMarshaller.Marshal(
                    Game,
                    () => _indicatorChallenge.StateMachine.SendEvent(
                        new ParamEvent<string>("show")));
            }
            else
            {
                _indicatorChallenge.StateMachine.SendEvent(
                    new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// _chip_type receives one event per chip value, CHIP_1 to CHIP_5, each from its own pair
        /// of methods. The value is fixed by the method name and its literal rather than passed as
        /// an argument, so no out-of-range chip number can reach the state machine from here.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// The marshalled and direct branches build the same CHIP_3 event. They differ only in
        /// logging and in which context calls SendEvent.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(
                        new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// The chip methods appear in the order 3, 2, 5, 4, 1. Their position in the class has no
        /// effect; the value delivered depends only on the literal.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_2")));
        }

        /// <summary>
        /// The marshal flag works as it does for the other chip values. A caller that switches
        /// chips in a loop with false gets direct, unlogged sends in loop order.
        /// </summary>
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(
                        new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Example: calling chip_type_CHIP_2 and then chip_type_CHIP_5 writes two log lines and
        /// makes two MarshalAsync calls. They send CHIP_2 and then CHIP_5 to whatever object
        /// _chip_type holds when each lambda runs.
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(
                        new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Apart from the literal, this is identical to the other chip senders. A typo in the
        /// string would still compile and would send an event name the chip state machine does not
        /// share with its siblings.
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(
                        new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// CHIP_1 gets its own method like every other chip value. There is no shared helper that
        /// maps a number to a literal, so a chip number and its event string can only drift apart
        /// through an edit to a single method pair.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _chip_type.StateMachine.SendEvent(
                        new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(
                    new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// pumpkin_4 takes seven events here: miniGame_active, active_static, pumpkin_miniGame,
        /// miniGame_pumpkin, active, miniGame and dis. pumpkin_5 has methods for the same seven
        /// names, and a change to one set is not carried over to the other.
        /// </summary>
        public void pumpkin_4_miniGame_active()
        {
            Log.Info("Sending event pumpkin_4 miniGame_active");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_active")));
        }

        /// <summary>
        /// This differs from pumpkin_5_miniGame_active_Sync only in the field it reads, _pumpkin_4
        /// against _pumpkin_5. The payload strings are the same.
        /// </summary>
        public void pumpkin_4_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 miniGame_active");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_active"));
            }
        }

        /// <summary>
        /// active_static and active are separate literals sent to the same _pumpkin_4 state
        /// machine. Calling one does not also send the other.
        /// </summary>
        public void pumpkin_4_active_static()
        {
            Log.Info("Sending event pumpkin_4 active_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("active_static")));
        }

        public void pumpkin_4_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 active_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// pumpkin_miniGame and miniGame_pumpkin differ only in word order. Calling the wrong
        /// method of the two sends the other event, and nothing here would catch the mix-up.
        /// </summary>
        public void pumpkin_4_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_4 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("pumpkin_miniGame")));
        }

        public void pumpkin_4_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 pumpkin_miniGame");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        /// <summary>
        /// Like every sender for _pumpkin_4, this reads the field when the lambda runs. A pumpkin
        /// swapped into _pumpkin_4 between the call and its execution receives this event instead
        /// of the old one.
        /// </summary>
        public void pumpkin_4_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_4 miniGame_pumpkin");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_pumpkin")));
        }

        public void pumpkin_4_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 miniGame_pumpkin");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// active is the shortest name in the _pumpkin_4 set. It is delivered as this literal and
        /// has no link to active_static or miniGame_active beyond sharing the same target.
        /// </summary>
        public void pumpkin_4_active()
        {
            Log.Info("Sending event pumpkin_4 active");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("active")));
        }

        public void pumpkin_4_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 active");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// miniGame is its own event, separate from miniGame_active and miniGame_pumpkin. The three
        /// reach the state machine as three different payloads.
        /// </summary>
        public void pumpkin_4_miniGame()
        {
            Log.Info("Sending event pumpkin_4 miniGame");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame")));
        }

        public void pumpkin_4_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 miniGame");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// dis is sent exactly as written. No method in this file turns a longer name into it.
        /// </summary>
        public void pumpkin_4_dis()
        {
            Log.Info("Sending event pumpkin_4 dis");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("dis")));
        }

        public void pumpkin_4_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4 dis");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4.StateMachine.SendEvent(
                        new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_4.StateMachine.SendEvent(
                    new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// _pumpkin_4ghostTimerStates is a different field from _pumpkin_4, so timer events do not
        /// reach the pumpkin's own state machine. A caller that needs both to change must call into
        /// each, and the two sends are marshalled independently.
        /// </summary>
        public void pumpkin_4ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_4ghostTimerStates timer_on");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_on")));
        }

        public void pumpkin_4ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostTimerStates timer_on");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_on"));
            }
        }

        /// <summary>
        /// timer_anim belongs to the same timer state machine as timer_on and timer_off. Sending it
        /// through the asynchronous path means the log shows the request before the timer machine
        /// sees it.
        /// </summary>
        public void pumpkin_4ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_anim")));
        }

        public void pumpkin_4ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// timer_off uses the same send pattern as the other timer events. Repeated calls each
        /// deliver a new event, and nothing here removes duplicates.
        /// </summary>
        public void pumpkin_4ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_4ghostTimerStates timer_off");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_off")));
        }

        public void pumpkin_4ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostTimerStates timer_off");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_4ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// The ghost light state machine for pumpkin_4 is held apart from its ghost timer, so
        /// light_hide changes only the light target, even when both are triggered together.
        /// </summary>
        public void pumpkin_4ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_4ghostLightStates light_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_hide")));
        }

        public void pumpkin_4ghostLightStates_light_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostLightStates light_hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                        new ParamEvent<string>("light_hide")));
            }
            else
            {
                _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_hide"));
            }
        }

        /// <summary>
        /// light_show goes to _pumpkin_4ghostLightStates. With the async form, a later light_hide
        /// call made from the same caller reaches MarshalAsync afterwards, in call order.
        /// </summary>
        public void pumpkin_4ghostLightStates_light_show()
        {
            Log.Info("Sending event pumpkin_4ghostLightStates light_show");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_show")));
        }

        public void pumpkin_4ghostLightStates_light_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostLightStates light_show");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                        new ParamEvent<string>("light_show")));
            }
            else
            {
                _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_show"));
            }
        }

        /// <summary>
        /// light_off is a separate literal from light_hide. The state machine receives whichever
        /// method was called, with no translation between them.
        /// </summary>
        public void pumpkin_4ghostLightStates_light_off()
        {
            Log.Info("Sending event pumpkin_4ghostLightStates light_off");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_off")));
        }

        public void pumpkin_4ghostLightStates_light_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_4ghostLightStates light_off");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                        new ParamEvent<string>("light_off")));
            }
            else
            {
                _pumpkin_4ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_off"));
            }
        }

        /// <summary>
        /// This starts the pumpkin_5 copy of the seven pumpkin events. Each method here reads
        /// _pumpkin_5 instead of _pumpkin_4, so a caller that targets the wrong pumpkin gets no
        /// error, only the event sent to the other field.
        /// </summary>
        public void pumpkin_5_miniGame_active()
        {
            Log.Info("Sending event pumpkin_5 miniGame_active");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_active")));
        }

        public void pumpkin_5_miniGame_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame_active");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("miniGame_active")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_active"));
            }
        }

        public void pumpkin_5_active_static()
        {
            Log.Info("Sending event pumpkin_5 active_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("active_static")));
        }

        public void pumpkin_5_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 active_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("active_static")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// This is the same pumpkin_miniGame literal used for pumpkin_4. Only the target field
        /// tells the two apart in the log line, which names pumpkin_5.
        /// </summary>
        public void pumpkin_5_pumpkin_miniGame()
        {
            Log.Info("Sending event pumpkin_5 pumpkin_miniGame");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("pumpkin_miniGame")));
        }

        public void pumpkin_5_pumpkin_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 pumpkin_miniGame");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("pumpkin_miniGame")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("pumpkin_miniGame"));
            }
        }

        public void pumpkin_5_miniGame_pumpkin()
        {
            Log.Info("Sending event pumpkin_5 miniGame_pumpkin");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_pumpkin")));
        }

        public void pumpkin_5_miniGame_pumpkin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame_pumpkin");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("miniGame_pumpkin")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame_pumpkin"));
            }
        }

        /// <summary>
        /// active for pumpkin_5 follows the same pattern as for pumpkin_4. A caller that wants both
        /// pumpkins active must make two separate calls, which are marshalled independently.
        /// </summary>
        public void pumpkin_5_active()
        {
            Log.Info("Sending event pumpkin_5 active");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("active")));
        }

        public void pumpkin_5_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 active");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("active")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("active"));
            }
        }

        public void pumpkin_5_miniGame()
        {
            Log.Info("Sending event pumpkin_5 miniGame");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame")));
        }

        public void pumpkin_5_miniGame_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 miniGame");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("miniGame")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("miniGame"));
            }
        }

        /// <summary>
        /// dis for pumpkin_5. The log text names the target and the event, which is how the two
        /// pumpkins' identical event names can be told apart when reading the log.
        /// </summary>
        public void pumpkin_5_dis()
        {
            Log.Info("Sending event pumpkin_5 dis");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("dis")));
        }

        public void pumpkin_5_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5 dis");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5.StateMachine.SendEvent(
                        new ParamEvent<string>("dis")));
            }
            else
            {
                _pumpkin_5.StateMachine.SendEvent(
                    new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The ghost timer for pumpkin_5 is its own field. Its timer_on is independent of
        /// pumpkin_4's timer, and the two can be driven in any order.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_on()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_on");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_on")));
        }

        public void pumpkin_5ghostTimerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_on");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("timer_on")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_on"));
            }
        }

        public void pumpkin_5ghostTimerStates_timer_anim()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_anim")));
        }

        public void pumpkin_5ghostTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// timer_off for pumpkin_5's ghost timer. Like every _Sync sender, its counterpart only
        /// skips the log and the marshalling when marshal is false; it builds the same payload.
        /// </summary>
        public void pumpkin_5ghostTimerStates_timer_off()
        {
            Log.Info("Sending event pumpkin_5ghostTimerStates timer_off");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_off")));
        }

        public void pumpkin_5ghostTimerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pumpkin_5ghostTimerStates timer_off");
                ContextMarshaller.Marshal(
                    Game,
                    () => _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("timer_off")));
            }
            else
            {
                _pumpkin_5ghostTimerStates.StateMachine.SendEvent(
                    new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// This targets _pumpkin_5ghostLightStates, the light field for pumpkin_5. It is separate
        /// from _pumpkin_5ghostTimerStates, so light events and timer events reach different state
        /// machines.
        /// </summary>
        public void pumpkin_5ghostLightStates_light_hide()
        {
            Log.Info("Sending event pumpkin_5ghostLightStates light_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _pumpkin_5ghostLightStates.StateMachine.SendEvent(
                    new ParamEvent<string>("light_hide")));
        }
    }
}
