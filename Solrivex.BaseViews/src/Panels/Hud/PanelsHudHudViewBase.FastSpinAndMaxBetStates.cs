/*
 * Routes named string events to the state machines of seven HUD controls held in fields: a
 * fast-spins checkbox, a max/xtreme switch, three bet buttons and two bet indicators. Each wrapper
 * writes a Log.Info line and hands ContextMarshaller a lambda, with Game as the context, that
 * builds a ParamEvent<string> carrying the event name and passes it to the control's
 * StateMachine.SendEvent. Most events come as a pair: a plain method that always goes through
 * MarshalAsync, and a _Sync method whose marshal flag picks ContextMarshaller.Marshal or a direct
 * call on the current thread. The control fields are the only shared state, and the lambdas read
 * them when they run, not when they are handed over.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Panels.Hud {
    public partial class PanelsHudHudViewBase : Node {
        /// <summary>
        /// The "on" event is offered here in the _Sync form. With the default marshal = true the
        /// send goes through ContextMarshaller.Marshal on Game. With marshal = false it runs on the
        /// calling thread.
        /// </summary>
        public  void FastSpinsCheckbox_on_Sync(bool marshal = true) {
            // Both branches send the identical "on" string. The flag only decides whether
            // ContextMarshaller is involved and whether a log line is written.
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox on");
                // The lambda captures this, not the field's current value, so _fastSpinsCheckbox
                // is read when the lambda executes. If the field is null at that moment, a
                // NullReferenceException is raised inside the lambda.
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("on")));
            } else {
                // This branch writes no Log.Info entry, so events sent this way leave no trace in
                // the log. The string must match an event name the checkbox's state machine knows,
                // because nothing in this class checks it.
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }
        /// <summary>
        /// Plain form of "dis_on". The log line is written first, before
        /// ContextMarshaller.MarshalAsync is called. The method returns void and ignores whatever
        /// MarshalAsync returns, so the caller gets no completion signal from here.
        /// </summary>
        public  void FastSpinsCheckbox_dis_on() {
            Log.Info($"Sending event FastSpinsCheckbox dis_on");
            // A new ParamEvent<string> is built inside the lambda each time it runs, so no event
            // object is shared between sends or between controls.
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_on")));
        }
        /// <summary>
        /// Same choice as FastSpinsCheckbox_on_Sync with the string "dis_on". Call this instead of
        /// FastSpinsCheckbox_dis_on when the MarshalAsync route is not wanted.
        /// </summary>
        public  void FastSpinsCheckbox_dis_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox dis_on");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_on")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_on"));
            }
        }
        /// <summary>
        /// "dis_off" differs from "dis_on" and "dis" only by its string. Which state the checkbox
        /// ends in is decided by the state machine's transitions, not by any logic in this class.
        /// </summary>
        public  void FastSpinsCheckbox_dis_off() {
            Log.Info($"Sending event FastSpinsCheckbox dis_off");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_off")));
        }
        public  void FastSpinsCheckbox_dis_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox dis_off");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_off")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_off"));
            }
        }
        /// <summary>
        /// This class neither tracks nor checks the checkbox's current state. Calling this twice
        /// queues two "off" events, and any filtering of repeats is left to the state machine.
        /// </summary>
        public  void FastSpinsCheckbox_off() {
            Log.Info($"Sending event FastSpinsCheckbox off");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("off")));
        }
        public  void FastSpinsCheckbox_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox off");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("off")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }
        /// <summary>
        /// Sound events go to the same StateMachine as the state events. Their ordering relative
        /// to, for example, an "on" or "off" sent from another method is the order in which the
        /// lambdas actually reach SendEvent.
        /// </summary>
        public  void FastSpinsCheckbox_click_sound_play() {
            Log.Info($"Sending event FastSpinsCheckbox click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public  void FastSpinsCheckbox_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox click_sound_play");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Uses the same MarshalAsync path as click_sound_play. The two differ only in the event
        /// string placed in the ParamEvent.
        /// </summary>
        public  void FastSpinsCheckbox_click_sound_default() {
            Log.Info($"Sending event FastSpinsCheckbox click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public  void FastSpinsCheckbox_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox click_sound_default");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Plain "dis" is a separate string from "dis_on" and "dis_off". This class treats none of
        /// them specially, so choosing the right one is entirely up to the caller.
        /// </summary>
        public  void FastSpinsCheckbox_dis() {
            Log.Info($"Sending event FastSpinsCheckbox dis");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public  void FastSpinsCheckbox_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox dis");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Like every wrapper here, the log text pairs the control name with the event name. A log
        /// entry can therefore be traced back to exactly one method pair.
        /// </summary>
        public  void FastSpinsCheckbox_up() {
            Log.Info($"Sending event FastSpinsCheckbox up");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// With marshal = false, SendEvent has already been called by the time this returns. With
        /// marshal = true, when it runs depends on ContextMarshaller.Marshal.
        /// </summary>
        public  void FastSpinsCheckbox_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event FastSpinsCheckbox up");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Targets _switchMaxXtreme, a separate control from _xtremeBtn and _maxbetBtn. Sending
        /// "xtreme" here reaches only the switch's state machine. The buttons and indicators below
        /// receive nothing unless their own methods are also called.
        /// </summary>
        public  void switchMaxXtreme_xtreme() {
            Log.Info($"Sending event switchMaxXtreme xtreme");
            ContextMarshaller.MarshalAsync(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme")));
        }
        /// <summary>
        /// The switch events follow the same three routes as the checkbox: Marshal with a log line,
        /// or a direct send with no log line when marshal is false.
        /// </summary>
        public  void switchMaxXtreme_xtreme_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event switchMaxXtreme xtreme");
                ContextMarshaller.Marshal(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme")));
            } else {
                _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme"));
            }
        }
        /// <summary>
        /// One of the switch's three event strings. It is written in camel case, unlike the
        /// snake_case button events, and is passed to the ParamEvent unchanged.
        /// </summary>
        public  void switchMaxXtreme_maxBetPlus() {
            Log.Info($"Sending event switchMaxXtreme maxBetPlus");
            ContextMarshaller.MarshalAsync(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus")));
        }
        public  void switchMaxXtreme_maxBetPlus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event switchMaxXtreme maxBetPlus");
                ContextMarshaller.Marshal(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus")));
            } else {
                _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus"));
            }
        }
        /// <summary>
        /// "maxBet" is a different string from "maxBetPlus". Each selects its own event on
        /// _switchMaxXtreme, and neither method sends the other.
        /// </summary>
        public  void switchMaxXtreme_maxBet() {
            Log.Info($"Sending event switchMaxXtreme maxBet");
            ContextMarshaller.MarshalAsync(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
        }
        /// <summary>
        /// Passing marshal = false from a caller that is not in Game's context calls SendEvent on
        /// whatever thread that caller uses. ContextMarshaller is skipped entirely on that path.
        /// </summary>
        public  void switchMaxXtreme_maxBet_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event switchMaxXtreme maxBet");
                ContextMarshaller.Marshal(Game, () => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet")));
            } else {
                _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
            }
        }

        /// <summary>
        /// The _maxbetBtn wrappers repeat the checkbox pattern with this control's own field. Only
        /// the target object and the event strings change.
        /// </summary>
        public  void maxbetBtn_click_sound_play() {
            Log.Info($"Sending event maxbetBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public  void maxbetBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends "click_sound_default" to the button's state machine. It is independent of the
        /// "click_sound_play" event sent by the method above.
        /// </summary>
        public  void maxbetBtn_click_sound_default() {
            Log.Info($"Sending event maxbetBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public  void maxbetBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// "dis" here goes only to _maxbetBtn. The switch and _maxBetIndicator are separate state
        /// machines and are not updated by this call.
        /// </summary>
        public  void maxbetBtn_dis() {
            Log.Info($"Sending event maxbetBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public  void maxbetBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetBtn dis");
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends "up" through MarshalAsync. Nothing here waits for or reports the button's
        /// resulting state.
        /// </summary>
        public  void maxbetBtn_up() {
            Log.Info($"Sending event maxbetBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public  void maxbetBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetBtn up");
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// "reset" is offered for _maxbetBtn and _xtremeBtn in this class. Like every other event,
        /// it is just a string handed to SendEvent, with no extra work done here.
        /// </summary>
        public  void maxbetBtn_reset() {
            Log.Info($"Sending event maxbetBtn reset");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
        }
        /// <summary>
        /// When marshal is true the log line comes before the Marshal call. When false, the send
        /// happens at once and nothing is logged.
        /// </summary>
        public  void maxbetBtn_reset_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetBtn reset");
                ContextMarshaller.Marshal(Game, () => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
            } else {
                _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
            }
        }
        /// <summary>
        /// Show and hide are separate events rather than one toggle. A caller sets the wanted state
        /// explicitly, and repeated calls send repeated events.
        /// </summary>
        public  void MaxBetIndicator_indicatorShow() {
            Log.Info($"Sending event MaxBetIndicator indicatorShow");
            ContextMarshaller.MarshalAsync(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
        }
        public  void MaxBetIndicator_indicatorShow_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event MaxBetIndicator indicatorShow");
                ContextMarshaller.Marshal(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
            } else {
                _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
            }
        }
        /// <summary>
        /// Sends "indicatorHide" to _maxBetIndicator. _xtremeBetIndicator below has its own pair
        /// and is not affected.
        /// </summary>
        public  void MaxBetIndicator_indicatorHide() {
            Log.Info($"Sending event MaxBetIndicator indicatorHide");
            ContextMarshaller.MarshalAsync(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
        }
        public  void MaxBetIndicator_indicatorHide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event MaxBetIndicator indicatorHide");
                ContextMarshaller.Marshal(Game, () => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
            } else {
                _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
            }
        }

        /// <summary>
        /// The _xtremeBtn wrappers mirror the _maxbetBtn group event for event: click_sound_play,
        /// click_sound_default, dis, up and reset. Only the field they read differs.
        /// </summary>
        public  void xtremeBtn_click_sound_play() {
            Log.Info($"Sending event xtremeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public  void xtremeBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event xtremeBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Goes through MarshalAsync with Game, the same context used by every other plain wrapper
        /// in this class.
        /// </summary>
        public  void xtremeBtn_click_sound_default() {
            Log.Info($"Sending event xtremeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public  void xtremeBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event xtremeBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// "dis" for _xtremeBtn only. Sending it does not change _switchMaxXtreme or
        /// _xtremeBetIndicator.
        /// </summary>
        public  void xtremeBtn_dis() {
            Log.Info($"Sending event xtremeBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public  void xtremeBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event xtremeBtn dis");
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends "up" to _xtremeBtn and returns without waiting.
        /// </summary>
        public  void xtremeBtn_up() {
            Log.Info($"Sending event xtremeBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public  void xtremeBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event xtremeBtn up");
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// "reset" for _xtremeBtn, sent the same way as maxbetBtn_reset but to this field.
        /// </summary>
        public  void xtremeBtn_reset() {
            Log.Info($"Sending event xtremeBtn reset");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
        }
        public  void xtremeBtn_reset_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event xtremeBtn reset");
                ContextMarshaller.Marshal(Game, () => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
            } else {
                _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
            }
        }
        /// <summary>
        /// Pairs with XtremeBetIndicator_indicatorHide. This class does not coordinate the two
        /// indicators, so showing this one does not hide _maxBetIndicator.
        /// </summary>
        public  void XtremeBetIndicator_indicatorShow() {
            Log.Info($"Sending event XtremeBetIndicator indicatorShow");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
        }
        public  void XtremeBetIndicator_indicatorShow_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event XtremeBetIndicator indicatorShow");
                ContextMarshaller.Marshal(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
            } else {
                _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
            }
        }
        /// <summary>
        /// Sends "indicatorHide" to _xtremeBetIndicator through MarshalAsync, creating a new
        /// ParamEvent when the lambda runs.
        /// </summary>
        public  void XtremeBetIndicator_indicatorHide() {
            Log.Info($"Sending event XtremeBetIndicator indicatorHide");
            ContextMarshaller.MarshalAsync(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
        }
        public  void XtremeBetIndicator_indicatorHide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event XtremeBetIndicator indicatorHide");
                ContextMarshaller.Marshal(Game, () => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
            } else {
                _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
            }
        }

        /// <summary>
        /// _maxbetPlusBtn receives the same sound, dis and up events as the other bet buttons,
        /// routed through its own field.
        /// </summary>
        public  void maxbetPlusBtn_click_sound_play() {
            Log.Info($"Sending event maxbetPlusBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public  void maxbetPlusBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetPlusBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends "click_sound_default" to _maxbetPlusBtn, separate from the same-named events of
        /// the other buttons.
        /// </summary>
        public  void maxbetPlusBtn_click_sound_default() {
            Log.Info($"Sending event maxbetPlusBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public  void maxbetPlusBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetPlusBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// "dis" for _maxbetPlusBtn only. The switch's "maxBetPlus" event is a different call on a
        /// different control.
        /// </summary>
        public  void maxbetPlusBtn_dis() {
            Log.Info($"Sending event maxbetPlusBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public  void maxbetPlusBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetPlusBtn dis");
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Plain "up" for _maxbetPlusBtn, queued through MarshalAsync.
        /// </summary>
        public  void maxbetPlusBtn_up() {
            Log.Info($"Sending event maxbetPlusBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// With marshal = false there is neither a log line nor a marshaller call. Any exception
        /// from SendEvent, or a null _maxbetPlusBtn, reaches the caller directly.
        /// </summary>
        public  void maxbetPlusBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event maxbetPlusBtn up");
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
    }
}
