/*
 * Sends named string events to the state machines of the HUD's child nodes, with one fixed event
 * name per method. Each method reads a node field, takes its StateMachine and calls SendEvent with
 * a fresh ParamEvent<string> built from a literal such as "dis", "up" or "indicatorShow". Nothing
 * is computed, returned or stored. The methods share only those node fields, so each must run
 * after its field holds a node; otherwise reading StateMachine throws NullReferenceException. No
 * method calls another, and nothing here checks which event may follow which.
 */
using System;
using Pulse.Scene;
using TweenFunc = System.Func<float, float, float, float, float>;
using Pulse;
using MetroLog;
using Solrivex.Common;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHudViewBase : Node
    {
        /// <summary>
        /// Sends "idle" to the _gamble node's machine, which is a different field from _gambleBtn
        /// below. Each call builds a new ParamEvent, so repeated calls never share an event object.
        /// </summary>
        void SendGambleIdle2() => _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("idle"));

		/// <summary>
		/// The same "dis" literal also goes to _maxbetBtn, _xtremeBtn, _maxbetPlusBtn, _valueBetUp
		/// and _fastSpinsCheckbox. Each call still reaches only the one machine named by the field
		/// it reads.
		/// </summary>
		void SendGambleBtnDis() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		/// <summary>
		/// This sends the same "dis" as SendGambleBtnDis, so either method disables the gamble button
		/// identically. Each method in this class comes in such a pair, and the two halves are
		/// interchangeable at runtime.
		/// </summary>
		void SendGambleBtnDis2() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		/// <summary>
		/// "dis" and "up" are the only two names this class sends to _gambleBtn.
		/// </summary>
		void SendGambleBtnUp() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// Sends the same "up" literal as SendGambleBtnUp, so either method delivers an identical
		/// event to _gambleBtn.
		/// </summary>
		void SendGambleBtnUp2() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// _valueBetSwitch receives seven distinct names, all in PascalCase: "MaxBet",
		/// "FreeSpinsBet", "Average", "MaxBetPlus", "XtremeBet", "TotalBet" and "ValueBet". Each
		/// name is sent by two methods, so 14 methods target this machine.
		/// </summary>
		void SendValueBetSwitchMaxBet() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet"));

		/// <summary>
		/// Duplicates SendValueBetSwitchMaxBet; "MaxBet" here is capitalised differently from "maxBet" on
		/// _switchMaxXtreme, so the two machines' names must not be copied between them.
		/// </summary>
		void SendValueBetSwitchMaxBet2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet"));

		/// <summary>
		/// "FreeSpinsBet" is sent only to _valueBetSwitch. The glow node and the play button take
		/// their own free-spin names further down.
		/// </summary>
		void SendValueBetSwitchFreeSpinsBet() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("FreeSpinsBet"));

		void SendValueBetSwitchFreeSpinsBet2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("FreeSpinsBet"));

		/// <summary>
		/// The only argument given to the event is the string "Average"; no bet amount or other
		/// value is passed along with it.
		/// </summary>
		void SendValueBetSwitchAverage() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average"));

		void SendValueBetSwitchAverage2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average"));

		/// <summary>
		/// "MaxBetPlus" differs from the "maxBetPlus" sent to _switchMaxXtreme only in its first
		/// letter. Each spelling stays with its own field.
		/// </summary>
		void SendValueBetSwitchMaxBetPlus() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus"));

		void SendValueBetSwitchMaxBetPlus2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus"));

		/// <summary>
		/// "XtremeBet" is the PascalCase name for _valueBetSwitch. _switchMaxXtreme takes the
		/// shorter "xtreme" instead.
		/// </summary>
		void SendValueBetSwitchXtremeBet() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet"));

		void SendValueBetSwitchXtremeBet2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet"));

		/// <summary>
		/// Sends "TotalBet", a literal that no other field receives in this class.
		/// </summary>
		void SendValueBetSwitchTotalBet() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet"));

		void SendValueBetSwitchTotalBet2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet"));

		/// <summary>
		/// "ValueBet" completes the seven names for _valueBetSwitch. Neither method of the pair
		/// touches any other field.
		/// </summary>
		void SendValueBetSwitchValueBet() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet"));

		void SendValueBetSwitchValueBet2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet"));

		/// <summary>
		/// The glow has two events, "anim_FS" and "default_FS". Returning it to rest after free
		/// spins needs SendGlowFSAnimationDefaultFS or SendGlowFSAnimationDefaultFS2.
		/// </summary>
		void SendGlowFSAnimationAnimFS() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_FS"));

		/// <summary>
		/// Sends the same "anim_FS" as SendGlowFSAnimationAnimFS. Four methods in all send to
		/// _glowFSAnimation.
		/// </summary>
		void SendGlowFSAnimationAnimFS2() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_FS"));

		/// <summary>
		/// Nothing in these methods stops "default_FS" from being sent before any "anim_FS". Each
		/// call sends its one event whatever was sent earlier.
		/// </summary>
		void SendGlowFSAnimationDefaultFS() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_FS"));

		void SendGlowFSAnimationDefaultFS2() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_FS"));

		/// <summary>
		/// _playBtn gets the largest set of names: fifteen distinct ones, each sent by two methods,
		/// for thirty methods in all. Most names join a "dis" or "up" prefix with suffixes, as in
		/// "dis_stop", "up_freeSpin_stop" or "dis_spin_extra". The bare "up" and "hide" stand
		/// alone, and no plain "dis" is sent to this button.
		/// </summary>
		void SendPlayBtnDisStop() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_stop"));

		void SendPlayBtnDisStop2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_stop"));

		/// <summary>
		/// This "hide" reaches only _playBtn. _fastSpinsStates takes a separate "hide" through
		/// SendFastSpinsStatesHide.
		/// </summary>
		void SendPlayBtnHide() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		void SendPlayBtnHide2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		/// <summary>
		/// "up_freeSpin" has a capital S inside an underscore name. "dis_freeSpin",
		/// "up_freeSpin_stop" and "dis_freeSpin_stop" use the same spelling.
		/// </summary>
		void SendPlayBtnUpFreeSpin() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin"));

		void SendPlayBtnUpFreeSpin2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin"));

		/// <summary>
		/// "dis_autospin" is all lower case, unlike the camelCase "freeSpin" names. Its counterpart
		/// "up_autospin" is further down.
		/// </summary>
		void SendPlayBtnDisAutospin() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_autospin"));

		void SendPlayBtnDisAutospin2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_autospin"));

		/// <summary>
		/// "up_freeSpin_stop" is a separate literal from "up_freeSpin". Each method sends only one
		/// of the two.
		/// </summary>
		void SendPlayBtnUpFreeSpinStop() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin_stop"));

		void SendPlayBtnUpFreeSpinStop2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin_stop"));

		/// <summary>
		/// "up_extra" is also sent, with the same spelling, to _valueBetUp. This method reaches
		/// only the play button.
		/// </summary>
		void SendPlayBtnUpExtra() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		void SendPlayBtnUpExtra2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		/// <summary>
		/// Sends "up_extra_stop", the "_stop" form of "up_extra" above.
		/// </summary>
		void SendPlayBtnUpExtraStop() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra_stop"));

		void SendPlayBtnUpExtraStop2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra_stop"));

		/// <summary>
		/// "up_stop" has no middle part, unlike "up_extra_stop" and "up_freeSpin_stop".
		/// </summary>
		void SendPlayBtnUpStop() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_stop"));

		void SendPlayBtnUpStop2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_stop"));

		/// <summary>
		/// Sends "dis_extra_stop", the "dis" form that matches "up_extra_stop".
		/// </summary>
		void SendPlayBtnDisExtraStop() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra_stop"));

		void SendPlayBtnDisExtraStop2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra_stop"));

		/// <summary>
		/// Sends "dis_freeSpin_stop", the "dis" form that matches "up_freeSpin_stop".
		/// </summary>
		void SendPlayBtnDisFreeSpinStop() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin_stop"));

		void SendPlayBtnDisFreeSpinStop2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin_stop"));

		/// <summary>
		/// "dis_spin" and "dis_spin_extra" are the only names containing "spin" in lower case
		/// without a "free" or "auto" prefix.
		/// </summary>
		void SendPlayBtnDisSpin() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin"));

		void SendPlayBtnDisSpin2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin"));

		/// <summary>
		/// Sends "dis_spin_extra". Note the order here is spin then extra, while "dis_extra_stop"
		/// is extra then stop.
		/// </summary>
		void SendPlayBtnDisSpinExtra() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin_extra"));

		void SendPlayBtnDisSpinExtra2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin_extra"));

		/// <summary>
		/// Sends "up_autospin", the "up" form that matches "dis_autospin".
		/// </summary>
		void SendPlayBtnUpAutospin() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_autospin"));

		void SendPlayBtnUpAutospin2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_autospin"));

		/// <summary>
		/// Sends "dis_freeSpin", the "dis" form that matches "up_freeSpin".
		/// </summary>
		void SendPlayBtnDisFreeSpin() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin"));

		void SendPlayBtnDisFreeSpin2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin"));

		/// <summary>
		/// The bare "up" here is the same literal sent to several other buttons, but it reaches
		/// only _playBtn's machine.
		/// </summary>
		void SendPlayBtnUp() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void SendPlayBtnUp2() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// _fastSpinsStates takes only "show" and "hide", through four methods. It is a separate
		/// field from _fastSpinsCheckbox below.
		/// </summary>
		void SendFastSpinsStatesShow() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));

		void SendFastSpinsStatesShow2() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));

		/// <summary>
		/// Sends "hide" to _fastSpinsStates alone, with the same spelling as the play button's
		/// "hide".
		/// </summary>
		void SendFastSpinsStatesHide() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		void SendFastSpinsStatesHide2() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		/// <summary>
		/// _fastSpinsCheckbox takes eight names: "on", "off", "dis_on", "dis_off", "dis", "up",
		/// "click_sound_play" and "click_sound_default". Sending "on" sends none of the others,
		/// because each method sends exactly one event.
		/// </summary>
		void SendFastSpinsCheckboxOn() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));

		void SendFastSpinsCheckboxOn2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));

		/// <summary>
		/// "dis_on" and "dis_off" are distinct from both "dis" and "on"/"off". Each is sent as its
		/// own literal.
		/// </summary>
		void SendFastSpinsCheckboxDisOn() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_on"));

		void SendFastSpinsCheckboxDisOn2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_on"));

		void SendFastSpinsCheckboxDisOff() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_off"));

		void SendFastSpinsCheckboxDisOff2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_off"));

		void SendFastSpinsCheckboxOff() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));

		void SendFastSpinsCheckboxOff2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));

		/// <summary>
		/// "click_sound_play" and "click_sound_default" are also sent, spelled the same way, to the
		/// max bet, xtreme and max bet plus buttons. This call reaches only the checkbox.
		/// </summary>
		void SendFastSpinsCheckboxClickSoundPlay() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendFastSpinsCheckboxClickSoundPlay2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendFastSpinsCheckboxClickSoundDefault() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendFastSpinsCheckboxClickSoundDefault2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		/// <summary>
		/// The checkbox takes a plain "dis" and "up" in addition to the on/off forms above.
		/// </summary>
		void SendFastSpinsCheckboxDis() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendFastSpinsCheckboxDis2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendFastSpinsCheckboxUp() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void SendFastSpinsCheckboxUp2() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// _switchMaxXtreme takes three lower-camelCase names: "xtreme", "maxBetPlus" and "maxBet".
		/// </summary>
		void SendSwitchMaxXtremeXtreme() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xtreme"));

		void SendSwitchMaxXtremeXtreme2() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xtreme"));

		/// <summary>
		/// Sends "maxBetPlus" with a lower-case m, which keeps it apart from the "MaxBetPlus" sent
		/// to _valueBetSwitch.
		/// </summary>
		void SendSwitchMaxXtremeMaxBetPlus() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBetPlus"));

		void SendSwitchMaxXtremeMaxBetPlus2() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBetPlus"));

		/// <summary>
		/// "maxBet" is the third and last name sent to _switchMaxXtreme.
		/// </summary>
		void SendSwitchMaxXtremeMaxBet() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBet"));

		void SendSwitchMaxXtremeMaxBet2() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBet"));

		/// <summary>
		/// _maxbetBtn, _xtremeBtn and _maxbetPlusBtn each take the same five names:
		/// "click_sound_play", "click_sound_default", "dis", "up" and "reset". Their three groups
		/// of ten methods differ only in the field they read.
		/// </summary>
		void SendMaxbetBtnClickSoundPlay() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendMaxbetBtnClickSoundPlay2() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendMaxbetBtnClickSoundDefault() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendMaxbetBtnClickSoundDefault2() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendMaxbetBtnDis() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendMaxbetBtnDis2() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendMaxbetBtnUp() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void SendMaxbetBtnUp2() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// "reset" goes to the three bet buttons only; no other field receives it in this class.
		/// </summary>
		void SendMaxbetBtnReset() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void SendMaxbetBtnReset2() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		/// <summary>
		/// _maxBetIndicator, _xtremeBetIndicator and _maxBetPlusIndicator each take "indicatorShow"
		/// and "indicatorHide". These names are distinct from the plain "show" and "hide" sent to
		/// _fastSpinsStates.
		/// </summary>
		void SendMaxBetIndicatorIndicatorShow() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void SendMaxBetIndicatorIndicatorShow2() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		/// <summary>
		/// Sends "indicatorHide" to _maxBetIndicator only. The other two indicators have their own
		/// methods.
		/// </summary>
		void SendMaxBetIndicatorIndicatorHide() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void SendMaxBetIndicatorIndicatorHide2() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		/// <summary>
		/// These are the same five names as for _maxbetBtn, but this group sends them to
		/// _xtremeBtn.
		/// </summary>
		void SendXtremeBtnClickSoundPlay() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendXtremeBtnClickSoundPlay2() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendXtremeBtnClickSoundDefault() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendXtremeBtnClickSoundDefault2() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendXtremeBtnDis() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendXtremeBtnDis2() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendXtremeBtnUp() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void SendXtremeBtnUp2() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// Sends "reset" to _xtremeBtn, matching SendMaxbetBtnReset on the max bet button.
		/// </summary>
		void SendXtremeBtnReset() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void SendXtremeBtnReset2() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		/// <summary>
		/// These are the same two indicator names, sent here to _xtremeBetIndicator.
		/// </summary>
		void SendXtremeBetIndicatorIndicatorShow() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void SendXtremeBetIndicatorIndicatorShow2() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void SendXtremeBetIndicatorIndicatorHide() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void SendXtremeBetIndicatorIndicatorHide2() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		/// <summary>
		/// These are the same five names again, sent here to _maxbetPlusBtn.
		/// </summary>
		void SendMaxbetPlusBtnClickSoundPlay() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendMaxbetPlusBtnClickSoundPlay2() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void SendMaxbetPlusBtnClickSoundDefault() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendMaxbetPlusBtnClickSoundDefault2() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void SendMaxbetPlusBtnDis() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendMaxbetPlusBtnDis2() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendMaxbetPlusBtnUp() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void SendMaxbetPlusBtnUp2() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// Sends "reset" to the third bet button, _maxbetPlusBtn.
		/// </summary>
		void SendMaxbetPlusBtnReset() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void SendMaxbetPlusBtnReset2() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		/// <summary>
		/// These are the same two indicator names, sent here to _maxBetPlusIndicator.
		/// </summary>
		void SendMaxBetPlusIndicatorIndicatorShow() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void SendMaxBetPlusIndicatorIndicatorShow2() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void SendMaxBetPlusIndicatorIndicatorHide() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void SendMaxBetPlusIndicatorIndicatorHide2() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		/// <summary>
		/// _valueBetUp takes four names: "up", "dis", "up_extra" and "dis_extra". The "up_extra"
		/// spelling is the same one sent to _playBtn.
		/// </summary>
		void SendValueBetUpUpExtra() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		void SendValueBetUpUpExtra2() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		/// <summary>
		/// "dis_extra" is sent only to _valueBetUp. The play button has no plain "dis_extra", only
		/// "dis_extra_stop".
		/// </summary>
		void SendValueBetUpDisExtra() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		void SendValueBetUpDisExtra2() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		/// <summary>
		/// Sends the plain "dis" to _valueBetUp, separate from its "dis_extra" form.
		/// </summary>
		void SendValueBetUpDis() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendValueBetUpDis2() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void SendValueBetUpUp() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// Sends the same "up" as SendValueBetUpUp, the last of the four names for _valueBetUp.
		/// </summary>
		void SendValueBetUpUp2() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
	}
}
