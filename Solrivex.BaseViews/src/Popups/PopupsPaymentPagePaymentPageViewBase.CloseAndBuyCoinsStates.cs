/*
 * Sends named string events to the state machines of child nodes: a tier state machine, a close
 * button and six coin-purchase buttons numbered 0 to 5. Each event name has a plain method and a
 * `_Sync` method, except `tier_0`, which has only the `_Sync` form. The plain method logs and
 * hands the send to `ContextMarshaller.MarshalAsync` with `Game`. The `_Sync` method hands it to
 * `ContextMarshaller.Marshal` by default. If it is passed `false`, it calls `SendEvent` directly
 * on the calling thread and does not log. No state is kept here; every method only reads the node
 * fields and `Game`.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        /// <summary>
        /// Sets the tier state machine to `tier_0`. This file has no fire-and-forget variant for
        /// it, so callers always use this method and choose whether to go through `Game`'s context.
        /// </summary>
        public void tierStates_tier_0_Sync(bool marshal = true)
        {
            // `marshal` defaults to `true`, so a call with no argument takes the marshalled path.
            // Passing `false` skips both the hand-off and the log line.
            if (marshal)
            {
                // Logs before the hand-off, so the message marks when the send was requested, not
                // when the state machine handled it.
                Log.Info("Sending event tierStates tier_0");
                // The lambda reads `_tierStates` and builds the `ParamEvent` only when
                // `ContextMarshaller` runs it, so a field replaced in between is the one that
                // receives `tier_0`.
                ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0")));
            }
            else
            {
                // The direct path sends on whatever thread called this method, with no marshalling
                // and no log. Pass `false` only from code that already runs where `_tierStates`
                // may be driven.
                _tierStates.StateMachine.SendEvent(new ParamEvent<string>("tier_0"));
            }
        }
        /// <summary>
        /// Fire-and-forget request to move the close button to `hide`. The caller does not wait for
        /// the state machine to act.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // `MarshalAsync` receives `Game` as the context and a closure over `this`, so
            // `_closeBtn` is read at run time, not at call time.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Blocking-style counterpart of `CloseBtn_hide`: with the default `true` it uses `Marshal`
        /// instead of `MarshalAsync`, and with `false` it sends in place.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Same log text as the async variant, so the log does not show which path sent the
                // event.
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Unlogged direct send of `hide`. The event name is only this string literal, so
                // renaming it here changes what the close button receives on this path alone.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends `up` to the close button through the async hand-off. The event name matches the
        /// one the buy buttons use for the same action.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // As with every async method here, the `ParamEvent` is created inside the lambda, so
            // nothing is allocated for the event until the marshalled call runs.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// With `marshal` left at `true`, `up` goes through `ContextMarshaller.Marshal` on `Game`.
        /// With `false`, it reaches `_closeBtn` on the current thread.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                // Marshalled send of `up`. This is the one line to change if the close button's
                // `up` event must go through a different context.
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                // Direct send of `up`. It bypasses `Log.Info`, so this call leaves no trace in the
                // log.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Asks the close button's state machine for `click_sound_play`. It is paired with
        /// `click_sound_default`, which the next methods send.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            // The hand-off carries only the event string. No parameter other than the name is
            // passed to the state machine.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// Synchronous-path counterpart for `click_sound_play` on the close button. Its branches
        /// differ only in logging and marshalling.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                // Goes through `Marshal`, not `MarshalAsync`. That is the only difference from
                // `CloseBtn_click_sound_play` when `marshal` is `true`.
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // With `marshal` `false`, the event reaches `_closeBtn` at once and in the
                // caller's order relative to other direct sends.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends `click_sound_default` to the close button by async hand-off. It is the other half
        /// of the `click_sound_play` pair.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            // `Game` is passed on every call, so it must be set before any of these methods run.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// The `_Sync` form of `click_sound_default` for the close button follows the same
        /// three-way shape: log then `Marshal`, or direct send without a log.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                // Marshalled send of `click_sound_default` to `_closeBtn` through `Game`.
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // Direct, unlogged send of `click_sound_default`.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// The buy-button methods start here, from button 5 down to button 0. Each button gets the
        /// same four events: `click_sound_play`, `click_sound_default`, `hover` and `up`. Unlike
        /// the close button, there is no `hide` event.
        /// </summary>
        public void BuyCoinsBtn5_click_sound_play()
        {
            Log.Info("Sending event BuyCoinsBtn5 click_sound_play");
            // The closure reads `_buyCoinsBtn5`. Copying this method for another button means
            // changing the field, the event target and the log text together.
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// Sync or direct `click_sound_play` for button 5, chosen by `marshal`.
        /// </summary>
        public void BuyCoinsBtn5_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn5 click_sound_play");
                // The log text and the event name are separate literals, so keep them in step when
                // renaming.
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // Direct send to `_buyCoinsBtn5` on the calling thread.
                _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Async `click_sound_default` for button 5.
        /// </summary>
        public void BuyCoinsBtn5_click_sound_default()
        {
            Log.Info("Sending event BuyCoinsBtn5 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// With `marshal` `true`, `Marshal` is used; with `false`, `_buyCoinsBtn5` gets the event
        /// directly and nothing is logged.
        /// </summary>
        public void BuyCoinsBtn5_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn5 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // Direct send of `click_sound_default` to button 5.
                _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Sends `hover` to button 5 through `MarshalAsync`. The close button has no `hover` method
        /// in this file.
        /// </summary>
        public void BuyCoinsBtn5_hover()
        {
            Log.Info("Sending event BuyCoinsBtn5 hover");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// `hover` for button 5 on the caller-selected path.
        /// </summary>
        public void BuyCoinsBtn5_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn5 hover");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                // Unlogged direct `hover` to `_buyCoinsBtn5`.
                _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Async `up` for button 5.
        /// </summary>
        public void BuyCoinsBtn5_up()
        {
            Log.Info("Sending event BuyCoinsBtn5 up");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// `up` for button 5: marshalled by default, direct when `marshal` is `false`.
        /// </summary>
        public void BuyCoinsBtn5_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn5 up");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                // Direct `up` to `_buyCoinsBtn5`.
                _buyCoinsBtn5.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Button 4 repeats button 5's four event pairs. Only the field `_buyCoinsBtn4` and the log
        /// text change.
        /// </summary>
        public void BuyCoinsBtn4_click_sound_play()
        {
            Log.Info("Sending event BuyCoinsBtn4 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// Marshalled or direct `click_sound_play` for button 4.
        /// </summary>
        public void BuyCoinsBtn4_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn4 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Async `click_sound_default` for button 4.
        /// </summary>
        public void BuyCoinsBtn4_click_sound_default()
        {
            Log.Info("Sending event BuyCoinsBtn4 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// `click_sound_default` for button 4 on the path chosen by `marshal`.
        /// </summary>
        public void BuyCoinsBtn4_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn4 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Async `hover` for button 4.
        /// </summary>
        public void BuyCoinsBtn4_hover()
        {
            Log.Info("Sending event BuyCoinsBtn4 hover");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// `hover` for button 4, either marshalled or sent in place.
        /// </summary>
        public void BuyCoinsBtn4_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn4 hover");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Async `up` for button 4.
        /// </summary>
        public void BuyCoinsBtn4_up()
        {
            Log.Info("Sending event BuyCoinsBtn4 up");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// `up` for button 4, marshalled by default.
        /// </summary>
        public void BuyCoinsBtn4_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn4 up");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyCoinsBtn4.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Button 3's methods target `_buyCoinsBtn3` with the same event names.
        /// </summary>
        public void BuyCoinsBtn3_click_sound_play()
        {
            Log.Info("Sending event BuyCoinsBtn3 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// `click_sound_play` for button 3 on the path chosen by `marshal`.
        /// </summary>
        public void BuyCoinsBtn3_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn3 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Async `click_sound_default` for button 3.
        /// </summary>
        public void BuyCoinsBtn3_click_sound_default()
        {
            Log.Info("Sending event BuyCoinsBtn3 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// `click_sound_default` for button 3, marshalled or direct.
        /// </summary>
        public void BuyCoinsBtn3_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn3 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Async `hover` for button 3.
        /// </summary>
        public void BuyCoinsBtn3_hover()
        {
            Log.Info("Sending event BuyCoinsBtn3 hover");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// `hover` for button 3 on the caller-selected path.
        /// </summary>
        public void BuyCoinsBtn3_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn3 hover");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Async `up` for button 3.
        /// </summary>
        public void BuyCoinsBtn3_up()
        {
            Log.Info("Sending event BuyCoinsBtn3 up");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// `up` for button 3, marshalled unless `marshal` is `false`.
        /// </summary>
        public void BuyCoinsBtn3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn3 up");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyCoinsBtn3.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Button 2's methods target `_buyCoinsBtn2`.
        /// </summary>
        public void BuyCoinsBtn2_click_sound_play()
        {
            Log.Info("Sending event BuyCoinsBtn2 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// `click_sound_play` for button 2 on the path chosen by `marshal`.
        /// </summary>
        public void BuyCoinsBtn2_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn2 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Async `click_sound_default` for button 2.
        /// </summary>
        public void BuyCoinsBtn2_click_sound_default()
        {
            Log.Info("Sending event BuyCoinsBtn2 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// `click_sound_default` for button 2, marshalled or direct.
        /// </summary>
        public void BuyCoinsBtn2_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn2 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Async `hover` for button 2.
        /// </summary>
        public void BuyCoinsBtn2_hover()
        {
            Log.Info("Sending event BuyCoinsBtn2 hover");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// `hover` for button 2 on the caller-selected path.
        /// </summary>
        public void BuyCoinsBtn2_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn2 hover");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Async `up` for button 2.
        /// </summary>
        public void BuyCoinsBtn2_up()
        {
            Log.Info("Sending event BuyCoinsBtn2 up");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// `up` for button 2, marshalled by default.
        /// </summary>
        public void BuyCoinsBtn2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn2 up");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyCoinsBtn2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Button 1's methods target `_buyCoinsBtn1`.
        /// </summary>
        public void BuyCoinsBtn1_click_sound_play()
        {
            Log.Info("Sending event BuyCoinsBtn1 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// `click_sound_play` for button 1, marshalled or direct.
        /// </summary>
        public void BuyCoinsBtn1_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn1 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Async `click_sound_default` for button 1.
        /// </summary>
        public void BuyCoinsBtn1_click_sound_default()
        {
            Log.Info("Sending event BuyCoinsBtn1 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// `click_sound_default` for button 1 on the path chosen by `marshal`.
        /// </summary>
        public void BuyCoinsBtn1_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn1 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Async `hover` for button 1.
        /// </summary>
        public void BuyCoinsBtn1_hover()
        {
            Log.Info("Sending event BuyCoinsBtn1 hover");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// `hover` for button 1, marshalled unless `marshal` is `false`.
        /// </summary>
        public void BuyCoinsBtn1_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn1 hover");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>
        /// Async `up` for button 1.
        /// </summary>
        public void BuyCoinsBtn1_up()
        {
            Log.Info("Sending event BuyCoinsBtn1 up");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// `up` for button 1 on the caller-selected path.
        /// </summary>
        public void BuyCoinsBtn1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn1 up");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyCoinsBtn1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Button 0's methods target `_buyCoinsBtn0`. In this file it has `click_sound_play`,
        /// `click_sound_default` and `hover`, but no `up` method.
        /// </summary>
        public void BuyCoinsBtn0_click_sound_play()
        {
            Log.Info("Sending event BuyCoinsBtn0 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// `click_sound_play` for button 0, marshalled or direct.
        /// </summary>
        public void BuyCoinsBtn0_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn0 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Async `click_sound_default` for button 0.
        /// </summary>
        public void BuyCoinsBtn0_click_sound_default()
        {
            Log.Info("Sending event BuyCoinsBtn0 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// `click_sound_default` for button 0 on the path chosen by `marshal`.
        /// </summary>
        public void BuyCoinsBtn0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn0 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Async `hover` for button 0.
        /// </summary>
        public void BuyCoinsBtn0_hover()
        {
            Log.Info("Sending event BuyCoinsBtn0 hover");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>
        /// `hover` for button 0: with `true` it logs and uses `Marshal`, with `false` it sends
        /// directly without a log.
        /// </summary>
        public void BuyCoinsBtn0_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyCoinsBtn0 hover");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                // Direct `hover` to `_buyCoinsBtn0`. This is the last send in the file.
                _buyCoinsBtn0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
    }
}
