/*
 * Gives callers one method per named event for six child state machines of the calendar view:
 * _modes, _soundsStates, _popupStates, _popupItemHoldersStates, _btnCollect and _weeklyBoxStates.
 * Each event comes in up to two forms. The plain method logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync method uses its marshal flag to choose
 * between logging plus ContextMarshaller.Marshal and a bare SendEvent on the caller's own thread.
 * Every send wraps the event name in a new ParamEvent<string>, and the methods keep no state of
 * their own, so nothing here enforces an order between calls.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Shared;
using Solrivex.Common.Controllers;
using Solrivex.Common.Analytics;
using Solrivex.Features.DailyBonus;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public partial class DailyBonusCalendarViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Only the _Sync form of the "show" event for _modes appears in this part. With the
        /// default marshal = true it logs and goes through ContextMarshaller.Marshal. With false it
        /// sends at once, with no log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // Game is the context handed to the marshaller, and the lambda captures this view, so
            // the send reaches _modes through that context rather than the calling thread.
            if (marshal) { Log.Info("Sending event Modes show"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"))); }
            else
            {
                // The unmarshalled branch skips Log.Info entirely, so sends made with marshal =
                // false leave no trace in the log; use it only where the caller is already in the
                // right context.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Fire-and-forget form: it logs first, then queues the "empty" send through MarshalAsync,
        /// so the log line can appear before the state machine has received the event.
        /// </summary>
        public void Modes_empty()
        {
            // The log text and the event string are written out separately, so renaming one does
            // not change the other; the string passed to ParamEvent is the only thing the state
            // machine sees.
            Log.Info("Sending event Modes empty"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        /// <summary>
        /// Same "empty" event as Modes_empty. The marshal flag picks between Marshal with a log
        /// line and a direct send with none.
        /// </summary>
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event Modes empty"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))); }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sound events for _soundsStates come in play/stop pairs for each sound. Each pair member
        /// is a separate event, so starting a sound and stopping it are two independent sends with
        /// no pairing checked here.
        /// </summary>
        public void soundsStates_grandPopup_play()
        {
            Log.Info("Sending event soundsStates grandPopup_play"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grandPopup_play")));
        }
        /// <summary>
        /// Example: soundsStates_grandPopup_play_Sync() with the default flag logs "Sending event
        /// soundsStates grandPopup_play", then passes the send to ContextMarshaller.Marshal.
        /// soundsStates_grandPopup_play_Sync(false) sends the same event directly, with no log.
        /// </summary>
        public void soundsStates_grandPopup_play_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates grandPopup_play"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grandPopup_play"))); }
            else
            {
                // A new ParamEvent<string> is built for each send in every branch, so no event
                // object is reused between calls.
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grandPopup_play"));
            }
        }
        /// <summary>
        /// Queues "grandPopup_stop" through MarshalAsync; if it is called right after the play
        /// method, the two sends are handed to the marshaller in call order from this side.
        /// </summary>
        public void soundsStates_grandPopup_stop()
        {
            Log.Info("Sending event soundsStates grandPopup_stop"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grandPopup_stop")));
        }
        public void soundsStates_grandPopup_stop_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates grandPopup_stop"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grandPopup_stop"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("grandPopup_stop"));
            }
        }
        /// <summary>
        /// Queues "regularPopup_play" on _soundsStates through MarshalAsync after logging.
        /// </summary>
        public void soundsStates_regularPopup_play()
        {
            Log.Info("Sending event soundsStates regularPopup_play"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regularPopup_play")));
        }
        /// <summary>
        /// Marshalled or direct send of "regularPopup_play"; marshal defaults to true, so callers
        /// that omit the argument get the logged, marshalled path.
        /// </summary>
        public void soundsStates_regularPopup_play_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates regularPopup_play"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regularPopup_play"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regularPopup_play"));
            }
        }
        /// <summary>
        /// Queues "regularPopup_stop", the counterpart of regularPopup_play, on the same
        /// _soundsStates machine.
        /// </summary>
        public void soundsStates_regularPopup_stop()
        {
            Log.Info("Sending event soundsStates regularPopup_stop"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regularPopup_stop")));
        }
        public void soundsStates_regularPopup_stop_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates regularPopup_stop"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regularPopup_stop"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regularPopup_stop"));
            }
        }
        /// <summary>
        /// Queues "completeBox_play" on _soundsStates; the event name is the only link to the sound
        /// the state machine plays.
        /// </summary>
        public void soundsStates_completeBox_play()
        {
            Log.Info("Sending event soundsStates completeBox_play"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("completeBox_play")));
        }
        public void soundsStates_completeBox_play_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates completeBox_play"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("completeBox_play"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("completeBox_play"));
            }
        }
        /// <summary>
        /// Queues "completeBox_stop" through MarshalAsync after logging.
        /// </summary>
        public void soundsStates_completeBox_stop()
        {
            Log.Info("Sending event soundsStates completeBox_stop"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("completeBox_stop")));
        }
        public void soundsStates_completeBox_stop_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates completeBox_stop"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("completeBox_stop"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("completeBox_stop"));
            }
        }
        /// <summary>
        /// Queues "progressSound_play" on _soundsStates through MarshalAsync.
        /// </summary>
        public void soundsStates_progressSound_play()
        {
            Log.Info("Sending event soundsStates progressSound_play"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("progressSound_play")));
        }
        /// <summary>
        /// Marshalled or direct send of "progressSound_play", depending on the marshal flag.
        /// </summary>
        public void soundsStates_progressSound_play_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates progressSound_play"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("progressSound_play"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("progressSound_play"));
            }
        }
        /// <summary>
        /// Queues "progressSound_stop" on _soundsStates; nothing here checks whether a matching
        /// play was sent before.
        /// </summary>
        public void soundsStates_progressSound_stop()
        {
            Log.Info("Sending event soundsStates progressSound_stop"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("progressSound_stop")));
        }
        public void soundsStates_progressSound_stop_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates progressSound_stop"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("progressSound_stop"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("progressSound_stop"));
            }
        }
        /// <summary>
        /// Queues "boxPress_play" on _soundsStates through MarshalAsync after logging.
        /// </summary>
        public void soundsStates_boxPress_play()
        {
            Log.Info("Sending event soundsStates boxPress_play"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boxPress_play")));
        }
        public void soundsStates_boxPress_play_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates boxPress_play"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boxPress_play"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boxPress_play"));
            }
        }
        /// <summary>
        /// Queues "boxPress_stop" on _soundsStates through MarshalAsync.
        /// </summary>
        public void soundsStates_boxPress_stop()
        {
            Log.Info("Sending event soundsStates boxPress_stop"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boxPress_stop")));
        }
        public void soundsStates_boxPress_stop_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event soundsStates boxPress_stop"); Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boxPress_stop"))); }
            else
            {
                _soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("boxPress_stop"));
            }
        }

        /// <summary>
        /// Popup events go to _popupStates, a different machine from the sound events, so opening
        /// the popup does not by itself send any soundsStates event from this code.
        /// </summary>
        public void popupStates_popup_open()
        {
            Log.Info("Sending event popupStates popup_open"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_open")));
        }
        /// <summary>
        /// Marshalled or direct send of "popup_open" to _popupStates.
        /// </summary>
        public void popupStates_popup_open_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupStates popup_open"); Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_open"))); }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_open"));
            }
        }
        /// <summary>
        /// Queues "popup_close" on _popupStates through MarshalAsync after logging.
        /// </summary>
        public void popupStates_popup_close()
        {
            Log.Info("Sending event popupStates popup_close"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_close")));
        }
        /// <summary>
        /// Marshalled or direct send of "popup_close"; with marshal = false it runs on whatever
        /// thread calls it.
        /// </summary>
        public void popupStates_popup_close_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupStates popup_close"); Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_close"))); }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_close"));
            }
        }
        /// <summary>
        /// Queues "popup_empty" on _popupStates, a separate event from the _modes "empty" event
        /// sent by Modes_empty.
        /// </summary>
        public void popupStates_popup_empty()
        {
            Log.Info("Sending event popupStates popup_empty"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_empty")));
        }
        /// <summary>
        /// Marshalled or direct send of "popup_empty" to _popupStates.
        /// </summary>
        public void popupStates_popup_empty_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupStates popup_empty"); Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_empty"))); }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_empty"));
            }
        }

        /// <summary>
        /// The popup_gift_* events go to _popupItemHoldersStates. "popup_gift_1_noText" and
        /// "popup_gift_1" are distinct event strings, so each needs its own method.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_1_noText()
        {
            Log.Info("Sending event popupItemHoldersStates popup_gift_1_noText"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_1_noText")));
        }
        /// <summary>
        /// Marshalled or direct send of "popup_gift_1_noText", chosen by the marshal flag.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_1_noText_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupItemHoldersStates popup_gift_1_noText"); Pulse.ContextMarshaller.Marshal(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_1_noText"))); }
            else
            {
                _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_1_noText"));
            }
        }
        /// <summary>
        /// Queues "popup_gift_4" on _popupItemHoldersStates. The gift methods are declared out of
        /// numeric order, but each one stands alone, so order of declaration has no effect.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_4()
        {
            Log.Info("Sending event popupItemHoldersStates popup_gift_4"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_4")));
        }
        public void popupItemHoldersStates_popup_gift_4_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupItemHoldersStates popup_gift_4"); Pulse.ContextMarshaller.Marshal(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_4"))); }
            else
            {
                _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_4"));
            }
        }
        /// <summary>
        /// Queues "popup_gift_2" on _popupItemHoldersStates through MarshalAsync.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_2()
        {
            Log.Info("Sending event popupItemHoldersStates popup_gift_2"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_2")));
        }
        public void popupItemHoldersStates_popup_gift_2_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupItemHoldersStates popup_gift_2"); Pulse.ContextMarshaller.Marshal(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_2"))); }
            else
            {
                _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_2"));
            }
        }
        /// <summary>
        /// Queues "popup_gift_3" on _popupItemHoldersStates through MarshalAsync.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_3()
        {
            Log.Info("Sending event popupItemHoldersStates popup_gift_3"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_3")));
        }
        public void popupItemHoldersStates_popup_gift_3_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupItemHoldersStates popup_gift_3"); Pulse.ContextMarshaller.Marshal(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_3"))); }
            else
            {
                _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_3"));
            }
        }
        /// <summary>
        /// Queues "popup_gift_1" on _popupItemHoldersStates; compare popup_gift_1_noText, which
        /// sends a different string.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_1()
        {
            Log.Info("Sending event popupItemHoldersStates popup_gift_1"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_1")));
        }
        /// <summary>
        /// Marshalled or direct send of "popup_gift_1"; the direct branch skips the log line.
        /// </summary>
        public void popupItemHoldersStates_popup_gift_1_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event popupItemHoldersStates popup_gift_1"); Pulse.ContextMarshaller.Marshal(Game, () => _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_1"))); }
            else
            {
                _popupItemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_gift_1"));
            }
        }

        /// <summary>
        /// Events for _btnCollect use the names "play_sound" and "stop_sound", which differ in form
        /// from the soundsStates names, so copying a pattern between the two groups needs care.
        /// </summary>
        public void btnCollect_play_sound()
        {
            Log.Info("Sending event btnCollect play_sound"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }
        /// <summary>
        /// Marshalled or direct send of "play_sound" to _btnCollect.
        /// </summary>
        public void btnCollect_play_sound_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event btnCollect play_sound"); Pulse.ContextMarshaller.Marshal(Game, () => _btnCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"))); }
            else
            {
                // Direct branch: SendEvent runs immediately in the caller's context, without
                // ContextMarshaller and without logging.
                _btnCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// Queues "stop_sound" on _btnCollect through MarshalAsync after logging.
        /// </summary>
        public void btnCollect_stop_sound()
        {
            Log.Info("Sending event btnCollect stop_sound"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }
        public void btnCollect_stop_sound_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event btnCollect stop_sound"); Pulse.ContextMarshaller.Marshal(Game, () => _btnCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"))); }
            else
            {
                _btnCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The _weeklyBoxStates events cover steps 0 to 3, each as a base event "step_N" plus
        /// "step_N_anim" and "step_N_end". That gives twelve events, each with a plain and a _Sync
        /// method.
        /// </summary>
        public void weeklyBoxStates_step_1()
        {
            Log.Info("Sending event weeklyBoxStates step_1"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
        }
        /// <summary>
        /// Example: weeklyBoxStates_step_1_Sync(false) sends "step_1" straight to
        /// _weeklyBoxStates.StateMachine. With the default true, it logs "Sending event
        /// weeklyBoxStates step_1" and then marshals the send.
        /// </summary>
        public void weeklyBoxStates_step_1_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_1"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1"));
            }
        }
        /// <summary>
        /// Queues "step_3" on _weeklyBoxStates through MarshalAsync after logging.
        /// </summary>
        public void weeklyBoxStates_step_3()
        {
            Log.Info("Sending event weeklyBoxStates step_3"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
        }
        public void weeklyBoxStates_step_3_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_3"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3"));
            }
        }
        /// <summary>
        /// Queues "step_2" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_2()
        {
            Log.Info("Sending event weeklyBoxStates step_2"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
        }
        public void weeklyBoxStates_step_2_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_2"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2"));
            }
        }
        /// <summary>
        /// Queues "step_0_anim" on _weeklyBoxStates; the _anim suffix is part of the event string,
        /// not a separate argument.
        /// </summary>
        public void weeklyBoxStates_step_0_anim()
        {
            Log.Info("Sending event weeklyBoxStates step_0_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_anim")));
        }
        public void weeklyBoxStates_step_0_anim_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_0_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_anim"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_anim"));
            }
        }
        /// <summary>
        /// Queues "step_3_end" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_3_end()
        {
            Log.Info("Sending event weeklyBoxStates step_3_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_end")));
        }
        public void weeklyBoxStates_step_3_end_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_3_end"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_end"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_end"));
            }
        }
        /// <summary>
        /// Queues "step_1_anim" on _weeklyBoxStates through MarshalAsync after logging.
        /// </summary>
        public void weeklyBoxStates_step_1_anim()
        {
            Log.Info("Sending event weeklyBoxStates step_1_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_anim")));
        }
        public void weeklyBoxStates_step_1_anim_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_1_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_anim"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_anim"));
            }
        }
        /// <summary>
        /// Queues "step_0_end" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_0_end()
        {
            Log.Info("Sending event weeklyBoxStates step_0_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_end")));
        }
        public void weeklyBoxStates_step_0_end_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_0_end"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_end"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_end"));
            }
        }
        /// <summary>
        /// Queues "step_1_end" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_1_end()
        {
            Log.Info("Sending event weeklyBoxStates step_1_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_end")));
        }
        public void weeklyBoxStates_step_1_end_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_1_end"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_end"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1_end"));
            }
        }
        /// <summary>
        /// Queues "step_3_anim" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_3_anim()
        {
            Log.Info("Sending event weeklyBoxStates step_3_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_anim")));
        }
        public void weeklyBoxStates_step_3_anim_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_3_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_anim"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3_anim"));
            }
        }
        /// <summary>
        /// Queues "step_2_anim" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_2_anim()
        {
            Log.Info("Sending event weeklyBoxStates step_2_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_anim")));
        }
        public void weeklyBoxStates_step_2_anim_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_2_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_anim"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_anim"));
            }
        }
        /// <summary>
        /// Queues "step_2_end" on _weeklyBoxStates through MarshalAsync.
        /// </summary>
        public void weeklyBoxStates_step_2_end()
        {
            Log.Info("Sending event weeklyBoxStates step_2_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_end")));
        }
        public void weeklyBoxStates_step_2_end_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_2_end"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_end"))); }
            else
            {
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2_end"));
            }
        }
        /// <summary>
        /// Queues "step_0" on _weeklyBoxStates. A plain call followed by a _Sync call for the next
        /// step mixes MarshalAsync and Marshal, so this code alone does not fix which send reaches
        /// the machine first.
        /// </summary>
        public void weeklyBoxStates_step_0()
        {
            Log.Info("Sending event weeklyBoxStates step_0"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
        }
        /// <summary>
        /// Marshalled or direct send of "step_0", chosen by the marshal flag, which defaults to
        /// true.
        /// </summary>
        public void weeklyBoxStates_step_0_Sync(bool marshal = true)
        {
            if (marshal) { Log.Info("Sending event weeklyBoxStates step_0"); Pulse.ContextMarshaller.Marshal(Game, () => _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0"))); }
            else
            {
                // Direct send of "step_0" with no log line and no marshalling, on the caller's
                // current thread.
                _weeklyBoxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0"));
            }
        }
    }
}
