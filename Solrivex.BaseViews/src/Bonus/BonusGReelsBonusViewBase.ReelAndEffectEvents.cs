/*
 * Turns parameterless callbacks into named string events for the state machines of the bonus
 * view's reels, their per-item text states, and the win animation, label, stick and rays nodes.
 * Each method builds a new ParamEvent<string> with a fixed event name and passes it to one
 * target's StateMachine through SendEvent. No method keeps state of its own, so the only shared
 * state is the target nodes' machines. Handlers come in pairs, such as an Autostop and a FromNone
 * variant, that send the same event to the same target, so either entry path drives the target the
 * same way. The target fields must be assigned before any handler runs, because each call
 * dereferences the field directly.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Bonus
{
	public partial class BonusGReelsBonusViewBase : Node
	{
		/// <summary>
		/// The _reel_2 handlers carry no numeric suffix. The autostop and manual stop paths send
		/// the same reel_stop event, so the reel's state machine cannot tell which one fired.
		/// </summary>
		private void on_reel_autostop() { _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
		private void on_reel_stop() { _reel_2.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
		
		/// <summary>
		/// The item state handlers for _reel_2 start here. Item 0 gets text2 from either the
		/// autostop or the from-none path, and the text_1 pair below targets the same item.
		/// </summary>
		private void on_text2Autostop() { _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone() { _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop() { _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone() { _reel_2ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// The numeric suffix counts handler groups, not item indices. Suffix 2 targets item 1 and
		/// suffix 3 targets item 2, so check the field name before editing a handler.
		/// </summary>
		private void on_text2Autostop2() { _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone2() { _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop2() { _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone2() { _reel_2ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop3() { _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone3() { _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop3() { _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone3() { _reel_2ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// The suffix jumps to item 4 here, and item 3 is handled by suffix 6 further down. The
		/// suffix-to-item order is therefore 0, 1, 2, 4, 5, 3, 6.
		/// </summary>
		private void on_text2Autostop4() { _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone4() { _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop4() { _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone4() { _reel_2ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop5() { _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone5() { _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop5() { _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone5() { _reel_2ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// Item 3 of _reel_2 comes after items 4 and 5 in this sequence. Each item pair sends text2
		/// or text_1, and these names must match the events its machine expects, since the compiler
		/// does not check the strings.
		/// </summary>
		private void on_text2Autostop6() { _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone6() { _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop6() { _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone6() { _reel_2ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// Item 6 closes the seven item state machines handled for _reel_2.
		/// </summary>
		private void on_text2Autostop7() { _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone7() { _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop7() { _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone7() { _reel_2ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// _reel_1 receives reel_spin from both the plain spin path and the FromStoped path, so a
		/// spin that starts from the stopped state sends the same event as any other spin.
		/// </summary>
		private void on_reel_spin() { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
		private void on_reel_spinFromStoped() { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
		
		/// <summary>
		/// The reel-level handlers for _reel_1 use suffix 2, while its item handlers continue the
		/// item numbering at 8. Suffix values are counted separately in each of the two series, so
		/// they do not line up between the reel and item handlers.
		/// </summary>
		private void on_reel_stop2() { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
		private void on_reel_autostop2() { _reel_1.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
		
		/// <summary>
		/// The items of _reel_1 follow the same 0, 1, 2, 4, 5, 3, 6 order as _reel_2, with suffixes
		/// 8 through 14. For example, suffix 11 targets item 4 and suffix 13 targets item 3.
		/// </summary>
		private void on_text2Autostop8() { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone8() { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop8() { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone8() { _reel_1ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop9() { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone9() { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop9() { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone9() { _reel_1ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop10() { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone10() { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop10() { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone10() { _reel_1ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop11() { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone11() { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop11() { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone11() { _reel_1ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop12() { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone12() { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop12() { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone12() { _reel_1ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// Suffix 13 maps to item 3 of _reel_1, not item 6. Item 6 is reached by suffix 14 just
		/// below.
		/// </summary>
		private void on_text2Autostop13() { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone13() { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop13() { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone13() { _reel_1ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop14() { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone14() { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop14() { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone14() { _reel_1ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// _reel_0 uses suffix 2 for its spin handlers and suffix 3 for its stop handlers. Spin and
		/// FromStoped send the same reel_spin event.
		/// </summary>
		private void on_reel_spin2() { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
		private void on_reel_spinFromStoped2() { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_spin")); }
		
		private void on_reel_stop3() { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
		private void on_reel_autostop3() { _reel_0.StateMachine.SendEvent(new ParamEvent<string>("reel_stop")); }
		
		/// <summary>
		/// The items of _reel_0 use suffixes 15 through 21 in the same item order. Suffix 20
		/// targets item 3 and suffix 21 targets item 6.
		/// </summary>
		private void on_text2Autostop15() { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone15() { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop15() { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone15() { _reel_0ItemStates_0.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop16() { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone16() { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop16() { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone16() { _reel_0ItemStates_1.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop17() { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone17() { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop17() { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone17() { _reel_0ItemStates_2.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop18() { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone18() { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop18() { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone18() { _reel_0ItemStates_4.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop19() { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone19() { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop19() { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone19() { _reel_0ItemStates_5.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// Item 3 of _reel_0 is reached through suffix 20, after items 4 and 5.
		/// </summary>
		private void on_text2Autostop20() { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone20() { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop20() { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone20() { _reel_0ItemStates_3.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		private void on_text2Autostop21() { _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		private void on_text2FromNone21() { _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text2")); }
		
		private void on_text_1Autostop21() { _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		private void on_text_1FromNone21() { _reel_0ItemStates_6.StateMachine.SendEvent(new ParamEvent<string>("text_1")); }
		
		/// <summary>
		/// Both anim handlers send the same event, so the win animation's machine gets identical
		/// input whichever one is wired.
		/// </summary>
		private void on_anim() { _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")); }
		private void on_anim2() { _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")); }
		/// <summary>
		/// default is sent from both the FromNone handler and the plain one. The string must match
		/// a transition that the _winAnim machine defines.
		/// </summary>
		private void on_defaultFromNone() { _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default")); }
		private void on_default() { _winAnim.StateMachine.SendEvent(new ParamEvent<string>("default")); }
		
		/// <summary>
		/// _labelStates takes three event names: label_Xpress, label_Xtra and label_hide. Each can
		/// be reached from two identical handlers.
		/// </summary>
		private void on_label_Xpress() { _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")); }
		private void on_label_Xpress2() { _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")); }
		private void on_label_Xtra() { _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")); }
		private void on_label_Xtra2() { _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")); }
		/// <summary>
		/// label_hide has its own handler pair, separate from the two label-showing events, and it
		/// targets the same _labelStates machine.
		/// </summary>
		private void on_label_hide() { _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide")); }
		private void on_label_hide2() { _labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_hide")); }
		
		/// <summary>
		/// _stickStates switches between stick_anim and stick_default, again with two identical
		/// handlers for each event.
		/// </summary>
		private void on_stick_anim() { _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim")); }
		private void on_stick_anim2() { _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_anim")); }
		private void on_stick_default() { _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default")); }
		private void on_stick_default2() { _stickStates.StateMachine.SendEvent(new ParamEvent<string>("stick_default")); }
		
		/// <summary>
		/// _rays toggles between rays_show and rays_hide. Each call allocates a new ParamEvent, so
		/// repeated calls send separate event objects rather than reusing one.
		/// </summary>
		private void on_rays_show() { _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show")); }
		private void on_rays_show2() { _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_show")); }
		private void on_rays_hide() { _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide")); }
		private void on_rays_hide2() { _rays.StateMachine.SendEvent(new ParamEvent<string>("rays_hide")); }
	}
}
