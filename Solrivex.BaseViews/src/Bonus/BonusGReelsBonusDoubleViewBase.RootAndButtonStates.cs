/*
 * Gives callers one public method per named event for each child state machine of this bonus view,
 * so they can fire an event such as "spin", "result" or "reel_stop" without building it
 * themselves. Every method wraps a fixed event name in a new Pulse.Events.ParamEvent<string> and
 * passes it to SendEvent on the StateMachine of one node field, such as _root, _sounds,
 * _reelsStates or _reel_3. Each event except the last has two entry points. The plain one logs and
 * hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync one by default logs and
 * uses ContextMarshaller.Marshal instead, or with marshal false sends at once with no log and no
 * marshalling. The node fields and Game are shared state that no method here assigns, and each is
 * read when the send actually runs.
 */
namespace Solrivex.BaseViews.Bonus
{
    public partial class BonusGReelsBonusDoubleViewBase : Pulse.Scene.Node
    {
        #region State Machine events
        /// <summary>
        /// Writes the log line on the calling thread before handing the send to MarshalAsync, so
        /// the log marks when the root "spin" was requested, not when the state machine handled it;
        /// the method returns nothing and ignores whatever MarshalAsync returns.
        /// </summary>
        public void Root_spin()
        {
            Log.Info("Sending event Root spin");
            // The lambda reads _root and creates the ParamEvent only when the marshaller runs it.
            // A _root replaced between this call and that moment is the one that receives the
            // event, and a null _root fails then rather than inside this method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
        }

