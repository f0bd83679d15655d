/*
 * Drives the profile popup's child nodes by sending fixed, named events to their state machines.
 * Each method takes no arguments, builds a new ParamEvent<string> with one event name, and sends
 * it to the StateMachine of a single target field, reading and changing nothing else. Because the
 * methods share no state, they can be called in any order, and each one reaches only its own
 * target. Most come in pairs ending in _accounts and _tiers that send the same event to the same
 * target, so either name of a pair gives the same result. The targets are the tier, tier-up and
 * VIP machines for columns 0, 1 and 8, the copied tooltip, the close and edit buttons, the VIP
 * icon, the Facebook activity node, and the celebrate-friends, favorite-games and last-played
 * panels.
 */
namespace Solrivex.BaseViews.Popups
{
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;


    using MetroLog;

    public partial class PopupsProfileProfileViewBase : Node
    {
        /// <summary>
        /// Column 8 gets only tier-up and VIP events, with no tier_N or golden_tier_N senders. This
        /// on sender has a single name with no _accounts or _tiers suffix, while its off event has
        /// both forms below.
        /// </summary>
        private void column8_tierup_on()
        {
            // The event name is a plain string literal, so the compiler does not check it against
            // the names the target machine handles, and a misspelling still builds. The target
            // field must be non-null when this runs; otherwise the member access throws a
            // NullReferenceException.
            this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
        }

        /// <summary>
        /// Sends "tierUp_off", the counterpart of the "tierUp_on" sent above, to column 8's tier-up
        /// machine.
        /// </summary>
        private void column8_tierup_off_accounts()
        {
            this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
        }

        /// <summary>
        /// Identical to column8_tierup_off_accounts; either can be wired to a caller.
        /// </summary>
        private void column8_tierup_off_tiers()
        {
            this._column_8_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
        }

        /// <summary>
        /// Column 8's VIP machine takes the short names "on" and "off". The same strings go to the
        /// column 0 and column 1 VIP machines and to _vipIconStates, but each field has its own
        /// machine, so this event reaches column 8 only.
        /// </summary>
        private void column8_vip_on_accounts()
        {
            this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        private void column8_vip_on_tiers()
        {
            this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        /// <summary>
        /// Turning column 8's VIP state off sends "off" to the same machine that received "on".
        /// </summary>
        private void column8_vip_off_accounts()
        {
            this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        private void column8_vip_off_tiers()
        {
            this._column_8_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        /// <summary>
        /// Golden tiers use the pattern golden_tier_N, with N from 0 to 8 and one sender pair for
        /// each N. The pairs are listed out of numeric order, which has no effect because every
        /// method stands alone. For example, showing golden tier 4 in column 1 means calling
        /// column1_golden_tier4_accounts or column1_golden_tier4_tiers, and both send
        /// "golden_tier_4".
        /// </summary>
        private void column1_golden_tier6_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
        }

        private void column1_golden_tier6_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
        }

        private void column1_golden_tier7_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
        }

        private void column1_golden_tier7_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
        }

        private void column1_golden_tier4_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
        }

