/*
 * Sends named events to the state machines held by six sector fields of this partial class,
 * wrapping each event name in a new ParamEvent<string>. Most events come as a pair: a
 * fire-and-forget method that logs and hands the send to ContextMarshaller.MarshalAsync with Game,
 * and a _Sync method whose flag chooses between ContextMarshaller.Marshal with Game and a direct
 * send on the calling thread. Each lambda reads its field when it runs, not when the method is
 * called, so the field's value at that moment decides which StateMachine receives the event. The
 * methods keep no state of their own, and nothing in this file enforces an order between calls.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Node
    {
        #region Events

        #region sector_14sectorPrizeStates_sectorPrize_static
        /// <summary>
        /// Fire-and-forget form. It logs on the caller's thread, then passes Game and a lambda to
        /// ContextMarshaller.MarshalAsync. The send itself happens inside that lambda, so if
        /// _sector_14sectorPrizeStates is reassigned before the lambda runs, the newer value
        /// receives the event.
        /// </summary>
        public void sector_14sectorPrizeStates_sectorPrize_static()
        {
            // The log is written before marshalling. It records that the event was requested, not
            // that the state machine has processed it.
            Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_static");
            // Each run of the lambda builds a new ParamEvent, so repeated calls never share an
            // event object. The string "sectorPrize_static" is the event's whole payload.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
        }

        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal instead of the MarshalAsync used by the method above. Passing
        /// false skips the marshaller and Game entirely, and the event is sent on whatever thread
        /// calls this method.
        /// </summary>
        public void sector_14sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs. The direct branch sends silently, so the log alone
            // won't show events sent with marshal set to false.
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStates sectorPrize_static");
                // This lambda is the same as the one in the fire-and-forget form. The two methods
                // differ only in calling Marshal rather than MarshalAsync on ContextMarshaller.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
            }
            else
            {
                // This is a direct send with no Game context. A null _sector_14sectorPrizeStates
                // or StateMachine throws NullReferenceException straight to the caller instead of
                // inside a marshalled lambda.
                _sector_14sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_dice
        /// <summary>
        /// First event sent through _sector_14sectorPrizeStatesprizeStates, a different field from
        /// _sector_14sectorPrizeStates. The methods for the two fields differ only in the field
        /// they read and the event string they send.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_dice()
        {
            // The log text is "Sending event", then the field name without its leading underscore,
            // then the event string. Every method in this file follows that format, so log lines
            // can be matched back to the field and event.
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_dice");
            // "prize_dice" is the only thing that distinguishes this call from the other prize_
            // events sent to the same field. The same literal appears at each send site of the
            // pair, and all of them must change together.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
        }

        /// <summary>
        /// Example: calling this with marshal set to false writes no log and immediately calls
        /// SendEvent with ParamEvent&lt;string&gt;("prize_dice") on the current thread. A call with
        /// no argument logs and goes through Marshal.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_dice");
                // The marshalled branch builds its lambda exactly as the async form does, so both
                // paths deliver an identical event.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
            }
            else
            {
                // Unmarshalled send. Any exception from SendEvent propagates directly out of this
                // method.
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_cake
        /// <summary>
        /// Sends "prize_cake" to the same field as prize_dice. Each call sends exactly one event
        /// and does not undo or replace any earlier event.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_cake");
            // Game is passed to the marshaller alongside the lambda. The lambda does not use Game
            // itself.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
        }

        /// <summary>
        /// The flag is read once at entry, and each call follows exactly one of the two branches.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_cake");
                // The log line above this one is also written only when marshal is true.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
            }
            else
            {
                // The direct path relies on the caller already being in a context where calling
                // SendEvent is acceptable. No check is made here.
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_cake_upgrade
        /// <summary>
        /// "prize_cake_upgrade" is a separate event string, not a modifier added to "prize_cake".
        /// Sending it does not also send "prize_cake".
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_cake_upgrade");
            // MarshalAsync is called with no continuation, so this method returns without waiting
            // for SendEvent.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
        }

        /// <summary>
        /// This _Sync variant has the same shape as every other one in this file. Only the field
        /// and the literal change.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_cake_upgrade");
                // When marshal is true, the event reaches the state machine through
                // ContextMarshaller.Marshal, called with Game.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
            }
            else
            {
                // This branch sends the same event without logging or marshalling.
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_doubleCharge
        /// <summary>
        /// Sends "prize_doubleCharge", whose casing differs from the underscore-separated names of
        /// the other prize_ events. The exact string, including its capital letter, is what gets
        /// sent.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_doubleCharge");
            // The field is read inside the lambda, so a null field surfaces only when the
            // marshaller runs the lambda, not at this call.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
        }

        /// <summary>
        /// Use the parameterless method when the caller doesn't need the Marshal path.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_doubleCharge");
                // The marshalled send for "prize_doubleCharge", using the exact-cased literal from
                // the async form.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
            }
            else
            {
                // Direct send with the same literal and casing.
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_dice_upgrade
        /// <summary>
        /// Sends "prize_dice_upgrade". Like prize_cake_upgrade, it is an independent event string,
        /// and "prize_dice" is not sent with it.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_dice_upgrade");
            // This is the only statement after the log. No result or task is kept, so failures
            // inside the lambda are not observed by this method.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
        }

        /// <summary>
        /// The default of true means existing callers that pass no argument always get the logged,
        /// marshalled path.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_dice_upgrade");
                // Marshalled send of "prize_dice_upgrade".
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
            }
            else
            {
                // Unlogged direct send of "prize_dice_upgrade".
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_flask
        /// <summary>
        /// Sends "prize_flask" to _sector_14sectorPrizeStatesprizeStates. Two calls in a row
        /// produce two separate SendEvent calls with two new ParamEvent objects.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_flask");
            // The lambda captures this and reads the field when it runs.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
        }

        /// <summary>
        /// The bool selects the delivery path only. The event and its target stay the same in both
        /// branches.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_flask");
                // Marshalled branch for "prize_flask".
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
            }
            else
            {
                // Direct branch for "prize_flask". A null field throws here in the caller.
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_wheel
        /// <summary>
        /// Sends "prize_wheel" to the same prize field as the other sector_14 prize_ events.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_wheel");
            // The logged text and the sent literal both say "prize_wheel" and must stay in step
            // when either changes.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
        }

        /// <summary>
        /// The _Sync variant of prize_wheel.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_wheel");
                // Marshal with Game, the same call used by every marshalled branch in this file.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
            }
            else
            {
                // Direct send of "prize_wheel".
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_flask_upgrade
        /// <summary>
        /// "prize_flask_upgrade" is its own event string. Sending it does not imply "prize_flask".
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_flask_upgrade");
            // This returns once MarshalAsync does; the state change may happen later.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
        }

        /// <summary>
        /// The flag defaults to true.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_flask_upgrade");
                // Logged, marshalled send.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
            }
            else
            {
                // Silent, direct send.
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }
        #endregion
        #region sector_14sectorPrizeStatesprizeStates_prize_coins
        /// <summary>
        /// Sends "prize_coins", the last of the sector_14 prize_ events in this file.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_coins");
            // This follows the same lambda pattern as the others, with the field read at run time
            // and a fresh ParamEvent.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
        }

        /// <summary>
        /// A call with no argument is equivalent to passing true.
        /// </summary>
        public void sector_14sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorPrizeStatesprizeStates prize_coins");
                // Marshalled "prize_coins".
                ContextMarshaller.Marshal(Game, () => _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
            }
            else
            {
                // Direct "prize_coins".
                _sector_14sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }
        #endregion

        #region sector_14sectorColorStates_sectorColor_2
        /// <summary>
        /// The color events go to _sector_14sectorColorStates, a third sector_14 field.
        /// sectorColor_2, _1 and _0 are three distinct literal strings; the digit is fixed text in
        /// each method and is not computed here.
        /// </summary>
        public void sector_14sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_14sectorColorStates sectorColor_2");
            // The digit is part of the literal "sectorColor_2". To send a different color, call a
            // different method; no method here takes a color number as a parameter.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
        }

        /// <summary>
        /// The _Sync form of sectorColor_2.
        /// </summary>
        public void sector_14sectorColorStates_sectorColor_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorColorStates sectorColor_2");
                // Marshalled send to the color field.
                ContextMarshaller.Marshal(Game, () => _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
            }
            else
            {
                // Direct send to the color field. Nothing here checks which color, if any, was
                // sent before.
                _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }
        #endregion
        #region sector_14sectorColorStates_sectorColor_1
        /// <summary>
        /// Sends "sectorColor_1". It has the same structure as sectorColor_2, and only the literal
        /// differs.
        /// </summary>
        public void sector_14sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_14sectorColorStates sectorColor_1");
            // Each color method sends exactly one event; calling two in a row sends both, in call
            // order on the caller's side.
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
        }

        /// <summary>
        /// With false, the event is sent before this method returns, on the current thread.
        /// </summary>
        public void sector_14sectorColorStates_sectorColor_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorColorStates sectorColor_1");
                // Marshalled "sectorColor_1".
                ContextMarshaller.Marshal(Game, () => _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
            }
            else
            {
                // Direct "sectorColor_1".
                _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }
        #endregion
        #region sector_14sectorColorStates_sectorColor_0
        /// <summary>
        /// Sends "sectorColor_0". The trailing 0 is just the last character of the event string,
        /// not a default or reset value.
        /// </summary>
        public void sector_14sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_14sectorColorStates sectorColor_0");
            // Async send of "sectorColor_0".
            ContextMarshaller.MarshalAsync(Game, () => _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
        }

        /// <summary>
        /// The _Sync form of sectorColor_0.
        /// </summary>
        public void sector_14sectorColorStates_sectorColor_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_14sectorColorStates sectorColor_0");
                // Marshalled "sectorColor_0".
                ContextMarshaller.Marshal(Game, () => _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
            }
            else
            {
                // Direct "sectorColor_0".
                _sector_14sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }
        #endregion

        #region sector_10_sector_win_anim
        /// <summary>
        /// The _sector_10 events go to the _sector_10 field's own StateMachine, not to a prize or
        /// color sub-field. Their names start with sector_ rather than sectorPrize_ or prize_.
        /// </summary>
        public void sector_10_sector_win_anim()
        {
            // The log prints "sector_10" as the target, the field name without its underscore.
            Log.Info("Sending event sector_10 sector_win_anim");
            // Async send of "sector_win_anim". This does not wait for anything the event may
            // start.
            ContextMarshaller.MarshalAsync(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
        }

        /// <summary>
        /// The _Sync form of sector_win_anim.
        /// </summary>
        public void sector_10_sector_win_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10 sector_win_anim");
                // Marshalled "sector_win_anim".
                ContextMarshaller.Marshal(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
            }
            else
            {
                // Direct "sector_win_anim".
                _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }
        #endregion
        #region sector_10_sector_change_start
        /// <summary>
        /// sector_change_start and sector_change_end are separate methods with no link in this
        /// file. Calling one never sends the other.
        /// </summary>
        public void sector_10_sector_change_start()
        {
            Log.Info("Sending event sector_10 sector_change_start");
            // Async send of "sector_change_start".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }

        /// <summary>
        /// The _Sync form of sector_change_start.
        /// </summary>
        public void sector_10_sector_change_start_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10 sector_change_start");
                // Marshalled "sector_change_start".
                ContextMarshaller.Marshal(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
            }
            else
            {
                // Direct "sector_change_start".
                _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }
        #endregion
        #region sector_10_sector_change_end
        /// <summary>
        /// Sends "sector_change_end". Like sector_change_start, it goes to _sector_10's
        /// StateMachine.
        /// </summary>
        public void sector_10_sector_change_end()
        {
            Log.Info("Sending event sector_10 sector_change_end");
            // If start and end are both sent with the async form, their relative order at the
            // state machine depends on ContextMarshaller.MarshalAsync, not on this file.
            ContextMarshaller.MarshalAsync(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        /// <summary>
        /// The _Sync form of sector_change_end. With false, it sends immediately on the caller's
        /// thread.
        /// </summary>
        public void sector_10_sector_change_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10 sector_change_end");
                // Marshalled "sector_change_end".
                ContextMarshaller.Marshal(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
            }
            else
            {
                // Direct "sector_change_end".
                _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }
        #endregion
        #region sector_10_sector_static
        /// <summary>
        /// Sends "sector_static" to _sector_10.
        /// </summary>
        public void sector_10_sector_static()
        {
            Log.Info("Sending event sector_10 sector_static");
            // Async send of "sector_static".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
        }

        /// <summary>
        /// The _Sync form of sector_static.
        /// </summary>
        public void sector_10_sector_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10 sector_static");
                // Marshalled "sector_static".
                ContextMarshaller.Marshal(Game, () => _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
            }
            else
            {
                // Direct "sector_static".
                _sector_10.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }
        #endregion

        #region sector_10sectorPrizeStates_sectorPrize_hide
        /// <summary>
        /// This starts the events for _sector_10sectorPrizeStates, the sector_10 counterpart of
        /// _sector_14sectorPrizeStates, with a larger set of sectorPrize_ events: hide, empty,
        /// show, change_start, change_end and static.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_hide");
            // Async send of "sectorPrize_hide".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
        }

        /// <summary>
        /// The _Sync form of sectorPrize_hide.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_hide");
                // Marshalled "sectorPrize_hide".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
            }
            else
            {
                // Direct "sectorPrize_hide".
                _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStates_sectorPrize_empty
        /// <summary>
        /// Sends "sectorPrize_empty", a different string from "sectorPrize_hide". Each is sent only
        /// by its own methods.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_empty");
            // Async send of "sectorPrize_empty".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
        }

        /// <summary>
        /// The _Sync form of sectorPrize_empty.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_empty");
                // Marshalled "sectorPrize_empty".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
            }
            else
            {
                // Direct "sectorPrize_empty".
                _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStates_sectorPrize_show
        /// <summary>
        /// Sends "sectorPrize_show". Nothing here requires a show to follow a hide or the reverse.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_show");
            // Async send of "sectorPrize_show".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
        }

        /// <summary>
        /// The _Sync form of sectorPrize_show.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_show");
                // Marshalled "sectorPrize_show".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
            }
            else
            {
                // Direct "sectorPrize_show".
                _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStates_sectorPrize_change_start
        /// <summary>
        /// Sends "sectorPrize_change_start". As with sector_change_start, it is unpaired here, and
        /// sending it does not send the matching end.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_change_start");
            // Async send of "sectorPrize_change_start".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
        }

        /// <summary>
        /// The _Sync form of sectorPrize_change_start.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_change_start");
                // Marshalled "sectorPrize_change_start".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
            }
            else
            {
                // Direct "sectorPrize_change_start".
                _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStates_sectorPrize_change_end
        /// <summary>
        /// Sends "sectorPrize_change_end", the other half of the change pair, as an independent
        /// call.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_change_end");
            // Async send of "sectorPrize_change_end".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
        }

        /// <summary>
        /// The _Sync form of sectorPrize_change_end.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_change_end");
                // Marshalled "sectorPrize_change_end".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
            }
            else
            {
                // Direct "sectorPrize_change_end".
                _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStates_sectorPrize_static
        /// <summary>
        /// Sends "sectorPrize_static", the same literal used for _sector_14sectorPrizeStates but to
        /// the sector_10 field.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_static");
            // Async send of "sectorPrize_static".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
        }

        /// <summary>
        /// The _Sync form of sectorPrize_static.
        /// </summary>
        public void sector_10sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStates sectorPrize_static");
                // Marshalled "sectorPrize_static".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
            }
            else
            {
                // Direct "sectorPrize_static".
                _sector_10sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStatesprizeStates_prize_dice
        /// <summary>
        /// This starts the prize_ events for _sector_10sectorPrizeStatesprizeStates. They use the
        /// same strings as the sector_14 prize_ events, and only the target field differs.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_dice()
        {
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_dice");
            // Async send of "prize_dice".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
        }

        /// <summary>
        /// The _Sync form of prize_dice.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_dice");
                // Marshalled "prize_dice".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
            }
            else
            {
                // Direct "prize_dice".
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStatesprizeStates_prize_cake
        /// <summary>
        /// Sends "prize_cake" to the sector_10 prize field.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_cake");
            // Async send of "prize_cake".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
        }

        /// <summary>
        /// The _Sync form of prize_cake.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_cake");
                // Marshalled "prize_cake".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
            }
            else
            {
                // Direct "prize_cake".
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStatesprizeStates_prize_cake_upgrade
        /// <summary>
        /// Sends "prize_cake_upgrade" to the sector_10 prize field.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_cake_upgrade");
            // Async send of "prize_cake_upgrade".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
        }

        /// <summary>
        /// The _Sync form of prize_cake_upgrade.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_cake_upgrade");
                // Marshalled "prize_cake_upgrade".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
            }
            else
            {
                // Direct "prize_cake_upgrade".
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStatesprizeStates_prize_doubleCharge
        /// <summary>
        /// Sends "prize_doubleCharge", with the same capital C as the sector_14 version.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_doubleCharge");
            // Async send of "prize_doubleCharge".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
        }

        /// <summary>
        /// The _Sync form of prize_doubleCharge.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_doubleCharge");
                // Marshalled "prize_doubleCharge".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
            }
            else
            {
                // Direct "prize_doubleCharge".
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStatesprizeStates_prize_dice_upgrade
        /// <summary>
        /// Sends "prize_dice_upgrade" to the sector_10 prize field.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_dice_upgrade");
            // Async send of "prize_dice_upgrade".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
        }

        /// <summary>
        /// The _Sync form of prize_dice_upgrade.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_dice_upgrade");
                // Marshalled "prize_dice_upgrade".
                ContextMarshaller.Marshal(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
            }
            else
            {
                // Direct "prize_dice_upgrade".
                _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }
        #endregion
        #region sector_10sectorPrizeStatesprizeStates_prize_flask
        /// <summary>
        /// Fire-and-forget send of "prize_flask" to _sector_10sectorPrizeStatesprizeStates. It logs
        /// on the caller's thread, then marshals the send with Game.
        /// </summary>
        public void sector_10sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_10sectorPrizeStatesprizeStates prize_flask");
            // The field is read when the marshaller runs the lambda, so its value at that moment
            // decides which StateMachine receives "prize_flask".
            ContextMarshaller.MarshalAsync(Game, () => _sector_10sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
        }
        #endregion
        #endregion
    }
}