        /// <summary>
        /// marshal defaults to true, so a bare call logs the same text as Root_spin but goes
        /// through Marshal rather than MarshalAsync; with false the else branch calls SendEvent at
        /// once on the current thread.
        /// </summary>
        public void Root_spin_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Root spin");
                // Same lambda as the plain form; the only difference between the two forms is
                // which ContextMarshaller entry point receives it.
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
            }
            else
            {
                // This branch writes no log line, so events sent with marshal false leave no trace
                // from these methods in the log.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
            }
        }

        /// <summary>
        /// Stop goes to the same _root machine as spin; nothing here checks the machine's current
        /// state first, so what a stop does depends entirely on how that machine handles it when it
        /// arrives.
        /// </summary>
        public void Root_stop()
        {
            Log.Info("Sending event Root stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop")));
        }

        /// <summary>
        /// Follows the same three-way shape as Root_spin_Sync: log plus Marshal by default, or a
        /// direct unlogged SendEvent when marshal is false.
        /// </summary>
        public void Root_stop_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Root stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop")));
            }
            else
            {
                // Sends the "stop" string on the caller's thread; if _root is null the exception
                // surfaces here, in the caller, instead of inside a marshalled delegate.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sound events go to _sounds, a machine separate from _root and the reels; no method here
        /// sends a sound event as a side effect of a spin or stop, each one sends exactly one event
        /// to one machine.
        /// </summary>
        public void sounds_reel_spin_play()
        {
            Log.Info("Sending event sounds reel_spin_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play")));
        }

        /// <summary>
        /// Synchronous counterpart of sounds_reel_spin_play; its log text is identical, so the log
        /// alone does not show which of the two forms sent the event.
        /// </summary>
        public void sounds_reel_spin_play_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event sounds reel_spin_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play")));
            }
            else
            {
                // Unlogged direct send of "reel_spin_play" to _sounds.
                _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_play"));
            }
        }

        /// <summary>
        /// "reel_spin_stop" is a distinct event string from "reel_spin_play"; pairing the two is
        /// left to callers, since nothing here tracks whether a play was sent first.
        /// </summary>
        public void sounds_reel_spin_stop()
        {
            Log.Info("Sending event sounds reel_spin_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop")));
        }

        /// <summary>
        /// The default marshal true routes through Marshal; pass false to call
        /// _sounds.StateMachine.SendEvent directly without a log entry.
        /// </summary>
        public void sounds_reel_spin_stop_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event sounds reel_spin_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop")));
            }
            else
            {
                _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin_stop"));
            }
        }

        /// <summary>
        /// A second play/stop pair on the same _sounds machine, using "reel_sound_play" rather than
        /// "reel_spin_play"; both pairs reach the same machine and only the string differs.
        /// </summary>
        public void sounds_reel_sound_play()
        {
            Log.Info("Sending event sounds reel_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play")));
        }

        /// <summary>
        /// The synchronous form mirrors the plain one, differing only in the marshaller call and in
        /// the option to skip both log and marshaller.
        /// </summary>
        public void sounds_reel_sound_play_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event sounds reel_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play")));
            }
            else
            {
                _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_play"));
            }
        }

        /// <summary>
        /// Sends "reel_sound_stop" through MarshalAsync; like every plain form it builds a fresh
        /// ParamEvent each time the delegate runs, so no event object is shared between calls.
        /// </summary>
        public void sounds_reel_sound_stop()
        {
            Log.Info("Sending event sounds reel_sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop")));
        }

        /// <summary>
        /// As with the other _Sync methods, the log line is written only on the marshalled path.
        /// </summary>
        public void sounds_reel_sound_stop_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event sounds reel_sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop")));
            }
            else
            {
                _sounds.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_sound_stop"));
            }
        }

        /// <summary>
        /// _reelsStates also takes an event named "spin", but it is a separate ParamEvent sent to a
        /// separate machine; Root_spin and ReelsStates_spin do not trigger each other here, so a
        /// caller wanting both must call both.
        /// </summary>
        public void ReelsStates_spin()
        {
            Log.Info("Sending event ReelsStates spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
        }

        /// <summary>
        /// Sync variant for the reel-states "spin"; with marshal true the log and the Marshal call
        /// happen in that order on the caller's thread.
        /// </summary>
        public void ReelsStates_spin_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ReelsStates spin");
                Pulse.ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin"));
            }
        }

        /// <summary>
        /// Sends "result" to _reelsStates; the method carries no payload beyond the event name, so
        /// any result data the machine uses must reach it by some other route.
        /// </summary>
        public void ReelsStates_result()
        {
            Log.Info("Sending event ReelsStates result");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result")));
        }

        /// <summary>
        /// Passing false skips the log and Marshal and calls SendEvent directly, as in every _Sync
        /// method here.
        /// </summary>
        public void ReelsStates_result_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ReelsStates result");
                Pulse.ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("result"));
            }
        }

        /// <summary>
        /// Sends "show" to _reelsStates through MarshalAsync with Game as the target context.
        /// </summary>
        public void ReelsStates_show()
        {
            Log.Info("Sending event ReelsStates show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// Marshalled by default; with marshal false the "show" event is sent immediately on the
        /// current thread.
        /// </summary>
        public void ReelsStates_show_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ReelsStates show");
                Pulse.ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "reset" to _reelsStates; nothing here resets any field of this class, and whatever
        /// the reset means lives in the state machine.
        /// </summary>
        public void ReelsStates_reset()
        {
            Log.Info("Sending event ReelsStates reset");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset")));
        }

        /// <summary>
        /// Same pattern again; the event string "reset" is identical on all three paths, so only
        /// logging and threading differ between them.
        /// </summary>
        public void ReelsStates_reset_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ReelsStates reset");
                Pulse.ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset")));
            }
            else
            {
                _reelsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reset"));
            }
        }

        /// <summary>
        /// Button events go to _buttonStates, separate from the individual button nodes
        /// _collectBtn, _spinBtn and _closeBtn that get their own click sound events below.
        /// </summary>
        public void ButtonStates_collect()
        {
            Log.Info("Sending event ButtonStates collect");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collect")));
        }

        /// <summary>
        /// Sync variant for "collect"; by default it logs and marshals, with marshal false it sends
        /// directly and unlogged.
        /// </summary>
        public void ButtonStates_collect_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ButtonStates collect");
                Pulse.ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collect")));
            }
            else
            {
                _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collect"));
            }
        }

        /// <summary>
        /// The event name "spin_hide" contains an underscore and is passed as one string, not split
        /// into parts; the log prints it as written.
        /// </summary>
        public void ButtonStates_spin_hide()
        {
            Log.Info("Sending event ButtonStates spin_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_hide")));
        }

        /// <summary>
        /// Mirrors ButtonStates_spin_hide; only the marshaller call and the skip option differ.
        /// </summary>
        public void ButtonStates_spin_hide_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ButtonStates spin_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_hide")));
            }
            else
            {
                _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_hide"));
            }
        }

        /// <summary>
        /// Sends "spin_paid" to _buttonStates through MarshalAsync.
        /// </summary>
        public void ButtonStates_spin_paid()
        {
            Log.Info("Sending event ButtonStates spin_paid");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_paid")));
        }

        /// <summary>
        /// The default marshal true keeps the logged, marshalled path; false sends "spin_paid"
        /// straight away.
        /// </summary>
        public void ButtonStates_spin_paid_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event ButtonStates spin_paid");
                Pulse.ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_paid")));
            }
            else
            {
                _buttonStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spin_paid"));
            }
        }

        /// <summary>
        /// Click sound events for the collect button go to _collectBtn's own machine, not to
        /// _buttonStates or _sounds.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            Log.Info("Sending event CollectBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync variant; the log text names CollectBtn, so log lines from the three buttons can be
        /// told apart even though their event strings match.
        /// </summary>
        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// "click_sound_default" is the second of the two click sound events each button node
        /// receives here; nothing in this class orders it after "click_sound_play".
        /// </summary>
        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// The same marshal switch as every other _Sync method, applied to _collectBtn.
        /// </summary>
        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Uses the same "click_sound_play" string as CollectBtn and closeBtn; only the target
        /// field decides which button's machine receives it, so adding a method for another button
        /// means changing the field and the log text, not the event string.
        /// </summary>
        public void SpinBtn_click_sound_play()
        {
            Log.Info("Sending event SpinBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync variant for the spin button's click sound.
        /// </summary>
        public void SpinBtn_click_sound_play_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event SpinBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _spinBtn through MarshalAsync.
        /// </summary>
        public void SpinBtn_click_sound_default()
        {
            Log.Info("Sending event SpinBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Marshalled by default; with marshal false it sends directly with no log.
        /// </summary>
        public void SpinBtn_click_sound_default_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event SpinBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Unlike most machines here, this one receives event strings that repeat the controller
        /// name, so the string sent is the full "multiplierController_regular"; the doubled prefix
        /// in the method name comes from joining the field name with that string.
        /// </summary>
        public void multiplierController_multiplierController_regular()
        {
            Log.Info("Sending event multiplierController multiplierController_regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular")));
        }

        /// <summary>
        /// Sync variant; the event string is the same full prefixed name on all three paths.
        /// </summary>
        public void multiplierController_multiplierController_regular_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event multiplierController multiplierController_regular");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular")));
            }
            else
            {
                _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_regular"));
            }
        }

        /// <summary>
        /// Sends "multiplierController_double" to _multiplierController; it and the regular and
        /// default events are three separate strings, and nothing here keeps them mutually
        /// exclusive.
        /// </summary>
        public void multiplierController_multiplierController_double()
        {
            Log.Info("Sending event multiplierController multiplierController_double");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double")));
        }

        /// <summary>
        /// Same switch between Marshal and a direct unlogged send.
        /// </summary>
        public void multiplierController_multiplierController_double_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event multiplierController multiplierController_double");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double")));
            }
            else
            {
                _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_double"));
            }
        }

        /// <summary>
        /// Sends "multiplierController_default" through MarshalAsync.
        /// </summary>
        public void multiplierController_multiplierController_default()
        {
            Log.Info("Sending event multiplierController multiplierController_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default")));
        }

        /// <summary>
        /// Sync variant for the multiplier default event.
        /// </summary>
        public void multiplierController_multiplierController_default_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event multiplierController multiplierController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default")));
            }
            else
            {
                _multiplierController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierController_default"));
            }
        }

        /// <summary>
        /// The close button gets the same two click sound events as the collect and spin buttons,
        /// sent to its own _closeBtn machine.
        /// </summary>
        public void closeBtn_click_sound_play()
        {
            Log.Info("Sending event closeBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync variant; with marshal false the send happens on the caller's thread.
        /// </summary>
        public void closeBtn_click_sound_play_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event closeBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _closeBtn through MarshalAsync.
        /// </summary>
        public void closeBtn_click_sound_default()
        {
            Log.Info("Sending event closeBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Same pattern as the other button _Sync methods.
        /// </summary>
        public void closeBtn_click_sound_default_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event closeBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// _totalWin receives "no_win_up", "win_up" and "default"; choosing between a win and a
        /// no-win event is left to callers, since these methods take no amount to decide it.
        /// </summary>
        public void TotalWin_no_win_up()
        {
            Log.Info("Sending event TotalWin no_win_up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up")));
        }

        /// <summary>
        /// Sync variant for "no_win_up".
        /// </summary>
        public void TotalWin_no_win_up_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event TotalWin no_win_up");
                Pulse.ContextMarshaller.Marshal(Game, () => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up")));
            }
            else
            {
                _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win_up"));
            }
        }

        /// <summary>
        /// Sends "win_up" to _totalWin through MarshalAsync, with the log written first on the
        /// caller's thread.
        /// </summary>
        public void TotalWin_win_up()
        {
            Log.Info("Sending event TotalWin win_up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up")));
        }

        /// <summary>
        /// Logged and marshalled by default; direct and unlogged with marshal false.
        /// </summary>
        public void TotalWin_win_up_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event TotalWin win_up");
                Pulse.ContextMarshaller.Marshal(Game, () => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up")));
            }
            else
            {
                _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_up"));
            }
        }

        /// <summary>
        /// The machine name "TotalWin" and the event "default" appear together in the log text as
        /// "TotalWin default".
        /// </summary>
        public void TotalWin_default()
        {
            Log.Info("Sending event TotalWin default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sync variant for the total win default event.
        /// </summary>
        public void TotalWin_default_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event TotalWin default");
                Pulse.ContextMarshaller.Marshal(Game, () => _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _totalWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// _winController takes "two_booster", "one_booster" and "regular"; each is a plain string
        /// event with no booster count or other payload attached.
        /// </summary>
        public void winController_two_booster()
        {
            Log.Info("Sending event winController two_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster")));
        }

        /// <summary>
        /// Sync variant for "two_booster".
        /// </summary>
        public void winController_two_booster_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event winController two_booster");
                Pulse.ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to _winController through MarshalAsync.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Same switch between the marshalled and direct paths.
        /// </summary>
        public void winController_one_booster_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _winController; this is a different machine from
        /// _multiplierController, whose own regular event carries its prefixed name.
        /// </summary>
        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync variant for the win controller's regular event.
        /// </summary>
        public void winController_regular_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Each reel has its own field and methods, so no method here spins or stops more than one
        /// reel; Reel_4 and Reel_3 take the same "reel_spin" and "reel_stop" strings.
        /// </summary>
        public void Reel_4_reel_spin()
        {
            Log.Info("Sending event Reel_4 reel_spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
        }

        /// <summary>
        /// With marshal true, sends through Marshal; with false, sends "reel_spin" to _reel_4 at
        /// once.
        /// </summary>
        public void Reel_4_reel_spin_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Reel_4 reel_spin");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
            }
            else
            {
                _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
            }
        }

        /// <summary>
        /// Sends "reel_stop" to _reel_4 through MarshalAsync.
        /// </summary>
        public void Reel_4_reel_stop()
        {
            Log.Info("Sending event Reel_4 reel_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop")));
        }

        /// <summary>
        /// Sync variant for stopping reel 4.
        /// </summary>
        public void Reel_4_reel_stop_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Reel_4 reel_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop")));
            }
            else
            {
                _reel_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
            }
        }

        /// <summary>
        /// Same event string as Reel_4_reel_spin but sent to _reel_3; calling both starts two
        /// separate sends, in the order the caller makes them.
        /// </summary>
        public void Reel_3_reel_spin()
        {
            Log.Info("Sending event Reel_3 reel_spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
        }

        /// <summary>
        /// Sync variant for spinning reel 3.
        /// </summary>
        public void Reel_3_reel_spin_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Reel_3 reel_spin");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin")));
            }
            else
            {
                _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_spin"));
            }
        }

        /// <summary>
        /// Sends "reel_stop" to _reel_3 through MarshalAsync.
        /// </summary>
        public void Reel_3_reel_stop()
        {
            Log.Info("Sending event Reel_3 reel_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop")));
        }

        /// <summary>
        /// Same marshal switch, applied to _reel_3.
        /// </summary>
        public void Reel_3_reel_stop_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Reel_3 reel_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop")));
            }
            else
            {
                _reel_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("reel_stop"));
            }
        }

        /// <summary>
        /// The only event here with no _Sync partner, so it can be sent only through MarshalAsync
        /// and always writes its log line first.
        /// </summary>
        public void Reel_3ItemStates_0_text2()
        {
            Log.Info("Sending event Reel_3ItemStates_0 text2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text2")));
        }
        #endregion
    }
}
