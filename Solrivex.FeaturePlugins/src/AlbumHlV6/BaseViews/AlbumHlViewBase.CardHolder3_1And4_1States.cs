/*
 * Forwards named string events to three card-holder state machines held in fields of this partial
 * view class: _cardHolderStates_3_1, _cardHolderStates_4_1 and _cardHolderStates_5_1. Each public
 * method is tied to one machine and one event string. It wraps the string in a new
 * ParamEvent<string> and calls that machine's StateMachine.SendEvent. Methods without a suffix log
 * the event and pass the send to ContextMarshaller.MarshalAsync together with Game. The _Sync
 * forms take a marshal flag, true by default: true logs and routes through
 * ContextMarshaller.Marshal, false calls SendEvent directly and writes no log. No method reads or
 * writes any other state here, so call order matters only to the machines themselves.
 */
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Features;
using Solrivex.BaseViews;
using Solrivex.Machines;
using Solrivex.Network;

using Pulse;
using Autofac;
using MetroLog;

#pragma warning disable

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Node 
    {

        #region Methods

        /// <summary>
        /// Sends card_to_album_4 to the 3_1 machine. Because marshal defaults to true, a plain call
        /// takes the logged, marshalled path; a caller must pass false explicitly to skip the
        /// hand-off.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_4_Sync(bool marshal = true)
        {
            // The two branches differ in more than threading. Only the true branch writes the log
            // line, so a call with false leaves no trace of the event in the log.
            if (marshal)
            {
                // The interpolated string has no placeholders, so the $ prefix changes nothing.
                // The event name appears here and again in the ParamEvent below, so a rename must
                // edit both.
                Log.Info($"Sending event cardHolderStates_3_1 card_to_album_4", null);
                // The lambda captures this, not the machine, so _cardHolderStates_3_1 is read only
                // when the lambda runs. If the field has been reassigned by then, the new machine
                // gets the event; if it is null, a NullReferenceException is thrown inside the
                // lambda.
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")); });
            }
            else
            {
                // With marshal false, the send runs on the caller's thread with no hand-off
                // through Game. Any exception from a null field or from SendEvent reaches the
                // caller directly.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Counterpart of the _Sync method below, with no flag: it always logs and always goes
        /// through MarshalAsync. It returns void, so the caller cannot learn whether the machine
        /// acted on card_to_album_5.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_5()
        {
            // The log entry is written before the hand-off, so it records that the event was
            // requested, not that the state machine received or accepted it.
            Log.Info($"Sending event cardHolderStates_3_1 card_to_album_5", null);
            // A new ParamEvent<string> is built inside the lambda, so each run sends its own
            // instance. The string is the only link to the machine's transition, and a misspelled
            // literal still compiles.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same shape as the card_to_album_4 method. Only the literal card_to_album_5 differs, and
        /// it must match the string in the paired method above.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_3_1 card_to_album_5", null);
                // Marshal receives the same Game object and the same kind of lambda as the
                // MarshalAsync call in the method above. The only difference in this code is which
                // of the two marshaller calls is used.
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")); });
            }
            else
            {
                // The unmarshalled send repeats the event literal a third time in this method.
                // Renaming the event therefore touches the log text, the marshalled lambda and
                // this line.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_album_6 to the 3_1 machine. The sibling methods for events 4 through 9
        /// keep no counter or index, so the album number exists only inside each literal.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_6()
        {
            Log.Info($"Sending event cardHolderStates_3_1 card_to_album_6", null);
            // Game is evaluated when this line runs and is passed as the marshalling target. The
            // state-machine field, by contrast, is read later inside the lambda.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// For card_to_album_6, choosing between this method and the one above decides which
        /// marshaller call is used, and, with marshal false, whether the call is logged at all.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Logging sits inside the if, before the Marshal call. A failure inside the
                // marshalled lambda therefore happens after this line has already been written.
                Log.Info($"Sending event cardHolderStates_3_1 card_to_album_6", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")); });
            }
            else
            {
                // This direct call sends the same event string as the marshalled branch. Only the
                // route to SendEvent changes, not the event.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_album_7 to the 3_1 machine through MarshalAsync. Calling it twice queues
        /// two separate lambdas, each with its own ParamEvent; nothing in this method merges or
        /// drops repeated requests.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_7()
        {
            Log.Info($"Sending event cardHolderStates_3_1 card_to_album_7", null);
            // The lambda's only side effect is the SendEvent call. It returns nothing to the
            // marshaller and touches no other field.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// The bool parameter only chooses the path and is never passed on. The 3_1 machine
        /// receives the identical card_to_album_7 event either way.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_3_1 card_to_album_7", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")); });
            }
            else
            {
                // Here _cardHolderStates_3_1 is read at once, in the caller's frame, rather than
                // later inside a lambda.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_album_8 to the 3_1 machine. The event payload is always a string, because
        /// ParamEvent is closed over string in every method of this class.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_8()
        {
            Log.Info($"Sending event cardHolderStates_3_1 card_to_album_8", null);
            // The log text uses a space between the machine name and the event, while the method
            // name uses an underscore. Searching the logs for the method name will therefore not
            // find these lines.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same path selection as the other _Sync methods, here for card_to_album_8. With the
        /// default argument, it behaves as the paired method above except for calling Marshal
        /// instead of MarshalAsync.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_3_1 card_to_album_8", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")); });
            }
            else
            {
                // The non-marshalled path does not check that the field or its StateMachine is
                // set, so it assumes both are assigned before the call.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_9 is the highest album event sent to the 3_1 machine in this file. The 4_1
        /// machine has a wider range further down.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_9()
        {
            Log.Info($"Sending event cardHolderStates_3_1 card_to_album_9", null);
            // Each call creates a fresh closure and a fresh event object, so rapid repeated calls
            // allocate once per call.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// The default true keeps the marshalled route. Passing false for card_to_album_9 trades
        /// the Game hand-off and the log line for an immediate call.
        /// </summary>
        public void cardHolderStates_3_1_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_3_1 card_to_album_9", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")); });
            }
            else
            {
                // No value is returned from SendEvent here or in any branch, so whether the event
                // matched a transition is not visible to this code.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_duplicate to the 3_1 machine. Unlike the album events, this literal
        /// carries no number, and the same literal is also sent to the 4_1 machine further down.
        /// </summary>
        public void cardHolderStates_3_1_card_to_duplicate()
        {
            Log.Info($"Sending event cardHolderStates_3_1 card_to_duplicate", null);
            // The literal card_to_duplicate is checked by nothing at compile time. It only has an
            // effect if the 3_1 machine defines an event under exactly this name.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Mirrors the card_to_duplicate method above, with the marshal flag choosing between
        /// Marshal and a direct send.
        /// </summary>
        public void cardHolderStates_3_1_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_3_1 card_to_duplicate", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")); });
            }
            else
            {
                // Direct send of card_to_duplicate. Callers passing false skip both the log and
                // Game, so they must already be on a thread where touching this machine is
                // acceptable to them.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_idle to the 3_1 machine. Like every method here, it does not check the
        /// machine's current state first; whether the event applies is left to SendEvent.
        /// </summary>
        public void cardHolderStates_3_1_card_idle()
        {
            Log.Info($"Sending event cardHolderStates_3_1 card_idle", null);
            // The closure holds no parameters, so the only values it depends on are the field it
            // reads and the literal it builds.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_idle")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync variant for card_idle on 3_1. This is the last 3_1 method in the file; the methods
        /// after it target other machines.
        /// </summary>
        public void cardHolderStates_3_1_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_3_1 card_idle", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_idle")); });
            }
            else
            {
                // Direct card_idle send on the 3_1 machine, with no log written.
                _cardHolderStates_3_1.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// From here on, methods target _cardHolderStates_4_1. An event name that also appears in
        /// the 3_1 block, such as card_to_album_4, reaches a different machine here, because the
        /// field, not the string, selects the target.
        /// </summary>
        public void cardHolderStates_4_1_scratch()
        {
            Log.Info($"Sending event cardHolderStates_4_1 scratch", null);
            // scratch is sent as a plain string event like the album events. Any distinct
            // behaviour comes from the 4_1 machine's own handling, not from this call.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("scratch")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Paired _Sync method for scratch on 4_1. The same two-path structure applies, and the
        /// event literal is repeated in both branches.
        /// </summary>
        public void cardHolderStates_4_1_scratch_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 scratch", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("scratch")); });
            }
            else
            {
                // Direct scratch send to the 4_1 machine. A null _cardHolderStates_4_1 throws
                // here, in the caller.
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The 4_1 album methods are declared in the order 12, 13, 10, 11, 16, 14, 15, 17, then 0
        /// through 9. Declaration order has no effect, since each method stands alone.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_12()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_12", null);
            // The log prefix names cardHolderStates_4_1, so log lines tell the two machines apart
            // even when the event string is shared.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_12 on 4_1. With marshal true, the log line is written first and Marshal is
        /// called second; reversing them would change only what the log shows if Marshal throws.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_12", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_album_13 to 4_1. Its literal must stay identical across this method and
        /// its _Sync partner, or the two entry points will drive different transitions.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_13()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_13", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same structure for card_to_album_13. The flag defaults to true, so only explicit false
        /// callers bypass Marshal.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_13", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_10 on 4_1 appears after 12 and 13 in this file. The numbering in names and
        /// literals is what callers rely on, not the position.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_10()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_10", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_10. The direct branch below is the only path in this method
        /// that runs without Game.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_10", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_album_11 to 4_1 through MarshalAsync, following the same log-then-hand-off
        /// order as its siblings.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_11()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_11", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_11 with a selectable path. Passing true gives the same event via Marshal,
        /// with the log line written first.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_11", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends card_to_album_16, the event declared between 11 and 14. No bounds check applies,
        /// because the number is fixed in the literal rather than computed.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_16()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_16", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_16 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_16", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_14 via MarshalAsync on the 4_1 machine.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_14()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_14", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_14 with the marshal flag. With false, the direct call below is taken and
        /// no log is written.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_14", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_15 on 4_1. It keeps the same log-then-MarshalAsync order as the rest of
        /// the block.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_15()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_15", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_15.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_15", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends scratch_to_card to the 4_1 machine. Despite sharing a prefix with scratch, it is a
        /// separate literal, and the two events are independent at this level.
        /// </summary>
        public void cardHolderStates_4_1_scratch_to_card()
        {
            Log.Info($"Sending event cardHolderStates_4_1 scratch_to_card", null);
            // The literal here is scratch_to_card, not scratch. Mixing up the two methods sends a
            // different event to the same machine.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// scratch_to_card with the marshal flag. The direct branch again assumes the 4_1 field is
        /// assigned.
        /// </summary>
        public void cardHolderStates_4_1_scratch_to_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 scratch_to_card", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_17 is the highest album number sent to any machine in this file.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_17()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_17", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_17 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_17_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_17", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_0 begins the low-numbered run 0 to 9 for the 4_1 machine. The 3_1 machine
        /// receives only 4 to 9 in this file.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_0()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_0", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_0. Zero is just part of the literal, and no arithmetic
        /// depends on it.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_0", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_1 via MarshalAsync on the 4_1 machine.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_1()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_1", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_1", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_2 on the 4_1 machine.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_2()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_2", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_2.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_2", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_3 on the 4_1 machine.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_3()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_3", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_3.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_3", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same event string as the 3_1 method at the top of the file, card_to_album_4, but
        /// delivered to _cardHolderStates_4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_4()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_4", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form of card_to_album_4 for 4_1. Swapping the field name here would silently
        /// retarget the event to the other machine.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_4", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_5 for the 4_1 machine; like 4 above, it is also sent to 3_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_5()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_5", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_5 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_5", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_6 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_6()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_6", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_6 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_6", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_7 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_7()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_7", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_7 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_7", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_8 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_8()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_8", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_8 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_8", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_album_9 on 4_1, the last of the shared 4 to 9 range.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_9()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_album_9", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form for card_to_album_9 on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_album_9", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_to_duplicate for the 4_1 machine, matching the 3_1 method of the same event.
        /// </summary>
        public void cardHolderStates_4_1_card_to_duplicate()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_to_duplicate", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form of card_to_duplicate on 4_1.
        /// </summary>
        public void cardHolderStates_4_1_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_to_duplicate", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// card_idle on the 4_1 machine. As with 3_1, nothing here checks the machine's state
        /// before sending.
        /// </summary>
        public void cardHolderStates_4_1_card_idle()
        {
            Log.Info($"Sending event cardHolderStates_4_1 card_idle", null);
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_idle")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form of card_idle on 4_1, the last 4_1 method in this file.
        /// </summary>
        public void cardHolderStates_4_1_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_4_1 card_idle", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_idle")); });
            }
            else
            {
                _cardHolderStates_4_1.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The 5_1 machine receives only the scratch event in this file, through this method and
        /// its _Sync partner.
        /// </summary>
        public void cardHolderStates_5_1_scratch()
        {
            Log.Info($"Sending event cardHolderStates_5_1 scratch", null);
            // Reads _cardHolderStates_5_1 inside the lambda, so that field must be assigned by the
            // time the marshalled call runs.
            ContextMarshaller.MarshalAsync(Game, () => { _cardHolderStates_5_1.StateMachine.SendEvent(new ParamEvent<string>("scratch")); });
        }

        #endregion

        #region Methods

        /// <summary>
        /// _Sync form of scratch on 5_1, with the same two-path choice as every other _Sync method.
        /// </summary>
        public void cardHolderStates_5_1_scratch_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event cardHolderStates_5_1 scratch", null);
                ContextMarshaller.Marshal(Game, () => { _cardHolderStates_5_1.StateMachine.SendEvent(new ParamEvent<string>("scratch")); });
            }
            else
            {
                // Direct scratch send to the 5_1 machine, with no log and no hand-off through
                // Game.
                _cardHolderStates_5_1.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
            }
        }

        #endregion
    }
}
