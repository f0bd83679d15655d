/*
 * Forwards named string events into the state machines of the bonus-win nodes numbered 13, 12 and
 * 11 and of their XPDuration companions, with one public method per event and node. The methods
 * without a suffix log the event and hand the send to ContextMarshaller.MarshalAsync together with
 * the view's Game. The _Sync methods take a marshal flag: true logs and goes through
 * ContextMarshaller.Marshal, while false calls SendEvent directly inside the current call and logs
 * nothing. No method reads or changes any other state of the view. The event string alone decides
 * what the target state machine receives.
 */
using Solrivex.Common;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Unlike the methods without a suffix, this variant lets the caller skip the marshaller.
        /// Pass false only when the event should be sent to _bonusWin_13_new inside this very call
        /// rather than handed to ContextMarshaller.
        /// </summary>
        public void BonusWin_13_new_xp_booster_timer_Sync(bool marshal = true)
		{
			// The default is true, so a call with no argument, such as
			// BonusWin_13_new_xp_booster_timer_Sync(), takes this branch and goes through Marshal.
			if (marshal) {
			    Log.Info("Sending event BonusWin_13_new xp_booster_timer");
				// The lambda reads _bonusWin_13_new and builds the ParamEvent only when the
				// marshaller runs it, not when this line executes. If the field is replaced before
				// the lambda runs, the newer node receives the event.
				ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else {
				// This branch writes no log line. A trace built from the "Sending event" messages
				// will therefore not show sends made with marshal set to false.
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

        /// <summary>
        /// The log line is written before the send is handed to MarshalAsync, so its presence in
        /// the log does not show that the event was delivered to _bonusWin_13_new.
        /// </summary>
        public void BonusWin_13_new_contest_booster_multiplier()
		{
		    Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
			// The string is the only thing that selects the event. Renaming the method leaves the
			// event unchanged, while editing the string changes what the state machine is sent.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
        /// <summary>
        /// With marshal true, the only difference from BonusWin_13_new_contest_booster_multiplier
        /// is the call to Marshal instead of MarshalAsync; the log text and the event are
        /// identical.
        /// </summary>
        public void BonusWin_13_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

        /// <summary>
        /// mega_wheel goes to the same state machine as the other _bonusWin_13_new events. Sends on
        /// this node never reach _bonusWin_12_new or _bonusWin_11_new, each of which has its own
        /// copy of these methods below.
        /// </summary>
        public void BonusWin_13_new_mega_wheel()
		{
		    Log.Info("Sending event BonusWin_13_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
        public void BonusWin_13_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_13_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

        /// <summary>
        /// Like every event in this file, coins carries only its name as the
        /// ParamEvent&lt;string&gt; payload, with no amount or other value attached.
        /// </summary>
        public void BonusWin_13_new_coins()
		{
		    Log.Info("Sending event BonusWin_13_new coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
        public void BonusWin_13_new_coins_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_13_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else {
				_bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

        /// <summary>
        /// Targets _bonusWin_13_newXPDuration, a node separate from _bonusWin_13_new. In this file
        /// its state machine is sent only the hours and minutes events.
        /// </summary>
        public void BonusWin_13_newXPDuration_hours()
		{
		    Log.Info("Sending event BonusWin_13_newXPDuration hours");
			// The log text joins the field name and the event with a space, as in
			// "BonusWin_13_newXPDuration hours". This is the same text the _Sync variant writes
			// when it marshals.
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}
        /// <summary>
        /// With marshal false, hours reaches _bonusWin_13_newXPDuration inside this call, in the
        /// order the caller makes its calls. The marshalled paths leave that timing to
        /// ContextMarshaller.
        /// </summary>
        public void BonusWin_13_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_13_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else {
				_bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

        public void BonusWin_13_newXPDuration_minutes()
		{
		    Log.Info("Sending event BonusWin_13_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}
        /// <summary>
        /// Any change to how minutes is marshalled should also be made here, because this method
        /// repeats the same branch as the hours method above, just with a different string.
        /// </summary>
        public void BonusWin_13_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_13_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else {
				_bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

        /// <summary>
        /// The _bonusWin_12_new group offers ten events. Each comes as a method that always uses
        /// MarshalAsync and a _Sync method, beginning here with jackpot.
        /// </summary>
        public void BonusWin_12_new_jackpot()
		{
		    Log.Info("Sending event BonusWin_12_new jackpot");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}
        /// <summary>
        /// Both branches construct a fresh ParamEvent&lt;string&gt;("jackpot") for every call, so
        /// two calls send two separate event objects even when made back to back.
        /// </summary>
        public void BonusWin_12_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new jackpot");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

        /// <summary>
        /// xp_booster, xp_booster_multiplier and xp_booster_timer are three separate event strings.
        /// Each method sends only its own full name, never a prefix or a combination.
        /// </summary>
        public void BonusWin_12_new_xp_booster()
		{
		    Log.Info("Sending event BonusWin_12_new xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}
        public void BonusWin_12_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new xp_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

        /// <summary>
        /// Follows the same log-then-MarshalAsync order as its neighbours, with only the event name
        /// changed to xp_booster_multiplier.
        /// </summary>
        public void BonusWin_12_new_xp_booster_multiplier()
		{
		    Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}
        public void BonusWin_12_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

        /// <summary>
        /// bonus_wheel, epic_wheel and mega_wheel further down are distinct events sent to the one
        /// _bonusWin_12_new state machine. The state machine, not this view, decides how each is
        /// handled.
        /// </summary>
        public void BonusWin_12_new_bonus_wheel()
		{
		    Log.Info("Sending event BonusWin_12_new bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}
        public void BonusWin_12_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

        public void BonusWin_12_new_epic_wheel()
		{
		    Log.Info("Sending event BonusWin_12_new epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}
        /// <summary>
        /// The marshal parameter is optional, so existing callers that pass nothing keep the
        /// marshalled path if a new event pair is added following this pattern.
        /// </summary>
        public void BonusWin_12_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new epic_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

        /// <summary>
        /// contest_booster and contest_booster_multiplier below are distinct strings, as with the
        /// xp_booster pair, and go to the same node.
        /// </summary>
        public void BonusWin_12_new_contest_booster()
		{
		    Log.Info("Sending event BonusWin_12_new contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}
        public void BonusWin_12_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new contest_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

        /// <summary>
        /// The 12 group's xp_booster_timer pair mirrors the 13 group's _Sync method at the top,
        /// differing only in which field's state machine receives the event.
        /// </summary>
        public void BonusWin_12_new_xp_booster_timer()
		{
		    Log.Info("Sending event BonusWin_12_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}
        public void BonusWin_12_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

        /// <summary>
        /// Adding an event for this node means writing both methods with the same string in all
        /// three SendEvent sites. Otherwise the plain, marshalled and direct paths would send
        /// different events.
        /// </summary>
        public void BonusWin_12_new_contest_booster_multiplier()
		{
		    Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
        public void BonusWin_12_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

        /// <summary>
        /// mega_wheel here reaches only _bonusWin_12_new, while the identically named methods in
        /// the 13 and 11 groups reach their own nodes.
        /// </summary>
        public void BonusWin_12_new_mega_wheel()
		{
		    Log.Info("Sending event BonusWin_12_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
        public void BonusWin_12_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

        /// <summary>
        /// Queues coins for _bonusWin_12_new. The call carries no amount; any value shown for the
        /// win must come from elsewhere.
        /// </summary>
        public void BonusWin_12_new_coins()
		{
		    Log.Info("Sending event BonusWin_12_new coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
        public void BonusWin_12_new_coins_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else {
				_bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

        /// <summary>
        /// Like the 13 group, the XPDuration node for 12 is a separate field,
        /// _bonusWin_12_newXPDuration, receiving only hours and minutes here.
        /// </summary>
        public void BonusWin_12_newXPDuration_hours()
		{
		    Log.Info("Sending event BonusWin_12_newXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}
        public void BonusWin_12_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else {
				_bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

        public void BonusWin_12_newXPDuration_minutes()
		{
		    Log.Info("Sending event BonusWin_12_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}
        /// <summary>
        /// The direct branch at the end sends minutes to _bonusWin_12_newXPDuration without
        /// logging, matching the silence of every other unmarshalled path.
        /// </summary>
        public void BonusWin_12_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_12_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else {
				_bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}

        /// <summary>
        /// The _bonusWin_11_new group repeats the ten-event set of the 12 group, method for method.
        /// Only the field and the log prefix differ.
        /// </summary>
        public void BonusWin_11_new_jackpot()
		{
		    Log.Info("Sending event BonusWin_11_new jackpot");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
		}
        public void BonusWin_11_new_jackpot_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new jackpot");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
			}
		}

        /// <summary>
        /// Queues xp_booster for _bonusWin_11_new; the field is read when the marshalled lambda
        /// runs.
        /// </summary>
        public void BonusWin_11_new_xp_booster()
		{
		    Log.Info("Sending event BonusWin_11_new xp_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
		}
        public void BonusWin_11_new_xp_booster_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new xp_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
			}
		}

        public void BonusWin_11_new_xp_booster_multiplier()
		{
		    Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
		}
        public void BonusWin_11_new_xp_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
			}
		}

        /// <summary>
        /// bonus_wheel for node 11. The log prefix "BonusWin_11_new" is the only way to tell these
        /// sends apart from the same event on other nodes when reading logs.
        /// </summary>
        public void BonusWin_11_new_bonus_wheel()
		{
		    Log.Info("Sending event BonusWin_11_new bonus_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
		}
        public void BonusWin_11_new_bonus_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new bonus_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
			}
		}

        public void BonusWin_11_new_epic_wheel()
		{
		    Log.Info("Sending event BonusWin_11_new epic_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
		}
        public void BonusWin_11_new_epic_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new epic_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
			}
		}

        /// <summary>
        /// contest_booster for node 11, sent through MarshalAsync after logging.
        /// </summary>
        public void BonusWin_11_new_contest_booster()
		{
		    Log.Info("Sending event BonusWin_11_new contest_booster");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
		}
        public void BonusWin_11_new_contest_booster_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new contest_booster");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
			}
		}

        public void BonusWin_11_new_xp_booster_timer()
		{
		    Log.Info("Sending event BonusWin_11_new xp_booster_timer");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
		}
        public void BonusWin_11_new_xp_booster_timer_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new xp_booster_timer");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
			}
		}

        /// <summary>
        /// contest_booster_multiplier for node 11. The string must stay identical in this method
        /// and its _Sync partner.
        /// </summary>
        public void BonusWin_11_new_contest_booster_multiplier()
		{
		    Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
		}
        public void BonusWin_11_new_contest_booster_multiplier_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
			}
		}

        public void BonusWin_11_new_mega_wheel()
		{
		    Log.Info("Sending event BonusWin_11_new mega_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
		}
        public void BonusWin_11_new_mega_wheel_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new mega_wheel");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
			}
		}

        /// <summary>
        /// Queues coins for _bonusWin_11_new with the name-only payload used throughout.
        /// </summary>
        public void BonusWin_11_new_coins()
		{
		    Log.Info("Sending event BonusWin_11_new coins");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}
        public void BonusWin_11_new_coins_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_new coins");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else {
				_bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

        /// <summary>
        /// The last pair of methods targets _bonusWin_11_newXPDuration, the separate duration node
        /// for 11.
        /// </summary>
        public void BonusWin_11_newXPDuration_hours()
		{
		    Log.Info("Sending event BonusWin_11_newXPDuration hours");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
		}
        public void BonusWin_11_newXPDuration_hours_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_newXPDuration hours");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else {
				_bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}

        public void BonusWin_11_newXPDuration_minutes()
		{
		    Log.Info("Sending event BonusWin_11_newXPDuration minutes");
			ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
		}
        /// <summary>
        /// The final _Sync method keeps the same contract as all the others: true marshals and
        /// logs, and false sends minutes at once without a log line.
        /// </summary>
        public void BonusWin_11_newXPDuration_minutes_Sync(bool marshal = true)
		{
			if (marshal) {
			    Log.Info("Sending event BonusWin_11_newXPDuration minutes");
				ContextMarshaller.Marshal(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else {
				_bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
    }
}
