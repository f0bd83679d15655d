using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Hud
{
    public partial class PanelsHudHud_verticalViewBase : Node
    {
		#region Brushes

		//@brush1= $actions.exec( $sm.send, "up")
		private void Brush1() => _gambleBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush2= $actions.exec( $sm.send, "Average")
		private void Brush2() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average"));

		//@brush3= $actions.exec( $sm.send, "Average")
		private void Brush3() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average"));

		//@brush4= $actions.exec( $sm.send, "FreeSpinsBet")
		private void Brush4() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("FreeSpinsBet"));

		//@brush5= $actions.exec( $sm.send, "FreeSpinsBet")
		private void Brush5() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("FreeSpinsBet"));

		//@brush6= $actions.exec( $sm.send, "TotalBet")
		private void Brush6() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet"));

		//@brush7= $actions.exec( $sm.send, "TotalBet")
		private void Brush7() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet"));

		//@brush8= $actions.exec( $sm.send, "MaxBet")
		private void Brush8() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet"));

		//@brush9= $actions.exec( $sm.send, "MaxBet")
		private void Brush9() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet"));

		//@brush10= $actions.exec( $sm.send, "MaxBetPlus")
		private void Brush10() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus"));

		//@brush11= $actions.exec( $sm.send, "MaxBetPlus")
		private void Brush11() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus"));

		//@brush12= $actions.exec( $sm.send, "XtremeBet")
		private void Brush12() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet"));

		//@brush13= $actions.exec( $sm.send, "XtremeBet")
		private void Brush13() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet"));

		//@brush14= $actions.exec( $sm.send, "Average_respin")
		private void Brush14() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average_respin"));

		//@brush15= $actions.exec( $sm.send, "Average_respin")
		private void Brush15() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("Average_respin"));

		//@brush16= $actions.exec( $sm.send, "TotalBet_respin")
		private void Brush16() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet_respin"));

		//@brush17= $actions.exec( $sm.send, "TotalBet_respin")
		private void Brush17() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("TotalBet_respin"));

		//@brush18= $actions.exec( $sm.send, "MaxBet_respin")
		private void Brush18() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet_respin"));

		//@brush19= $actions.exec( $sm.send, "MaxBet_respin")
		private void Brush19() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBet_respin"));

		//@brush20= $actions.exec( $sm.send, "MaxBetPlus_respin")
		private void Brush20() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus_respin"));

		//@brush21= $actions.exec( $sm.send, "MaxBetPlus_respin")
		private void Brush21() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MaxBetPlus_respin"));

		//@brush22= $actions.exec( $sm.send, "XtremeBet_respin")
		private void Brush22() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet_respin"));

		//@brush23= $actions.exec( $sm.send, "XtremeBet_respin")
		private void Brush23() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("XtremeBet_respin"));

		//@brush24= $actions.exec( $sm.send, "ValueBet_respin")
		private void Brush24() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet_respin"));

		//@brush25= $actions.exec( $sm.send, "ValueBet_respin")
		private void Brush25() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet_respin"));

		//@brush26= $actions.exec( $sm.send, "ValueBet")
		private void Brush26() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet"));

		//@brush27= $actions.exec( $sm.send, "ValueBet")
		private void Brush27() => _valueBetSwitch.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ValueBet"));

		//@brush28= $actions.exec( $sm.send, "dis_stop")
		private void Brush28() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_stop"));

		//@brush29= $actions.exec( $sm.send, "dis_stop")
		private void Brush29() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_stop"));

		//@brush30= $actions.exec( $sm.send, "hide")
		private void Brush30() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		//@brush31= $actions.exec( $sm.send, "hide")
		private void Brush31() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		//@brush32= $actions.exec( $sm.send, "up_freeSpin")
		private void Brush32() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin"));

		//@brush33= $actions.exec( $sm.send, "up_freeSpin")
		private void Brush33() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin"));

		//@brush34= $actions.exec( $sm.send, "dis_autospin")
		private void Brush34() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_autospin"));

		//@brush35= $actions.exec( $sm.send, "dis_autospin")
		private void Brush35() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_autospin"));

		//@brush36= $actions.exec( $sm.send, "up_freeSpin_stop")
		private void Brush36() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin_stop"));

		//@brush37= $actions.exec( $sm.send, "up_freeSpin_stop")
		private void Brush37() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_freeSpin_stop"));

		//@brush38= $actions.exec( $sm.send, "up_extra")
		private void Brush38() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		//@brush39= $actions.exec( $sm.send, "up_extra")
		private void Brush39() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		//@brush40= $actions.exec( $sm.send, "up_extra_stop")
		private void Brush40() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra_stop"));

		//@brush41= $actions.exec( $sm.send, "up_extra_stop")
		private void Brush41() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra_stop"));

		//@brush42= $actions.exec( $sm.send, "up_stop")
		private void Brush42() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_stop"));

		//@brush43= $actions.exec( $sm.send, "up_stop")
		private void Brush43() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_stop"));

		//@brush44= $actions.exec( $sm.send, "dis_extra_stop")
		private void Brush44() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra_stop"));

		//@brush45= $actions.exec( $sm.send, "dis_extra_stop")
		private void Brush45() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra_stop"));

		//@brush46= $actions.exec( $sm.send, "dis_freeSpin_stop")
		private void Brush46() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin_stop"));

		//@brush47= $actions.exec( $sm.send, "dis_freeSpin_stop")
		private void Brush47() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin_stop"));

		//@brush48= $actions.exec( $sm.send, "dis_spin")
		private void Brush48() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin"));

		//@brush49= $actions.exec( $sm.send, "dis_spin")
		private void Brush49() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin"));

		//@brush50= $actions.exec( $sm.send, "dis_spin_extra")
		private void Brush50() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin_extra"));

		//@brush51= $actions.exec( $sm.send, "dis_spin_extra")
		private void Brush51() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_spin_extra"));

		//@brush52= $actions.exec( $sm.send, "up_autospin")
		private void Brush52() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_autospin"));

		//@brush53= $actions.exec( $sm.send, "up_autospin")
		private void Brush53() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_autospin"));

		//@brush54= $actions.exec( $sm.send, "dis_freeSpin")
		private void Brush54() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin"));

		//@brush55= $actions.exec( $sm.send, "dis_freeSpin")
		private void Brush55() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_freeSpin"));

		//@brush56= $actions.exec( $sm.send, "up")
		private void Brush56() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush57= $actions.exec( $sm.send, "up")
		private void Brush57() => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush58= $actions.exec( $sm.send, "show")
		private void Brush58() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));

		//@brush59= $actions.exec( $sm.send, "show")
		private void Brush59() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));

		//@brush60= $actions.exec( $sm.send, "hide")
		private void Brush60() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		//@brush61= $actions.exec( $sm.send, "hide")
		private void Brush61() => _fastSpinsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));

		//@brush62= $actions.exec( $sm.send, "on")
		private void Brush62() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));

		//@brush63= $actions.exec( $sm.send, "on")
		private void Brush63() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"));

		//@brush64= $actions.exec( $sm.send, "dis_on")
		private void Brush64() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_on"));

		//@brush65= $actions.exec( $sm.send, "dis_on")
		private void Brush65() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_on"));

		//@brush66= $actions.exec( $sm.send, "dis_off")
		private void Brush66() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_off"));

		//@brush67= $actions.exec( $sm.send, "dis_off")
		private void Brush67() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_off"));

		//@brush68= $actions.exec( $sm.send, "off")
		private void Brush68() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));

		//@brush69= $actions.exec( $sm.send, "off")
		private void Brush69() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"));

		//@brush70= $actions.exec( $sm.send, "click_sound_play")
		private void Brush70() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		//@brush71= $actions.exec( $sm.send, "click_sound_play")
		private void Brush71() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		//@brush72= $actions.exec( $sm.send, "click_sound_default")
		private void Brush72() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		//@brush73= $actions.exec( $sm.send, "click_sound_default")
		private void Brush73() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		//@brush74= $actions.exec( $sm.send, "dis")
		private void Brush74() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		//@brush75= $actions.exec( $sm.send, "dis")
		private void Brush75() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		//@brush76= $actions.exec( $sm.send, "up")
		private void Brush76() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush77= $actions.exec( $sm.send, "up")
		private void Brush77() => _fastSpinsCheckbox.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush78= $actions.exec( $sm.send, "up_extra")
		private void Brush78() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		//@brush79= $actions.exec( $sm.send, "up_extra")
		private void Brush79() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		//@brush80= $actions.exec( $sm.send, "dis_extra")
		private void Brush80() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		//@brush81= $actions.exec( $sm.send, "dis_extra")
		private void Brush81() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		//@brush82= $actions.exec( $sm.send, "dis")
		private void Brush82() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		//@brush83= $actions.exec( $sm.send, "dis")
		private void Brush83() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		//@brush84= $actions.exec( $sm.send, "up")
		private void Brush84() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush85= $actions.exec( $sm.send, "up")
		private void Brush85() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush86= $actions.exec( $sm.send, "click_sound_play")
		private void Brush86() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		//@brush87= $actions.exec( $sm.send, "click_sound_play")
		private void Brush87() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		//@brush88= $actions.exec( $sm.send, "click_sound_default")
		private void Brush88() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		//@brush89= $actions.exec( $sm.send, "click_sound_default")
		private void Brush89() => _valueBetUp.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		//@brush90= $actions.exec( $sm.send, "up_extra")
		private void Brush90() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		//@brush91= $actions.exec( $sm.send, "up_extra")
		private void Brush91() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_extra"));

		//@brush92= $actions.exec( $sm.send, "dis_extra")
		private void Brush92() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		//@brush93= $actions.exec( $sm.send, "dis_extra")
		private void Brush93() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_extra"));

		//@brush94= $actions.exec( $sm.send, "dis")
		private void Brush94() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		//@brush95= $actions.exec( $sm.send, "dis")
		private void Brush95() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));

		//@brush96= $actions.exec( $sm.send, "up")
		private void Brush96() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush97= $actions.exec( $sm.send, "up")
		private void Brush97() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));

		//@brush98= $actions.exec( $sm.send, "click_sound_play")
		private void Brush98() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		//@brush99= $actions.exec( $sm.send, "click_sound_play")
		private void Brush99() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));

		//@brush100= $actions.exec( $sm.send, "click_sound_default")
		private void Brush100() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		//@brush101= $actions.exec( $sm.send, "click_sound_default")
		private void Brush101() => _valueBetDown.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));

		//@brush102= $actions.exec( $sm.send, "ways_count")
		private void Brush102() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ways_count"));

		//@brush103= $actions.exec( $sm.send, "ways_count")
		private void Brush103() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("ways_count"));

		//@brush104= $actions.exec( $sm.send, "feature")
		private void Brush104() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("feature"));

		//@brush105= $actions.exec( $sm.send, "feature")
		private void Brush105() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("feature"));

		//@brush106= $actions.exec( $sm.send, "total_win_fs")
		private void Brush106() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("total_win_fs"));

		//@brush107= $actions.exec( $sm.send, "total_win_fs")
		private void Brush107() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("total_win_fs"));

		//@brush108= $actions.exec( $sm.send, "add_win")
		private void Brush108() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_win"));

		//@brush109= $actions.exec( $sm.send, "add_win")
		private void Brush109() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_win"));

		//@brush110= $actions.exec( $sm.send, "lines_count")
		private void Brush110() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lines_count"));

		//@brush111= $actions.exec( $sm.send, "lines_count")
		private void Brush111() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lines_count"));

		//@brush112= $actions.exec( $sm.send, "match")
		private void Brush112() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("match"));

		//@brush113= $actions.exec( $sm.send, "match")
		private void Brush113() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("match"));

		//@brush114= $actions.exec( $sm.send, "total_win")
		private void Brush114() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("total_win"));

		//@brush115= $actions.exec( $sm.send, "total_win")
		private void Brush115() => _totalWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("total_win"));

		//@brush116= $actions.exec( $sm.send, "max_bet")
		private void Brush116() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("max_bet"));

		//@brush117= $actions.exec( $sm.send, "max_bet")
		private void Brush117() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("max_bet"));

		//@brush118= $actions.exec( $sm.send, "free_spins")
		private void Brush118() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spins"));

		//@brush119= $actions.exec( $sm.send, "free_spins")
		private void Brush119() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free_spins"));

		//@brush120= $actions.exec( $sm.send, "extraBet")
		private void Brush120() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extraBet"));

		//@brush121= $actions.exec( $sm.send, "extraBet")
		private void Brush121() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extraBet"));

		//@brush122= $actions.exec( $sm.send, "extraBetAlpha")
		private void Brush122() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extraBetAlpha"));

		//@brush123= $actions.exec( $sm.send, "extraBetAlpha")
		private void Brush123() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extraBetAlpha"));

		//@brush124= $actions.exec( $sm.send, "respin")
		private void Brush124() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("respin"));

		//@brush125= $actions.exec( $sm.send, "respin")
		private void Brush125() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("respin"));

		//@brush126= $actions.exec( $sm.send, "max_bet_plus")
		private void Brush126() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("max_bet_plus"));

		//@brush127= $actions.exec( $sm.send, "max_bet_plus")
		private void Brush127() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("max_bet_plus"));

		//@brush128= $actions.exec( $sm.send, "xtreme_bet")
		private void Brush128() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xtreme_bet"));

		//@brush129= $actions.exec( $sm.send, "xtreme_bet")
		private void Brush129() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xtreme_bet"));

		//@brush130= $actions.exec( $sm.send, "total_bet")
		private void Brush130() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("total_bet"));

		//@brush131= $actions.exec( $sm.send, "total_bet")
		private void Brush131() => _totalbet_txt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("total_bet"));

		//@brush132= $actions.exec( $sm.send, "anim")
		private void Brush132() => _glowAnimation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));


		#endregion Brushes. End of automated section.
	}
}
