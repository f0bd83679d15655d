/*
 * Forwards named string events to the state machines of six child nodes: _fakeSectorValue,
 * _normalWin, _normalWinXPDuration, _redWin, _redWinXPDuration and _fakeSector. Callers switch
 * those nodes by calling a method instead of passing event strings around. An event has up to two
 * forms: a plain method that logs and hands the send to ContextMarshaller.MarshalAsync with Game,
 * and a _Sync method whose marshal flag picks ContextMarshaller.Marshal with Game or a direct
 * SendEvent from the calling code. Nothing here keeps state; each call builds a fresh
 * ParamEvent<string> carrying the event name.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
        /// <summary>
        /// Sends sector_6 to the state machine of _fakeSectorValue. With the default marshal = true
        /// the send goes through ContextMarshaller.Marshal with Game. Passing false sends it
        /// straight from the current call, so fakeSectorValue_sector_6_Sync(false) skips both the
        /// marshaller and the log line.
        /// </summary>
        public void fakeSectorValue_sector_6_Sync(bool marshal = true)
        {
            // The flag is checked once per call, and only this branch writes a log entry, so
            // direct sends leave no trace in the MetroLog output.
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_6", null );
                // The lambda captures this, so _fakeSectorValue is read when the marshaller
                // invokes the lambda, not when this method is entered; if the field is reassigned
                // in between, the new node receives the event. The log line is written before
                // Marshal is called, so it appears even if the send itself later throws.
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_6" )  );}  );
            }
            else {
                // SendEvent runs directly inside this call with no marshalling. If
                // _fakeSectorValue or its StateMachine is null, the NullReferenceException is
                // thrown here, straight back to whoever called this method.
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_6" )  );
            }
        }
        
        /// <summary>
        /// Takes no marshal flag and returns void, so unlike the _Sync form it cannot bypass the
        /// marshaller. Every call logs and then goes through ContextMarshaller.MarshalAsync with
        /// Game.
        /// </summary>
        public void fakeSectorValue_sector_5()
        {
            Log.Info( "Sending event fakeSectorValue sector_5", null );
            // The string literal is the only thing that tells sector_5 apart from the neighbouring
            // sectors. A typo here silently sends a different event name, and the compiler cannot
            // catch it.
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_5" )  );}  );
        }
        
        /// <summary>
        /// Same routing as the other _Sync methods, for sector_5. Calling it with marshal = true
        /// differs from calling fakeSectorValue_sector_5() only in using Marshal instead of
        /// MarshalAsync; the event name and target node are identical.
        /// </summary>
        public void fakeSectorValue_sector_5_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_5", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_5" )  );}  );
            }
            else {
                // Unlogged direct send. A new ParamEvent is still built on each call, so two quick
                // calls send two separate event objects rather than reusing one.
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_5" )  );
            }
        }
        
        /// <summary>
        /// This method and the _Sync method below send sector_4. They differ only in which
        /// marshaller call is used and in whether logging can be switched off by a flag.
        /// </summary>
        public void fakeSectorValue_sector_4()
        {
            Log.Info( "Sending event fakeSectorValue sector_4", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_4" )  );}  );
        }
        
        /// <summary>
        /// marshal defaults to true, so a bare fakeSectorValue_sector_4_Sync() call still logs and
        /// marshals; only an explicit false takes the direct path.
        /// </summary>
        public void fakeSectorValue_sector_4_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_4", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_4" )  );}  );
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_4" )  );
            }
        }
        
        /// <summary>
        /// sector_3 follows the same shape. The log text names both the node and the event, so each
        /// send can be matched to the method that made it.
        /// </summary>
        public void fakeSectorValue_sector_3()
        {
            Log.Info( "Sending event fakeSectorValue sector_3", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_3" )  );}  );
        }
        
        /// <summary>
        /// Keeps the same split as the other _Sync methods. If the logging rule is changed, every
        /// such method in this file repeats it and each copy must change together.
        /// </summary>
        public void fakeSectorValue_sector_3_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_3", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_3" )  );}  );
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_3" )  );
            }
        }
        
        /// <summary>
        /// Sends sector_2 through MarshalAsync. Any change to how events are marshalled has to be
        /// repeated in every one of these methods, since each builds its own lambda.
        /// </summary>
        public void fakeSectorValue_sector_2()
        {
            Log.Info( "Sending event fakeSectorValue sector_2", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_2" )  );}  );
        }
        
        /// <summary>
        /// sector_2 counterpart with the marshal switch. The direct branch below shares no code
        /// with the marshalled branch, so the two can drift apart if only one is edited.
        /// </summary>
        public void fakeSectorValue_sector_2_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_2", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_2" )  );}  );
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_2" )  );
            }
        }
        
        /// <summary>
        /// sector_1 through the asynchronous marshaller. Like every method here, it has no return
        /// value and reports no outcome of the send to the caller.
        /// </summary>
        public void fakeSectorValue_sector_1()
        {
            Log.Info( "Sending event fakeSectorValue sector_1", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_1" )  );}  );
        }
        
        /// <summary>
        /// sector_1 with the marshal switch. Passing false is the only way in this file to send
        /// sector_1 to _fakeSectorValue without going through ContextMarshaller.
        /// </summary>
        public void fakeSectorValue_sector_1_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_1", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_1" )  );}  );
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_1" )  );
            }
        }
        
        /// <summary>
        /// sector_0 is the lowest index this file sends to _fakeSectorValue; the indices shown for
        /// that node run from 0 to 6.
        /// </summary>
        public void fakeSectorValue_sector_0()
        {
            Log.Info( "Sending event fakeSectorValue sector_0", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_0" )  );}  );
        }
        
        /// <summary>
        /// sector_0 with the marshal switch. The direct branch sends the same literal as the
        /// marshalled branch, so both paths put the node into the same event.
        /// </summary>
        public void fakeSectorValue_sector_0_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue sector_0", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_0" )  );}  );
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "sector_0" )  );
            }
        }
        
        /// <summary>
        /// Sends default instead of a sector index to _fakeSectorValue. Otherwise it is routed and
        /// logged exactly like the sector methods above.
        /// </summary>
        public void fakeSectorValue_default()
        {
            Log.Info( "Sending event fakeSectorValue default", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "default" )  );}  );
        }
        
        /// <summary>
        /// default with the marshal switch. As with every _Sync method, a false flag skips both the
        /// marshaller and the log.
        /// </summary>
        public void fakeSectorValue_default_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event fakeSectorValue default", null );
                ContextMarshaller.Marshal( Game, () => { _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "default" )  );}  );
            }
            else {
                _fakeSectorValue.StateMachine.SendEvent( new ParamEvent<string>( "default" )  );
            }
        }
        
        /// <summary>
        /// Begins the _normalWin events. The ten names sent to _normalWin are jackpot, xp_booster,
        /// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
        /// contest_booster_multiplier, mega_wheel and coins. The same ten names are later sent to
        /// _redWin by the RedWin methods.
        /// </summary>
        public void NormalWin_jackpot()
        {
            Log.Info( "Sending event NormalWin jackpot", null );
            // The lambda reads _normalWin only when ContextMarshaller runs it, so the node in the
            // field at that moment is the one that receives jackpot.
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" )  );}  );
        }
        
        /// <summary>
        /// jackpot with the marshal switch. With the default true, the log line is written before
        /// Marshal is called, so the log order follows the call order rather than the order in
        /// which the events run.
        /// </summary>
        public void NormalWin_jackpot_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin jackpot", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" )  );
            }
        }
        
        /// <summary>
        /// xp_booster and xp_booster_multiplier are separate event names. Sending one does not send
        /// the other, so a caller that needs both makes two calls.
        /// </summary>
        public void NormalWin_xp_booster()
        {
            Log.Info( "Sending event NormalWin xp_booster", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" )  );}  );
        }
        
        /// <summary>
        /// xp_booster with the marshal switch for _normalWin.
        /// </summary>
        public void NormalWin_xp_booster_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin xp_booster", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" )  );
            }
        }
        
        /// <summary>
        /// Sends xp_booster_multiplier to _normalWin through MarshalAsync.
        /// </summary>
        public void NormalWin_xp_booster_multiplier()
        {
            Log.Info( "Sending event NormalWin xp_booster_multiplier", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" )  );}  );
        }
        
        public void NormalWin_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin xp_booster_multiplier", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" )  );
            }
        }
        
        /// <summary>
        /// bonus_wheel, epic_wheel and mega_wheel are three distinct events to _normalWin, each
        /// with its own pair of methods.
        /// </summary>
        public void NormalWin_bonus_wheel()
        {
            Log.Info( "Sending event NormalWin bonus_wheel", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" )  );}  );
        }
        
        public void NormalWin_bonus_wheel_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin bonus_wheel", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" )  );
            }
        }
        
        /// <summary>
        /// Sends epic_wheel to _normalWin through MarshalAsync with Game.
        /// </summary>
        public void NormalWin_epic_wheel()
        {
            Log.Info( "Sending event NormalWin epic_wheel", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" )  );}  );
        }
        
        public void NormalWin_epic_wheel_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin epic_wheel", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" )  );
            }
        }
        
        /// <summary>
        /// contest_booster, like xp_booster, has a separate _multiplier event further down; each is
        /// sent on its own.
        /// </summary>
        public void NormalWin_contest_booster()
        {
            Log.Info( "Sending event NormalWin contest_booster", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" )  );}  );
        }
        
        public void NormalWin_contest_booster_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin contest_booster", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" )  );
            }
        }
        
        /// <summary>
        /// xp_booster_timer changes only the _normalWin state machine. The hours or minutes unit is
        /// chosen separately on _normalWinXPDuration, and nothing here sends one when the other is
        /// sent.
        /// </summary>
        public void NormalWin_xp_booster_timer()
        {
            Log.Info( "Sending event NormalWin xp_booster_timer", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" )  );}  );
        }
        
        public void NormalWin_xp_booster_timer_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin xp_booster_timer", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" )  );
            }
        }
        
        /// <summary>
        /// Sends contest_booster_multiplier to _normalWin through MarshalAsync.
        /// </summary>
        public void NormalWin_contest_booster_multiplier()
        {
            Log.Info( "Sending event NormalWin contest_booster_multiplier", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" )  );}  );
        }
        
        public void NormalWin_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin contest_booster_multiplier", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" )  );
            }
        }
        
        /// <summary>
        /// Sends mega_wheel to _normalWin through MarshalAsync.
        /// </summary>
        public void NormalWin_mega_wheel()
        {
            Log.Info( "Sending event NormalWin mega_wheel", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" )  );}  );
        }
        
        public void NormalWin_mega_wheel_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin mega_wheel", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" )  );
            }
        }
        
        /// <summary>
        /// coins is the last of the ten _normalWin events in this file.
        /// </summary>
        public void NormalWin_coins()
        {
            Log.Info( "Sending event NormalWin coins", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "coins" )  );}  );
        }
        
        public void NormalWin_coins_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWin coins", null );
                ContextMarshaller.Marshal( Game, () => { _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "coins" )  );}  );
            }
            else {
                _normalWin.StateMachine.SendEvent( new ParamEvent<string>( "coins" )  );
            }
        }
        
        /// <summary>
        /// Targets _normalWinXPDuration, a node separate from _normalWin, with hours. The unit is
        /// set independently of the win event, so callers order the two calls as they need.
        /// </summary>
        public void NormalWinXPDuration_hours()
        {
            Log.Info( "Sending event NormalWinXPDuration hours", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" )  );}  );
        }
        
        /// <summary>
        /// hours with the marshal switch. The direct branch sends to _normalWinXPDuration
        /// immediately, while the marshalled branch defers the field read until the lambda runs.
        /// </summary>
        public void NormalWinXPDuration_hours_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWinXPDuration hours", null );
                ContextMarshaller.Marshal( Game, () => { _normalWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" )  );}  );
            }
            else {
                _normalWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" )  );
            }
        }
        
        /// <summary>
        /// minutes is the only other event this file sends to _normalWinXPDuration.
        /// </summary>
        public void NormalWinXPDuration_minutes()
        {
            Log.Info( "Sending event NormalWinXPDuration minutes", null );
            ContextMarshaller.MarshalAsync( Game, () => { _normalWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" )  );}  );
        }
        
        public void NormalWinXPDuration_minutes_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event NormalWinXPDuration minutes", null );
                ContextMarshaller.Marshal( Game, () => { _normalWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" )  );}  );
            }
            else {
                _normalWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" )  );
            }
        }
        
        /// <summary>
        /// Begins the _redWin events. They mirror the _normalWin methods name for name and differ
        /// only in the field whose state machine receives the event.
        /// </summary>
        public void RedWin_jackpot()
        {
            Log.Info( "Sending event RedWin jackpot", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" )  );}  );
        }
        
        /// <summary>
        /// jackpot for _redWin with the marshal switch. Editing a _normalWin method does not change
        /// its _redWin twin, so paired behaviour has to be kept in step by hand.
        /// </summary>
        public void RedWin_jackpot_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin jackpot", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" )  );
            }
        }
        
        /// <summary>
        /// Sends xp_booster to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_xp_booster()
        {
            Log.Info( "Sending event RedWin xp_booster", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" )  );}  );
        }
        
        public void RedWin_xp_booster_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin xp_booster", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" )  );
            }
        }
        
        /// <summary>
        /// Sends xp_booster_multiplier to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_xp_booster_multiplier()
        {
            Log.Info( "Sending event RedWin xp_booster_multiplier", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" )  );}  );
        }
        
        public void RedWin_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin xp_booster_multiplier", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" )  );
            }
        }
        
        /// <summary>
        /// Sends bonus_wheel to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_bonus_wheel()
        {
            Log.Info( "Sending event RedWin bonus_wheel", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" )  );}  );
        }
        
        public void RedWin_bonus_wheel_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin bonus_wheel", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" )  );
            }
        }
        
        /// <summary>
        /// Sends epic_wheel to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_epic_wheel()
        {
            Log.Info( "Sending event RedWin epic_wheel", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" )  );}  );
        }
        
        public void RedWin_epic_wheel_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin epic_wheel", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" )  );
            }
        }
        
        /// <summary>
        /// Sends contest_booster to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_contest_booster()
        {
            Log.Info( "Sending event RedWin contest_booster", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" )  );}  );
        }
        
        public void RedWin_contest_booster_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin contest_booster", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" )  );
            }
        }
        
        /// <summary>
        /// Sends xp_booster_timer to _redWin; its unit is set separately through the
        /// RedWinXPDuration methods.
        /// </summary>
        public void RedWin_xp_booster_timer()
        {
            Log.Info( "Sending event RedWin xp_booster_timer", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" )  );}  );
        }
        
        public void RedWin_xp_booster_timer_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin xp_booster_timer", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" )  );
            }
        }
        
        /// <summary>
        /// Sends contest_booster_multiplier to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_contest_booster_multiplier()
        {
            Log.Info( "Sending event RedWin contest_booster_multiplier", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" )  );}  );
        }
        
        public void RedWin_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin contest_booster_multiplier", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" )  );
            }
        }
        
        /// <summary>
        /// Sends mega_wheel to _redWin through MarshalAsync.
        /// </summary>
        public void RedWin_mega_wheel()
        {
            Log.Info( "Sending event RedWin mega_wheel", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" )  );}  );
        }
        
        public void RedWin_mega_wheel_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin mega_wheel", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" )  );
            }
        }
        
        /// <summary>
        /// coins for _redWin; a null _redWin throws only when the marshalled lambda runs, not
        /// inside this call.
        /// </summary>
        public void RedWin_coins()
        {
            Log.Info( "Sending event RedWin coins", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "coins" )  );}  );
        }
        
        public void RedWin_coins_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWin coins", null );
                ContextMarshaller.Marshal( Game, () => { _redWin.StateMachine.SendEvent( new ParamEvent<string>( "coins" )  );}  );
            }
            else {
                _redWin.StateMachine.SendEvent( new ParamEvent<string>( "coins" )  );
            }
        }
        
        /// <summary>
        /// Sends hours to _redWinXPDuration. It is independent of _normalWinXPDuration, so setting
        /// the unit on one node leaves the other unchanged.
        /// </summary>
        public void RedWinXPDuration_hours()
        {
            Log.Info( "Sending event RedWinXPDuration hours", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" )  );}  );
        }
        
        /// <summary>
        /// hours for _redWinXPDuration with the marshal switch.
        /// </summary>
        public void RedWinXPDuration_hours_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWinXPDuration hours", null );
                ContextMarshaller.Marshal( Game, () => { _redWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" )  );}  );
            }
            else {
                _redWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" )  );
            }
        }
        
        /// <summary>
        /// minutes for _redWinXPDuration through MarshalAsync.
        /// </summary>
        public void RedWinXPDuration_minutes()
        {
            Log.Info( "Sending event RedWinXPDuration minutes", null );
            ContextMarshaller.MarshalAsync( Game, () => { _redWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" )  );}  );
        }
        
        /// <summary>
        /// minutes with the marshal switch. As elsewhere, the false branch neither logs nor
        /// marshals.
        /// </summary>
        public void RedWinXPDuration_minutes_Sync(bool marshal = true)
        {
            if ( marshal ) {
                Log.Info( "Sending event RedWinXPDuration minutes", null );
                ContextMarshaller.Marshal( Game, () => { _redWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" )  );}  );
            }
            else {
                _redWinXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" )  );
            }
        }
        
        /// <summary>
        /// Targets _fakeSector, a different field from _fakeSectorValue, with sector_12. It takes
        /// no flag, so every call goes through MarshalAsync.
        /// </summary>
        public void fakeSector_sector_12()
        {
            Log.Info( "Sending event fakeSector sector_12", null );
            ContextMarshaller.MarshalAsync( Game, () => { _fakeSector.StateMachine.SendEvent( new ParamEvent<string>( "sector_12" )  );}  );
        }
    }
}
