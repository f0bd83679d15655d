/*
 * Turns method calls into named events for the view's per-column state machines. Each method
 * builds a new Pulse.Events.ParamEvent<string> from a fixed literal and passes it to SendEvent on
 * the StateMachine of one field, returning nothing. Columns 5 to 8 each have a main field,
 * _column_N_states, that receives golden_tier_*, tier_* and default events, and a
 * _column_N_statestierUpStates field that receives tierUp_on and tierUp_off. Columns 5 to 7 also
 * send on and off to _column_N_statesVIPtierStates. The methods keep no state and need no call
 * order among themselves, so what an event changes is up to the machine that receives it.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups {
	public partial class PopupsProfileProfileViewBase : Node {
		/// <summary>
		/// Column 5's main machine gets only tier_0, tier_8 and default from these methods, with no
		/// golden_tier_* events. Here tier_0 has a single sender rather than a pair. The field is
		/// read at the moment of the call, and nothing here checks it first.
		/// </summary>
		void SendColumn5StatesTier0() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		/// <summary>
		/// SendColumn5StatesTier8 and SendColumn5StatesTier82 are such a pair, and both select tier 8 on column 5. Renaming that event in
		/// the state machine means changing both.
		/// </summary>
		void SendColumn5StatesTier8() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// The trailing 2 changes only the method name. The body is the same, and each call
		/// allocates its own ParamEvent, so calling both methods sends tier_8 to _column_5_states
		/// twice.
		/// </summary>
		void SendColumn5StatesTier82() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// default goes to the same _column_5_states machine as tier_0 and tier_8, not to the
		/// tierUp or VIPtier machines. That machine therefore receives it in sequence with any tier
		/// events sent before it.
		/// </summary>
		void SendColumn5StatesDefault() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// Sends the same event as SendColumn5StatesDefault. Either name can be called, and both
		/// deliver default to _column_5_states.
		/// </summary>
		void SendColumn5StatesDefault2() => 	_column_5_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// tierUp_on and tierUp_off go to _column_5_statestierUpStates, a different field from
		/// _column_5_states. These calls send nothing to the column's tier machine, so the two
		/// machines are driven separately.
		/// </summary>
		void SendColumn5StatestierUpStatesTierUpOn() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void SendColumn5StatestierUpStatesTierUpOn2() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		/// <summary>
		/// tierUp_off follows the same two-method pattern as tierUp_on. The strings differ only in
		/// the _on or _off suffix, and the compiler does not check these literals against the event
		/// names the machine defines.
		/// </summary>
		void SendColumn5StatestierUpStatesTierUpOff() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void SendColumn5StatestierUpStatesTierUpOff2() => 	_column_5_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		/// <summary>
		/// VIPtier events use the bare strings on and off, with no prefix. Which machine they reach
		/// is decided only by the field, here _column_5_statesVIPtierStates.
		/// </summary>
		void SendColumn5StatesVIPtierStatesOn() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void SendColumn5StatesVIPtierStatesOn2() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		/// <summary>
		/// off mirrors on for column 5's VIPtier machine. This ends the column 5 methods, and
		/// column 6 follows with the full golden tier set.
		/// </summary>
		void SendColumn5StatesVIPtierStatesOff() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		void SendColumn5StatesVIPtierStatesOff2() => 	_column_5_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		/// <summary>
		/// Column 6 starts the full layout: golden tiers come as pairs in the order 6, 7, 4, 5, 2,
		/// 3, 0, 1, 8, all on _column_6_states. The order of declaration has no effect at run time,
		/// because each method stands alone.
		/// </summary>
		void SendColumn6StatesGoldenTier6() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void SendColumn6StatesGoldenTier62() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void SendColumn6StatesGoldenTier7() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void SendColumn6StatesGoldenTier72() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void SendColumn6StatesGoldenTier4() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		/// <summary>
		/// This sends golden_tier_4, the same event as SendColumn6StatesGoldenTier4, not a tier 42.
		/// No method here sends a tier numbered above 8.
		/// </summary>
		void SendColumn6StatesGoldenTier42() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void SendColumn6StatesGoldenTier5() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void SendColumn6StatesGoldenTier52() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		/// <summary>
		/// golden_tier_2 and tier_2 reach the same _column_6_states machine and differ only by the
		/// golden_ prefix. The machine, not this code, tells a golden tier from a normal tier with
		/// the same number.
		/// </summary>
		void SendColumn6StatesGoldenTier2() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void SendColumn6StatesGoldenTier22() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void SendColumn6StatesGoldenTier3() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void SendColumn6StatesGoldenTier32() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		/// <summary>
		/// golden_tier_0 is sent like any other tier. Nothing here treats tier zero as empty or
		/// skips it.
		/// </summary>
		void SendColumn6StatesGoldenTier0() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void SendColumn6StatesGoldenTier02() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void SendColumn6StatesGoldenTier1() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void SendColumn6StatesGoldenTier12() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		/// <summary>
		/// golden_tier_8 ends the golden run. Its pair follows, and then the normal tiers start at
		/// 7.
		/// </summary>
		void SendColumn6StatesGoldenTier8() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void SendColumn6StatesGoldenTier82() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		/// <summary>
		/// Normal tiers follow the golden ones and run from 7 down to 0, then 8. For example, SendColumn6StatesTier7
		/// and SendColumn6StatesTier72 both send "tier_7", while SendColumn6StatesTier0 and SendColumn6StatesTier02 both send "tier_0".
		/// </summary>
		void SendColumn6StatesTier7() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void SendColumn6StatesTier72() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		/// <summary>
		/// Any value SendEvent returns is discarded by this void method. The caller therefore
		/// learns nothing about whether tier_6 changed the machine's state.
		/// </summary>
		void SendColumn6StatesTier6() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void SendColumn6StatesTier62() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void SendColumn6StatesTier5() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void SendColumn6StatesTier52() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void SendColumn6StatesTier4() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void SendColumn6StatesTier42() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void SendColumn6StatesTier3() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void SendColumn6StatesTier32() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void SendColumn6StatesTier2() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void SendColumn6StatesTier22() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void SendColumn6StatesTier1() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void SendColumn6StatesTier12() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		/// <summary>
		/// tier_0 here goes to _column_6_states, while SendColumn5StatesTier0 sends the same string
		/// to _column_5_states. The column is chosen only by which field a method reads, never by
		/// the event text.
		/// </summary>
		void SendColumn6StatesTier0() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void SendColumn6StatesTier02() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		/// <summary>
		/// tier_8 comes after tier_0 in the normal run, in the same place golden_tier_8 takes in
		/// the golden run.
		/// </summary>
		void SendColumn6StatesTier8() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void SendColumn6StatesTier82() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// default shares _column_6_states with all eighteen golden and normal tier events of
		/// column 6, tiers 0 through 8 of each kind.
		/// </summary>
		void SendColumn6StatesDefault() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void SendColumn6StatesDefault2() => 	_column_6_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// Column 6's tierUp methods use _column_6_statestierUpStates. They leave column 5's tierUp
		/// machine alone even though the strings tierUp_on and tierUp_off are identical.
		/// </summary>
		void SendColumn6StatestierUpStatesTierUpOn() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void SendColumn6StatestierUpStatesTierUpOn2() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void SendColumn6StatestierUpStatesTierUpOff() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void SendColumn6StatestierUpStatesTierUpOff2() => 	_column_6_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		/// <summary>
		/// on and off here reach _column_6_statesVIPtierStates. These four methods end column 6.
		/// </summary>
		void SendColumn6StatesVIPtierStatesOn() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void SendColumn6StatesVIPtierStatesOn2() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void SendColumn6StatesVIPtierStatesOff() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		void SendColumn6StatesVIPtierStatesOff2() => 	_column_6_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		/// <summary>
		/// Column 7 repeats column 6 method for method, with the same strings in the same order,
		/// reading _column_7_* fields in place of _column_6_*. Each literal is written out
		/// separately, so renaming an event in the machines means editing every column that sends
		/// it.
		/// </summary>
		void SendColumn7StatesGoldenTier6() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void SendColumn7StatesGoldenTier62() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void SendColumn7StatesGoldenTier7() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void SendColumn7StatesGoldenTier72() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void SendColumn7StatesGoldenTier4() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void SendColumn7StatesGoldenTier42() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void SendColumn7StatesGoldenTier5() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void SendColumn7StatesGoldenTier52() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void SendColumn7StatesGoldenTier2() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void SendColumn7StatesGoldenTier22() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void SendColumn7StatesGoldenTier3() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void SendColumn7StatesGoldenTier32() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void SendColumn7StatesGoldenTier0() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void SendColumn7StatesGoldenTier02() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void SendColumn7StatesGoldenTier1() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void SendColumn7StatesGoldenTier12() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void SendColumn7StatesGoldenTier8() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void SendColumn7StatesGoldenTier82() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void SendColumn7StatesTier7() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void SendColumn7StatesTier72() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void SendColumn7StatesTier6() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void SendColumn7StatesTier62() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void SendColumn7StatesTier5() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void SendColumn7StatesTier52() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		/// <summary>
		/// tier_4 on column 7. These methods take no arguments, so the tier number exists only in
		/// the literal and in the method name.
		/// </summary>
		void SendColumn7StatesTier4() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void SendColumn7StatesTier42() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void SendColumn7StatesTier3() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void SendColumn7StatesTier32() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void SendColumn7StatesTier2() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void SendColumn7StatesTier22() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void SendColumn7StatesTier1() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void SendColumn7StatesTier12() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void SendColumn7StatesTier0() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void SendColumn7StatesTier02() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void SendColumn7StatesTier8() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void SendColumn7StatesTier82() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// default for column 7 goes to _column_7_states, alongside that column's golden and normal
		/// tier events.
		/// </summary>
		void SendColumn7StatesDefault() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		void SendColumn7StatesDefault2() => 	_column_7_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// _column_7_statestierUpStates receives tierUp_on here and tierUp_off below, each through
		/// two methods.
		/// </summary>
		void SendColumn7StatestierUpStatesTierUpOn() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void SendColumn7StatestierUpStatesTierUpOn2() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );
		void SendColumn7StatestierUpStatesTierUpOff() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		void SendColumn7StatestierUpStatesTierUpOff2() => 	_column_7_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_off") );
		/// <summary>
		/// Column 7's VIPtier methods close the column. The column 8 methods that follow read
		/// _column_8_states and _column_8_statestierUpStates but no VIPtier field.
		/// </summary>
		void SendColumn7StatesVIPtierStatesOn() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void SendColumn7StatesVIPtierStatesOn2() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("on") );
		void SendColumn7StatesVIPtierStatesOff() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		void SendColumn7StatesVIPtierStatesOff2() => 	_column_7_statesVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("off") );
		/// <summary>
		/// Column 8's golden tiers use the same order as columns 6 and 7, 6, 7, 4, 5, 2, 3, 0, 1,
		/// 8. Each comes as a pair on _column_8_states.
		/// </summary>
		void SendColumn8StatesGoldenTier6() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void SendColumn8StatesGoldenTier62() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_6") );
		void SendColumn8StatesGoldenTier7() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void SendColumn8StatesGoldenTier72() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_7") );
		void SendColumn8StatesGoldenTier4() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void SendColumn8StatesGoldenTier42() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_4") );
		void SendColumn8StatesGoldenTier5() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		void SendColumn8StatesGoldenTier52() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_5") );
		/// <summary>
		/// golden_tier_2 on column 8 is the same text that columns 6 and 7 send to their own main
		/// machines.
		/// </summary>
		void SendColumn8StatesGoldenTier2() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void SendColumn8StatesGoldenTier22() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_2") );
		void SendColumn8StatesGoldenTier3() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void SendColumn8StatesGoldenTier32() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_3") );
		void SendColumn8StatesGoldenTier0() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void SendColumn8StatesGoldenTier02() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_0") );
		void SendColumn8StatesGoldenTier1() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void SendColumn8StatesGoldenTier12() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_1") );
		void SendColumn8StatesGoldenTier8() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		void SendColumn8StatesGoldenTier82() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("golden_tier_8") );
		/// <summary>
		/// Normal tiers for column 8 begin here. Golden and normal tier events reach the same
		/// field, so golden_tier_7 followed by tier_7 arrive at one machine in that order.
		/// </summary>
		void SendColumn8StatesTier7() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void SendColumn8StatesTier72() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_7") );
		void SendColumn8StatesTier6() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void SendColumn8StatesTier62() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_6") );
		void SendColumn8StatesTier5() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		void SendColumn8StatesTier52() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_5") );
		/// <summary>
		/// tier_4 on column 8. One call sends one event, and nothing here repeats the send or
		/// checks a result.
		/// </summary>
		void SendColumn8StatesTier4() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void SendColumn8StatesTier42() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_4") );
		void SendColumn8StatesTier3() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void SendColumn8StatesTier32() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_3") );
		void SendColumn8StatesTier2() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void SendColumn8StatesTier22() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_2") );
		void SendColumn8StatesTier1() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		void SendColumn8StatesTier12() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_1") );
		/// <summary>
		/// tier_0 for column 8. Columns 5, 6 and 7 send the same string to their own main machines
		/// through their own methods.
		/// </summary>
		void SendColumn8StatesTier0() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void SendColumn8StatesTier02() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_0") );
		void SendColumn8StatesTier8() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		void SendColumn8StatesTier82() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tier_8") );
		/// <summary>
		/// default for column 8 is sent to _column_8_states, like the column's tier events.
		/// </summary>
		void SendColumn8StatesDefault() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// This is column 8's last paired method. The tierUp_on method after it has no 2 twin,
		/// unlike the tierUp methods of columns 5 to 7.
		/// </summary>
		void SendColumn8StatesDefault2() => 	_column_8_states.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("default") );
		/// <summary>
		/// SendColumn8StatestierUpStatesTierUpOn sends "tierUp_on" to column 8's highlight machine. It is the last method in this
		/// part of the class.
		/// </summary>
		void SendColumn8StatestierUpStatesTierUpOn() => 	_column_8_statestierUpStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("tierUp_on") );	}
}
