/*
 * Forwards named string events to two card-holder state machines, `_cardHolderStates_4_3` and
 * `_cardHolderStates_5_3`, by wrapping each name in a new `ParamEvent<string>` and passing it to
 * `StateMachine.SendEvent`. Each event has up to two entry points: a parameterless one that always
 * logs through `Log.Info` and hands the send to `ContextMarshaller.MarshalAsync` with `Game`, and
 * a `_Sync` one whose `marshal` flag picks `ContextMarshaller.Marshal` with `Game` (logged) or a
 * direct `SendEvent` on the caller's context (not logged). No method returns a value, inspects the
 * outcome of the send or touches any other state of the class. The marshalled lambdas capture
 * `this`, so the holder fields are read when each delegate runs, not when the method is called.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews {
    public partial class AlbumHlViewBase : Node {
        /// <summary>
        /// Sends `card_to_album_13` to the 4_3 holder; because `marshal` defaults to true, a bare
        /// call is logged and goes through `ContextMarshaller.Marshal` with `Game` rather than
        /// running inline.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_13_Sync(bool marshal = true) {
            // Only this branch logs; with `marshal` false the event is sent straight away and no
            // `Log.Info` entry is written, so logs show only the marshalled sends.
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_13");
                // The lambda reads `_cardHolderStates_4_3` when the delegate executes, so whatever
                // value the field holds at that moment, even null, is what the send uses.
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
            } else {
                // Direct path: the send runs on the calling context, and a null
                // `_cardHolderStates_4_3` throws here in the caller instead of inside a marshalled
                // delegate.
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// Fire-and-forget form for `card_to_album_10`: it logs unconditionally, then passes the
        /// send to `ContextMarshaller.MarshalAsync` with `Game`; being void, it gives the caller
        /// nothing to await or check.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_10() {
            // Written before marshalling, so the entry exists even if the delegate later throws.
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
        }

        /// <summary>
        /// Same event as the method above, but the caller chooses: true routes through
        /// `ContextMarshaller.Marshal`, false calls `SendEvent` directly without logging.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_10_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_10");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
            }
        }

        /// <summary>
        /// Asynchronously marshalled `card_to_album_11` for the 4_3 holder; a fresh
        /// `ParamEvent&lt;string&gt;` is built inside the delegate on every call.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_11() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
        }

        /// <summary>
        /// `card_to_album_11` with a marshal switch; both branches build the same event and differ
        /// only in context handling and in whether a log line appears.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_11_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_11");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
            }
        }

        /// <summary>
        /// Passes `card_to_album_16` for the 4_3 holder to `MarshalAsync` after logging; the event
        /// name string must match exactly, since it is the only payload of the `ParamEvent`.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_16() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_16");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
        }

        /// <summary>
        /// Selectable-context variant of `card_to_album_16`; passing false skips both
        /// `ContextMarshaller` and the log call.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_16_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_16");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
            }
        }

        /// <summary>
        /// Logs, then hands `card_to_album_14` for the 4_3 holder to `MarshalAsync` with `Game`.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_14() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_14");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
        }

        /// <summary>
        /// `card_to_album_14` with a marshal switch; the default true path goes through
        /// `ContextMarshaller.Marshal`, which is the only logged branch.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_14_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_14");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_15` for the 4_3 holder, always preceded by a log entry.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_15() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_15");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
        }

        /// <summary>
        /// `card_to_album_15` sent either via `ContextMarshaller.Marshal` (logged) or directly on
        /// the caller's context (silent), depending on `marshal`.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_15_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_15");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
            }
        }

        /// <summary>
        /// Sends the non-numbered event `scratch_to_card` to the 4_3 holder through `MarshalAsync`;
        /// like the others, it does not check which state the machine is in first.
        /// </summary>
        public void cardHolderStates_4_3_scratch_to_card() {
            Log.Info("Sending event cardHolderStates_4_3 scratch_to_card");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
        }

        /// <summary>
        /// `scratch_to_card` for the 4_3 holder with a marshal switch; the unmarshalled branch
        /// leaves no trace in the log.
        /// </summary>
        public void cardHolderStates_4_3_scratch_to_card_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 scratch_to_card");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
            }
        }

        /// <summary>
        /// Logs, then marshals `card_to_album_17` for the 4_3 holder asynchronously.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_17() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_17");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
        }

        /// <summary>
        /// `card_to_album_17` for the 4_3 holder: true uses `ContextMarshaller.Marshal` with
        /// `Game`; false sends inline without logging.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_17_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_17");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
            }
        }

        /// <summary>
        /// `card_to_album_0` for the 4_3 holder through `MarshalAsync`; the numbered events differ
        /// only in their suffix string, for example 0 gives "card_to_album_0".
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_0() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
        }

        /// <summary>
        /// Selectable-context send of `card_to_album_0`; a null holder field throws in the caller
        /// on the false path, but inside the delegate on the true path.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_0");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_1` for the 4_3 holder, logged before the hand-off.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_1() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_1");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
        }

        /// <summary>
        /// `card_to_album_1` with a marshal switch; the default true means a bare call is logged
        /// and marshalled.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_1");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
            }
        }

        /// <summary>
        /// Logs and hands `card_to_album_2` for the 4_3 holder to `MarshalAsync`.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_2() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_2");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
        }

        /// <summary>
        /// `card_to_album_2`: marshalled and logged when true, sent inline and unlogged when false.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_2");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_3` for the 4_3 holder; the field is read when the
        /// delegate runs, not at call time.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_3() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_3");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
        }

        /// <summary>
        /// `card_to_album_3` with a marshal switch; both branches create an identical
        /// `ParamEvent&lt;string&gt;`.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_3");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
            }
        }

        /// <summary>
        /// Logs, then marshals `card_to_album_4` for the 4_3 holder asynchronously.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_4() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_4");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
        }

        /// <summary>
        /// `card_to_album_4` sent through `ContextMarshaller.Marshal` or directly, chosen by
        /// `marshal`; only the first is logged.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_4");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_5` for the 4_3 holder.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_5() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_5");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
        }

        /// <summary>
        /// `card_to_album_5` with a marshal switch; false bypasses `ContextMarshaller` and the log
        /// entirely.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_5");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
            }
        }

        /// <summary>
        /// Logs and hands `card_to_album_6` for the 4_3 holder to `MarshalAsync` with `Game`.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_6() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_6");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
        }

        /// <summary>
        /// `card_to_album_6`: the true branch logs and uses `Marshal`, the false branch calls
        /// `SendEvent` at once.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_6_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_6");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_7` for the 4_3 holder, always logged first.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_7() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_7");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
        }

        /// <summary>
        /// `card_to_album_7` with a marshal switch defaulting to true.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_7_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_7");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
            }
        }

        /// <summary>
        /// Logs, then marshals `card_to_album_8` for the 4_3 holder asynchronously.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_8() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_8");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
        }

        /// <summary>
        /// `card_to_album_8`, either marshalled with logging or sent directly without it.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_8_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_8");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_9` for the 4_3 holder.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_9() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_album_9");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
        }

        /// <summary>
        /// `card_to_album_9` with a marshal switch; the log line is written only on the marshalled
        /// path.
        /// </summary>
        public void cardHolderStates_4_3_card_to_album_9_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_album_9");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
            }
        }

        /// <summary>
        /// Sends `card_to_duplicate` to the 4_3 holder through `MarshalAsync` after logging.
        /// </summary>
        public void cardHolderStates_4_3_card_to_duplicate() {
            Log.Info("Sending event cardHolderStates_4_3 card_to_duplicate");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
        }

        /// <summary>
        /// `card_to_duplicate` for the 4_3 holder with a marshal switch; false sends inline and
        /// writes no log entry.
        /// </summary>
        public void cardHolderStates_4_3_card_to_duplicate_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_to_duplicate");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_idle` for the 4_3 holder; nothing here checks the machine's
        /// current state before sending.
        /// </summary>
        public void cardHolderStates_4_3_card_idle() {
            Log.Info("Sending event cardHolderStates_4_3 card_idle");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
        }

        /// <summary>
        /// `card_idle` for the 4_3 holder with a marshal switch; the default true goes through
        /// `ContextMarshaller.Marshal`.
        /// </summary>
        public void cardHolderStates_4_3_card_idle_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_4_3 card_idle");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
            } else {
                _cardHolderStates_4_3.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
            }
        }

        /// <summary>
        /// From here on, every method targets `_cardHolderStates_5_3` instead of
        /// `_cardHolderStates_4_3`; this one logs and marshals `scratch` asynchronously.
        /// </summary>
        public void cardHolderStates_5_3_scratch() {
            Log.Info("Sending event cardHolderStates_5_3 scratch");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
        }

        /// <summary>
        /// `scratch` for the 5_3 holder with a marshal switch; false sends inline without logging.
        /// </summary>
        public void cardHolderStates_5_3_scratch_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 scratch");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_12` for the 5_3 holder, logged before the hand-off.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_12() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_12");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
        }

        /// <summary>
        /// `card_to_album_12` for the 5_3 holder: marshalled and logged when true, direct and
        /// silent when false.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_12_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_12");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
            }
        }

        /// <summary>
        /// Same event name as the 4_3 method at the top, but delivered to the field
        /// `_cardHolderStates_5_3`.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_13() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_13");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
        }

        /// <summary>
        /// `card_to_album_13` for the 5_3 holder with a marshal switch defaulting to true.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_13_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_13");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// Logs, then marshals `card_to_album_10` for the 5_3 holder asynchronously.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_10() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_10");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
        }

        /// <summary>
        /// `card_to_album_10` for the 5_3 holder; only the marshalled branch logs.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_10_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_10");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_11` for the 5_3 holder.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_11() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_11");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
        }

        /// <summary>
        /// `card_to_album_11` for the 5_3 holder; false calls `SendEvent` on the caller's context.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_11_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_11");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
            }
        }

        /// <summary>
        /// Logs and hands `card_to_album_16` for the 5_3 holder to `MarshalAsync`.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_16() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_16");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
        }

        /// <summary>
        /// `card_to_album_16` for the 5_3 holder with a marshal switch.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_16_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_16");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_14` for the 5_3 holder.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_14() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_14");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
        }

        /// <summary>
        /// `card_to_album_14` for the 5_3 holder: true uses `ContextMarshaller.Marshal` with
        /// `Game`; false sends directly.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_14_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_14");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
            }
        }

        /// <summary>
        /// Logs, then marshals `card_to_album_15` for the 5_3 holder asynchronously.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_15() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_15");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
        }

        /// <summary>
        /// `card_to_album_15` for the 5_3 holder; the unmarshalled path writes no log entry.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_15_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_15");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
            }
        }

        /// <summary>
        /// `scratch_to_card` for the 5_3 holder through `MarshalAsync`, logged first.
        /// </summary>
        public void cardHolderStates_5_3_scratch_to_card() {
            Log.Info("Sending event cardHolderStates_5_3 scratch_to_card");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
        }

        /// <summary>
        /// `scratch_to_card` for the 5_3 holder with a marshal switch; a null field throws in the
        /// caller only on the false path.
        /// </summary>
        public void cardHolderStates_5_3_scratch_to_card_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 scratch_to_card");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
            }
        }

        /// <summary>
        /// Async-marshalled `card_to_album_17` for the 5_3 holder.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_17() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_17");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
        }

        /// <summary>
        /// `card_to_album_17` for the 5_3 holder, marshalled with logging or sent inline without
        /// it.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_17_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_17");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
            }
        }

        /// <summary>
        /// Logs and hands `card_to_album_0` for the 5_3 holder to `MarshalAsync` with `Game`.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_0() {
            Log.Info("Sending event cardHolderStates_5_3 card_to_album_0");
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
        }

        /// <summary>
        /// `card_to_album_0` for the 5_3 holder with a marshal switch defaulting to true; both
        /// branches build the same event.
        /// </summary>
        public void cardHolderStates_5_3_card_to_album_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cardHolderStates_5_3 card_to_album_0");
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
            } else {
                _cardHolderStates_5_3.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
            }
        }
    }
}
