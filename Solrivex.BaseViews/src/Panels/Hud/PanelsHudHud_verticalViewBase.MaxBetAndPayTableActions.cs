/*
 * Adds private one-line senders that push fixed string events into the state machines of twelve
 * HUD child nodes: the glow, full reel, max bet animation, stars and mode switch nodes, plus the
 * max bet, max bet plus, xtreme and pay table buttons and their indicators. Each helper reads one
 * node field and calls StateMachine.SendEvent with a new ParamEvent<string>. None of them logs or
 * uses ContextMarshaller, so the event is sent on whatever thread makes the call. Most events have
 * an _Action and a _Sync_Action helper that send exactly the same event; GlowAnimation's "anim"
 * event has only the _Action form.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHud_verticalViewBase : Node
    {
        /// <summary>
        /// GlowAnimation takes "anim" and "default", and only "default" has a _Sync_Action twin.
        /// Each helper dereferences its field directly, so calling one while the field is null
        /// throws NullReferenceException.
        /// </summary>
        private void GlowAnimation_anim_Action() => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        private void GlowAnimation_default_Action() => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default"));
        private void GlowAnimation_default_Sync_Action() => _glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default"));
        /// <summary>
        /// FullReelBtn takes only "up" and "dis"; it has none of the click sound or reset events
        /// that the bet buttons below use.
        /// </summary>
        private void FullReelBtn_up_Action() => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void FullReelBtn_up_Sync_Action() => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void FullReelBtn_dis_Action() => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void FullReelBtn_dis_Sync_Action() => _fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        /// <summary>
        /// The string "default" is also sent to _glowAnimation and _stars. Each helper only targets
        /// the state machine of its own field, so sharing the string does not tie those nodes
        /// together.
        /// </summary>
        private void MaxBetAnim_max_bet_anim_Action() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim"));
        private void MaxBetAnim_max_bet_anim_Sync_Action() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim"));
        private void MaxBetAnim_default_Action() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
        private void MaxBetAnim_default_Sync_Action() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
        /// <summary>
        /// Stars has the same "anim" and "default" pair as GlowAnimation, but both events have
        /// _Sync_Action twins here.
        /// </summary>
        private void Stars_anim_Action() => _stars.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        private void Stars_anim_Sync_Action() => _stars.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        private void Stars_default_Action() => _stars.StateMachine.SendEvent(new ParamEvent<string>("default"));
        private void Stars_default_Sync_Action() => _stars.StateMachine.SendEvent(new ParamEvent<string>("default"));
        /// <summary>
        /// SwitchMaxXtreme takes three mode strings: "xtreme", "maxBetPlus" and "maxBet". Nothing
        /// here picks among them, so the caller decides which mode to send.
        /// </summary>
        private void SwitchMaxXtreme_xtreme_Action() => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme"));
        private void SwitchMaxXtreme_xtreme_Sync_Action() => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("xtreme"));
        private void SwitchMaxXtreme_maxBetPlus_Action() => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus"));
        private void SwitchMaxXtreme_maxBetPlus_Sync_Action() => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus"));
        private void SwitchMaxXtreme_maxBet_Action() => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
        private void SwitchMaxXtreme_maxBet_Sync_Action() => _switchMaxXtreme.StateMachine.SendEvent(new ParamEvent<string>("maxBet"));
        /// <summary>
        /// MaxbetBtn takes five events: click_sound_play, click_sound_default, dis, up and reset.
        /// XtremeBtn and MaxbetPlusBtn below use the identical five strings in the same order, so a
        /// change to one button's event set usually needs mirroring in the others.
        /// </summary>
        private void MaxbetBtn_click_sound_play_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void MaxbetBtn_click_sound_play_Sync_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void MaxbetBtn_click_sound_default_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void MaxbetBtn_click_sound_default_Sync_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        /// <summary>
        /// For example, MaxbetBtn_dis_Sync_Action builds ParamEvent&lt;string&gt;("dis") and sends
        /// it to _maxbetBtn.StateMachine. MaxbetBtn_dis_Action does exactly the same.
        /// </summary>
        private void MaxbetBtn_dis_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void MaxbetBtn_dis_Sync_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void MaxbetBtn_up_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void MaxbetBtn_up_Sync_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void MaxbetBtn_reset_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        private void MaxbetBtn_reset_Sync_Action() => _maxbetBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        /// <summary>
        /// MaxBetIndicator takes indicatorShow and indicatorHide, the same pair that
        /// XtremeBetIndicator and MaxBetPlusIndicator receive below.
        /// </summary>
        private void MaxBetIndicator_indicatorShow_Action() => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        private void MaxBetIndicator_indicatorShow_Sync_Action() => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        private void MaxBetIndicator_indicatorHide_Action() => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        private void MaxBetIndicator_indicatorHide_Sync_Action() => _maxBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        /// <summary>
        /// XtremeBtn repeats MaxbetBtn's five events against _xtremeBtn.
        /// </summary>
        private void XtremeBtn_click_sound_play_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void XtremeBtn_click_sound_play_Sync_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void XtremeBtn_click_sound_default_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void XtremeBtn_click_sound_default_Sync_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void XtremeBtn_dis_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void XtremeBtn_dis_Sync_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void XtremeBtn_up_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void XtremeBtn_up_Sync_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void XtremeBtn_reset_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        private void XtremeBtn_reset_Sync_Action() => _xtremeBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        /// <summary>
        /// XtremeBetIndicator uses the same show and hide strings as MaxBetIndicator, but sends
        /// them to its own field's state machine.
        /// </summary>
        private void XtremeBetIndicator_indicatorShow_Action() => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        private void XtremeBetIndicator_indicatorShow_Sync_Action() => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        private void XtremeBetIndicator_indicatorHide_Action() => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        private void XtremeBetIndicator_indicatorHide_Sync_Action() => _xtremeBetIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        /// <summary>
        /// MaxbetPlusBtn repeats the five button events once more, against _maxbetPlusBtn.
        /// </summary>
        private void MaxbetPlusBtn_click_sound_play_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void MaxbetPlusBtn_click_sound_play_Sync_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void MaxbetPlusBtn_click_sound_default_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void MaxbetPlusBtn_click_sound_default_Sync_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void MaxbetPlusBtn_dis_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void MaxbetPlusBtn_dis_Sync_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void MaxbetPlusBtn_up_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void MaxbetPlusBtn_up_Sync_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void MaxbetPlusBtn_reset_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        private void MaxbetPlusBtn_reset_Sync_Action() => _maxbetPlusBtn.StateMachine.SendEvent(new ParamEvent<string>("reset"));
        /// <summary>
        /// MaxBetPlusIndicator is the last of the three indicators, all driven by the same two
        /// strings.
        /// </summary>
        private void MaxBetPlusIndicator_indicatorShow_Action() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        private void MaxBetPlusIndicator_indicatorShow_Sync_Action() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorShow"));
        private void MaxBetPlusIndicator_indicatorHide_Action() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        private void MaxBetPlusIndicator_indicatorHide_Sync_Action() => _maxBetPlusIndicator.StateMachine.SendEvent(new ParamEvent<string>("indicatorHide"));
        /// <summary>
        /// PayTableBtn takes six events: show, hide, dis, up, click_sound_play and
        /// click_sound_default. Unlike the three bet buttons, it has show and hide but no reset.
        /// </summary>
        private void PayTableBtn_show_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void PayTableBtn_show_Sync_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show"));
        private void PayTableBtn_hide_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void PayTableBtn_hide_Sync_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        private void PayTableBtn_dis_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void PayTableBtn_dis_Sync_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        private void PayTableBtn_up_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        private void PayTableBtn_up_Sync_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        /// <summary>
        /// The click sound pair for the pay table button uses the same two strings as the bet
        /// buttons, so sound handling is addressed the same way across all four buttons.
        /// </summary>
        private void PayTableBtn_click_sound_play_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void PayTableBtn_click_sound_play_Sync_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        private void PayTableBtn_click_sound_default_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        private void PayTableBtn_click_sound_default_Sync_Action() => _payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    }
}