        private void column1_golden_tier4_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
        }

        private void column1_golden_tier5_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
        }

        private void column1_golden_tier5_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
        }

        private void column1_golden_tier2_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
        }

        private void column1_golden_tier2_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
        }

        private void column1_golden_tier3_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
        }

        private void column1_golden_tier3_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
        }

        /// <summary>
        /// Golden tier 0 is a valid index here; the range starts at 0, not 1.
        /// </summary>
        private void column1_golden_tier0_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
        }

        private void column1_golden_tier0_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
        }

        private void column1_golden_tier1_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
        }

        private void column1_golden_tier1_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
        }

        /// <summary>
        /// Golden tier 8 is the highest index that has a sender.
        /// </summary>
        private void column1_golden_tier8_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
        }

        private void column1_golden_tier8_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
        }

        /// <summary>
        /// Plain tiers use tier_N without the golden_ prefix, again for N from 0 to 8. They go to
        /// the same _column_1_states machine as the golden events, so that one machine must handle
        /// both families of names.
        /// </summary>
        private void column1_tier7_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
        }

        private void column1_tier7_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
        }

        private void column1_tier6_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
        }

        private void column1_tier6_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
        }

        private void column1_tier5_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
        }

        private void column1_tier5_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
        }

        private void column1_tier4_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
        }

        private void column1_tier4_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
        }

        private void column1_tier3_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
        }

        private void column1_tier3_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
        }

        private void column1_tier2_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
        }

        private void column1_tier2_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
        }

        private void column1_tier1_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
        }

        private void column1_tier1_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
        }

        /// <summary>
        /// As with the golden tiers, tier_0 is a sent value, so a tier index of zero picks this
        /// sender rather than the default sender.
        /// </summary>
        private void column1_tier0_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
        }

        private void column1_tier0_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
        }

        /// <summary>
        /// tier_8 is listed after tier_0 but is still a separate event on the same machine.
        /// </summary>
        private void column1_tier8_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
        }

        private void column1_tier8_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
        }

        /// <summary>
        /// "default" goes to the column's tier machine. The same string is also sent to the
        /// celebrate-friends and favorite-games panels, but here it reaches only _column_1_states.
        /// </summary>
        private void column1_default_accounts()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void column1_default_tiers()
        {
            this._column_1_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Tier-up has its own machine in each column, separate from the tier machine. Switching
        /// tier-up on or off sends nothing to _column_1_states, so a tier change and a tier-up
        /// change take two calls. For example, showing tier 3 with tier-up means calling
        /// column1_tier3_accounts and column1_tierup_on_accounts.
        /// </summary>
        private void column1_tierup_on_accounts()
        {
            this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
        }

        private void column1_tierup_on_tiers()
        {
            this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
        }

        /// <summary>
        /// Sends "tierUp_off" to column 1's tier-up machine, leaving the tier machine as it was.
        /// </summary>
        private void column1_tierup_off_accounts()
        {
            this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
        }

        private void column1_tierup_off_tiers()
        {
            this._column_1_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
        }

        /// <summary>
        /// The status type maps onto column 1's VIP machine: vip sends "on" and regular sends
        /// "off". No third status has a sender here.
        /// </summary>
        private void column1_status_type_vip_accounts()
        {
            this._column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        private void column1_status_type_vip_tiers()
        {
            this._column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        /// <summary>
        /// A regular status is expressed as the VIP machine's "off" event, not as a separate
        /// "regular" event.
        /// </summary>
        private void column1_status_type_regular_accounts()
        {
            this._column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        private void column1_status_type_regular_tiers()
        {
            this._column_1_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        /// <summary>
        /// Column 0 mirrors column 1 event for event, using the same golden_tier_N, tier_N,
        /// default, tier-up and VIP names but sending them to the column 0 fields. Renaming an
        /// event in one column's senders leaves the other column's senders unchanged.
        /// </summary>
        private void column0_golden_tier6_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
        }

        private void column0_golden_tier6_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_6"));
        }

        private void column0_golden_tier7_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
        }

        private void column0_golden_tier7_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_7"));
        }

        private void column0_golden_tier4_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
        }

        private void column0_golden_tier4_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_4"));
        }

        private void column0_golden_tier5_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
        }

        private void column0_golden_tier5_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_5"));
        }

        private void column0_golden_tier2_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
        }

        private void column0_golden_tier2_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_2"));
        }

        private void column0_golden_tier3_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
        }

        private void column0_golden_tier3_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_3"));
        }

        /// <summary>
        /// Sends "golden_tier_0" to column 0 only; column 1's machine is untouched.
        /// </summary>
        private void column0_golden_tier0_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
        }

        private void column0_golden_tier0_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_0"));
        }

        private void column0_golden_tier1_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
        }

        private void column0_golden_tier1_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_1"));
        }

        private void column0_golden_tier8_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
        }

        private void column0_golden_tier8_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("golden_tier_8"));
        }

        /// <summary>
        /// Column 0's plain tiers share _column_0_states with its golden tiers, just as in column
        /// 1.
        /// </summary>
        private void column0_tier7_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
        }

        private void column0_tier7_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_7"));
        }

        private void column0_tier6_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
        }

        private void column0_tier6_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_6"));
        }

        private void column0_tier5_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
        }

        private void column0_tier5_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_5"));
        }

        private void column0_tier4_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
        }

        private void column0_tier4_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_4"));
        }

        private void column0_tier3_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
        }

        private void column0_tier3_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_3"));
        }

        private void column0_tier2_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
        }

        private void column0_tier2_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_2"));
        }

        private void column0_tier1_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
        }

        private void column0_tier1_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_1"));
        }

        private void column0_tier0_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
        }

        private void column0_tier0_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
        }

        /// <summary>
        /// tier_8 for column 0 is the top plain tier index.
        /// </summary>
        private void column0_tier8_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
        }

        private void column0_tier8_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("tier_8"));
        }

        /// <summary>
        /// Sends "default" to column 0's tier machine. Column 1 has its own default senders.
        /// </summary>
        private void column0_default_accounts()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void column0_default_tiers()
        {
            this._column_0_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Column 0's tier-up machine is separate from both its tier machine and column 1's tier-up
        /// machine.
        /// </summary>
        private void column0_tierup_on_accounts()
        {
            this._column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
        }

        private void column0_tierup_on_tiers()
        {
            this._column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_on"));
        }

        /// <summary>
        /// Sends "tierUp_off" to column 0's tier-up machine only.
        /// </summary>
        private void column0_tierup_off_accounts()
        {
            this._column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
        }

        private void column0_tierup_off_tiers()
        {
            this._column_0_statestierUpStates.StateMachine.SendEvent(new ParamEvent<string>("tierUp_off"));
        }

        /// <summary>
        /// vip sends "on" and regular sends "off" to column 0's VIP machine, following the same
        /// mapping as column 1.
        /// </summary>
        private void column0_status_type_vip_accounts()
        {
            this._column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        private void column0_status_type_vip_tiers()
        {
            this._column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        /// <summary>
        /// Shares its "off" string with the column 8 and VIP icon senders; only the target field
        /// differs.
        /// </summary>
        private void column0_status_type_regular_accounts()
        {
            this._column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        private void column0_status_type_regular_tiers()
        {
            this._column_0_statesVIPtierStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        /// <summary>
        /// The copied tooltip is shown by sending "tooltip_show" to _tooltipCopied.
        /// </summary>
        private void copied_accounts()
        {
            this._tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
        }

        private void copied_tiers()
        {
            this._tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
        }

        /// <summary>
        /// Despite the generic name, this resets only the copied tooltip. It sends
        /// "tooltip_default", not the plain "default" that the columns and panels use, and those
        /// targets have their own default senders.
        /// </summary>
        private void default_accounts()
        {
            this._tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
        }

        private void default_tiers()
        {
            this._tooltipCopied.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
        }

        /// <summary>
        /// The close button takes three events: the On senders send "hover", the Off senders send
        /// "hide", and the Up senders send "up".
        /// </summary>
        private void buttonCloseOn_accounts()
        {
            this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        }

        private void buttonCloseOn_tiers()
        {
            this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
        }

        /// <summary>
        /// Off sends "hide" rather than "up", so it does not lead to the same state as
        /// buttonCloseUp.
        /// </summary>
        private void buttonCloseOff_accounts()
        {
            this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void buttonCloseOff_tiers()
        {
            this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// Sends "up" to the close button, the third of its three events.
        /// </summary>
        private void buttonCloseUp_accounts()
        {
            this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        private void buttonCloseUp_tiers()
        {
            this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// The edit button has no hover sender here. Off sends "hide" and on sends "up", the same
        /// names the close button uses for its Off and Up events.
        /// </summary>
        private void edit_off_accounts()
        {
            this._editBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void edit_off_tiers()
        {
            this._editBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// Turning edit on sends "up", not "on".
        /// </summary>
        private void edit_on_accounts()
        {
            this._editBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        private void edit_on_tiers()
        {
            this._editBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// _vipIconStates is a machine separate from the per-column VIP machines, so the icon and
        /// each column's VIP state are switched by separate calls even though they share the "on"
        /// and "off" names.
        /// </summary>
        private void on_accounts()
        {
            this._vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        private void on_tiers()
        {
            this._vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("on"));
        }

        /// <summary>
        /// Sends "off" to the VIP icon only.
        /// </summary>
        private void off_accounts()
        {
            this._vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        private void off_tiers()
        {
            this._vipIconStates.StateMachine.SendEvent(new ParamEvent<string>("off"));
        }

        /// <summary>
        /// The Facebook activity node takes "hide" for disconnected and "connect" for connected.
        /// The celebrate-friends panel uses different names for the same two cases, so reflecting
        /// one connection change takes calls to both groups of senders.
        /// </summary>
        private void facebook_disconnected_accounts()
        {
            this._fBActivity.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void facebook_disconnected_tiers()
        {
            this._fBActivity.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// Sends "connect" to _fBActivity. The panel's connected event is the longer
        /// "PanelCelebrateFriends_connect".
        /// </summary>
        private void facebook_connected_accounts()
        {
            this._fBActivity.StateMachine.SendEvent(new ParamEvent<string>("connect"));
        }

        private void facebook_connected_tiers()
        {
            this._fBActivity.StateMachine.SendEvent(new ParamEvent<string>("connect"));
        }

        /// <summary>
        /// The celebrate-friends panel takes six events on one machine:
        /// PanelCelebrateFriends_connect, dis and default for the panel, and connect_ribbon,
        /// dis_ribbon and default_ribbon for its ribbon.
        /// </summary>
        private void Connected_CelebrateFriends_accounts()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("PanelCelebrateFriends_connect"));
        }

        private void Connected_CelebrateFriends_tiers()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("PanelCelebrateFriends_connect"));
        }

        /// <summary>
        /// The disconnected panel event is the short name "dis".
        /// </summary>
        private void Disconnected_CelebrateFriends_accounts()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        private void Disconnected_CelebrateFriends_tiers()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// Sends "default" to the celebrate-friends panel. The ribbon has its own "default_ribbon"
        /// event.
        /// </summary>
        private void Default_CelebrateFriends_accounts()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void Default_CelebrateFriends_tiers()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Ribbon events go to the same _panelCelebrateFriends machine as the panel events, not to
        /// a separate node. For example, Connected_CelebrateFriends_accounts followed by
        /// Connected_Ribbon_CelebrateFriends_accounts sends "PanelCelebrateFriends_connect" and
        /// then "connect_ribbon" to that one machine.
        /// </summary>
        private void Disconnected_Ribbon_CelebrateFriends_accounts()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("dis_ribbon"));
        }

        private void Disconnected_Ribbon_CelebrateFriends_tiers()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("dis_ribbon"));
        }

        /// <summary>
        /// Sends "connect_ribbon", the ribbon counterpart of the panel's connected event.
        /// </summary>
        private void Connected_Ribbon_CelebrateFriends_accounts()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("connect_ribbon"));
        }

        private void Connected_Ribbon_CelebrateFriends_tiers()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("connect_ribbon"));
        }

        /// <summary>
        /// Sends "default_ribbon" to the same celebrate-friends machine.
        /// </summary>
        private void Default_Ribbon_CelebrateFriends_accounts()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("default_ribbon"));
        }

        private void Default_Ribbon_CelebrateFriends_tiers()
        {
            this._panelCelebrateFriends.StateMachine.SendEvent(new ParamEvent<string>("default_ribbon"));
        }

        /// <summary>
        /// The game count is chosen by which sender is called, not by a parameter: counts 1, 2 and
        /// 3 map to "1_games", "2_games" and "3_games". A caller with a count of 2 calls
        /// FavoriteGames_2_accounts or FavoriteGames_2_tiers. Counts outside 1 to 3 have no sender,
        /// and the Default pair sends "default".
        /// </summary>
        private void FavoriteGames_1_accounts()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("1_games"));
        }

        private void FavoriteGames_1_tiers()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("1_games"));
        }

        /// <summary>
        /// Sends "3_games", the highest count with a sender.
        /// </summary>
        private void FavoriteGames_3_accounts()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("3_games"));
        }

        private void FavoriteGames_3_tiers()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("3_games"));
        }

        /// <summary>
        /// Sends "2_games", which sits between the 1 and 3 senders.
        /// </summary>
        private void FavoriteGames_2_accounts()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("2_games"));
        }

        private void FavoriteGames_2_tiers()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("2_games"));
        }

        /// <summary>
        /// Sends "default" to _panelFavoriteGames rather than any count event.
        /// </summary>
        private void FavoriteGames_Default_accounts()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void FavoriteGames_Default_tiers()
        {
            this._panelFavoriteGames.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Sends "lastPlayed" to the last-played panel. Unlike most targets here, this one has a
        /// single sender with no _tiers twin.
        /// </summary>
        private void State_lastPlayedGame_accounts()
        {
            this._panelLastPlayedGame.StateMachine.SendEvent(new ParamEvent<string>("lastPlayed"));
        }
    }
}
