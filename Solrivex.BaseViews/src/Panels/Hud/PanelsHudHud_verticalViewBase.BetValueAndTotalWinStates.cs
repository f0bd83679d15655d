/*
 * Passes named string events from callers to the state machines of five HUD child elements: the
 * fast-spins checkbox, the bet-up and bet-down value buttons, the total-win display and the
 * total-bet text. For each event there is a plain method that logs and hands a lambda to
 * ContextMarshaller.MarshalAsync together with Game. Most events also have a _Sync twin, whose
 * marshal flag chooses between ContextMarshaller.Marshal and a direct SendEvent on the calling
 * thread. The only state touched is the element fields and Game. No call order is enforced here,
 * so events reach each state machine in the order callers invoke these methods.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using Pulse.Components;

using MetroLog;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHud_verticalViewBase : Node {

        /// <summary>
        /// Called with no argument, marshal defaults to true, so the method writes a log line and
        /// sends through ContextMarshaller.Marshal. Called with false, "dis_off" goes straight to
        /// the checkbox state machine on the current thread and no log line is written.
        /// </summary>
        public void FastSpinsCheckbox_dis_off_Sync(bool marshal = true) {
            if(marshal) {
                // The log is written before the hand-off to the marshaller, so it records that the
                // event was requested, not that the state machine has already handled it.
                Log.Info("Sending event FastSpinsCheckbox dis_off");
                // The lambda captures this and reads _fastSpinsCheckbox when it runs, not when it
                // is built. If the field is reassigned before the marshalled work executes, the
                // element then in the field receives the event.
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_off")));
            } else {
              // This branch is for a caller that already runs in the context the element needs. It
              // bypasses the marshaller and the log, so an event sent this way leaves no trace in
              // the log output.
              _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_off"));
            }
        }

        /// <summary>
        /// The plain form has no opt-out: every call logs and passes the send to MarshalAsync with
        /// Game. Use the _Sync twin with false to send directly.
        /// </summary>
        public void FastSpinsCheckbox_off()
        {
            Log.Info("Sending event FastSpinsCheckbox off");
            // A new ParamEvent<string> is built for every call, and its payload string is all that
            // tells "off" apart from the checkbox's other events. A typo here changes which event
            // the state machine receives, and the compiler cannot catch it.
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }

        /// <summary>
        /// This works the same way as the dis_off twin: the default true marshals through Marshal
        /// with a log line, while false sends "off" at once without logging.
        /// </summary>
        public void FastSpinsCheckbox_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event FastSpinsCheckbox off");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("off")));
            } else {
              _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the checkbox element through MarshalAsync. The name is
        /// passed unchanged as the event payload, and the state machine decides what happens when
        /// it arrives.
        /// </summary>
        public void FastSpinsCheckbox_click_sound_play()
        {
            Log.Info("Sending event FastSpinsCheckbox click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// The marshal flag applies per call, so one caller can marshal while another sends
        /// directly. Both paths deliver the same "click_sound_play" payload to the same state
        /// machine.
        /// </summary>
        public void FastSpinsCheckbox_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event FastSpinsCheckbox click_sound_play");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// This follows the click_sound_play pair but carries "click_sound_default". The two sound
        /// events are separate strings, so sending one does nothing to undo the other unless the
        /// state machine itself does so.
        /// </summary>
        public void FastSpinsCheckbox_click_sound_default()
        {
            Log.Info("Sending event FastSpinsCheckbox click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// With marshal false, "click_sound_default" is sent directly, and ordering against any
        /// send still waiting in the marshaller depends on how the marshaller schedules that work.
        /// </summary>
        public void FastSpinsCheckbox_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event FastSpinsCheckbox click_sound_default");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "dis" to the checkbox through MarshalAsync. This is a different payload from
        /// "dis_off", and each string is delivered only as written.
        /// </summary>
        public void FastSpinsCheckbox_dis()
        {
            Log.Info("Sending event FastSpinsCheckbox dis");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Trace for FastSpinsCheckbox_dis_Sync(): marshal is true, so the method logs "Sending
        /// event FastSpinsCheckbox dis" and then passes the send to Marshal.
        /// FastSpinsCheckbox_dis_Sync(false) skips both and calls SendEvent at once.
        /// </summary>
        public void FastSpinsCheckbox_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event FastSpinsCheckbox dis");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
              _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the checkbox through MarshalAsync, logging first like the other plain
        /// forms.
        /// </summary>
        public void FastSpinsCheckbox_up()
        {
            Log.Info("Sending event FastSpinsCheckbox up");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// This closes the checkbox group. Every checkbox method targets _fastSpinsCheckbox alone,
        /// so these events never reach the bet buttons even where the event names match.
        /// </summary>
        public void FastSpinsCheckbox_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event FastSpinsCheckbox up");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The bet-up group uses the same relay pattern with _valueBetUp as target. "up" and "dis"
        /// here share names with checkbox events, but each method sends only to its own element's
        /// state machine.
        /// </summary>
        public void ValueBetUp_up_extra()
        {
            Log.Info("Sending event ValueBetUp up_extra");
            // The "_extra" events are payloads of their own. Sending "up_extra" is not the same as
            // sending "up", and this code sends nothing else with it.
            ContextMarshaller.MarshalAsync(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
        }

        /// <summary>
        /// The default marshal true means the method logs and then calls Marshal. Passing false
        /// sends "up_extra" to _valueBetUp directly and skips the log.
        /// </summary>
        public void ValueBetUp_up_extra_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetUp up_extra");
                ContextMarshaller.Marshal(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
            } else {
              _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
            }
        }

        /// <summary>
        /// Sends "dis_extra" to the bet-up button through MarshalAsync.
        /// </summary>
        public void ValueBetUp_dis_extra()
        {
            Log.Info("Sending event ValueBetUp dis_extra");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis_extra")));
        }

        /// <summary>
        /// The same two paths as the other _Sync methods: Marshal with a log line, or a direct
        /// SendEvent of "dis_extra" without one.
        /// </summary>
        public void ValueBetUp_dis_extra_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetUp dis_extra");
                ContextMarshaller.Marshal(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis_extra")));
            } else {
              _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"));
            }
        }

        /// <summary>
        /// Sends "dis" to the bet-up button. The bet-down button gets the same event only through
        /// ValueBetDown_dis or its _Sync twin.
        /// </summary>
        public void ValueBetUp_dis()
        {
            Log.Info("Sending event ValueBetUp dis");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Trace for ValueBetUp_dis_Sync(false): the if fails, so
        /// _valueBetUp.StateMachine.SendEvent runs with a new "dis" event on the caller's thread.
        /// </summary>
        public void ValueBetUp_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetUp dis");
                ContextMarshaller.Marshal(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
              _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the bet-up button through MarshalAsync.
        /// </summary>
        public void ValueBetUp_up()
        {
            Log.Info("Sending event ValueBetUp up");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ValueBetUp_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetUp up");
                ContextMarshaller.Marshal(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the bet-up button. Its click-sound events are separate from
        /// the checkbox's, because each group holds its own element field.
        /// </summary>
        public void ValueBetUp_click_sound_play()
        {
            Log.Info("Sending event ValueBetUp click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ValueBetUp_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetUp click_sound_play");
                ContextMarshaller.Marshal(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the bet-up button through MarshalAsync.
        /// </summary>
        public void ValueBetUp_click_sound_default()
        {
            Log.Info("Sending event ValueBetUp click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ValueBetUp_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetUp click_sound_default");
                ContextMarshaller.Marshal(Game, () => _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The bet-down group carries the same six event names as the bet-up group, targeting
        /// _valueBetDown. Renaming an event in one group leaves the other button's payload
        /// unchanged unless both are edited.
        /// </summary>
        public void ValueBetDown_up_extra()
        {
            Log.Info("Sending event ValueBetDown up_extra");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
        }

        /// <summary>
        /// The default marshals with a log line, and false sends "up_extra" straight to
        /// _valueBetDown.
        /// </summary>
        public void ValueBetDown_up_extra_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetDown up_extra");
                ContextMarshaller.Marshal(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
            } else {
              _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
            }
        }

        /// <summary>
        /// Sends "dis_extra" to the bet-down button through MarshalAsync.
        /// </summary>
        public void ValueBetDown_dis_extra()
        {
            Log.Info("Sending event ValueBetDown dis_extra");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra")));
        }

        public void ValueBetDown_dis_extra_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetDown dis_extra");
                ContextMarshaller.Marshal(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra")));
            } else {
              _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"));
            }
        }

        /// <summary>
        /// Sends "dis" to the bet-down button. Changing both bet buttons means calling this method
        /// and ValueBetUp_dis, and the two sends are queued or run separately.
        /// </summary>
        public void ValueBetDown_dis()
        {
            Log.Info("Sending event ValueBetDown dis");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void ValueBetDown_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetDown dis");
                ContextMarshaller.Marshal(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
              _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the bet-down button through MarshalAsync.
        /// </summary>
        public void ValueBetDown_up()
        {
            Log.Info("Sending event ValueBetDown up");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ValueBetDown_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetDown up");
                ContextMarshaller.Marshal(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
              _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the bet-down button through MarshalAsync.
        /// </summary>
        public void ValueBetDown_click_sound_play()
        {
            Log.Info("Sending event ValueBetDown click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ValueBetDown_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetDown click_sound_play");
                ContextMarshaller.Marshal(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
              _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the bet-down button through MarshalAsync.
        /// </summary>
        public void ValueBetDown_click_sound_default()
        {
            Log.Info("Sending event ValueBetDown click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ValueBetDown_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event ValueBetDown click_sound_default");
                ContextMarshaller.Marshal(Game, () => _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
              _valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The total-win group sends to _totalWinStates. "ways_count" is the first of its seven
        /// event names, and each one is a separate payload string.
        /// </summary>
        public void TotalWinStates_ways_count()
        {
            Log.Info("Sending event TotalWinStates ways_count");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count")));
        }

        /// <summary>
        /// Marshals with a log line by default. False sends "ways_count" directly without logging.
        /// </summary>
        public void TotalWinStates_ways_count_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates ways_count");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count"));
            }
        }

        /// <summary>
        /// Sends "feature" to the total-win state machine through MarshalAsync.
        /// </summary>
        public void TotalWinStates_feature()
        {
            Log.Info("Sending event TotalWinStates feature");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature")));
        }

        public void TotalWinStates_feature_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates feature");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature"));
            }
        }

        /// <summary>
        /// "total_win_fs" is a different payload from "total_win", and neither method sends the
        /// other's event.
        /// </summary>
        public void TotalWinStates_total_win_fs()
        {
            Log.Info("Sending event TotalWinStates total_win_fs");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs")));
        }

        public void TotalWinStates_total_win_fs_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates total_win_fs");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
            }
        }

        /// <summary>
        /// Sends "add_win" to the total-win element. Repeated calls each build and send a new
        /// event, and this code does nothing to merge or drop duplicates.
        /// </summary>
        public void TotalWinStates_add_win()
        {
            Log.Info("Sending event TotalWinStates add_win");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win")));
        }

        public void TotalWinStates_add_win_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates add_win");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));
            }
        }

        /// <summary>
        /// Sends "lines_count" to the total-win element through MarshalAsync.
        /// </summary>
        public void TotalWinStates_lines_count()
        {
            Log.Info("Sending event TotalWinStates lines_count");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count")));
        }

        public void TotalWinStates_lines_count_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates lines_count");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count"));
            }
        }

        /// <summary>
        /// Sends "match" to the total-win element through MarshalAsync.
        /// </summary>
        public void TotalWinStates_match()
        {
            Log.Info("Sending event TotalWinStates match");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match")));
        }

        public void TotalWinStates_match_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates match");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match"));
            }
        }

        /// <summary>
        /// Sends "total_win" to the total-win element through MarshalAsync.
        /// </summary>
        public void TotalWinStates_total_win()
        {
            Log.Info("Sending event TotalWinStates total_win");
            ContextMarshaller.MarshalAsync(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win")));
        }

        public void TotalWinStates_total_win_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event TotalWinStates total_win");
                ContextMarshaller.Marshal(Game, () => _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win")));
            } else {
              _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"));
            }
        }

        /// <summary>
        /// The total-bet text group uses method names that keep the field's lower-case prefix, so a
        /// rename of _totalbet_txt does not carry over to these method names.
        /// </summary>
        public void totalbet_txt_max_bet()
        {
            Log.Info("Sending event totalbet_txt max_bet");
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet")));
        }

        public void totalbet_txt_max_bet_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event totalbet_txt max_bet");
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet")));
            } else {
              _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet"));
            }
        }

        /// <summary>
        /// Sends "free_spins" to the total-bet text through MarshalAsync.
        /// </summary>
        public void totalbet_txt_free_spins()
        {
            Log.Info("Sending event totalbet_txt free_spins");
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
        }

        public void totalbet_txt_free_spins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event totalbet_txt free_spins");
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
            } else {
              _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            }
        }

        /// <summary>
        /// Sends "extraBet" to the total-bet text. This payload is camel-cased, unlike the
        /// snake-case names elsewhere, so the string must be kept exactly as written.
        /// </summary>
        public void totalbet_txt_extraBet()
        {
            Log.Info("Sending event totalbet_txt extraBet");
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet")));
        }

        public void totalbet_txt_extraBet_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event totalbet_txt extraBet");
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet")));
            } else {
              _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet"));
            }
        }

        /// <summary>
        /// "extraBetAlpha" is sent as its own event. Calling this method does not also send
        /// "extraBet".
        /// </summary>
        public void totalbet_txt_extraBetAlpha()
        {
            Log.Info("Sending event totalbet_txt extraBetAlpha");
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha")));
        }

        public void totalbet_txt_extraBetAlpha_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event totalbet_txt extraBetAlpha");
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha")));
            } else {
              _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha"));
            }
        }

        /// <summary>
        /// Sends "respin" to the total-bet text through MarshalAsync.
        /// </summary>
        public void totalbet_txt_respin()
        {
            Log.Info("Sending event totalbet_txt respin");
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin")));
        }

        public void totalbet_txt_respin_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event totalbet_txt respin");
                ContextMarshaller.Marshal(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin")));
            } else {
              _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin"));
            }
        }

        /// <summary>
        /// Sends "max_bet_plus" to the total-bet text through MarshalAsync. This is a separate
        /// payload from "max_bet", and calling it sends nothing else.
        /// </summary>
        public void totalbet_txt_max_bet_plus()
        {
            Log.Info("Sending event totalbet_txt max_bet_plus");
            ContextMarshaller.MarshalAsync(Game, () => _totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus")));
        }
	}
}
