/*
 * Turns parameterless method calls into string events for the bonus-win state machines held by
 * BonusWheelMegaWheelViewBase. Each call builds a Pulse.Events.ParamEvent<string> carrying one
 * fixed literal, such as "jackpot", "coins" or "mega_wheel", and hands it to the StateMachine of
 * one field. _bonusWin_11, _bonusWin_10 and _bonusWin_9 take reward-kind literals, while the
 * XPDuration fields take only "hours" or "minutes". Most events come as a pair: a plain method
 * that logs and passes the send to ContextMarshaller.MarshalAsync with Game, and a _Sync method
 * whose marshal flag picks ContextMarshaller.Marshal or a direct SendEvent on the caller's thread.
 * The code keeps no state of its own beyond the fields the lambdas read.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Resource;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase: Node
    {
        /// <summary>
        /// Writes the log line at call time, then gives ContextMarshaller.MarshalAsync the Game
        /// object and a lambda. The lambda reads the _bonusWin_12XPDuration field only when it
        /// runs, so if that field is reassigned in between, the newer state machine gets the event.
        /// </summary>
        public void BonusWin_12XPDuration_minutes() {
            Log.Info("Sending event BonusWin_12XPDuration minutes");
            // A new ParamEvent<string> is built inside the lambda each time it runs, so repeated
            // calls never share an event object. The literal "minutes" is the whole payload the
            // state machine receives.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }
 
        /// <summary>
        /// Sends the same event to the same target as BonusWin_12XPDuration_minutes. The default
        /// marshal = true routes through ContextMarshaller.Marshal rather than MarshalAsync, and
        /// marshal = false skips ContextMarshaller entirely.
        /// </summary>
        public void BonusWin_12XPDuration_minutes_Sync(bool marshal = true)
        {
            // Only this branch logs. A call with marshal = false sends the event without any log
            // line, so the log alone does not show every event that reached the state machine.
            if(marshal)
            {
                Log.Info("Sending event BonusWin_12XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                // Runs SendEvent on whatever thread called this method and completes the send
                // before returning, because this branch goes through neither Game nor
                // ContextMarshaller.
                _bonusWin_12XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
 
        /// <summary>
        /// _bonusWin_11 receives reward-kind events from ten different literals in this file,
        /// starting with jackpot. Each method sends exactly one literal and takes no argument, so
        /// the caller chooses the reward kind by choosing which method to call.
        /// </summary>
        public void BonusWin_11_jackpot() {
            Log.Info("Sending event BonusWin_11 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }
 
        /// <summary>
        /// Example: BonusWin_11_jackpot_Sync() takes the marshal branch, logs "Sending event
        /// BonusWin_11 jackpot" and passes the send to ContextMarshaller.Marshal with Game.
        /// BonusWin_11_jackpot_Sync(false) calls SendEvent at once and logs nothing.
        /// </summary>
        public void BonusWin_11_jackpot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
 
        /// <summary>
        /// Each literal appears five times per event pair: in the async log text and lambda, and in
        /// the sync log text, marshalled lambda and direct call. A rename that misses one of them
        /// makes the two paths send or log different strings.
        /// </summary>
        public void BonusWin_11_xp_booster() {
            Log.Info("Sending event BonusWin_11 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }
 
        /// <summary>
        /// The flag changes only the dispatch path and whether a log line is written. Both branches
        /// target _bonusWin_11 with the same xp_booster literal.
        /// </summary>
        public void BonusWin_11_xp_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
 
        /// <summary>
        /// xp_booster_multiplier is its own literal, not a modifier on xp_booster. It is sent as a
        /// separate ParamEvent, so the state machine receives "xp_booster_multiplier" as one whole
        /// string.
        /// </summary>
        public void BonusWin_11_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_11 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }
 
        public void BonusWin_11_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
 
        /// <summary>
        /// bonus_wheel, epic_wheel and mega_wheel are three distinct events on the same state
        /// machine. Two calls in a row hand ContextMarshaller two separate lambdas, and nothing
        /// here merges them or cancels one in favour of the other.
        /// </summary>
        public void BonusWin_11_bonus_wheel() {
            Log.Info("Sending event BonusWin_11 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }
 
        /// <summary>
        /// With marshal = true the lambda captures this and reads _bonusWin_11 only when
        /// ContextMarshaller invokes it. With false the field is read immediately, so the two
        /// branches can reach different state machines if the field changes before the lambda runs.
        /// </summary>
        public void BonusWin_11_bonus_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
 
        /// <summary>
        /// epic_wheel goes through the same log-then-MarshalAsync route as the other plain methods
        /// here; only the literal and the log text differ.
        /// </summary>
        public void BonusWin_11_epic_wheel() {
            Log.Info("Sending event BonusWin_11 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }
 
        /// <summary>
        /// Both branches build the event inside the branch, so with marshal = true even the
        /// ParamEvent construction waits until the lambda runs.
        /// </summary>
        public void BonusWin_11_epic_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
 
        /// <summary>
        /// contest_booster and contest_booster_multiplier are separate events, like the xp_booster
        /// pair, so sending one does not send the other.
        /// </summary>
        public void BonusWin_11_contest_booster() {
            Log.Info("Sending event BonusWin_11 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }
 
        public void BonusWin_11_contest_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
 
        /// <summary>
        /// xp_booster_timer goes to _bonusWin_11, while "hours" and "minutes" go to
        /// _bonusWin_11XPDuration, a different field with its own StateMachine. No method here
        /// sends a time unit to _bonusWin_11.
        /// </summary>
        public void BonusWin_11_xp_booster_timer() {
            Log.Info("Sending event BonusWin_11 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }
 
        /// <summary>
        /// Uses Marshal instead of MarshalAsync when marshal is true; that call is the only
        /// difference between this marshalled path and BonusWin_11_xp_booster_timer.
        /// </summary>
        public void BonusWin_11_xp_booster_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
 
        /// <summary>
        /// The log message is a fixed string, not built from the event, so it names the right field
        /// and literal only because both were typed to match.
        /// </summary>
        public void BonusWin_11_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_11 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }
 
        public void BonusWin_11_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
 
        /// <summary>
        /// mega_wheel is the ninth of the ten _bonusWin_11 literals and has the same shape as the
        /// others: log then MarshalAsync here, and a marshal-flag branch in the _Sync form.
        /// </summary>
        public void BonusWin_11_mega_wheel() {
            Log.Info("Sending event BonusWin_11 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }
 
        public void BonusWin_11_mega_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
 
        /// <summary>
        /// coins is the last _bonusWin_11 reward event. The methods after it send to the duration
        /// state machine for the same number.
        /// </summary>
        public void BonusWin_11_coins() {
            Log.Info("Sending event BonusWin_11 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }
 
        /// <summary>
        /// Because marshal defaults to true, calls that pass no argument take the marshalled path.
        /// Only callers that pass false get the direct send.
        /// </summary>
        public void BonusWin_11_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }
 
        /// <summary>
        /// _bonusWin_11XPDuration receives only "hours" or "minutes" from this file. Nothing here
        /// checks the state machine's current state first, so the effect of a repeated or
        /// out-of-order unit depends entirely on its transitions.
        /// </summary>
        public void BonusWin_11XPDuration_hours() {
            Log.Info("Sending event BonusWin_11XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }
 
        /// <summary>
        /// Example: BonusWin_11XPDuration_hours_Sync(true) logs "Sending event
        /// BonusWin_11XPDuration hours" and marshals the send.
        /// BonusWin_11XPDuration_hours_Sync(false) sends "hours" directly without logging.
        /// </summary>
        public void BonusWin_11XPDuration_hours_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_11XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }
 
        /// <summary>
        /// Sends the same "minutes" literal as BonusWin_12XPDuration_minutes, but to
        /// _bonusWin_11XPDuration. The two methods share no code, so a change to one does not reach
        /// the other.
        /// </summary>
        public void BonusWin_11XPDuration_minutes() {
            Log.Info("Sending event BonusWin_11XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }
 
        public void BonusWin_11XPDuration_minutes_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_11XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_11XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
 
        /// <summary>
        /// The BonusWin_10 group repeats the BonusWin_11 literals one for one against _bonusWin_10.
        /// Calling the method with the wrong number sends a valid event to a different state
        /// machine, and nothing here raises an error.
        /// </summary>
        public void BonusWin_10_jackpot() {
            Log.Info("Sending event BonusWin_10 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }
 
        public void BonusWin_10_jackpot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
 
        /// <summary>
        /// The log text says BonusWin_10 and the lambda uses _bonusWin_10. Keeping the two in step
        /// is what makes each log line name the state machine that actually got the event.
        /// </summary>
        public void BonusWin_10_xp_booster() {
            Log.Info("Sending event BonusWin_10 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }
 
        public void BonusWin_10_xp_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
 
        /// <summary>
        /// Targets _bonusWin_10, not _bonusWin_11. The literal is identical in both groups, so the
        /// field alone decides which state machine reacts.
        /// </summary>
        public void BonusWin_10_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_10 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }
 
        public void BonusWin_10_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
 
        public void BonusWin_10_bonus_wheel() {
            Log.Info("Sending event BonusWin_10 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }
 
        public void BonusWin_10_bonus_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
 
        public void BonusWin_10_epic_wheel() {
            Log.Info("Sending event BonusWin_10 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }
 
        /// <summary>
        /// The async form and the marshalled sync form write the same log text, so the log does not
        /// show which path sent the event.
        /// </summary>
        public void BonusWin_10_epic_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
 
        public void BonusWin_10_contest_booster() {
            Log.Info("Sending event BonusWin_10 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }
 
        /// <summary>
        /// The direct branch builds and sends the event in one statement, so any exception from
        /// SendEvent surfaces in the caller. In the marshalled branch it arises inside the lambda
        /// that ContextMarshaller runs.
        /// </summary>
        public void BonusWin_10_contest_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }
 
        /// <summary>
        /// This mirrors the BonusWin_11 version for _bonusWin_10. The matching duration units go to
        /// _bonusWin_10XPDuration.
        /// </summary>
        public void BonusWin_10_xp_booster_timer() {
            Log.Info("Sending event BonusWin_10 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }
 
        public void BonusWin_10_xp_booster_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }
 
        public void BonusWin_10_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_10 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }
 
        /// <summary>
        /// contest_booster_multiplier for _bonusWin_10 has the same shape as the other _Sync
        /// methods: log plus Marshal, or a bare SendEvent.
        /// </summary>
        public void BonusWin_10_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }
 
        public void BonusWin_10_mega_wheel() {
            Log.Info("Sending event BonusWin_10 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }
 
        public void BonusWin_10_mega_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }
 
        /// <summary>
        /// coins is the last event in the _bonusWin_10 group, which has both forms for all ten
        /// literals.
        /// </summary>
        public void BonusWin_10_coins() {
            Log.Info("Sending event BonusWin_10 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }
 
        public void BonusWin_10_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }
 
        /// <summary>
        /// _bonusWin_10XPDuration takes "hours" and "minutes" just like the BonusWin_11 duration
        /// field. Each unit is a separate event, so setting both units takes two calls, each
        /// marshalled on its own.
        /// </summary>
        public void BonusWin_10XPDuration_hours() {
            Log.Info("Sending event BonusWin_10XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }
 
        public void BonusWin_10XPDuration_hours_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_10XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }
 
        public void BonusWin_10XPDuration_minutes() {
            Log.Info("Sending event BonusWin_10XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }
 
        /// <summary>
        /// If BonusWin_10XPDuration_hours_Sync(false) runs just before this method with marshal =
        /// false, both SendEvent calls run in call order on the caller's thread. Through
        /// MarshalAsync, their relative order depends on ContextMarshaller.
        /// </summary>
        public void BonusWin_10XPDuration_minutes_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_10XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_10XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
 
        /// <summary>
        /// _bonusWin_9 receives the same reward literals as _bonusWin_10 and _bonusWin_11, starting
        /// again with jackpot.
        /// </summary>
        public void BonusWin_9_jackpot() {
            Log.Info("Sending event BonusWin_9 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }
 
        public void BonusWin_9_jackpot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }
 
        public void BonusWin_9_xp_booster() {
            Log.Info("Sending event BonusWin_9 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }
 
        /// <summary>
        /// Example: BonusWin_9_xp_booster_Sync() logs "Sending event BonusWin_9 xp_booster" and
        /// calls ContextMarshaller.Marshal. BonusWin_9_xp_booster_Sync(false) sends straight to
        /// _bonusWin_9.StateMachine.
        /// </summary>
        public void BonusWin_9_xp_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }
 
        public void BonusWin_9_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_9 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }
 
        public void BonusWin_9_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }
 
        public void BonusWin_9_bonus_wheel() {
            Log.Info("Sending event BonusWin_9 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }
 
        /// <summary>
        /// This bonus_wheel event goes to _bonusWin_9. The same literal sent by
        /// BonusWin_10_bonus_wheel or BonusWin_11_bonus_wheel reaches a different state machine.
        /// </summary>
        public void BonusWin_9_bonus_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }
 
        public void BonusWin_9_epic_wheel() {
            Log.Info("Sending event BonusWin_9 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }
 
        /// <summary>
        /// The marshalled branch captures this, so _bonusWin_9 is read when ContextMarshaller runs
        /// the lambda, not when this method is called.
        /// </summary>
        public void BonusWin_9_epic_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event BonusWin_9 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }
 
        /// <summary>
        /// Logs, then gives ContextMarshaller.MarshalAsync the contest_booster send for
        /// _bonusWin_9. Like the other async forms, it returns no result, so the caller cannot tell
        /// from this method whether the state machine accepted the event.
        /// </summary>
        public void BonusWin_9_contest_booster() {
            Log.Info("Sending event BonusWin_9 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }
    }
}
