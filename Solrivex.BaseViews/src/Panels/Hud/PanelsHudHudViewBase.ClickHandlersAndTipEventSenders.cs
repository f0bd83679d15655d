/*
 * Drives the HUD's child components by posting named string events to their state machines, and
 * passes their click notifications out through the view's own events. Public senders come in
 * pairs. The plain form logs and hands the send to ContextMarshaller.MarshalAsync with Game. The
 * _Sync form either logs and goes through ContextMarshaller.Marshal or, when marshal is false,
 * sends on the calling thread without logging. The protected On...Clicked methods log and raise
 * the matching event, and Dispose detaches those same methods from the components' Clicked events
 * before deferring to the base Node. The private Send... helpers post to further components
 * directly, with no marshalling and no log line.
 */
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Video;
using System.Numerics;
using Pulse;
using MetroLog;
namespace Solrivex.BaseViews.Panels.Hud {
    public partial class PanelsHudHudViewBase : Pulse.Scene.Node {
        /// <summary>
        /// The field is static, so every instance of the view shares this one logger. Every public
        /// send and click relay below writes through it under the class name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PanelsHudHudViewBase", null);
        /// <summary>
        /// Synchronous sender for the pay-table button's show event. With the default marshal of
        /// true, the send runs inside ContextMarshaller.Marshal for Game. Passing false calls the
        /// state machine on the caller's thread and writes no log line, so that path leaves no
        /// trace in the log.
        /// </summary>
        public void PayTableBtn_show_Sync(bool marshal = true) {
            if (marshal) {
                // The log line is written before the marshaller is called, so it appears even if
                // the send itself later fails.
                Log.Info("Sending event PayTableBtn show");
                // The lambda reads _payTableBtn when it runs, not when this method is entered, so
                // it sees whatever the field holds at that moment.
                Pulse.ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            } else {
                // Direct path: SendEvent is called before this method returns, with no context
                // switch and no log entry.
                _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Fire-and-forget form. It takes no marshal flag and always logs before handing the send
        /// to MarshalAsync.
        /// </summary>
        public void PayTableBtn_hide() {
            Log.Info("Sending event PayTableBtn hide");
            // A fresh ParamEvent is built on each call. Its string is the only thing that tells
            // the button's state machine which event this is.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Same three-way shape as the show sender: log and Marshal by default, or a silent direct
        /// send when marshal is false.
        /// </summary>
        public void PayTableBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            } else {
                // The unmarshalled branch skips logging, so hide sends made this way do not show
                // up next to the marshalled ones.
                _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Posts the dis event asynchronously through the marshaller, after logging it.
        /// </summary>
        public void PayTableBtn_dis() {
            Log.Info("Sending event PayTableBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Synchronous counterpart of the dis sender, with the same marshal switch as the other
        /// _Sync methods.
        /// </summary>
        public void PayTableBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Posts the up event asynchronously. Like every plain sender here, it captures this and
        /// reads the field later inside the lambda.
        /// </summary>
        public void PayTableBtn_up() {
            Log.Info("Sending event PayTableBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        /// <summary>
        /// Synchronous up sender. The marshal flag picks between Marshal plus logging and a silent
        /// direct call.
        /// </summary>
        public void PayTableBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Posts click_sound_play to the same button state machine that receives the visibility
        /// events above. Only the event string differs.
        /// </summary>
        public void PayTableBtn_click_sound_play() {
            Log.Info("Sending event PayTableBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// Synchronous form of click_sound_play. Pass false only when already on a context where
        /// the direct call is wanted, because nothing here checks that.
        /// </summary>
        public void PayTableBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Posts click_sound_default asynchronously after logging it.
        /// </summary>
        public void PayTableBtn_click_sound_default() {
            Log.Info("Sending event PayTableBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// Synchronous click_sound_default sender with the usual marshal switch.
        /// </summary>
        public void PayTableBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event PayTableBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            } else {
                _payTableBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Same pattern as the pay-table senders, but aimed at _glowAnimation's state machine,
        /// starting with the anim event.
        /// </summary>
        public void glowAnimation_anim() {
            Log.Info("Sending event glowAnimation anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
        }
        /// <summary>
        /// Synchronous anim sender for _glowAnimation. When marshal is false it sends without
        /// logging.
        /// </summary>
        public void glowAnimation_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event glowAnimation anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
            } else {
                _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            }
        }
        /// <summary>
        /// Posts the default event to _glowAnimation through MarshalAsync.
        /// </summary>
        public void glowAnimation_default() {
            Log.Info("Sending event glowAnimation default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// Synchronous default sender for _glowAnimation.
        /// </summary>
        public void glowAnimation_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event glowAnimation default");
                Pulse.ContextMarshaller.Marshal(Game, () => _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Full-reel button senders: only up and dis are offered in public form, each in a plain
        /// and a _Sync version.
        /// </summary>
        public void fullReelBtn_up() {
            Log.Info("Sending event fullReelBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fullReelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        /// <summary>
        /// Synchronous up sender for _fullReelBtn, logged only when marshal is true.
        /// </summary>
        public void fullReelBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event fullReelBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _fullReelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            } else {
                _fullReelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Posts dis to _fullReelBtn asynchronously after logging it.
        /// </summary>
        public void fullReelBtn_dis() {
            Log.Info("Sending event fullReelBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fullReelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Synchronous dis sender for _fullReelBtn.
        /// </summary>
        public void fullReelBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event fullReelBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _fullReelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            } else {
                _fullReelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Relay for the info button's Clicked event. The log line is written even when nothing is
        /// subscribed, and the null-conditional invoke turns an empty InfoBtnClicked into a no-op
        /// instead of a NullReferenceException. Overrides that skip base lose both the log line and
        /// the event.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            InfoBtnClicked?.Invoke();
        }
        /// <summary>
        /// Relay for the tap-counter button. Dispose detaches exactly this method, so renaming it
        /// means renaming it there as well.
        /// </summary>
        protected virtual void OnTapCounterBtnClicked() {
            Log.Info("TapCounterBtnClicked");
            TapCounterBtnClicked?.Invoke();
        }
        /// <summary>
        /// Lower-case gamble is spelled the same in the method, the event and the Dispose removal.
        /// The three must stay in step.
        /// </summary>
        protected virtual void OngambleBtnClicked() {
            Log.Info("gambleBtnClicked");
            gambleBtnClicked?.Invoke();
        }
        /// <summary>
        /// Relay for the play button. It logs, then raises PlayBtnClicked if anyone listens.
        /// </summary>
        protected virtual void OnPlayBtnClicked() {
            Log.Info("PlayBtnClicked");
            PlayBtnClicked?.Invoke();
        }
        /// <summary>
        /// The checkbox reports through a Clicked event like the buttons, and its click is relayed
        /// the same way.
        /// </summary>
        protected virtual void OnFastSpinsCheckboxClicked() {
            Log.Info("FastSpinsCheckboxClicked");
            FastSpinsCheckboxClicked?.Invoke();
        }
        /// <summary>
        /// Relay for the max-bet button, detached in Dispose under this same method name.
        /// </summary>
        protected virtual void OnmaxbetBtnClicked() {
            Log.Info("maxbetBtnClicked");
            maxbetBtnClicked?.Invoke();
        }
        /// <summary>
        /// Relay for the xtreme button. It logs, then invokes xtremeBtnClicked if it is set.
        /// </summary>
        protected virtual void OnxtremeBtnClicked() {
            Log.Info("xtremeBtnClicked");
            xtremeBtnClicked?.Invoke();
        }
        /// <summary>
        /// Relay for the max-bet-plus button, detached in Dispose like the others.
        /// </summary>
        protected virtual void OnmaxbetPlusBtnClicked() {
            Log.Info("maxbetPlusBtnClicked");
            maxbetPlusBtnClicked?.Invoke();
        }
        /// <summary>
        /// Bet-up click relay. It raises ValueBetUpClicked after logging.
        /// </summary>
        protected virtual void OnValueBetUpClicked() {
            Log.Info("ValueBetUpClicked");
            ValueBetUpClicked?.Invoke();
        }
        /// <summary>
        /// Bet-down click relay. It raises ValueBetDownClicked after logging.
        /// </summary>
        protected virtual void OnValueBetDownClicked() {
            Log.Info("ValueBetDownClicked");
            ValueBetDownClicked?.Invoke();
        }
        /// <summary>
        /// Outgoing click path for the same _payTableBtn that the PayTableBtn senders above drive
        /// through its state machine.
        /// </summary>
        protected virtual void OnPayTableBtnClicked() {
            Log.Info("PayTableBtnClicked");
            PayTableBtnClicked?.Invoke();
        }
        /// <summary>
        /// Relay for the full-reel button's click, raised as fullReelBtnClicked.
        /// </summary>
        protected virtual void OnfullReelBtnClicked() {
            Log.Info("fullReelBtnClicked");
            fullReelBtnClicked?.Invoke();
        }
        /// <summary>
        /// Detaches each of the twelve click relays from its component, then calls base.Dispose,
        /// whatever the value of disposing. A component that outlives the view would otherwise keep
        /// a delegate to this view and keep calling into it. Removing a handler that was never
        /// attached does nothing, so a view whose components were only partly wired still disposes
        /// without error.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // The null check covers fields that were never assigned. The -= must name the same
            // method that was added for the removal to match.
            if (_infoBtn != null) {                _infoBtn.Clicked -= OnInfoBtnClicked;
;
            }
            if (_tapCounterBtn != null) {                _tapCounterBtn.Clicked -= OnTapCounterBtnClicked;
;
            }
            if (_gambleBtn != null) {                _gambleBtn.Clicked -= OngambleBtnClicked;
;
            }
            if (_playBtn != null) {                _playBtn.Clicked -= OnPlayBtnClicked;
;
            }
            // The fast-spins checkbox is unhooked the same way as the buttons.
            if (_fastSpinsCheckbox != null) {                _fastSpinsCheckbox.Clicked -= OnFastSpinsCheckboxClicked;
;
            }
            if (_maxbetBtn != null) {                _maxbetBtn.Clicked -= OnmaxbetBtnClicked;
;
            }
            if (_xtremeBtn != null) {                _xtremeBtn.Clicked -= OnxtremeBtnClicked;
;
            }
            if (_maxbetPlusBtn != null) {                _maxbetPlusBtn.Clicked -= OnmaxbetPlusBtnClicked;
;
            }
            if (_valueBetUp != null) {                _valueBetUp.Clicked -= OnValueBetUpClicked;
;
            }
            if (_valueBetDown != null) {                _valueBetDown.Clicked -= OnValueBetDownClicked;
;
            }
            // This removes only the click relay. The PayTableBtn senders' lambdas hold no
            // subscription and need no cleanup.
            if (_payTableBtn != null) {                _payTableBtn.Clicked -= OnPayTableBtnClicked;
;
            }
            if (_fullReelBtn != null) {                _fullReelBtn.Clicked -= OnfullReelBtnClicked;
;
            }
            // Base disposal runs last, once every component's Clicked has been cleared of this
            // view's handlers.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Private senders. The plain and Sync names have identical bodies: each posts straight to
        /// the component's state machine with no marshalling and no logging, matching the public
        /// _Sync(false) path.
        /// </summary>
        private void SendModesFreespins() { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freespins")); }
                private void SendModesFreespinsSync() { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freespins")); }
                /// <summary>
                /// _modes receives three events: freespins, respins_mode and default.
                /// </summary>
                private void SendModesRespinsMode() { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("respins_mode")); }
                private void SendModesRespinsModeSync() { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("respins_mode")); }
                private void SendModesDefault() { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                private void SendModesDefaultSync() { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                /// <summary>
                /// _maxBetAnim takes max_bet_anim and default.
                /// </summary>
                private void SendMaxBetAnimMaxBetAnim() { _maxBetAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("max_bet_anim")); }
                private void SendMaxBetAnimMaxBetAnimSync() { _maxBetAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("max_bet_anim")); }
                private void SendMaxBetAnimDefault() { _maxBetAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                private void SendMaxBetAnimDefaultSync() { _maxBetAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                /// <summary>
                /// Each challenge tip takes the same three events: show_tip_anim, hide_tip_anim and
                /// hide_tip. The same set goes to _maxBetChallengeTip and _betChallengeTip below.
                /// </summary>
                private void SendFastSpinChallengeTipShowTipAnim() { _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim")); }
                private void SendFastSpinChallengeTipShowTipAnimSync() { _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim")); }
                private void SendFastSpinChallengeTipHideTipAnim() { _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim")); }
                private void SendFastSpinChallengeTipHideTipAnimSync() { _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim")); }
                private void SendFastSpinChallengeTipHideTip() { _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
                private void SendFastSpinChallengeTipHideTipSync() { _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
                /// <summary>
                /// Max-bet challenge tip: the same three tip events as the fast-spin tip, sent to a
                /// separate component.
                /// </summary>
                private void SendMaxBetChallengeTipShowTipAnim() { _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim")); }
                private void SendMaxBetChallengeTipShowTipAnimSync() { _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim")); }
                private void SendMaxBetChallengeTipHideTipAnim() { _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim")); }
                private void SendMaxBetChallengeTipHideTipAnimSync() { _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim")); }
                private void SendMaxBetChallengeTipHideTip() { _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
                private void SendMaxBetChallengeTipHideTipSync() { _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
                /// <summary>
                /// Bet challenge tip: the third component driven with the same tip event names.
                /// </summary>
                private void SendBetChallengeTipShowTipAnim() { _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim")); }
                private void SendBetChallengeTipShowTipAnimSync() { _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim")); }
                private void SendBetChallengeTipHideTipAnim() { _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim")); }
                private void SendBetChallengeTipHideTipAnimSync() { _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim")); }
                private void SendBetChallengeTipHideTip() { _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
                private void SendBetChallengeTipHideTipSync() { _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
                /// <summary>
                /// _maxBetTooltip takes seven event names: plain show and hide, separate show and
                /// hide pairs for maxbetPlus and for xtreme, and default.
                /// </summary>
                private void SendMaxBetTooltipHide() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); }
                private void SendMaxBetTooltipHideSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); }
                private void SendMaxBetTooltipShow() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); }
                private void SendMaxBetTooltipShowSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); }
                /// <summary>
                /// The maxbetPlus pair differs from the plain pair only in the event string sent to
                /// the same tooltip state machine.
                /// </summary>
                private void SendMaxBetTooltipMaxbetPlusHide() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_hide")); }
                private void SendMaxBetTooltipMaxbetPlusHideSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_hide")); }
                private void SendMaxBetTooltipMaxbetPlusShow() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_show")); }
                private void SendMaxBetTooltipMaxbetPlusShowSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_show")); }
                /// <summary>
                /// The xtreme show and hide events go to the same tooltip state machine as the
                /// maxbetPlus ones.
                /// </summary>
                private void SendMaxBetTooltipXtremeShow() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_show")); }
                private void SendMaxBetTooltipXtremeShowSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_show")); }
                private void SendMaxBetTooltipXtremeHide() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_hide")); }
                private void SendMaxBetTooltipXtremeHideSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_hide")); }
                /// <summary>
                /// default is the seventh tooltip event.
                /// </summary>
                private void SendMaxBetTooltipDefault() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                private void SendMaxBetTooltipDefaultSync() { _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                /// <summary>
                /// _anotherFSstates switches between anotherFS_on and anotherFS_off.
                /// </summary>
                private void SendAnotherFSstatesOn() { _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_on")); }
                private void SendAnotherFSstatesOnSync() { _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_on")); }
                private void SendAnotherFSstatesOff() { _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_off")); }
                private void SendAnotherFSstatesOffSync() { _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_off")); }
                /// <summary>
                /// _levelUpSpeedStates takes show and hide.
                /// </summary>
                private void SendLevelUpSpeedStatesShow() { _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); }
                private void SendLevelUpSpeedStatesShowSync() { _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); }
                private void SendLevelUpSpeedStatesHide() { _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); }
                private void SendLevelUpSpeedStatesHideSync() { _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); }
                /// <summary>
                /// _stars takes anim and default, the same event names used for _glowAnimation.
                /// </summary>
                private void SendStarsAnim() { _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")); }
                private void SendStarsAnimSync() { _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")); }
                private void SendStarsDefault() { _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                private void SendStarsDefaultSync() { _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                /// <summary>
                /// The info-button senders dereference _infoBtn with no null check, unlike Dispose,
                /// so _infoBtn must be assigned before any of them is called.
                /// </summary>
                private void SendInfoBtnUp() { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); }
                private void SendInfoBtnUpSync() { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); }
                private void SendInfoBtnDis() { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); }
                private void SendInfoBtnDisSync() { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); }
                private void SendInfoBtnHide() { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); }
                private void SendInfoBtnHideSync() { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); }
                /// <summary>
                /// The tap-counter button has three up variants, up, up2 and up3, each a separate
                /// event string.
                /// </summary>
                private void SendTapCounterBtnUp2() { _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")); }
                private void SendTapCounterBtnUp2Sync() { _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")); }
                private void SendTapCounterBtnUp3() { _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3")); }
                private void SendTapCounterBtnUp3Sync() { _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3")); }
                private void SendTapCounterBtnUp() { _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); }
                private void SendTapCounterBtnUpSync() { _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); }
                /// <summary>
                /// _gamble is a separate field from the _gambleBtn unhooked in Dispose. It takes
                /// show_gamble, default, hide_gamble and idle.
                /// </summary>
                private void SendGambleShowGamble() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gamble")); }
                private void SendGambleShowGambleSync() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gamble")); }
                private void SendGambleDefault() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                private void SendGambleDefaultSync() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }
                private void SendGambleHideGamble() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gamble")); }
                private void SendGambleHideGambleSync() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gamble")); }
                /// <summary>
                /// idle has only this one helper, with no Sync twin.
                /// </summary>
                private void SendGambleIdle() { _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("idle")); }
    }
}
