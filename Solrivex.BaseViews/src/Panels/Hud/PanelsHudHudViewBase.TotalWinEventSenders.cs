/*
 * Sends fixed, string-named events to the state machines of seven HUD child elements. Each method
 * takes no arguments, returns nothing and makes one call: it builds a new ParamEvent<string>
 * around a literal name and passes it to the target's StateMachine.SendEvent. Only the target
 * field and the string differ between methods. Methods come in consecutive pairs (5 and 6, 7 and
 * 8, through 69 and 70), and both methods of a pair send the same event to the same target.
 * Nothing here reads or writes other state, and the methods need no particular call order.
 */
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Hud
{
	public partial class PanelsHudHudViewBase : Node
	{
		/// <summary>
		/// Sends "click_sound_play" to the bet-up element, the same as method 6. If one method of a
		/// pair is changed and the other is not, they stop being interchangeable.
		/// </summary>
		private void HandleStateChangeSequence_5()
		{
			_valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void HandleStateChangeSequence_6()
		{
			_valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		/// <summary>
		/// Sends "click_sound_default" to the bet-up element, as method 8 does. It is the
		/// counterpart of the "click_sound_play" pair above.
		/// </summary>
		private void HandleStateChangeSequence_7()
		{
			_valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void HandleStateChangeSequence_8()
		{
			_valueBetUp.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		/// <summary>
		/// Methods 9 to 20 give _valueBetDown the same click-sound events as _valueBetUp, plus four
		/// button events: "up_extra", "dis_extra", "dis" and "up".
		/// </summary>
		private void HandleStateChangeSequence_9()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
		}

		private void HandleStateChangeSequence_10()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
		}

		private void HandleStateChangeSequence_11()
		{
			// "dis_extra" is paired with "up_extra" from methods 9 and 10. The bare "dis" and "up"
			// events below form a second, separate pair of names.
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"));
		}

		private void HandleStateChangeSequence_12()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis_extra"));
		}

		/// <summary>
		/// The event name goes through as the exact literal. A change of spelling or case here
		/// changes which event the target receives.
		/// </summary>
		private void HandleStateChangeSequence_13()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		private void HandleStateChangeSequence_14()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		/// <summary>
		/// Sends "up" to the bet-down element, the same as method 16.
		/// </summary>
		private void HandleStateChangeSequence_15()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		private void HandleStateChangeSequence_16()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		/// <summary>
		/// The bet-down click-sound events use the same two names as the bet-up ones,
		/// "click_sound_play" and "click_sound_default".
		/// </summary>
		private void HandleStateChangeSequence_17()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void HandleStateChangeSequence_18()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void HandleStateChangeSequence_19()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void HandleStateChangeSequence_20()
		{
			_valueBetDown.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		/// <summary>
		/// Methods 21 to 34 send _totalWinStates one of seven names: "ways_count", "feature",
		/// "total_win_fs", "add_win", "lines_count", "match" and "total_win". Each method carries a
		/// single name, so choosing between them happens in whatever calls these methods.
		/// </summary>
		private void HandleStateChangeSequence_21()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count"));
		}

		private void HandleStateChangeSequence_22()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("ways_count"));
		}

		private void HandleStateChangeSequence_23()
		{
			// Sends "feature" to the total-win element, as method 24 does.
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature"));
		}

		private void HandleStateChangeSequence_24()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("feature"));
		}

		private void HandleStateChangeSequence_25()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
		}

		private void HandleStateChangeSequence_26()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
		}

		private void HandleStateChangeSequence_27()
		{
			// Sends "add_win" to the total-win element, the same as method 28.
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));
		}

		private void HandleStateChangeSequence_28()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));
		}

		private void HandleStateChangeSequence_29()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count"));
		}

		private void HandleStateChangeSequence_30()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("lines_count"));
		}

		private void HandleStateChangeSequence_31()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match"));
		}

		private void HandleStateChangeSequence_32()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("match"));
		}

		/// <summary>
		/// Sends "total_win" to _totalWinStates. The name differs from "total_win_fs" (methods 25
		/// and 26), so the two are separate events.
		/// </summary>
		private void HandleStateChangeSequence_33()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"));
		}

		private void HandleStateChangeSequence_34()
		{
			_totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"));
		}

		/// <summary>
		/// Methods 35 to 50 send _totalbet_txt one of eight names. The literals mix snake_case
		/// ("max_bet", "xtreme_bet") with camelCase ("extraBet", "extraBetAlpha"), so any rename
		/// must keep each literal's exact form.
		/// </summary>
		private void HandleStateChangeSequence_35()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet"));
		}

		private void HandleStateChangeSequence_36()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet"));
		}

		private void HandleStateChangeSequence_37()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
		}

		private void HandleStateChangeSequence_38()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
		}

		private void HandleStateChangeSequence_39()
		{
			// Sends "extraBet" to the total-bet text, the same as method 40.
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet"));
		}

		private void HandleStateChangeSequence_40()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBet"));
		}

		private void HandleStateChangeSequence_41()
		{
			// "extraBetAlpha" is a separate literal from "extraBet", not a parameter added to it.
			// A ParamEvent<string> here carries only the event name.
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha"));
		}

		private void HandleStateChangeSequence_42()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("extraBetAlpha"));
		}

		private void HandleStateChangeSequence_43()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin"));
		}

		private void HandleStateChangeSequence_44()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("respin"));
		}

		/// <summary>
		/// Sends "max_bet_plus", which is separate from the "max_bet" sent by methods 35 and 36.
		/// </summary>
		private void HandleStateChangeSequence_45()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus"));
		}

		private void HandleStateChangeSequence_46()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("max_bet_plus"));
		}

		private void HandleStateChangeSequence_47()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet"));
		}

		private void HandleStateChangeSequence_48()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("xtreme_bet"));
		}

		private void HandleStateChangeSequence_49()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet"));
		}

		private void HandleStateChangeSequence_50()
		{
			_totalbet_txt.StateMachine.SendEvent(new ParamEvent<string>("total_bet"));
		}

		/// <summary>
		/// Methods 51 to 62 send _payTableBtn visibility events ("show", "hide"), button events
		/// ("dis", "up") and the same two click-sound events as the bet buttons.
		/// </summary>
		private void HandleStateChangeSequence_51()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}

		private void HandleStateChangeSequence_52()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("show"));
		}

		private void HandleStateChangeSequence_53()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		private void HandleStateChangeSequence_54()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		/// <summary>
		/// Sends "dis" to the pay-table button. It uses the same literal as the bet-down "dis", but
		/// the event goes to a different state machine.
		/// </summary>
		private void HandleStateChangeSequence_55()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		private void HandleStateChangeSequence_56()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		private void HandleStateChangeSequence_57()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		private void HandleStateChangeSequence_58()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		private void HandleStateChangeSequence_59()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void HandleStateChangeSequence_60()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}

		private void HandleStateChangeSequence_61()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		private void HandleStateChangeSequence_62()
		{
			_payTableBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}

		/// <summary>
		/// Methods 63 to 66 switch _glowAnimation between "anim" and "default". They are the only
		/// events this file sends to that element.
		/// </summary>
		private void HandleStateChangeSequence_63()
		{
			_glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
		}

		private void HandleStateChangeSequence_64()
		{
			_glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
		}

		/// <summary>
		/// Sends "default" to the glow element, the same as method 66.
		/// </summary>
		private void HandleStateChangeSequence_65()
		{
			_glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		private void HandleStateChangeSequence_66()
		{
			_glowAnimation.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		/// <summary>
		/// Methods 67 to 70 send _fullReelBtn only "up" and "dis". It gets no click-sound events
		/// here, unlike the other buttons.
		/// </summary>
		private void HandleStateChangeSequence_67()
		{
			_fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		private void HandleStateChangeSequence_68()
		{
			_fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		/// <summary>
		/// Sends "dis" to the full-reel button, as method 70 does, closing the file's last pair.
		/// </summary>
		private void HandleStateChangeSequence_69()
		{
			_fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		private void HandleStateChangeSequence_70()
		{
			_fullReelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}
	}
}
