/*
 * Forwards named events to the state machines of child elements of this panel: _contest,
 * _infoPopups, the three BuyBoosterBtn fields, _cancelBtn, _acceptBtn and _playerPosition. Each
 * send builds a new ParamEvent<string> whose payload is the event name and passes it to that
 * element's StateMachine.SendEvent. Most events come as a pair: a parameterless method that logs
 * and hands the send to ContextMarshaller.MarshalAsync with Game, and a _Sync method that by
 * default logs and goes through ContextMarshaller.Marshal. With marshal set to false, the _Sync
 * method skips both the log and the marshaller and sends in the caller's own context. The methods
 * hold no state of their own and read each element field only when the send actually runs.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase : Node
    {
        #region State machine event methods

        /// <summary>
        /// Sends "minimize" to the _contest state machine. With the default marshal = true, it logs
        /// and hands the send to ContextMarshaller.Marshal together with Game, so the send runs
        /// wherever the marshaller schedules it. With false, it calls SendEvent right away on the
        /// calling thread, so the caller must already be in a context where touching the scene is
        /// allowed.
        /// </summary>
        public void contest_minimize_Sync(bool marshal = true)
        {
            // The flag chooses only how the same event is delivered. The event name and the target
            // state machine are the same in both branches.
            if (marshal)
            {
                // The log line is written only on the marshalled path. An event sent with marshal
                // = false leaves no "Sending event" entry, so logs under-report events sent that
                // way.
                Log.Info("Sending event contest minimize");
                // The lambda captures this, not the current value of _contest. The field is read
                // when the marshaller runs the lambda, so a reassignment made before then is what
                // receives the event. A null field at that point throws inside the marshalled call
                // rather than at the call site.
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize")));
            }
            else
            {
                // Direct path: a null _contest or StateMachine throws NullReferenceException
                // straight to the caller. Nothing logs the send.
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize"));
            }
        }

        /// <summary>
        /// Fire-and-forward form of "maximize". It always logs, then queues the send through
        /// MarshalAsync. The method returns void, so the caller gets no signal of when the event
        /// reaches the state machine, or whether it does.
        /// </summary>
        public void contest_maximize()
        {
            Log.Info("Sending event contest maximize");
            // The event name string must match the one the _contest state machine handles. The
            // method name and the log text repeat it, so renaming an event means changing all
            // three together.
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
        }
        /// <summary>
        /// Same delivery choice as the other _Sync methods. Use marshal = false only when already
        /// inside the context that Game's marshaller would use; otherwise keep the default.
        /// </summary>
        public void contest_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest maximize");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maximize"));
            }
        }

        /// <summary>
        /// Sends "multiplier_minimize" to the same _contest state machine as the plain
        /// minimize/maximize events. What each name does depends on the transitions defined in that
        /// machine, not on anything here.
        /// </summary>
        public void contest_multiplier_minimize()
        {
            Log.Info("Sending event contest multiplier_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize")));
        }
        /// <summary>
        /// Blocking-style counterpart of contest_multiplier_minimize. It uses Marshal instead of
        /// MarshalAsync, or sends inline when marshal is false.
        /// </summary>
        public void contest_multiplier_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest multiplier_minimize");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize"));
            }
        }

        /// <summary>
        /// Queues "multiplier_maximize" for _contest. Calls made one after another are handed to
        /// MarshalAsync in that order, and any ordering between them is up to ContextMarshaller.
        /// </summary>
        public void contest_multiplier_maximize()
        {
            Log.Info("Sending event contest multiplier_maximize");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_maximize")));
        }
        /// <summary>
        /// For example, contest_multiplier_maximize_Sync(false) sends the event at once and writes
        /// no log. Calling it with no argument logs and goes through Marshal.
        /// </summary>
        public void contest_multiplier_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest multiplier_maximize");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_maximize")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_maximize"));
            }
        }

        /// <summary>
        /// Queues "join_minimize" for _contest through MarshalAsync, after writing its log entry.
        /// </summary>
        public void contest_join_minimize()
        {
            Log.Info("Sending event contest join_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize")));
        }
        /// <summary>
        /// Synchronous form of join_minimize, with the same marshal flag rules as the other _Sync
        /// methods in this class.
        /// </summary>
        public void contest_join_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest join_minimize");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize"));
            }
        }

        /// <summary>
        /// Queues "join_maximize" for _contest. Each call creates a fresh ParamEvent, so repeated
        /// calls send separate event objects rather than reusing one.
        /// </summary>
        public void contest_join_maximize()
        {
            Log.Info("Sending event contest join_maximize");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_maximize")));
        }
        /// <summary>
        /// Synchronous form of join_maximize. As elsewhere, the un-marshalled branch does not log.
        /// </summary>
        public void contest_join_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest join_maximize");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_maximize")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_maximize"));
            }
        }

        /// <summary>
        /// Queues "minimize_static" for _contest. Only the event name differs from
        /// contest_minimize; any difference in the result comes from the _contest state machine.
        /// </summary>
        public void contest_minimize_static()
        {
            Log.Info("Sending event contest minimize_static");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_static")));
        }
        /// <summary>
        /// Synchronous form of minimize_static, following the same marshal-or-inline choice.
        /// </summary>
        public void contest_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest minimize_static");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_static")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minimize_static"));
            }
        }

        /// <summary>
        /// Queues "multiplier_minimize_static" for _contest through MarshalAsync.
        /// </summary>
        public void contest_multiplier_minimize_static()
        {
            Log.Info("Sending event contest multiplier_minimize_static");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize_static")));
        }
        /// <summary>
        /// Synchronous form of multiplier_minimize_static. The default argument marshals the send
        /// through Game.
        /// </summary>
        public void contest_multiplier_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest multiplier_minimize_static");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize_static")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplier_minimize_static"));
            }
        }

        /// <summary>
        /// Queues "join_minimize_static" for _contest.
        /// </summary>
        public void contest_join_minimize_static()
        {
            Log.Info("Sending event contest join_minimize_static");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize_static")));
        }
        /// <summary>
        /// Synchronous form of join_minimize_static. Passing false requires the caller to already
        /// be in the right context.
        /// </summary>
        public void contest_join_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest join_minimize_static");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize_static")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("join_minimize_static"));
            }
        }

        /// <summary>
        /// Queues "default" for _contest. Here "default" is only an event name string passed to
        /// SendEvent; the code gives it no special meaning.
        /// </summary>
        public void contest_default()
        {
            Log.Info("Sending event contest default");
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// Synchronous form of contest_default, with the same marshal flag rules.
        /// </summary>
        public void contest_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contest default");
                ContextMarshaller.Marshal(Game, () => _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _contest.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }

        #endregion

        #region State machine event methods

        /// <summary>
        /// The methods from here on target child elements other than _contest, and each one reads
        /// its own field. Sends "buy" to the _infoPopups state machine through MarshalAsync.
        /// </summary>
        public void InfoPopups_buy()
        {
            Log.Info("Sending event InfoPopups buy");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy")));
        }
        /// <summary>
        /// Synchronous form of InfoPopups_buy. With marshal = false, a null _infoPopups throws at
        /// once in the caller.
        /// </summary>
        public void InfoPopups_buy_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups buy");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy"));
            }
        }

        /// <summary>
        /// Queues "buy_cut_no_fade" for _infoPopups. This is one of four buy-related event names
        /// (buy, buy_cut, buy_no_fade, buy_cut_no_fade), and each is a separate string that the
        /// state machine must know.
        /// </summary>
        public void InfoPopups_buy_cut_no_fade()
        {
            Log.Info("Sending event InfoPopups buy_cut_no_fade");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut_no_fade")));
        }
        /// <summary>
        /// Synchronous form of buy_cut_no_fade, marshalled through Game by default.
        /// </summary>
        public void InfoPopups_buy_cut_no_fade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups buy_cut_no_fade");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut_no_fade")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut_no_fade"));
            }
        }

        /// <summary>
        /// Queues "timer" for _infoPopups. There is also an InfoPopups_timer_Sync variant that
        /// follows the same marshal-or-inline pattern.
        /// </summary>
        public void InfoPopups_timer()
        {
            Log.Info("Sending event InfoPopups timer");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
        }
        public void InfoPopups_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups timer");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer"));
            }
        }

        /// <summary>
        /// Queues "buy_no_fade" for _infoPopups, with its _Sync variant just after.
        /// </summary>
        public void InfoPopups_buy_no_fade()
        {
            Log.Info("Sending event InfoPopups buy_no_fade");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_no_fade")));
        }
        public void InfoPopups_buy_no_fade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups buy_no_fade");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_no_fade")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_no_fade"));
            }
        }

        /// <summary>
        /// Queues "active" for _infoPopups, with a matching _Sync variant.
        /// </summary>
        public void InfoPopups_active()
        {
            Log.Info("Sending event InfoPopups active");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }
        public void InfoPopups_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups active");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Queues "buy_cut" for _infoPopups, with a matching _Sync variant.
        /// </summary>
        public void InfoPopups_buy_cut()
        {
            Log.Info("Sending event InfoPopups buy_cut");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut")));
        }
        public void InfoPopups_buy_cut_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups buy_cut");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("buy_cut"));
            }
        }

        /// <summary>
        /// Queues "hide" for _infoPopups. As with every async method here, the caller cannot tell
        /// from the return value whether the state machine has changed yet.
        /// </summary>
        public void InfoPopups_hide()
        {
            Log.Info("Sending event InfoPopups hide");
            ContextMarshaller.MarshalAsync(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        public void InfoPopups_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoPopups hide");
                ContextMarshaller.Marshal(Game, () => _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _infoPopups.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to _buyBoosterBtn_2 only. The three BuyBoosterBtn fields each
        /// have their own state machine, so the same event name reaches just the button named in
        /// the method.
        /// </summary>
        public void BuyBoosterBtn_2_click_sound_play()
        {
            Log.Info("Sending event BuyBoosterBtn_2 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// Synchronous form for button 2. The marshal = false path sends inline and does not log.
        /// </summary>
        public void BuyBoosterBtn_2_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBoosterBtn_2 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _buyBoosterBtn_2, which pairs with click_sound_play as
        /// the second of this button's two events here.
        /// </summary>
        public void BuyBoosterBtn_2_click_sound_default()
        {
            Log.Info("Sending event BuyBoosterBtn_2 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void BuyBoosterBtn_2_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBoosterBtn_2 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyBoosterBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Same click_sound_play event as button 2, but sent to the separate _buyBoosterBtn_1 state
        /// machine.
        /// </summary>
        public void BuyBoosterBtn_1_click_sound_play()
        {
            Log.Info("Sending event BuyBoosterBtn_1 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void BuyBoosterBtn_1_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBoosterBtn_1 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _buyBoosterBtn_1, with a matching _Sync variant.
        /// </summary>
        public void BuyBoosterBtn_1_click_sound_default()
        {
            Log.Info("Sending event BuyBoosterBtn_1 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void BuyBoosterBtn_1_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBoosterBtn_1 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyBoosterBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _buyBoosterBtn_0. The digit in the method name selects the
        /// field and has no other effect.
        /// </summary>
        public void BuyBoosterBtn_0_click_sound_play()
        {
            Log.Info("Sending event BuyBoosterBtn_0 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void BuyBoosterBtn_0_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBoosterBtn_0 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _buyBoosterBtn_0, with a matching _Sync variant.
        /// </summary>
        public void BuyBoosterBtn_0_click_sound_default()
        {
            Log.Info("Sending event BuyBoosterBtn_0 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void BuyBoosterBtn_0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBoosterBtn_0 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyBoosterBtn_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _cancelBtn, using the same event names as the
        /// BuyBoosterBtn methods.
        /// </summary>
        public void CancelBtn_click_sound_play()
        {
            Log.Info("Sending event CancelBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void CancelBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CancelBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _cancelBtn, with a matching _Sync variant.
        /// </summary>
        public void CancelBtn_click_sound_default()
        {
            Log.Info("Sending event CancelBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void CancelBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CancelBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _cancelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _acceptBtn. The pattern matches the cancel button but
        /// targets a different field.
        /// </summary>
        public void AcceptBtn_click_sound_play()
        {
            Log.Info("Sending event AcceptBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void AcceptBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AcceptBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _acceptBtn, with a matching _Sync variant.
        /// </summary>
        public void AcceptBtn_click_sound_default()
        {
            Log.Info("Sending event AcceptBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void AcceptBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AcceptBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _acceptBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "third_maximize" to the _playerPosition state machine through MarshalAsync.
        /// </summary>
        public void playerPosition_third_maximize()
        {
            Log.Info("Sending event playerPosition third_maximize");
            ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximize")));
        }
        public void playerPosition_third_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition third_maximize");
                ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximize")));
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_maximize"));
            }
        }

        /// <summary>
        /// Queues "third_minimize" for _playerPosition, with a matching _Sync variant.
        /// </summary>
        public void playerPosition_third_minimize()
        {
            Log.Info("Sending event playerPosition third_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimize")));
        }
        public void playerPosition_third_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition third_minimize");
                ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimize")));
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("third_minimize"));
            }
        }

        /// <summary>
        /// Queues "first_minimize" for _playerPosition, with a matching _Sync variant.
        /// </summary>
        public void playerPosition_first_minimize()
        {
            Log.Info("Sending event playerPosition first_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_minimize")));
        }
        public void playerPosition_first_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition first_minimize");
                ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_minimize")));
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("first_minimize"));
            }
        }

        /// <summary>
        /// Queues "second" for _playerPosition. The event name has no minimize or maximize suffix,
        /// and the code passes it exactly as written.
        /// </summary>
        public void playerPosition_second()
        {
            Log.Info("Sending event playerPosition second");
            ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second")));
        }
        public void playerPosition_second_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition second");
                ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second")));
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second"));
            }
        }

        /// <summary>
        /// Queues "second_minimize" for _playerPosition. Only the MarshalAsync form is defined for
        /// this event in the class.
        /// </summary>
        public void playerPosition_second_minimize()
        {
            Log.Info("Sending event playerPosition second_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("second_minimize")));
        }
        #endregion
    }
}
