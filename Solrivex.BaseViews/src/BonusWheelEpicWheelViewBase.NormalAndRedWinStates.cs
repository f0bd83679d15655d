/*
 * Forwards fixed string events to the state machines of six members of the bonus wheel view:
 * _fakeSectorValue, _normalWin, _normalWinXPDuration, _redWin, _redWinXPDuration and _fakeSector.
 * Each event is a Pulse.Events.ParamEvent<string> carrying a literal, and within a group that
 * literal is the only thing that changes from method to method. Most events come as a pair: a
 * plain method that logs and hands the send to ContextMarshaller.MarshalAsync with Game, and a
 * _Sync method that by default logs and uses ContextMarshaller.Marshal, or with marshal set to
 * false calls SendEvent directly without logging. No state is kept here, and each call builds its
 * own event object.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends "sector_6" to the _fakeSectorValue state machine. Because marshal defaults to
        /// true, a call with no argument takes the logged, marshalled branch.
        /// </summary>
        public void fakeSectorValue_sector_6_Sync(bool marshal = true)
        {
            // With false, the marshaller is skipped entirely, so SendEvent runs on the current
            // thread before this method returns.
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_6", null);
                // The lambda reads _fakeSectorValue when it executes, not when it is created. If
                // that field is reassigned between the hand-off and the execution, the event
                // reaches the new instance.
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6")));
            }
            else {
                // This branch writes no log line. A "Sending event" entry therefore appears only
                // for marshalled sends, and unmarshalled sends leave no trace in the log.
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_6"));
            }
        }

        /// <summary>
        /// The plain variant always logs on the calling thread before handing the send to
        /// MarshalAsync, so the log line is written before the event can be delivered.
        /// </summary>
        public void fakeSectorValue_sector_5()
        {
            Log.Info("Sending event fakeSectorValue sector_5", null);
            // The ParamEvent is constructed inside the lambda. Each execution builds its own event
            // object instead of sharing one created at call time.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5")));
        }

        /// <summary>
        /// Example: fakeSectorValue_sector_5_Sync(false) logs nothing and calls
        /// _fakeSectorValue.StateMachine.SendEvent with a ParamEvent holding "sector_5".
        /// fakeSectorValue_sector_5_Sync() logs "Sending event fakeSectorValue sector_5" and passes
        /// the same send to Marshal.
        /// </summary>
        public void fakeSectorValue_sector_5_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_5", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5")));
            }
            else {
                // Same event literal as the two marshalled calls above. Keep all three identical
                // so every entry point delivers the same event.
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_5"));
            }
        }

        /// <summary>
        /// The sector methods differ only in the digit inside the literal. The string here,
        /// "sector_4", is what the state machine receives, whatever the method name says.
        /// </summary>
        public void fakeSectorValue_sector_4()
        {
            Log.Info("Sending event fakeSectorValue sector_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4")));
        }

        /// <summary>
        /// Calling both fakeSectorValue_sector_4 and fakeSectorValue_sector_4_Sync sends the event
        /// twice, because nothing here filters repeated or duplicate events.
        /// </summary>
        public void fakeSectorValue_sector_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_4", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4")));
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4"));
            }
        }

        /// <summary>
        /// Log.Info receives null as its second argument in every call in this file; only the
        /// message text varies.
        /// </summary>
        public void fakeSectorValue_sector_3()
        {
            Log.Info("Sending event fakeSectorValue sector_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3")));
        }

        /// <summary>
        /// The log message is its own literal, not built from the event value. If the event string
        /// is renamed, the message has to be changed by hand or the log will name the wrong event.
        /// </summary>
        public void fakeSectorValue_sector_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_3", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3")));
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_3"));
            }
        }

        /// <summary>
        /// Several rapid calls each hand a separate send to MarshalAsync. This code adds no
        /// sequencing of its own beyond what ContextMarshaller provides.
        /// </summary>
        public void fakeSectorValue_sector_2()
        {
            Log.Info("Sending event fakeSectorValue sector_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2")));
        }

        public void fakeSectorValue_sector_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_2", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2")));
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_2"));
            }
        }

        /// <summary>
        /// Sends "sector_1" through the queued path. The caller gets control back without waiting
        /// for the state machine to handle the event.
        /// </summary>
        public void fakeSectorValue_sector_1()
        {
            Log.Info("Sending event fakeSectorValue sector_1", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1")));
        }

        /// <summary>
        /// Example: fakeSectorValue_sector_1_Sync(true) behaves like the no-argument call, with a
        /// log entry followed by Marshal. Passing false reaches SendEvent directly.
        /// </summary>
        public void fakeSectorValue_sector_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_1", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1")));
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_1"));
            }
        }

        /// <summary>
        /// The sector literals in this group run from sector_0 through sector_6, with "default" as
        /// one more value sent to the same member.
        /// </summary>
        public void fakeSectorValue_sector_0()
        {
            Log.Info("Sending event fakeSectorValue sector_0", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0")));
        }

        /// <summary>
        /// Only the marshal flag selects the path. There is no check of the current state, so the
        /// event is sent regardless of what _fakeSectorValue is showing.
        /// </summary>
        public void fakeSectorValue_sector_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue sector_0", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0")));
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_0"));
            }
        }

        /// <summary>
        /// "default" is an ordinary event string here, sent the same way as the sector values; it
        /// is not tied to C# syntax.
        /// </summary>
        public void fakeSectorValue_default()
        {
            Log.Info("Sending event fakeSectorValue default", null);
            // The queued send targets _fakeSectorValue, the same member as the sector methods
            // above, so a later sector event and this one both drive one state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// The synchronous counterpart for "default", with the same three-way behaviour as the
        /// sector _Sync methods: log and Marshal by default, or a direct send without logging.
        /// </summary>
        public void fakeSectorValue_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event fakeSectorValue default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else {
                // Direct send of "default" with no log, executed on whichever thread calls this
                // method.
                _fakeSectorValue.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// _normalWin receives one of ten literals: jackpot, xp_booster, xp_booster_multiplier,
        /// bonus_wheel, epic_wheel, contest_booster, xp_booster_timer, contest_booster_multiplier,
        /// mega_wheel and coins. The RedWin group below uses the same ten on a different member.
        /// </summary>
        public void NormalWin_jackpot()
        {
            Log.Info("Sending event NormalWin jackpot", null);
            // The lambda captures this, not the current _normalWin value. The member is looked up
            // only when the marshalled work runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Example: NormalWin_jackpot_Sync() logs "Sending event NormalWin jackpot" and routes the
        /// send through Marshal. NormalWin_jackpot_Sync(false) sends "jackpot" directly and logs
        /// nothing.
        /// </summary>
        public void NormalWin_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin jackpot", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else {
                // No log line is written on this path, so tracing a jackpot event sent this way
                // requires logging elsewhere.
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// "xp_booster" is a separate literal from "xp_booster_multiplier" and "xp_booster_timer".
        /// Each is its own event, and sending one does not send the others.
        /// </summary>
        public void NormalWin_xp_booster()
        {
            Log.Info("Sending event NormalWin xp_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Synchronous form of the xp_booster event. The default marshal value of true keeps
        /// logging on.
        /// </summary>
        public void NormalWin_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin xp_booster", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _normalWin through the queued path, after writing the
        /// matching log line.
        /// </summary>
        public void NormalWin_xp_booster_multiplier()
        {
            Log.Info("Sending event NormalWin xp_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// The marshalled and direct branches send the same literal. Only logging and the thread
        /// that runs SendEvent differ.
        /// </summary>
        public void NormalWin_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin xp_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// "bonus_wheel" goes to _normalWin. It does not change the _fakeSector or _fakeSectorValue
        /// machines in this view.
        /// </summary>
        public void NormalWin_bonus_wheel()
        {
            Log.Info("Sending event NormalWin bonus_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Synchronous form of bonus_wheel, with the same log text as the plain variant when
        /// marshalled.
        /// </summary>
        public void NormalWin_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin bonus_wheel", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends "epic_wheel"; this is distinct from "bonus_wheel" and "mega_wheel", the other
        /// wheel literals in the group.
        /// </summary>
        public void NormalWin_epic_wheel()
        {
            Log.Info("Sending event NormalWin epic_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// The marshal flag gives a direct send of "epic_wheel" when false and the logged,
        /// marshalled one otherwise.
        /// </summary>
        public void NormalWin_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin epic_wheel", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// "contest_booster" and "contest_booster_multiplier" are separate events with separate
        /// methods.
        /// </summary>
        public void NormalWin_contest_booster()
        {
            Log.Info("Sending event NormalWin contest_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Synchronous form of contest_booster. Each call sends once, so repeated calls send
        /// repeatedly.
        /// </summary>
        public void NormalWin_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin contest_booster", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_timer" is sent to _normalWin, not to _normalWinXPDuration, even though both
        /// relate by name to the XP booster.
        /// </summary>
        public void NormalWin_xp_booster_timer()
        {
            Log.Info("Sending event NormalWin xp_booster_timer", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// The direct branch runs SendEvent synchronously and writes no log line.
        /// </summary>
        public void NormalWin_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin xp_booster_timer", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Queued send of "contest_booster_multiplier" to _normalWin after the log line.
        /// </summary>
        public void NormalWin_contest_booster_multiplier()
        {
            Log.Info("Sending event NormalWin contest_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Synchronous form of contest_booster_multiplier, with the same literal on every branch.
        /// </summary>
        public void NormalWin_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin contest_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "mega_wheel" through MarshalAsync with Game as the context argument, like every
        /// plain method in this file.
        /// </summary>
        public void NormalWin_mega_wheel()
        {
            Log.Info("Sending event NormalWin mega_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Example: NormalWin_mega_wheel_Sync(false) calls _normalWin.StateMachine.SendEvent with
        /// "mega_wheel" and writes no log entry.
        /// </summary>
        public void NormalWin_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin mega_wheel", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else {
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// "coins" is the last of the ten NormalWin literals.
        /// </summary>
        public void NormalWin_coins()
        {
            Log.Info("Sending event NormalWin coins", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Synchronous form of coins. When marshal is true the log line is written before the
        /// Marshal call.
        /// </summary>
        public void NormalWin_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWin coins", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else {
                // Direct send of "coins", skipping both the log and the marshaller.
                _normalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _normalWinXPDuration is a separate member with two events, hours and minutes. Setting a
        /// win type and a duration unit takes two calls, one to each member.
        /// </summary>
        public void NormalWinXPDuration_hours()
        {
            Log.Info("Sending event NormalWinXPDuration hours", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Example: NormalWinXPDuration_hours_Sync() logs "Sending event NormalWinXPDuration hours"
        /// and passes the send to Marshal.
        /// </summary>
        public void NormalWinXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWinXPDuration hours", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else {
                // Direct send of "hours" to _normalWinXPDuration on the current thread.
                _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends "minutes" to the same duration machine that receives "hours".
        /// </summary>
        public void NormalWinXPDuration_minutes()
        {
            Log.Info("Sending event NormalWinXPDuration minutes", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Synchronous form of minutes, with the same branches as the other _Sync methods.
        /// </summary>
        public void NormalWinXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event NormalWinXPDuration minutes", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else {
                _normalWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// The RedWin group repeats the NormalWin literals and log format on _redWin. Changing one
        /// group's event set does not change the other.
        /// </summary>
        public void RedWin_jackpot()
        {
            Log.Info("Sending event RedWin jackpot", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Example: RedWin_jackpot_Sync() logs "Sending event RedWin jackpot"; with false it sends
        /// "jackpot" to _redWin directly.
        /// </summary>
        public void RedWin_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin jackpot", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            }
            else {
                // Same literal as NormalWin_jackpot, but delivered to _redWin, so the two state
                // machines change independently.
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Queued send of "xp_booster" to _redWin.
        /// </summary>
        public void RedWin_xp_booster()
        {
            Log.Info("Sending event RedWin xp_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        public void RedWin_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin xp_booster", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends "xp_booster_multiplier" to _redWin, after logging with the RedWin prefix.
        /// </summary>
        public void RedWin_xp_booster_multiplier()
        {
            Log.Info("Sending event RedWin xp_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        public void RedWin_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin xp_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// "bonus_wheel" for _redWin; the matching NormalWin method targets _normalWin instead.
        /// </summary>
        public void RedWin_bonus_wheel()
        {
            Log.Info("Sending event RedWin bonus_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        public void RedWin_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin bonus_wheel", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Queued send of "epic_wheel" to _redWin.
        /// </summary>
        public void RedWin_epic_wheel()
        {
            Log.Info("Sending event RedWin epic_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        public void RedWin_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin epic_wheel", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends "contest_booster" to _redWin.
        /// </summary>
        public void RedWin_contest_booster()
        {
            Log.Info("Sending event RedWin contest_booster", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }

        public void RedWin_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin contest_booster", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_timer" goes to _redWin, not to _redWinXPDuration.
        /// </summary>
        public void RedWin_xp_booster_timer()
        {
            Log.Info("Sending event RedWin xp_booster_timer", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }

        public void RedWin_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin xp_booster_timer", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Queued send of "contest_booster_multiplier" to _redWin.
        /// </summary>
        public void RedWin_contest_booster_multiplier()
        {
            Log.Info("Sending event RedWin contest_booster_multiplier", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        public void RedWin_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin contest_booster_multiplier", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends "mega_wheel" to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_mega_wheel()
        {
            Log.Info("Sending event RedWin mega_wheel", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        public void RedWin_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin mega_wheel", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            }
            else {
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// "coins" for _redWin, the last of its ten literals.
        /// </summary>
        public void RedWin_coins()
        {
            Log.Info("Sending event RedWin coins", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Synchronous form of RedWin coins: log and Marshal by default, or a direct send without
        /// logging.
        /// </summary>
        public void RedWin_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWin coins", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else {
                // Direct send of "coins" to _redWin with no log entry.
                _redWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// _redWinXPDuration takes the same hours and minutes literals as _normalWinXPDuration, on
        /// a separate member.
        /// </summary>
        public void RedWinXPDuration_hours()
        {
            Log.Info("Sending event RedWinXPDuration hours", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Example: RedWinXPDuration_hours_Sync(false) sends "hours" to _redWinXPDuration
        /// immediately and logs nothing.
        /// </summary>
        public void RedWinXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWinXPDuration hours", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else {
                _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Queued send of "minutes" to _redWinXPDuration.
        /// </summary>
        public void RedWinXPDuration_minutes()
        {
            Log.Info("Sending event RedWinXPDuration minutes", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Synchronous form of minutes for the red duration machine.
        /// </summary>
        public void RedWinXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event RedWinXPDuration minutes", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else {
                _redWinXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// _fakeSector is a different member from _fakeSectorValue despite the shared prefix. This
        /// method sends "sector_12" only through the queued path and takes no marshal flag.
        /// </summary>
        public void fakeSector_sector_12()
        {
            Log.Info("Sending event fakeSector sector_12", null);
            // The event goes to _fakeSector's state machine, not to _fakeSectorValue, so the
            // sector_0 to sector_6 methods above never reach this member.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fakeSector.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12")));
        }
    }
}
