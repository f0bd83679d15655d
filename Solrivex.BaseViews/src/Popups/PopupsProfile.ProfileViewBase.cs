using Pulse.Scene;

namespace Solrivex.BaseViews.Popups {
	public partial class PopupsProfileProfileViewBase : Node {
		/// <summary>
		/// Each method here sends one fixed event name to one state machine of one column. The
		/// string is passed through as a literal, so it must match a trigger name in that machine
		/// exactly, including case. This method stands alone; after it, methods come in adjacent
		/// pairs that send the same event to the same target, so either method of a pair gives the
		/// same result.
		/// </summary>
		void ntf() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		/// <summary>
		/// ntg and nth are such a pair, and both select tier 8 on column 5. Renaming that event in
		/// the state machine means changing both.
		/// </summary>
		void ntg() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void nth() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// "default" goes to the same machine as the tier events, _column_5_states, not to a
		/// separate one. The default look is therefore one of that machine's states alongside the
		/// tier looks.
		/// </summary>
		void nti() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void ntj() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// The tier-up highlight is driven by its own machine, _column_5_statestierUpStates. These
		/// calls reach only that machine, and the tier shown is set separately through
		/// _column_5_states.
		/// </summary>
		void ntk() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void ntl() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void ntm() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void ntn() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		/// <summary>
		/// The VIP marker uses the events "on" and "off", without the "tierUp_" prefix the
		/// highlight machine uses. Each is sent only to _column_5_statesVIPtierStates. Keep that in
		/// mind if the machines are ever merged, because the short names would then need to stay
		/// distinct from the highlight's.
		/// </summary>
		void nto() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void ntp() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void ntq() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		void ntr() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		/// <summary>
		/// Column 6 lists its golden tier events in pairs in the order 6, 7, 4, 5, 2, 3, 0, 1, 8,
		/// not ascending. Each method is independent, so this order has no effect on behaviour.
		/// Search by the tier number in the string rather than counting positions.
		/// </summary>
		void nts() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void ntt() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void ntu() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void ntv() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void ntw() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void ntx() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void nty() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void ntz() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void nua() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void nub() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void nuc() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void nud() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void nue() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void nuf() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void nug() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void nuh() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void nui() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void nuj() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		/// <summary>
		/// Normal tiers follow the golden ones and run from 7 down to 0, then 8. For example, nuk
		/// and nul both send "tier_7", while nuy and nuz both send "tier_0".
		/// </summary>
		void nuk() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void nul() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void num() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void nun() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void nuo() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void nup() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void nuq() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void nur() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void nus() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void nut() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void nuu() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void nuv() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void nuw() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void nux() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void nuy() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void nuz() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void nva() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void nvb() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// This uses the same event name "default" as column 5, but it is sent to _column_6_states.
		/// The call reaches only column 6's machine, so the same string can be reused per column
		/// without crossing over.
		/// </summary>
		void nvc() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void nvd() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void nve() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void nvf() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void nvg() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void nvh() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void nvi() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void nvj() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void nvk() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		void nvl() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		/// <summary>
		/// Column 7 repeats column 6's layout exactly: 9 golden tier pairs, 9 normal tier pairs,
		/// one default pair, two tier-up pairs and two VIP pairs. That makes 18 + 18 + 2 + 4 + 4 =
		/// 46 methods per column. Adding a tier means adding a pair of methods to every column,
		/// plus a state with the matching name in each column's tier machine.
		/// </summary>
		void nvm() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void nvn() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void nvo() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void nvp() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void nvq() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void nvr() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void nvs() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void nvt() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void nvu() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void nvv() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void nvw() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void nvx() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void nvy() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void nvz() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void nwa() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void nwb() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void nwc() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void nwd() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void nwe() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void nwf() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void nwg() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void nwh() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void nwi() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void nwj() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void nwk() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void nwl() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void nwm() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void nwn() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void nwo() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void nwp() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void nwq() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void nwr() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void nws() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void nwt() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void nwu() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void nwv() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void nww() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void nwx() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// The tier-up on and off events for column 7 are sent only to
		/// _column_7_statestierUpStates. They leave the tier and VIP machines of the column
		/// untouched.
		/// </summary>
		void nwy() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void nwz() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void nxa() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void nxb() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		/// <summary>
		/// The VIP on and off events for column 7 go only to _column_7_statesVIPtierStates. They
		/// are independent of the tier shown and of the highlight.
		/// </summary>
		void nxc() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void nxd() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void nxe() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		void nxf() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		/// <summary>
		/// Column 8 follows the same 46-method layout as columns 6 and 7, in the same order, so a
		/// method's position within its column block identifies its event.
		/// </summary>
		void nxg() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void nxh() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void nxi() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void nxj() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void nxk() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void nxl() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void nxm() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void nxn() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void nxo() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void nxp() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void nxq() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void nxr() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void nxs() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void nxt() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void nxu() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void nxv() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void nxw() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void nxx() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void nxy() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void nxz() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void nya() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void nyb() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void nyc() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void nyd() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void nye() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void nyf() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void nyg() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void nyh() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void nyi() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void nyj() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void nyk() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void nyl() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void nym() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void nyn() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void nyo() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void nyp() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void nyq() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void nyr() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// nys sends "tierUp_on" to column 8's highlight machine. It is the last method in this
		/// part of the class.
		/// </summary>
		void nys() => 	_column_8_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );	}
}
