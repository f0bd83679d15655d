/*
 * Forwards fixed string events to the state machines of four child controls: _valueBetSwitch,
 * _playBtn, _fastSpinsStates and _fastSpinsCheckbox, with one public method per event name. Each
 * method wraps a literal in a new ParamEvent<string> and passes it to that control's
 * StateMachine.SendEvent, so inside a region the literal is the only thing that changes between
 * methods. Plain-named methods log and then hand the send to ContextMarshaller.MarshalAsync with
 * Game. The _Sync variants use ContextMarshaller.Marshal when marshal is true, or call SendEvent
 * directly on the current thread when it is false. The class keeps no state of its own and only
 * reads the control fields, Log and Game.
 */
using MetroLog;
using Solrivex.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.BaseViews.Panels.Hud {
    /// <summary>
    /// Base PanelsHudHud_verticalViewBase
    /// </summary>
    public partial class PanelsHudHud_verticalViewBase : Node {

        #region ValueBetSwitch functions
        

        /// <summary>
        /// Sends MaxBet to the value-bet switch. Because marshal defaults to true, a call with no
        /// argument goes through ContextMarshaller.Marshal with Game, the same context the
        /// plain-named methods give to MarshalAsync.
        /// </summary>
        public void ValueBetSwitch_MaxBet_Sync(bool marshal = true) {
            // Only this branch writes the Info line, and the direct branch below sends without
            // logging. So ValueBetSwitch_MaxBet_Sync() leaves one log entry, while
            // ValueBetSwitch_MaxBet_Sync(false) leaves none even though the event is still sent.
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch MaxBet");
                // The lambda captures this rather than the control itself. _valueBetSwitch is
                // therefore read when the marshaller runs the lambda, and if the field is
                // reassigned before then, the newer control receives the event.
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet")));
            } else {
                // With marshal false, SendEvent runs on the calling thread before this method
                // returns, with no ContextMarshaller step, so whatever the state machine does with
                // MaxBet has already happened when the caller resumes.
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet"));
            }
        }

        /// <summary>
        /// Fire-and-forget form of MaxBetPlus. The log line is written before MarshalAsync is
        /// called, so it can appear before the switch's state machine has received the event.
        /// </summary>
        public void ValueBetSwitch_MaxBetPlus() {
            Log.Info("Sending event ValueBetSwitch MaxBetPlus");
            // The ParamEvent is built inside the lambda, so a fresh instance is created when the
            // marshalled call runs, one per send, and no instance is shared between calls.
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus")));
        }

        /// <summary>
        /// Same branch structure as ValueBetSwitch_MaxBet_Sync, with only the literal differing. A
        /// change to the logging or marshalling pattern has to be repeated in every _Sync method,
        /// because none of them share a helper.
        /// </summary>
        public void ValueBetSwitch_MaxBetPlus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch MaxBetPlus");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus"));
            }
        }

        /// <summary>
        /// The state machine receives exactly the string XtremeBet, so its spelling and case here
        /// must match the event name the switch's state machine reacts to.
        /// </summary>
        public void ValueBetSwitch_XtremeBet() {
            Log.Info("Sending event ValueBetSwitch XtremeBet");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet")));
        }

        public void ValueBetSwitch_XtremeBet_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch XtremeBet");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet"));
            }
        }

        /// <summary>
        /// The _respin literals are separate events from their base names. Average_respin is a
        /// single string, and this method does not also send Average or any other event.
        /// </summary>
        public void ValueBetSwitch_Average_respin() {
            Log.Info("Sending event ValueBetSwitch Average_respin");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average_respin")));
        }

        /// <summary>
        /// Synchronous form for Average_respin. Passing false skips both the log and the
        /// marshaller, so the caller must already be able to call the switch's state machine
        /// directly.
        /// </summary>
        public void ValueBetSwitch_Average_respin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch Average_respin");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average_respin")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average_respin"));
            }
        }

        /// <summary>
        /// TotalBet_respin has no matching non-respin method in this region. Each string exists
        /// only as the literals written out in its own pair of methods.
        /// </summary>
        public void ValueBetSwitch_TotalBet_respin() {
            Log.Info("Sending event ValueBetSwitch TotalBet_respin");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet_respin")));
        }

        /// <summary>
        /// Pass marshal true, or omit it, to route TotalBet_respin through
        /// ContextMarshaller.Marshal. Pass false to send it inline without logging.
        /// </summary>
        public void ValueBetSwitch_TotalBet_respin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch TotalBet_respin");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet_respin")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet_respin"));
            }
        }

        /// <summary>
        /// MaxBet_respin and MaxBet are two separate strings. Nothing in this class records which
        /// mode is active, so picking between this method and ValueBetSwitch_MaxBet_Sync is left to
        /// the caller.
        /// </summary>
        public void ValueBetSwitch_MaxBet_respin() {
            Log.Info("Sending event ValueBetSwitch MaxBet_respin");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet_respin")));
        }

        public void ValueBetSwitch_MaxBet_respin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch MaxBet_respin");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet_respin")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet_respin"));
            }
        }

        /// <summary>
        /// MaxBetPlus_respin is sent asynchronously through MarshalAsync. The method returns no
        /// handle, so the caller cannot wait for it or find out whether the state machine handled
        /// it.
        /// </summary>
        public void ValueBetSwitch_MaxBetPlus_respin() {
            Log.Info("Sending event ValueBetSwitch MaxBetPlus_respin");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus_respin")));
        }

        public void ValueBetSwitch_MaxBetPlus_respin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch MaxBetPlus_respin");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus_respin")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus_respin"));
            }
        }

        /// <summary>
        /// As with the other plain-named methods, no check is made on the switch's current state,
        /// so the state machine receives XtremeBet_respin even when it is sent twice in a row.
        /// </summary>
        public void ValueBetSwitch_XtremeBet_respin() {
            Log.Info("Sending event ValueBetSwitch XtremeBet_respin");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet_respin")));
        }

        public void ValueBetSwitch_XtremeBet_respin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch XtremeBet_respin");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet_respin")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet_respin"));
            }
        }

        /// <summary>
        /// ValueBet_respin and ValueBet (below) are separate events sent to the same switch state
        /// machine.
        /// </summary>
        public void ValueBetSwitch_ValueBet_respin() {
            Log.Info("Sending event ValueBetSwitch ValueBet_respin");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet_respin")));
        }

        public void ValueBetSwitch_ValueBet_respin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch ValueBet_respin");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet_respin")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet_respin"));
            }
        }

        /// <summary>
        /// Sends ValueBet. Like every method in this region, it targets _valueBetSwitch only and
        /// leaves the play button and fast-spins controls untouched.
        /// </summary>
        public void ValueBetSwitch_ValueBet() {
            Log.Info("Sending event ValueBetSwitch ValueBet");
            ContextMarshaller.MarshalAsync(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet")));
        }

        /// <summary>
        /// Synchronous form for ValueBet. For example, ValueBetSwitch_ValueBet_Sync(false) sends
        /// the event at once with no log, while ValueBetSwitch_ValueBet_Sync() logs once and sends
        /// through Marshal.
        /// </summary>
        public void ValueBetSwitch_ValueBet_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event ValueBetSwitch ValueBet");
                ContextMarshaller.Marshal(Game, () => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet")));
            } else {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet"));
            }
        }
        #endregion

        #region PlayBtn functions
        

        /// <summary>
        /// Play-button events go to _playBtn.StateMachine. The dis_ and up_ names are independent
        /// literals, and no method reads the button's state before sending, so each call reaches
        /// the state machine whatever came before it.
        /// </summary>
        public void PlayBtn_dis_stop() {
            Log.Info("Sending event PlayBtn dis_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_stop")));
        }

        /// <summary>
        /// Synchronous form for dis_stop, with the same marshal switch as every _Sync method: true
        /// means a log line plus Marshal, false means a direct SendEvent.
        /// </summary>
        public void PlayBtn_dis_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_stop"));
            }
        }

        /// <summary>
        /// The hide literal here goes only to the play button's state machine. FastSpinsStates_hide
        /// sends the same string to a different control's state machine.
        /// </summary>
        public void PlayBtn_hide() {
            Log.Info("Sending event PlayBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void PlayBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn hide");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// up_freeSpin and up_freeSpin_stop are two separate events. Sending one does not send the
        /// other.
        /// </summary>
        public void PlayBtn_up_freeSpin() {
            Log.Info("Sending event PlayBtn up_freeSpin");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin")));
        }

        public void PlayBtn_up_freeSpin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up_freeSpin");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin"));
            }
        }

        /// <summary>
        /// dis_autospin is sent through MarshalAsync, so by the time this method returns the button
        /// may not yet reflect it.
        /// </summary>
        public void PlayBtn_dis_autospin() {
            Log.Info("Sending event PlayBtn dis_autospin");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_autospin")));
        }

        public void PlayBtn_dis_autospin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_autospin");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_autospin")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_autospin"));
            }
        }

        /// <summary>
        /// up_freeSpin_stop is its own literal. It is not built from up_freeSpin plus a suffix at
        /// run time, so renaming one string leaves the other unchanged.
        /// </summary>
        public void PlayBtn_up_freeSpin_stop() {
            Log.Info("Sending event PlayBtn up_freeSpin_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin_stop")));
        }

        public void PlayBtn_up_freeSpin_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up_freeSpin_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin_stop"));
            }
        }

        /// <summary>
        /// Sends up_extra through MarshalAsync after logging.
        /// </summary>
        public void PlayBtn_up_extra() {
            Log.Info("Sending event PlayBtn up_extra");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
        }

        public void PlayBtn_up_extra_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up_extra");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
            }
        }

        public void PlayBtn_up_extra_stop() {
            Log.Info("Sending event PlayBtn up_extra_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra_stop")));
        }

        /// <summary>
        /// Synchronous form for up_extra_stop. Only the marshalled branch is logged.
        /// </summary>
        public void PlayBtn_up_extra_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up_extra_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra_stop"));
            }
        }

        /// <summary>
        /// up_stop is the stop counterpart of the plain up event sent by PlayBtn_up. Both target
        /// the same play-button state machine.
        /// </summary>
        public void PlayBtn_up_stop() {
            Log.Info("Sending event PlayBtn up_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_stop")));
        }

        public void PlayBtn_up_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_stop"));
            }
        }

        /// <summary>
        /// dis_extra_stop and dis_freeSpin_stop (below) follow the same pattern with different
        /// literals.
        /// </summary>
        public void PlayBtn_dis_extra_stop() {
            Log.Info("Sending event PlayBtn dis_extra_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_extra_stop")));
        }

        public void PlayBtn_dis_extra_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_extra_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_extra_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_extra_stop"));
            }
        }

        public void PlayBtn_dis_freeSpin_stop() {
            Log.Info("Sending event PlayBtn dis_freeSpin_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin_stop")));
        }

        public void PlayBtn_dis_freeSpin_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_freeSpin_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin_stop"));
            }
        }

        /// <summary>
        /// dis_spin is a separate event from dis_spin_extra. This method never sends
        /// dis_spin_extra.
        /// </summary>
        public void PlayBtn_dis_spin() {
            Log.Info("Sending event PlayBtn dis_spin");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin")));
        }

        public void PlayBtn_dis_spin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_spin");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin"));
            }
        }

        /// <summary>
        /// Sends dis_spin_extra asynchronously.
        /// </summary>
        public void PlayBtn_dis_spin_extra() {
            Log.Info("Sending event PlayBtn dis_spin_extra");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin_extra")));
        }

        /// <summary>
        /// With marshal false, dis_spin_extra is applied inline on the calling thread before the
        /// method returns.
        /// </summary>
        public void PlayBtn_dis_spin_extra_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_spin_extra");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin_extra")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin_extra"));
            }
        }

        /// <summary>
        /// Sends up_autospin through MarshalAsync, paired with dis_autospin earlier in this region.
        /// </summary>
        public void PlayBtn_up_autospin() {
            Log.Info("Sending event PlayBtn up_autospin");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_autospin")));
        }

        public void PlayBtn_up_autospin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up_autospin");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_autospin")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_autospin"));
            }
        }

        /// <summary>
        /// Sends dis_freeSpin through MarshalAsync.
        /// </summary>
        public void PlayBtn_dis_freeSpin() {
            Log.Info("Sending event PlayBtn dis_freeSpin");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin")));
        }

        public void PlayBtn_dis_freeSpin_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn dis_freeSpin");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin"));
            }
        }

        /// <summary>
        /// Sends up, the shortest play-button event name. Each ParamEvent carries just that string.
        /// </summary>
        public void PlayBtn_up() {
            Log.Info("Sending event PlayBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Synchronous form for up. For example, PlayBtn_up_Sync() writes one log entry and routes
        /// through Marshal, while PlayBtn_up_Sync(false) calls SendEvent directly and logs nothing.
        /// </summary>
        public void PlayBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PlayBtn up");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion

        #region FastSpinsStates functions
        

        /// <summary>
        /// Fast-spins indicator events go to _fastSpinsStates.StateMachine, which is separate from
        /// the checkbox's state machine below. Showing the indicator sends nothing to the checkbox.
        /// </summary>
        public void FastSpinsStates_show() {
            Log.Info("Sending event FastSpinsStates show");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Synchronous form for show, using the same marshal flag as the other _Sync methods.
        /// </summary>
        public void FastSpinsStates_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event FastSpinsStates show");
                ContextMarshaller.Marshal(Game, () => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends hide to the fast-spins indicator only. The play button's state machine does not
        /// receive it from this call.
        /// </summary>
        public void FastSpinsStates_hide() {
            Log.Info("Sending event FastSpinsStates hide");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Synchronous form for hide on the fast-spins indicator. With false, the event is sent
        /// inline without a log line.
        /// </summary>
        public void FastSpinsStates_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event FastSpinsStates hide");
                ContextMarshaller.Marshal(Game, () => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion

        #region FastSpinsCheckbox functions
        

        /// <summary>
        /// Checkbox events go to _fastSpinsCheckbox.StateMachine. The methods only send on, dis_on
        /// or dis_off and do not read the checkbox's state.
        /// </summary>
        public void FastSpinsCheckbox_on() {
            Log.Info("Sending event FastSpinsCheckbox on");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("on")));
        }

        /// <summary>
        /// Synchronous form for on. Omitting the argument uses Marshal, and false calls SendEvent
        /// directly.
        /// </summary>
        public void FastSpinsCheckbox_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event FastSpinsCheckbox on");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("on")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
        }

        /// <summary>
        /// dis_on is a separate literal from on. The two methods send different events to the same
        /// checkbox state machine.
        /// </summary>
        public void FastSpinsCheckbox_dis_on() {
            Log.Info("Sending event FastSpinsCheckbox dis_on");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_on")));
        }

        /// <summary>
        /// Synchronous form for dis_on. As elsewhere, only the marshalled branch writes a log line.
        /// </summary>
        public void FastSpinsCheckbox_dis_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event FastSpinsCheckbox dis_on");
                ContextMarshaller.Marshal(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_on")));
            } else {
                _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_on"));
            }
        }

        /// <summary>
        /// Sends dis_off through MarshalAsync after logging. This method has no parameters, so it
        /// always goes through the marshaller.
        /// </summary>
        public void FastSpinsCheckbox_dis_off() {
            Log.Info("Sending event FastSpinsCheckbox dis_off");
            ContextMarshaller.MarshalAsync(Game, () => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("dis_off")));
        }
        #endregion
    } // Node
} // namespace
