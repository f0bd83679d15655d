/*
 * Forwards named string events to the state machines of three child nodes (the maxbetPlus button,
 * the MaxBetPlus indicator and the pay table button), and turns child button clicks into public
 * events of this view. Each event has two senders. The plain one always queues the send through
 * ContextMarshaller.MarshalAsync with Game. The _Sync one either hands it to
 * ContextMarshaller.Marshal or sends it directly, depending on its flag. The click handlers log
 * the click and invoke the matching event, and Dispose detaches them from every child button's
 * Clicked event before base disposal.
 */
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Node = Pulse.Scene.Node;

namespace Solrivex.BaseViews.Panels.Hud
{
    /// <summary>Base class for view "Hud_vertical"</summary>
    public partial class PanelsHudHud_verticalViewBase : Node
    {
        /// <remarks>-- maxbetPlusBtn:dis</remarks>
        public void maxbetPlusBtn_dis_Sync(bool marshal = true) {
            // With marshal false, the event is sent straight from the calling thread with no
            // marshalling and no log entry, so only a caller already on the context that owns the
            // state machine should pass false.
            if (marshal) {
                Log.Info("Sending event maxbetPlusBtn dis");
                // The lambda reads the _maxbetPlusBtn field when it runs, not when it is handed
                // over, so a later value of the field is the one used.
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                // Each send builds a fresh ParamEvent carrying only the literal name, so the state
                // machine's transitions must use exactly this spelling, "dis".
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <remarks>-- maxbetPlusBtn:up</remarks>
        public void maxbetPlusBtn_up() {
            Log.Info("Sending event maxbetPlusBtn up");
            // Whatever MarshalAsync returns is discarded, so the caller gets nothing to await and
            // cannot tell when the "up" event has reached the button.
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <remarks>-- maxbetPlusBtn:up</remarks>
        public void maxbetPlusBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event maxbetPlusBtn up");
                // Same pattern as the other _Sync senders; only the logged text and the event name
                // "up" differ.
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <remarks>-- maxbetPlusBtn:reset</remarks>
        public void maxbetPlusBtn_reset() {
            Log.Info("Sending event maxbetPlusBtn reset");
            // The "reset" name goes to the same button state machine as "dis" and "up", so all
            // three share one target and are distinguished only by this string.
            ContextMarshaller.MarshalAsync(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
        }

        /// <remarks>-- maxbetPlusBtn:reset</remarks>
        public void maxbetPlusBtn_reset_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event maxbetPlusBtn reset");
                ContextMarshaller.Marshal(Game, () => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset")));
            } else {
                _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
            }
        }

        /// <remarks>-- MaxBetPlusIndicator:indicatorShow</remarks>
        public void MaxBetPlusIndicator_indicatorShow() {
            Log.Info("Sending event MaxBetPlusIndicator indicatorShow");
            // Targets _maxBetPlusIndicator rather than _maxbetPlusBtn; the two fields differ in
            // case, so sending to the wrong one is an easy slip when editing.
            ContextMarshaller.MarshalAsync(Game, () => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
        }

        /// <remarks>-- MaxBetPlusIndicator:indicatorShow</remarks>
        public void MaxBetPlusIndicator_indicatorShow_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event MaxBetPlusIndicator indicatorShow");
                // Marshalled synchronous send of "indicatorShow"; the log entry is written on the
                // calling thread before the hand-off.
                ContextMarshaller.Marshal(Game, () => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow")));
            } else {
                _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
            }
        }

        /// <remarks>-- MaxBetPlusIndicator:indicatorHide</remarks>
        public void MaxBetPlusIndicator_indicatorHide() {
            Log.Info("Sending event MaxBetPlusIndicator indicatorHide");
            // "indicatorHide" pairs with "indicatorShow"; both are fire-and-forget here, so two
            // quick calls are only as ordered as MarshalAsync keeps them.
            ContextMarshaller.MarshalAsync(Game, () => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
        }

        /// <remarks>-- MaxBetPlusIndicator:indicatorHide</remarks>
        public void MaxBetPlusIndicator_indicatorHide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event MaxBetPlusIndicator indicatorHide");
                ContextMarshaller.Marshal(Game, () => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide")));
            } else {
                _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
            }
        }

        /// <remarks>-- PayTableBtn:show</remarks>
        public void PayTableBtn_show() {
            Log.Info("Sending event PayTableBtn show");
            // Starts the group for _payTableBtn, which accepts more event names than the other two
            // children: show, hide, dis, up, click_sound_play and click_sound_default.
            ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <remarks>-- PayTableBtn:show</remarks>
        public void PayTableBtn_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn show");
                ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                // Unmarshalled path; the event goes to the pay table button's state machine
                // immediately, on whatever thread the caller is on.
                _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <remarks>-- PayTableBtn:hide</remarks>
        public void PayTableBtn_hide() {
            Log.Info("Sending event PayTableBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <remarks>-- PayTableBtn:hide</remarks>
        public void PayTableBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn hide");
                ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <remarks>-- PayTableBtn:dis</remarks>
        public void PayTableBtn_dis() {
            Log.Info("Sending event PayTableBtn dis");
            // Sends "dis" to the pay table button; the name matches the one sent to the maxbetPlus
            // button, but each goes to its own state machine.
            ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <remarks>-- PayTableBtn:dis</remarks>
        public void PayTableBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn dis");
                ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <remarks>-- PayTableBtn:up</remarks>
        public void PayTableBtn_up() {
            Log.Info("Sending event PayTableBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <remarks>-- PayTableBtn:up</remarks>
        public void PayTableBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn up");
                ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <remarks>-- PayTableBtn:click_sound_play</remarks>
        public void PayTableBtn_click_sound_play() {
            Log.Info("Sending event PayTableBtn click_sound_play");
            // click_sound_play and click_sound_default are plain event names like the others; this
            // code only forwards them and does not play or pick any sound itself.
            ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <remarks>-- PayTableBtn:click_sound_play</remarks>
        public void PayTableBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <remarks>-- PayTableBtn:click_sound_default</remarks>
        public void PayTableBtn_click_sound_default() {
            Log.Info("Sending event PayTableBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <remarks>-- PayTableBtn:click_sound_default</remarks>
        public void PayTableBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn click_sound_default");
                // Last marshalled sender in the file; every _Sync variant defaults marshal to
                // true, so calling it with no argument takes this branch.
                ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Protected virtual, so a subclass can add behaviour. An override that skips
        /// base.OnInfoBtnClicked also skips the log entry and the InfoBtnClicked event.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            // The null-conditional invoke makes a click with no subscribers a no-op instead of a
            // NullReferenceException.
            InfoBtnClicked?.Invoke();
        }

        protected virtual void OnTapCounterBtnClicked() {
            Log.Info("TapCounterBtnClicked");
            TapCounterBtnClicked?.Invoke();
        }

        /// <summary>
        /// Handler and event names keep the lower-case spelling of the child, so the -= in Dispose
        /// must use this exact method name.
        /// </summary>
        protected virtual void OngambleBtnClicked() {
            Log.Info("gambleBtnClicked");
            gambleBtnClicked?.Invoke();
        }

        protected virtual void OnPlayBtnClicked() {
            Log.Info("PlayBtnClicked");
            PlayBtnClicked?.Invoke();
        }

        /// <summary>
        /// The checkbox click is reported like the button clicks: the event carries no arguments.
        /// </summary>
        protected virtual void OnFastSpinsCheckboxClicked() {
            Log.Info("FastSpinsCheckboxClicked");
            FastSpinsCheckboxClicked?.Invoke();
        }

        /// <summary>
        /// The up and down clicks raise separate events with no payload, so subscribers choose the
        /// direction by which event they attach to.
        /// </summary>
        protected virtual void OnValueBetUpClicked() {
            Log.Info("ValueBetUpClicked");
            ValueBetUpClicked?.Invoke();
        }

        protected virtual void OnValueBetDownClicked() {
            Log.Info("ValueBetDownClicked");
            ValueBetDownClicked?.Invoke();
        }

        protected virtual void OnfullReelBtnClicked() {
            Log.Info("fullReelBtnClicked");
            fullReelBtnClicked?.Invoke();
        }

        protected virtual void OnmaxbetBtnClicked() {
            Log.Info("maxbetBtnClicked");
            maxbetBtnClicked?.Invoke();
        }

        protected virtual void OnxtremeBtnClicked() {
            Log.Info("xtremeBtnClicked");
            xtremeBtnClicked?.Invoke();
        }

        /// <summary>
        /// This handler is the click path for _maxbetPlusBtn, the same node the senders above drive
        /// with "dis", "up" and "reset".
        /// </summary>
        protected virtual void OnmaxbetPlusBtnClicked() {
            Log.Info("maxbetPlusBtnClicked");
            maxbetPlusBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises PayTableBtnClicked; the button's own state changes come only through the
        /// PayTableBtn_ senders.
        /// </summary>
        protected virtual void OnPayTableBtnClicked() {
            Log.Info("PayTableBtnClicked");
            PayTableBtnClicked?.Invoke();
        }

        /// <summary>
        /// The disposing flag is not checked, so handlers are detached whether Dispose is called
        /// explicitly or from a finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // Each null check skips a child that was never assigned; removing a handler that is
            // not attached is a harmless no-op in C#.
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            if (_tapCounterBtn != null) _tapCounterBtn.Clicked -= OnTapCounterBtnClicked;
            if (_gambleBtn != null) _gambleBtn.Clicked -= OngambleBtnClicked;
            if (_playBtn != null) _playBtn.Clicked -= OnPlayBtnClicked;
            if (_fastSpinsCheckbox != null) _fastSpinsCheckbox.Clicked -= OnFastSpinsCheckboxClicked;
            if (_valueBetUp != null) _valueBetUp.Clicked -= OnValueBetUpClicked;
            if (_valueBetDown != null) _valueBetDown.Clicked -= OnValueBetDownClicked;
            if (_fullReelBtn != null) _fullReelBtn.Clicked -= OnfullReelBtnClicked;
            if (_maxbetBtn != null) _maxbetBtn.Clicked -= OnmaxbetBtnClicked;
            if (_xtremeBtn != null) _xtremeBtn.Clicked -= OnxtremeBtnClicked;
            if (_maxbetPlusBtn != null) _maxbetPlusBtn.Clicked -= OnmaxbetPlusBtnClicked;
            if (_payTableBtn != null) _payTableBtn.Clicked -= OnPayTableBtnClicked;
            // Called last, after every Clicked handler has been detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// A single static logger is shared by all instances; nameof fixes its name at compile
        /// time, so subclasses log under the base class name too.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PanelsHudHud_verticalViewBase));
    }
}
