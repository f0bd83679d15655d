/*
 * Turns named commands into string events for the state machines of five members of this view:
 * _modes, _tutorial, _bgSound, _animationsController and _tooltips. Each of the 34 events has two
 * senders. The plain one logs and hands a closure to ContextMarshaller.MarshalAsync with Game as
 * the target. The _Sync one either routes the same closure through ContextMarshaller.Marshal or,
 * when marshal is false, sends the event directly on the caller's thread. No sender checks or
 * keeps any state of its own, so the order and validity of events is left to the receiving state
 * machines.
 */
using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;


namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget sender of "hide" to the _modes machine. Unlike most events below, this
        /// string carries no field-name prefix: the method is named Modes_hide, but the payload is
        /// just "hide".
        /// </summary>
        public void Modes_hide()
        {
            // The log entry is written on the caller's side before the hand-off, so seeing it in
            // the log shows that the send was requested, not that the state machine has handled
            // it.
            Log.Info("Sending event Modes hide", null);
            // The lambda captures this rather than the current _modes value, so the field is read
            // when the marshalled closure runs. If _modes is reassigned or still null at that
            // moment, the new value is used, or a NullReferenceException is thrown inside the
            // closure rather than here.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// The marshal flag chooses between two paths. With true, the closure goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With false, the event is sent
        /// immediately on the calling thread, so only pass false when the caller already runs where
        /// _modes.StateMachine may be touched.
        /// </summary>
        public void Modes_hide_Sync(bool marshal=true)
        {
            // Only the marshalled branch logs. A direct send with marshal set to false leaves no
            // "Sending event" line, which matters when tracing event order from the log.
            if (marshal)
            {
                Log.Info("Sending event Modes hide", null);
                // This is the only difference from Modes_hide: Marshal replaces MarshalAsync. The
                // event string, the target machine and the log text are identical, so both senders
                // deliver the same event.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// Counterpart of Modes_hide that sends "show" to the same _modes machine. Nothing here
        /// tracks whether the modes are currently shown, so repeated show or hide calls are all
        /// forwarded unchanged.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// Same three-way behaviour as Modes_hide_Sync. For example, Modes_show_Sync(false) calls
        /// _modes.StateMachine.SendEvent with "show" at once and returns, without logging and
        /// without touching Game.
        /// </summary>
        public void Modes_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show", null);
                // A fresh ParamEvent<string> is built per call inside the closure, so no event
                // object is shared between calls or between the two sender variants.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }


        /// <summary>
        /// The tutorial senders follow the naming rule method = field + "_" + event string, so
        /// tutorial_tutorial_5_end sends "tutorial_5_end" to _tutorial. Renaming a method does not
        /// change the event; only the string literal does.
        /// </summary>
        public void tutorial_tutorial_5_end()
        {
            Log.Info("Sending event tutorial tutorial_5_end", null);
            // MarshalAsync's result is not used and the method returns void, so a caller cannot
            // wait for or observe the completion of this send.
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
        }
        /// <summary>
        /// The marshalled path logs and sends through Marshal. The direct path sends
        /// "tutorial_5_end" on the current thread. The event string is repeated in all three
        /// statements, so a rename must touch each of them.
        /// </summary>
        public void tutorial_tutorial_5_end_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_5_end", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
        }

        /// <summary>
        /// Starts step 5 on the _tutorial machine. The matching end event comes from
        /// tutorial_tutorial_5_end above; nothing in this class enforces that start precedes end.
        /// </summary>
        public void tutorial_tutorial_5()
        {
            Log.Info("Sending event tutorial tutorial_5", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
        }
        /// <summary>
        /// Sync form of tutorial_tutorial_5. As with every _Sync sender, marshal defaults to true,
        /// so a bare call goes through ContextMarshaller.Marshal.
        /// </summary>
        public void tutorial_tutorial_5_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_5", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
        }

        /// <summary>
        /// Sends "tutorial_4". Of the numbered steps, only 0, 2, 5, 11 and 12 have _end senders in
        /// this class; steps 1, 3 and 4 do not.
        /// </summary>
        public void tutorial_tutorial_4()
        {
            Log.Info("Sending event tutorial tutorial_4", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
        }
        /// <summary>
        /// Mixing this direct path with earlier MarshalAsync calls carries no ordering guarantee
        /// from this code. A marshal=false send is not queued behind async sends already handed
        /// off.
        /// </summary>
        public void tutorial_tutorial_4_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_4", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
        }

        /// <summary>
        /// Sends "tutorial_12". Step numbers are just part of the string, and the steps in this
        /// file run 0 to 5, then 11 and 12.
        /// </summary>
        public void tutorial_tutorial_12()
        {
            Log.Info("Sending event tutorial tutorial_12", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_12")));
        }
        /// <summary>
        /// Sync sender for "tutorial_12". It has the same direct-path rule: marshal=false is only
        /// for callers already on the context that owns _tutorial.
        /// </summary>
        public void tutorial_tutorial_12_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_12", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_12")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_12"));
        }

        /// <summary>
        /// Sends "tutorial_1" to _tutorial through MarshalAsync; there is no tutorial_1_end
        /// counterpart here.
        /// </summary>
        public void tutorial_tutorial_1()
        {
            Log.Info("Sending event tutorial tutorial_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
        }
        /// <summary>
        /// Sync sender for "tutorial_1". With marshal=true it logs first, then calls
        /// ContextMarshaller.Marshal with Game and the closure.
        /// </summary>
        public void tutorial_tutorial_1_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
        }

        /// <summary>
        /// Sends "tutorial_0". Its end event is produced by tutorial_tutorial_0_end further down.
        /// </summary>
        public void tutorial_tutorial_0()
        {
            Log.Info("Sending event tutorial tutorial_0", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
        }
        /// <summary>
        /// Sync sender for "tutorial_0". If _tutorial is null, the direct branch throws
        /// NullReferenceException in the caller, while the marshalled branch raises it inside the
        /// closure.
        /// </summary>
        public void tutorial_tutorial_0_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_0", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
        }

        /// <summary>
        /// Sends "tutorial_3" to _tutorial through the asynchronous hand-off.
        /// </summary>
        public void tutorial_tutorial_3()
        {
            Log.Info("Sending event tutorial tutorial_3", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
        }
        /// <summary>
        /// Sync sender for "tutorial_3", following the same log-then-Marshal or silent direct-send
        /// split.
        /// </summary>
        public void tutorial_tutorial_3_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_3", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
        }

        /// <summary>
        /// Sends "tutorial_2". The matching "tutorial_2_end" comes from tutorial_tutorial_2_end.
        /// </summary>
        public void tutorial_tutorial_2()
        {
            Log.Info("Sending event tutorial tutorial_2", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        }
        /// <summary>
        /// Sync sender for "tutorial_2".
        /// </summary>
        public void tutorial_tutorial_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
        }

        /// <summary>
        /// Sends "tutorial_11". Its end event is produced by tutorial_tutorial_11_end.
        /// </summary>
        public void tutorial_tutorial_11()
        {
            Log.Info("Sending event tutorial tutorial_11", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_11")));
        }
        /// <summary>
        /// Sync sender for "tutorial_11".
        /// </summary>
        public void tutorial_tutorial_11_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_11", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_11")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_11"));
        }

        /// <summary>
        /// Sends "tutorial_0_end". No check is made that "tutorial_0" was sent first; the state
        /// machine alone decides what an out-of-order end does.
        /// </summary>
        public void tutorial_tutorial_0_end()
        {
            Log.Info("Sending event tutorial tutorial_0_end", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
        }
        /// <summary>
        /// Sync sender for "tutorial_0_end".
        /// </summary>
        public void tutorial_tutorial_0_end_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_0_end", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
        }

        /// <summary>
        /// Sends "tutorial_2_end" through MarshalAsync.
        /// </summary>
        public void tutorial_tutorial_2_end()
        {
            Log.Info("Sending event tutorial tutorial_2_end", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
        }
        /// <summary>
        /// Sync sender for "tutorial_2_end".
        /// </summary>
        public void tutorial_tutorial_2_end_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2_end", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
        }

        /// <summary>
        /// Sends "tutorial_11_end" through MarshalAsync.
        /// </summary>
        public void tutorial_tutorial_11_end()
        {
            Log.Info("Sending event tutorial tutorial_11_end", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_11_end")));
        }
        /// <summary>
        /// Sync sender for "tutorial_11_end".
        /// </summary>
        public void tutorial_tutorial_11_end_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_11_end", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_11_end")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_11_end"));
        }

        /// <summary>
        /// Sends "tutorial_12_end" through MarshalAsync.
        /// </summary>
        public void tutorial_tutorial_12_end()
        {
            Log.Info("Sending event tutorial tutorial_12_end", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_12_end")));
        }
        /// <summary>
        /// Sync sender for "tutorial_12_end".
        /// </summary>
        public void tutorial_tutorial_12_end_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_12_end", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_12_end")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_12_end"));
        }

        /// <summary>
        /// Sends "tutorial_empty", the only tutorial event here without a step number. It is built
        /// and routed exactly like the numbered ones.
        /// </summary>
        public void tutorial_tutorial_empty()
        {
            Log.Info("Sending event tutorial tutorial_empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        }
        /// <summary>
        /// Sync sender for "tutorial_empty".
        /// </summary>
        public void tutorial_tutorial_empty_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_empty", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
            }
            else _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
        }

        /// <summary>
        /// The _bgSound machine has two events here, stop and play. Both carry the "bgSound_"
        /// prefix, so this method sends "bgSound_stop".
        /// </summary>
        public void bgSound_bgSound_stop()
        {
            Log.Info("Sending event bgSound bgSound_stop", null);
            ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop")));
        }
        /// <summary>
        /// Sync sender for "bgSound_stop". Repeated stops are all forwarded, because nothing here
        /// remembers whether sound is playing.
        /// </summary>
        public void bgSound_bgSound_stop_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgSound bgSound_stop", null);
                ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop")));
            }
            else _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop"));
        }

        /// <summary>
        /// Sends "bgSound_play" to _bgSound through MarshalAsync.
        /// </summary>
        public void bgSound_bgSound_play()
        {
            Log.Info("Sending event bgSound bgSound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play")));
        }
        /// <summary>
        /// Sync sender for "bgSound_play".
        /// </summary>
        public void bgSound_bgSound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event bgSound bgSound_play", null);
                ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play")));
            }
            else _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play"));
        }

        /// <summary>
        /// The _animationsController machine receives 13 events from this class. There is "deal",
        /// "deal_second", "deal_third" and "deal_fourth", each with a _win and a _lose variant,
        /// plus "default", each prefixed with "animationsController_". This one sends the
        /// third-deal win variant.
        /// </summary>
        public void animationsController_animationsController_deal_third_win()
        {
            Log.Info("Sending event animationsController animationsController_deal_third_win", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third_win")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_third_win".
        /// </summary>
        public void animationsController_animationsController_deal_third_win_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_third_win", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third_win")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third_win"));
        }

        /// <summary>
        /// Sends "animationsController_deal_fourth". No win or lose outcome is chosen here; the
        /// caller decides which of the three fourth-deal senders to invoke.
        /// </summary>
        public void animationsController_animationsController_deal_fourth()
        {
            Log.Info("Sending event animationsController animationsController_deal_fourth", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_fourth".
        /// </summary>
        public void animationsController_animationsController_deal_fourth_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_fourth", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth"));
        }

        /// <summary>
        /// Sends "animationsController_deal_fourth_lose".
        /// </summary>
        public void animationsController_animationsController_deal_fourth_lose()
        {
            Log.Info("Sending event animationsController animationsController_deal_fourth_lose", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth_lose")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_fourth_lose".
        /// </summary>
        public void animationsController_animationsController_deal_fourth_lose_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_fourth_lose", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth_lose")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth_lose"));
        }

        /// <summary>
        /// Sends the first-deal event "animationsController_deal". Its outcome variants are the
        /// _deal_win and _deal_lose senders further down.
        /// </summary>
        public void animationsController_animationsController_deal()
        {
            Log.Info("Sending event animationsController animationsController_deal", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal".
        /// </summary>
        public void animationsController_animationsController_deal_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal"));
        }

        /// <summary>
        /// Sends "animationsController_deal_third".
        /// </summary>
        public void animationsController_animationsController_deal_third()
        {
            Log.Info("Sending event animationsController animationsController_deal_third", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_third".
        /// </summary>
        public void animationsController_animationsController_deal_third_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_third", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third"));
        }

        /// <summary>
        /// Sends "animationsController_deal_third_lose".
        /// </summary>
        public void animationsController_animationsController_deal_third_lose()
        {
            Log.Info("Sending event animationsController animationsController_deal_third_lose", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third_lose")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_third_lose".
        /// </summary>
        public void animationsController_animationsController_deal_third_lose_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_third_lose", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third_lose")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_third_lose"));
        }

        /// <summary>
        /// Sends "animationsController_deal_second_win".
        /// </summary>
        public void animationsController_animationsController_deal_second_win()
        {
            Log.Info("Sending event animationsController animationsController_deal_second_win", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second_win")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_second_win".
        /// </summary>
        public void animationsController_animationsController_deal_second_win_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_second_win", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second_win")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second_win"));
        }

        /// <summary>
        /// Sends "animationsController_deal_win", the outcome variant of the first deal.
        /// </summary>
        public void animationsController_animationsController_deal_win()
        {
            Log.Info("Sending event animationsController animationsController_deal_win", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_win")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_win".
        /// </summary>
        public void animationsController_animationsController_deal_win_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_win", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_win")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_win"));
        }

        /// <summary>
        /// Sends "animationsController_deal_fourth_win".
        /// </summary>
        public void animationsController_animationsController_deal_fourth_win()
        {
            Log.Info("Sending event animationsController animationsController_deal_fourth_win", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth_win")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_fourth_win".
        /// </summary>
        public void animationsController_animationsController_deal_fourth_win_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_fourth_win", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth_win")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_fourth_win"));
        }

        /// <summary>
        /// Sends "animationsController_deal_lose".
        /// </summary>
        public void animationsController_animationsController_deal_lose()
        {
            Log.Info("Sending event animationsController animationsController_deal_lose", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_lose")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_lose".
        /// </summary>
        public void animationsController_animationsController_deal_lose_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_lose", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_lose")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_lose"));
        }

        /// <summary>
        /// Sends "animationsController_deal_second".
        /// </summary>
        public void animationsController_animationsController_deal_second()
        {
            Log.Info("Sending event animationsController animationsController_deal_second", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_second".
        /// </summary>
        public void animationsController_animationsController_deal_second_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_second", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second"));
        }

        /// <summary>
        /// Sends "animationsController_deal_second_lose".
        /// </summary>
        public void animationsController_animationsController_deal_second_lose()
        {
            Log.Info("Sending event animationsController animationsController_deal_second_lose", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second_lose")));
        }
        /// <summary>
        /// Sync sender for "animationsController_deal_second_lose".
        /// </summary>
        public void animationsController_animationsController_deal_second_lose_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_deal_second_lose", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second_lose")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_deal_second_lose"));
        }

        /// <summary>
        /// Sends "animationsController_default", the only animations event here that is not part of
        /// the deal sequence.
        /// </summary>
        public void animationsController_animationsController_default()
        {
            Log.Info("Sending event animationsController animationsController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_default")));
        }
        /// <summary>
        /// Sync sender for "animationsController_default".
        /// </summary>
        public void animationsController_animationsController_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event animationsController animationsController_default", null);
                ContextMarshaller.Marshal(Game, () => _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_default")));
            }
            else _animationsController.StateMachine.SendEvent(new ParamEvent<string>("animationsController_default"));
        }

        /// <summary>
        /// The _tooltips machine gets three events from this class: playerStack, earnSpades and
        /// houseStack. This one sends "tooltips_playerStack".
        /// </summary>
        public void tooltips_tooltips_playerStack()
        {
            Log.Info("Sending event tooltips tooltips_playerStack", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_playerStack")));
        }
        /// <summary>
        /// Sync sender for "tooltips_playerStack".
        /// </summary>
        public void tooltips_tooltips_playerStack_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_playerStack", null);
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_playerStack")));
            }
            else _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_playerStack"));
        }

        /// <summary>
        /// Sends "tooltips_earnSpades" to _tooltips through MarshalAsync.
        /// </summary>
        public void tooltips_tooltips_earnSpades()
        {
            Log.Info("Sending event tooltips tooltips_earnSpades", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_earnSpades")));
        }
        /// <summary>
        /// Sync sender for "tooltips_earnSpades".
        /// </summary>
        public void tooltips_tooltips_earnSpades_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_earnSpades", null);
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_earnSpades")));
            }
            else _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_earnSpades"));
        }

        /// <summary>
        /// Sends "tooltips_houseStack", the last of the three tooltip events.
        /// </summary>
        public void tooltips_tooltips_houseStack()
        {
            Log.Info("Sending event tooltips tooltips_houseStack", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_houseStack")));
        }
        /// <summary>
        /// Sync sender for "tooltips_houseStack". Like every _Sync method in this file, it logs
        /// only on the marshalled branch.
        /// </summary>
        public void tooltips_tooltips_houseStack_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_houseStack", null);
                ContextMarshaller.Marshal(Game, () => _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_houseStack")));
            }
            else _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_houseStack"));
        }
    }
}
