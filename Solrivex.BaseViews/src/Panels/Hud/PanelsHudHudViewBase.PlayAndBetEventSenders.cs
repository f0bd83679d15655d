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
        /// This targets _gamble, not _gambleBtn like the three methods below it. Only "idle" goes
        /// to this node, so gamble state changes are split across two separate state machines.
        /// </summary>
        void rca() => _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("idle"));

		void rcb() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		/// <summary>
		/// This sends the same "dis" as rcb, so either method disables the gamble button
		/// identically. Each method in this class comes in such a pair, and the two halves are
		/// interchangeable at runtime.
		/// </summary>
		void rcc() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rcd() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rce() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// Event names are plain string literals, checked against the bet-type display's state
		/// machine only at runtime. Renaming a state there means editing every matching literal
		/// here, or the event is sent with a name the machine does not expect.
		/// </summary>
		void rcf() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet"));

		/// <summary>
		/// Duplicates rcf; "MaxBet" here is capitalised differently from "maxBet" on
		/// _switchMaxXtreme, so the two machines' names must not be copied between them.
		/// </summary>
		void rcg() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet"));

		void rch() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("FreeSpinsBet"));

		void rci() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("FreeSpinsBet"));

		void rcj() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average"));

		void rck() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average"));

		void rcl() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus"));

		void rcm() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus"));

		void rcn() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet"));

		void rco() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet"));

		void rcp() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet"));

		void rcq() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet"));

		void rcr() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet"));

		void rcs() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet"));

		/// <summary>
		/// The glow has two events, "anim_FS" and "default_FS". Returning it to rest after free
		/// spins needs rcv or rcw.
		/// </summary>
		void rct() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_FS"));

		void rcu() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_FS"));

		void rcv() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_FS"));

		void rcw() => _glowFSAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_FS"));

		/// <summary>
		/// The spin button's events combine a mode (up or dis) with a variant (stop, freeSpin,
		/// extra, autospin, spin), e.g. "dis_freeSpin_stop". Each combination is a separate
		/// literal, so adding a variant means adding each of its pairs below.
		/// </summary>
		void rcx() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_stop"));

		void rcy() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_stop"));

		void rcz() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		void rda() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		void rdb() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin"));

		void rdc() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin"));

		void rdd() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_autospin"));

		void rde() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_autospin"));

		void rdf() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin_stop"));

		void rdg() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin_stop"));

		/// <summary>
		/// "up_extra" is also the name used on _valueBetUp. The same string reaches two different
		/// machines and means whatever each machine defines.
		/// </summary>
		void rdh() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		void rdi() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		void rdj() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra_stop"));

		void rdk() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra_stop"));

		void rdl() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_stop"));

		void rdm() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_stop"));

		void rdn() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra_stop"));

		void rdo() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra_stop"));

		void rdp() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin_stop"));

		void rdq() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin_stop"));

		void rdr() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin"));

		void rds() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin"));

		/// <summary>
		/// "dis_spin_extra" puts "spin" before "extra", while the stop variants use
		/// "dis_extra_stop". Match the literal exactly when adding callers.
		/// </summary>
		void rdt() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin_extra"));

		void rdu() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin_extra"));

		void rdv() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_autospin"));

		void rdw() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_autospin"));

		void rdx() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin"));

		void rdy() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin"));

		/// <summary>
		/// The plain "up" is sent without a variant, leaving the button's machine to pick its
		/// default enabled look.
		/// </summary>
		void rdz() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rea() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// The fast-spin group has two nodes: _fastSpinsStates only shows or hides, and
		/// _fastSpinsCheckbox holds the on, off and disabled looks. Showing the group does not set
		/// the checkbox state.
		/// </summary>
		void reb() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));

		void rec() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));

		void red() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		void ree() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		/// <summary>
		/// The checkbox keeps its on or off value apart from being enabled. "dis_on" and "dis_off"
		/// disable it while still showing the value, and "dis" and "up" carry no value.
		/// </summary>
		void reg() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));

		void reh() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));

		void rei() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_on"));

		void rej() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_on"));

		void rek() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_off"));

		void rel() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_off"));

		void rem() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));

		void ren() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));

		/// <summary>
		/// The click sound events are sent apart from state changes. A press that should be heard
		/// needs "click_sound_play" in addition to the state event, and "click_sound_default" to
		/// return it.
		/// </summary>
		void reo() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rep() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void req() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rer() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void res() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void ret() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void reu() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rev() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// This switch picks which of the max-style bets is shown, "xtreme", "maxBetPlus" or
		/// "maxBet". It does not touch the buttons' own enabled state or their indicators.
		/// </summary>
		void rew() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xtreme"));

		void rex() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xtreme"));

		void rey() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBetPlus"));

		void rez() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBetPlus"));

		void rfa() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBet"));

		void rfb() => _switchMaxXtreme.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxBet"));

		/// <summary>
		/// The max, xtreme and max-plus buttons all accept the same events: the two click sound
		/// events, "dis", "up" and "reset". Keep these three groups in step when one changes.
		/// </summary>
		void rfc() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rfd() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rfe() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rff() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rfg() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rfh() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rfi() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rfj() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		/// <summary>
		/// "reset" is a separate event from "up". Which of them a caller sends decides how the
		/// button's machine returns to rest.
		/// </summary>
		void rfk() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void rfl() => _maxbetBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		/// <summary>
		/// Each bet button has its own indicator node, shown and hidden independently. Showing one
		/// does not hide the others, so callers must hide the rest themselves.
		/// </summary>
		void rfm() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void rfn() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void rfo() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void rfp() => _maxBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void rfq() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rfr() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rfs() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rft() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rfu() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rfv() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rfw() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rfx() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rfy() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void rfz() => _xtremeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		/// <summary>
		/// Indicator events use camel case "indicatorShow" and "indicatorHide", unlike the
		/// lower-case events on the buttons.
		/// </summary>
		void rga() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void rgb() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void rgc() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void rgd() => _xtremeBetIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void rge() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rgf() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		void rgg() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rgh() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		void rgi() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rgj() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rgk() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rgl() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rgm() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void rgn() => _maxbetPlusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));

		void rgo() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void rgp() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorShow"));

		void rgq() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		void rgr() => _maxBetPlusIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("indicatorHide"));

		/// <summary>
		/// The bet-raise button has an "extra" pair ("up_extra", "dis_extra") alongside the plain
		/// "up" and "dis". Switching between the two sets needs an explicit event, since nothing
		/// here tracks which set is active.
		/// </summary>
		void rgs() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		void rgt() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		void rgu() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		void rgv() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		void rgw() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		void rgx() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		/// <summary>
		/// Every method creates a new ParamEvent per call and returns nothing, so it gives no sign
		/// whether the target machine accepted the event.
		/// </summary>
		void rgy() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		void rgz() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
	}
}
