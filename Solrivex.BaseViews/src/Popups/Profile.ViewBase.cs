/*
 * Drives this view's per-column state machines by sending them string events. Each parameterless
 * method builds a new Pulse.Events.ParamEvent<string> carrying one fixed name and passes it to the
 * StateMachine of one field. Columns 2 to 5 each have three targets. The main states field takes
 * tier_, golden_tier_ and default names, the tierUp field takes tierUp_on and tierUp_off, and the
 * VIP field takes on and off. Most names come as an A and a B method with identical bodies, so
 * either one makes the same call. The methods keep no state and return nothing, and the code
 * imposes no order of calls.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
  {
  public partial class PopupsProfileProfileViewBase : Node
    {
    /// <summary>
    /// Column2StatesTier3B sends the string tier_3 to the state machine held by _column_2_states.
    /// The field has to be set before the call, because the expression reads its StateMachine
    /// member without any check.
    /// </summary>
    void Column2StatesTier3B        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"             ));
    /// <summary>
    /// Tier2A and Tier2B share one body, so the column 2 main machine cannot tell the two calls
    /// apart. Each one delivers a fresh ParamEvent whose parameter is tier_2.
    /// </summary>
    void Column2StatesTier2A        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"             ));
    void Column2StatesTier2B        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"             ));
    /// <summary>
    /// A new event object is built on every call rather than reused. Sending tier_1 twice in a row
    /// therefore gives the state machine two separate events, and whether the second changes
    /// anything depends on how the machine handles it.
    /// </summary>
    void Column2StatesTier1A        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"             ));
    void Column2StatesTier1B        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"             ));
    /// <summary>
    /// These members have no access modifier, so they are private: only code inside
    /// PopupsProfileProfileViewBase can call them, and a rename has to be matched there.
    /// </summary>
    void Column2StatesTier0A        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"             ));
    void Column2StatesTier0B        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"             ));
    /// <summary>
    /// The tier numbers are not declared in numeric order, and tier_8 follows tier_0. Declaration
    /// order has no effect at run time; only the target field and the literal decide what is sent.
    /// </summary>
    void Column2StatesTier8A        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"             ));
    void Column2StatesTier8B        () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"             ));
    /// <summary>
    /// default goes to the same field as the tier names. For column 2 it is one more parameter
    /// value sent to _column_2_states, not a separate target.
    /// </summary>
    void Column2StatesDefaultA      () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"            ));
    void Column2StatesDefaultB      () => _column_2_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"            ));
    /// <summary>
    /// tierUp_on goes to _column_2_statestierUpStates, a different field from the tier machine, so
    /// this method does nothing to _column_2_states.
    /// </summary>
    void Column2TierUpOnA           () => _column_2_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"         ));
    void Column2TierUpOnB           () => _column_2_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"         ));
    /// <summary>
    /// tierUp_off pairs with tierUp_on on the same field. If one of these strings changes, both the
    /// A and the B copy need the same edit, or the two copies would send different events.
    /// </summary>
    void Column2TierUpOffA          () => _column_2_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"        ));
    void Column2TierUpOffB          () => _column_2_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"        ));
    /// <summary>
    /// The VIP field receives the bare strings on and off, and other columns' VIP fields receive
    /// the same strings. The field, not the string, picks the column: Column2VipOnA and
    /// Column3VipOnA both send on, to _column_2_statesVIPtierStates and
    /// _column_3_statesVIPtierStates respectively.
    /// </summary>
    void Column2VipOnA              () => _column_2_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"               ));
    void Column2VipOnB              () => _column_2_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"               ));
    /// <summary>
    /// off is the only value besides on that reaches _column_2_statesVIPtierStates from this class.
    /// </summary>
    void Column2VipOffA             () => _column_2_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"              ));
    void Column2VipOffB             () => _column_2_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"              ));
    /// <summary>
    /// Column 3's main field takes golden_tier_ names as well as tier_ names. For example,
    /// Column3StatesGoldenTier6A sends golden_tier_6 and Column3StatesTier6A sends tier_6 to the
    /// same _column_3_states, so the prefix is the only difference between the two events.
    /// </summary>
    void Column3StatesGoldenTier6A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"      ));
    void Column3StatesGoldenTier6B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"      ));
    void Column3StatesGoldenTier7A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"      ));
    void Column3StatesGoldenTier7B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"      ));
    void Column3StatesGoldenTier4A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"      ));
    void Column3StatesGoldenTier4B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"      ));
    void Column3StatesGoldenTier5A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"      ));
    void Column3StatesGoldenTier5B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"      ));
    /// <summary>
    /// The golden methods are declared in the order 6, 7, 4, 5, 2, 3, 0, 1, 8. Together with the
    /// tier methods below, column 3 covers each number from 0 to 8 in both the golden and the plain
    /// form.
    /// </summary>
    void Column3StatesGoldenTier2A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"      ));
    void Column3StatesGoldenTier2B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"      ));
    void Column3StatesGoldenTier3A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"      ));
    void Column3StatesGoldenTier3B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"      ));
    void Column3StatesGoldenTier0A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"      ));
    void Column3StatesGoldenTier0B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"      ));
    void Column3StatesGoldenTier1A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"      ));
    void Column3StatesGoldenTier1B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"      ));
    /// <summary>
    /// golden_tier_8 is the last golden value for column 3. Each method sends one fixed literal and
    /// takes no argument, so a new value needs a new method rather than a new call.
    /// </summary>
    void Column3StatesGoldenTier8A  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"      ));
    void Column3StatesGoldenTier8B  () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"      ));
    /// <summary>
    /// From here column 3 uses plain tier_ names, from tier_7 down to tier_0 and then tier_8, all
    /// still sent to _column_3_states.
    /// </summary>
    void Column3StatesTier7A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"              ));
    void Column3StatesTier7B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"              ));
    void Column3StatesTier6A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"              ));
    void Column3StatesTier6B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"              ));
    void Column3StatesTier5A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"              ));
    void Column3StatesTier5B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"              ));
    void Column3StatesTier4A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"              ));
    void Column3StatesTier4B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"              ));
    /// <summary>
    /// tier_3 is the same literal that Column2StatesTier3B sends, but here it reaches
    /// _column_3_states. Each column's machine receives its own copy of the event only when its own
    /// method is called.
    /// </summary>
    void Column3StatesTier3A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"              ));
    void Column3StatesTier3B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"              ));
    void Column3StatesTier2A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"              ));
    void Column3StatesTier2B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"              ));
    void Column3StatesTier1A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"              ));
    void Column3StatesTier1B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"              ));
    /// <summary>
    /// From this class's side each call is synchronous: the method returns as soon as SendEvent
    /// returns and hands no result back to its caller.
    /// </summary>
    void Column3StatesTier0A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"              ));
    void Column3StatesTier0B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"              ));
    void Column3StatesTier8A        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"              ));
    void Column3StatesTier8B        () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"              ));
    /// <summary>
    /// As in column 2, column 3's default shares the main field with the tier and golden names.
    /// </summary>
    void Column3StatesDefaultA      () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"             ));
    void Column3StatesDefaultB      () => _column_3_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"             ));
    /// <summary>
    /// Column 3's tierUp field follows the same tierUp_on and tierUp_off pattern as column 2, but
    /// sends to _column_3_statestierUpStates.
    /// </summary>
    void Column3TierUpOnA           () => _column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"          ));
    void Column3TierUpOnB           () => _column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"          ));
    void Column3TierUpOffA          () => _column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"         ));
    void Column3TierUpOffB          () => _column_3_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"         ));
    /// <summary>
    /// The on and off events for column 3 go only to _column_3_statesVIPtierStates, leaving the
    /// main and tierUp fields of the column unchanged by this code.
    /// </summary>
    void Column3VipOnA              () => _column_3_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"                ));
    void Column3VipOnB              () => _column_3_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"                ));
    void Column3VipOffA             () => _column_3_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"               ));
    void Column3VipOffB             () => _column_3_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"               ));
    /// <summary>
    /// Column 4 repeats column 3's set of events against _column_4_states. In a copied block the
    /// strings stay the same from column to column, so the field name is the part that has to
    /// change.
    /// </summary>
    void Column4StatesGoldenTier6A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"      ));
    void Column4StatesGoldenTier6B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"      ));
    void Column4StatesGoldenTier7A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"      ));
    void Column4StatesGoldenTier7B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"      ));
    void Column4StatesGoldenTier4A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"      ));
    void Column4StatesGoldenTier4B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"      ));
    void Column4StatesGoldenTier5A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"      ));
    void Column4StatesGoldenTier5B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"      ));
    void Column4StatesGoldenTier2A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"      ));
    void Column4StatesGoldenTier2B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"      ));
    void Column4StatesGoldenTier3A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"      ));
    void Column4StatesGoldenTier3B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"      ));
    void Column4StatesGoldenTier0A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"      ));
    void Column4StatesGoldenTier0B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"      ));
    void Column4StatesGoldenTier1A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"      ));
    void Column4StatesGoldenTier1B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"      ));
    /// <summary>
    /// golden_tier_8 completes column 4's golden set, which uses the same nine numbers and the same
    /// declaration order as column 3.
    /// </summary>
    void Column4StatesGoldenTier8A  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"      ));
    void Column4StatesGoldenTier8B  () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"      ));
    /// <summary>
    /// Column 4's plain tier names start here, from tier_7 down, sent through the same
    /// _column_4_states field as the golden ones.
    /// </summary>
    void Column4StatesTier7A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"              ));
    void Column4StatesTier7B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"              ));
    void Column4StatesTier6A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"              ));
    void Column4StatesTier6B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"              ));
    void Column4StatesTier5A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"              ));
    void Column4StatesTier5B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"              ));
    void Column4StatesTier4A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"              ));
    void Column4StatesTier4B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"              ));
    void Column4StatesTier3A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"              ));
    void Column4StatesTier3B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"              ));
    void Column4StatesTier2A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"              ));
    void Column4StatesTier2B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"              ));
    void Column4StatesTier1A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"              ));
    void Column4StatesTier1B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"              ));
    void Column4StatesTier0A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"              ));
    void Column4StatesTier0B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"              ));
    /// <summary>
    /// tier_8 comes after tier_0 in column 4 as well, matching the layout of columns 2 and 3.
    /// </summary>
    void Column4StatesTier8A        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"              ));
    void Column4StatesTier8B        () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"              ));
    /// <summary>
    /// default for column 4 again goes to the main field, not to the tierUp or VIP fields.
    /// </summary>
    void Column4StatesDefaultA      () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"             ));
    void Column4StatesDefaultB      () => _column_4_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"             ));
    /// <summary>
    /// Column 4's tierUp events go to _column_4_statestierUpStates, which is separate from both the
    /// main field and the VIP field of that column.
    /// </summary>
    void Column4TierUpOnA           () => _column_4_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"          ));
    void Column4TierUpOnB           () => _column_4_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_on"          ));
    void Column4TierUpOffA          () => _column_4_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"         ));
    void Column4TierUpOffB          () => _column_4_statestierUpStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tierUp_off"         ));
    /// <summary>
    /// A worked case: Column4VipOnB creates ParamEvent&lt;string&gt;("on") and passes it to
    /// _column_4_statesVIPtierStates.StateMachine.SendEvent, exactly as Column4VipOnA does.
    /// </summary>
    void Column4VipOnA              () => _column_4_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"                ));
    void Column4VipOnB              () => _column_4_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("on"                ));
    /// <summary>
    /// off for column 4 reaches only the VIP field, mirroring the off methods of columns 2 and 3.
    /// </summary>
    void Column4VipOffA             () => _column_4_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"               ));
    void Column4VipOffB             () => _column_4_statesVIPtierStates         .StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("off"               ));
    /// <summary>
    /// Column 5 begins the same golden set as columns 3 and 4, sending to _column_5_states.
    /// </summary>
    void Column5StatesGoldenTier6A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"      ));
    void Column5StatesGoldenTier6B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_6"      ));
    void Column5StatesGoldenTier7A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"      ));
    void Column5StatesGoldenTier7B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_7"      ));
    void Column5StatesGoldenTier4A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"      ));
    void Column5StatesGoldenTier4B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_4"      ));
    void Column5StatesGoldenTier5A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"      ));
    void Column5StatesGoldenTier5B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_5"      ));
    void Column5StatesGoldenTier2A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"      ));
    void Column5StatesGoldenTier2B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_2"      ));
    void Column5StatesGoldenTier3A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"      ));
    void Column5StatesGoldenTier3B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_3"      ));
    void Column5StatesGoldenTier0A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"      ));
    void Column5StatesGoldenTier0B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_0"      ));
    void Column5StatesGoldenTier1A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"      ));
    void Column5StatesGoldenTier1B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_1"      ));
    /// <summary>
    /// golden_tier_8 ends column 5's golden names, with the numbers in the same order as the
    /// earlier columns.
    /// </summary>
    void Column5StatesGoldenTier8A  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"      ));
    void Column5StatesGoldenTier8B  () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("golden_tier_8"      ));
    /// <summary>
    /// Plain tier names for column 5 follow, again counting from tier_7 down.
    /// </summary>
    void Column5StatesTier7A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"              ));
    void Column5StatesTier7B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"              ));
    void Column5StatesTier6A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"              ));
    void Column5StatesTier6B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"              ));
    void Column5StatesTier5A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"              ));
    void Column5StatesTier5B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"              ));
    void Column5StatesTier4A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"              ));
    void Column5StatesTier4B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"              ));
    void Column5StatesTier3A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"              ));
    void Column5StatesTier3B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"              ));
    void Column5StatesTier2A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"              ));
    void Column5StatesTier2B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"              ));
    void Column5StatesTier1A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"              ));
    void Column5StatesTier1B        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"              ));
    /// <summary>
    /// Column5StatesTier0A sends tier_0 to _column_5_states, like the tier_0 methods of the other
    /// columns but on column 5's own field.
    /// </summary>
    void Column5StatesTier0A        () => _column_5_states.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"              ));
    }
  }
