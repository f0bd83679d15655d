/*
 * Gives callers one named method per state-machine event for four child state machines held in
 * _modes, _soundsStates, _tutorial and _panelDiceCollect, so callers never build event objects or
 * choose a route themselves. Each method wraps a fixed event string in a
 * Pulse.Events.ParamEvent<string> and passes it to the target's StateMachine.SendEvent. The plain
 * methods log the event and hand the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * methods either log and route through ContextMarshaller.Marshal with Game or, when marshal is
 * false, call SendEvent directly on the calling thread without logging. Event names exist only as
 * string literals, so the compiler cannot catch a misspelled one.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    using System;
    using Pulse;
    using Pulse.Scene;
    
    public partial class DiceMainPageViewBase : Node
    {
        /// <summary>
        /// Sends modes_static to the _modes state machine through the Game marshaller. The log line
        /// is written on the calling thread before the delegate is handed over, so it is already in
        /// the log even if MarshalAsync throws or the send runs later. The method neither awaits
        /// nor keeps anything MarshalAsync returns, so the caller learns nothing about whether the
        /// event was handled.
        /// </summary>
        public void Modes_modes_static()
        {
            // The null argument picks the Log.Info overload that takes a message and an
            // exception. The text after "Sending event" is the target name and the event string,
            // kept identical to what is sent so log lines can be matched to state changes.
            Log.Info("Sending event Modes modes_static", null);
            // The lambda reads the _modes field and builds the event only when the marshaller runs
            // it, not when this method is called. If _modes were replaced in between, the
            // replacement would receive the event, and a null _modes would throw wherever the
            // marshaller runs the delegate.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_static")));
        }

        /// <summary>
        /// Same event as Modes_modes_static, but the caller picks the route.
        /// Modes_modes_static_Sync() uses the default marshal = true, so it logs and goes through
        /// ContextMarshaller.Marshal. Modes_modes_static_Sync(false) sends the event straight from
        /// the current thread.
        /// </summary>
        public void Modes_modes_static_Sync(bool marshal = true)
        {
            // Nothing here checks which thread the caller is on, so passing false moves that
            // responsibility to the caller, who must already be allowed to touch
            // _modes.StateMachine directly.
            if (marshal)
            {
                Log.Info("Sending event Modes modes_static", null);
                // Uses Marshal where the plain method uses MarshalAsync. The delegate body is the
                // same, so both routes deliver an identical event and differ only in how
                // ContextMarshaller schedules it.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_static")));
            }
            else
            {
                // This path writes no log line, so events sent with marshal false never appear
                // among the Sending event entries.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_static"));
            }
        }

        /// <summary>
        /// Sends modes_show to _modes. Apart from the event string it takes the same steps as
        /// Modes_modes_static: log first, then queue a delegate that builds and sends the event.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show")));
        }

        /// <summary>
        /// Synchronous twin of Modes_modes_show. Renaming the event means editing five literals
        /// across the pair: two log texts and three event strings, one in the plain method and two
        /// here, one in each branch.
        /// </summary>
        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show"));
            }
        }

        /// <summary>
        /// Sends modes_hide to _modes. Calling Modes_modes_show() and then Modes_modes_hide()
        /// queues two separate delegates, and this code adds no ordering of its own between them.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")));
        }

        /// <summary>
        /// Mixing routes can change the order the state machine sees. A marshal false send runs at
        /// once on the calling thread, while an earlier send made through MarshalAsync may still be
        /// pending.
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide"));
            }
        }

        /// <summary>
        /// Sends modes_empty to _modes. Like every event in this class, its only payload is its own
        /// name inside the ParamEvent&lt;string&gt;.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")));
        }

        /// <summary>
        /// Same three-way layout as the other _Sync methods: log and Marshal when marshal is true,
        /// otherwise a direct SendEvent with no log.
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty"));
            }
        }

        /// <summary>
        /// The target switches here to _soundsStates, a state machine separate from _modes. The log
        /// label switches to soundsStates to match the method prefix, so each log line shows which
        /// machine received the event.
        /// </summary>
        public void soundsStates_flyPotion_sound_play()
        {
            Log.Info("Sending event soundsStates flyPotion_sound_play", null);
            // Sends only flyPotion_sound_play. Nothing here stops any other sound first, so
            // whether sounds overlap is decided inside _soundsStates.
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyPotion_sound_play")));
        }

        /// <summary>
        /// For example, soundsStates_flyPotion_sound_play_Sync(false) skips logging and calls
        /// _soundsStates.StateMachine.SendEvent with a new ParamEvent&lt;string&gt; carrying
        /// flyPotion_sound_play, all before it returns.
        /// </summary>
        public void soundsStates_flyPotion_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates flyPotion_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyPotion_sound_play")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyPotion_sound_play"));
            }
        }

        /// <summary>
        /// Sends flyPotion_sound_stop. This code does not check that flyPotion_sound_play was sent
        /// first, so the state machine receives the stop whether or not a play came before it.
        /// </summary>
        public void soundsStates_flyPotion_sound_stop()
        {
            Log.Info("Sending event soundsStates flyPotion_sound_stop", null);
            // As in every plain method, the event object is created inside the lambda, so each
            // marshalled run builds its own ParamEvent.
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyPotion_sound_stop")));
        }

        public void soundsStates_flyPotion_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates flyPotion_sound_stop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyPotion_sound_stop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyPotion_sound_stop"));
            }
        }

        /// <summary>
        /// Sends sectorCollect_sound_play to _soundsStates using the same log-then-queue order as
        /// the other plain methods.
        /// </summary>
        public void soundsStates_sectorCollect_sound_play()
        {
            Log.Info("Sending event soundsStates sectorCollect_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorCollect_sound_play")));
        }

        public void soundsStates_sectorCollect_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates sectorCollect_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorCollect_sound_play")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorCollect_sound_play"));
            }
        }

        /// <summary>
        /// Sends sectorCollect_sound_stop. Its play and stop events are independent calls, just as
        /// flyPotion's are.
        /// </summary>
        public void soundsStates_sectorCollect_sound_stop()
        {
            Log.Info("Sending event soundsStates sectorCollect_sound_stop", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorCollect_sound_stop")));
        }

        public void soundsStates_sectorCollect_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates sectorCollect_sound_stop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorCollect_sound_stop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorCollect_sound_stop"));
            }
        }

        /// <summary>
        /// flyItem follows the same play and stop pairing as flyPotion; only the event strings
        /// differ.
        /// </summary>
        public void soundsStates_flyItem_sound_play()
        {
            Log.Info("Sending event soundsStates flyItem_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyItem_sound_play")));
        }

        public void soundsStates_flyItem_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates flyItem_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyItem_sound_play")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyItem_sound_play"));
            }
        }

        public void soundsStates_flyItem_sound_stop()
        {
            Log.Info("Sending event soundsStates flyItem_sound_stop", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyItem_sound_stop")));
        }

        /// <summary>
        /// With marshal true, the log is written before Marshal is called, so a failure inside the
        /// marshalled send still leaves the Sending event line in the log.
        /// </summary>
        public void soundsStates_flyItem_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates flyItem_sound_stop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyItem_sound_stop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyItem_sound_stop"));
            }
        }

        /// <summary>
        /// flyHeart uses the same play and stop pairing, sent to the same _soundsStates machine as
        /// the other sounds.
        /// </summary>
        public void soundsStates_flyHeart_sound_play()
        {
            Log.Info("Sending event soundsStates flyHeart_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyHeart_sound_play")));
        }

        public void soundsStates_flyHeart_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates flyHeart_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyHeart_sound_play")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyHeart_sound_play"));
            }
        }

        public void soundsStates_flyHeart_sound_stop()
        {
            Log.Info("Sending event soundsStates flyHeart_sound_stop", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyHeart_sound_stop")));
        }

        public void soundsStates_flyHeart_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates flyHeart_sound_stop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyHeart_sound_stop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flyHeart_sound_stop"));
            }
        }

        /// <summary>
        /// The background sound has six events: fadeOutStop, stop, fadeIn, fadeOut, pause and play.
        /// Each is a distinct string sent to _soundsStates. This code does not build fadeOutStop
        /// out of fadeOut followed by stop; it is a single event of its own.
        /// </summary>
        public void soundsStates_bg_sound_fadeOutStop()
        {
            Log.Info("Sending event soundsStates bg_sound_fadeOutStop", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeOutStop")));
        }

        public void soundsStates_bg_sound_fadeOutStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates bg_sound_fadeOutStop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeOutStop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeOutStop"));
            }
        }

        /// <summary>
        /// Sends bg_sound_stop, a different event string from bg_sound_fadeOutStop. Which of the
        /// two to use is left to the caller.
        /// </summary>
        public void soundsStates_bg_sound_stop()
        {
            Log.Info("Sending event soundsStates bg_sound_stop", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_stop")));
        }

        public void soundsStates_bg_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates bg_sound_stop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_stop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_stop"));
            }
        }

        /// <summary>
        /// Sends bg_sound_fadeIn as a single event; any fade timing lives outside this method,
        /// which only names the event.
        /// </summary>
        public void soundsStates_bg_sound_fadeIn()
        {
            Log.Info("Sending event soundsStates bg_sound_fadeIn", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeIn")));
        }

        public void soundsStates_bg_sound_fadeIn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates bg_sound_fadeIn", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeIn")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeIn"));
            }
        }

        public void soundsStates_bg_sound_fadeOut()
        {
            Log.Info("Sending event soundsStates bg_sound_fadeOut", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeOut")));
        }

        public void soundsStates_bg_sound_fadeOut_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates bg_sound_fadeOut", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeOut")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_fadeOut"));
            }
        }

        /// <summary>
        /// Sends bg_sound_pause. The state machine receives it as an independent event, just as it
        /// receives bg_sound_play.
        /// </summary>
        public void soundsStates_bg_sound_pause()
        {
            Log.Info("Sending event soundsStates bg_sound_pause", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_pause")));
        }

        public void soundsStates_bg_sound_pause_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates bg_sound_pause", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_pause")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_pause"));
            }
        }

        public void soundsStates_bg_sound_play()
        {
            Log.Info("Sending event soundsStates bg_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_play")));
        }

        public void soundsStates_bg_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates bg_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_play")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bg_sound_play"));
            }
        }

        /// <summary>
        /// Sends btn_sound_play. Button and background sounds share the _soundsStates machine but
        /// use distinct event strings.
        /// </summary>
        public void soundsStates_btn_sound_play()
        {
            Log.Info("Sending event soundsStates btn_sound_play", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("btn_sound_play")));
        }

        public void soundsStates_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates btn_sound_play", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("btn_sound_play")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("btn_sound_play"));
            }
        }

        public void soundsStates_btn_sound_stop()
        {
            Log.Info("Sending event soundsStates btn_sound_stop", null);
            ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("btn_sound_stop")));
        }

        public void soundsStates_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates btn_sound_stop", null);
                ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("btn_sound_stop")));
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// The target switches here to _tutorial. Its twelve events form four groups of show, hide
        /// and empty: tutorial_1, hand, tutorial_yeti_0 and tutorial_yeti_1. This method sends
        /// hide_tutorial_1.
        /// </summary>
        public void tutorial_hide_tutorial_1()
        {
            Log.Info("Sending event tutorial hide_tutorial_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_1")));
        }

        public void tutorial_hide_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hide_tutorial_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_1"));
            }
        }

        /// <summary>
        /// Calling the plain show and hide methods in quick succession queues two delegates. The
        /// resulting state depends on the order in which the marshaller runs them and on how the
        /// state machine treats the pair.
        /// </summary>
        public void tutorial_show_tutorial_1()
        {
            Log.Info("Sending event tutorial show_tutorial_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_1")));
        }

        public void tutorial_show_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial show_tutorial_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_1"));
            }
        }

        /// <summary>
        /// empty_tutorial_1 is the third event for tutorial_1, next to show and hide. Like them, it
        /// carries no data beyond its name.
        /// </summary>
        public void tutorial_empty_tutorial_1()
        {
            Log.Info("Sending event tutorial empty_tutorial_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_1")));
        }

        public void tutorial_empty_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial empty_tutorial_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_1"));
            }
        }

        /// <summary>
        /// Sends hide_hand to _tutorial. The hand events share the same state machine as the
        /// tutorial panels.
        /// </summary>
        public void tutorial_hide_hand()
        {
            Log.Info("Sending event tutorial hide_hand", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_hand")));
        }

        public void tutorial_hide_hand_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hide_hand", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_hand")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_hand"));
            }
        }

        public void tutorial_show_hand()
        {
            Log.Info("Sending event tutorial show_hand", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_hand")));
        }

        /// <summary>
        /// For example, tutorial_show_hand_Sync() logs Sending event tutorial show_hand and passes
        /// the send to ContextMarshaller.Marshal with Game.
        /// </summary>
        public void tutorial_show_hand_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial show_hand", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_hand")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_hand"));
            }
        }

        public void tutorial_empty_hand()
        {
            Log.Info("Sending event tutorial empty_hand", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_hand")));
        }

        public void tutorial_empty_hand_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial empty_hand", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_hand")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_hand"));
            }
        }

        /// <summary>
        /// Sends show_tutorial_yeti_0 through MarshalAsync with the usual log-then-queue order.
        /// </summary>
        public void tutorial_show_tutorial_yeti_0()
        {
            Log.Info("Sending event tutorial show_tutorial_yeti_0", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_yeti_0")));
        }

        public void tutorial_show_tutorial_yeti_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial show_tutorial_yeti_0", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_yeti_0")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_yeti_0"));
            }
        }

        public void tutorial_hide_tutorial_yeti_0()
        {
            Log.Info("Sending event tutorial hide_tutorial_yeti_0", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_yeti_0")));
        }

        public void tutorial_hide_tutorial_yeti_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hide_tutorial_yeti_0", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_yeti_0")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_yeti_0"));
            }
        }

        public void tutorial_empty_tutorial_yeti_0()
        {
            Log.Info("Sending event tutorial empty_tutorial_yeti_0", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_yeti_0")));
        }

        public void tutorial_empty_tutorial_yeti_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial empty_tutorial_yeti_0", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_yeti_0")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_yeti_0"));
            }
        }

        /// <summary>
        /// The trailing digit is part of the event string, so yeti_0 and yeti_1 are separate events
        /// with separate methods. No shared index parameter exists.
        /// </summary>
        public void tutorial_show_tutorial_yeti_1()
        {
            Log.Info("Sending event tutorial show_tutorial_yeti_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_yeti_1")));
        }

        public void tutorial_show_tutorial_yeti_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial show_tutorial_yeti_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_yeti_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tutorial_yeti_1"));
            }
        }

        public void tutorial_hide_tutorial_yeti_1()
        {
            Log.Info("Sending event tutorial hide_tutorial_yeti_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_yeti_1")));
        }

        public void tutorial_hide_tutorial_yeti_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hide_tutorial_yeti_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_yeti_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tutorial_yeti_1"));
            }
        }

        /// <summary>
        /// Sends empty_tutorial_yeti_1, the last of the twelve _tutorial events in this class.
        /// </summary>
        public void tutorial_empty_tutorial_yeti_1()
        {
            Log.Info("Sending event tutorial empty_tutorial_yeti_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_yeti_1")));
        }

        public void tutorial_empty_tutorial_yeti_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial empty_tutorial_yeti_1", null);
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_yeti_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tutorial_yeti_1"));
            }
        }

        /// <summary>
        /// The target switches here to _panelDiceCollect. dice_collect_1 and dice_collect_2 are
        /// separate string events, and no method here takes the number as a parameter.
        /// </summary>
        public void panelDiceCollect_dice_collect_1()
        {
            Log.Info("Sending event panelDiceCollect dice_collect_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _panelDiceCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dice_collect_1")));
        }

        /// <summary>
        /// Synchronous twin of panelDiceCollect_dice_collect_1, with the same default of marshal =
        /// true.
        /// </summary>
        public void panelDiceCollect_dice_collect_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelDiceCollect dice_collect_1", null);
                ContextMarshaller.Marshal(Game, () => _panelDiceCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dice_collect_1")));
            }
            else
            {
                _panelDiceCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dice_collect_1"));
            }
        }

        /// <summary>
        /// Sends dice_collect_2 through MarshalAsync in the same way as dice_collect_1. The lambda
        /// reads _panelDiceCollect only when it runs.
        /// </summary>
        public void panelDiceCollect_dice_collect_2()
        {
            Log.Info("Sending event panelDiceCollect dice_collect_2", null);
            ContextMarshaller.MarshalAsync(Game, () => _panelDiceCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dice_collect_2")));
        }
    }
}
