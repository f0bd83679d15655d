/*
 * Routes named string events to three card-holder state machines: _cardHolderStates_3_2,
 * _cardHolderStates_4_2 and _cardHolderStates_5_2, each reached through its StateMachine property.
 * Most events come as a pair of methods. A parameterless one logs and hands the send to
 * ContextMarshaller.MarshalAsync against Game. A _Sync one takes a marshal flag, true by default,
 * that chooses between logging plus ContextMarshaller.Marshal and a direct, unlogged SendEvent in
 * the caller's context. Every method builds a new ParamEvent<string> whose payload is a hard-coded
 * event name, so the compiler cannot check that the name matches anything the state machine
 * handles. The holder fields, Game and Log are shared with the rest of the partial class, and the
 * targeted holder must be non-null when the send actually runs.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common;

using Solrivex.BaseViews;

using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Node
    {
        // Sync functions
        public void cardHolderStates_3_2_card_to_album_9_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a plain call such as
            // cardHolderStates_3_2_card_to_album_9_Sync() takes this branch. Only an explicit
            // false reaches the else branch below.
            if (marshal)
            {
                // The log text repeats the holder and event names as separate literals. Changing
                // the event string in the SendEvent call without editing this message leaves the
                // log naming a different event than the one sent.
                Log.Info("Sending event cardHolderStates_3_2 card_to_album_9", null);

                // The lambda captures this, not the current holder, so _cardHolderStates_3_2 is
                // read when ContextMarshaller runs the delegate. If the field is reassigned or set
                // to null in between, that later value receives the event or throws.
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
            }
            else
            {
                // This is the unmarshalled path: there is no log line and no ContextMarshaller
                // call, so SendEvent runs inside this method on the caller's own thread. A null
                // holder throws NullReferenceException straight back to the caller here.
                _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
            }
        }

        /// <summary>
        /// Nothing MarshalAsync might return is kept or awaited, so this method gives its caller no
        /// way to wait for or observe the state machine handling card_to_duplicate.
        /// </summary>
        public void cardHolderStates_3_2_card_to_duplicate()
        {
            // The log is written before MarshalAsync is called, so it records that the send was
            // requested, not that the state machine accepted or acted on it.
            Log.Info("Sending event cardHolderStates_3_2 card_to_duplicate", null);

            // The ParamEvent<string> is constructed inside the lambda each time it runs, so
            // repeated calls never share one event instance between sends.
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
        }

        /// <summary>
        /// This sends the same event string as the parameterless card_to_duplicate method above.
        /// The two differ only in using Marshal instead of MarshalAsync and in offering the option
        /// to skip marshalling altogether.
        /// </summary>
        public void cardHolderStates_3_2_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_3_2 card_to_duplicate", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
            }
            else
            {
                // With marshal set to false, nothing here checks which thread or context the
                // caller is in; the send happens wherever this method was called from.
                _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
            }
        }

        /// <summary>
        /// This card_idle goes only to _cardHolderStates_3_2. The same string is sent to
        /// _cardHolderStates_4_2 by separate methods further down, and each holder's state machine
        /// receives its own copy independently.
        /// </summary>
        public void cardHolderStates_3_2_card_idle()
        {
            Log.Info("Sending event cardHolderStates_3_2 card_idle", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
        }

        public void cardHolderStates_3_2_card_idle_Sync(bool marshal = true)
        {
            // Worked case: cardHolderStates_3_2_card_idle_Sync() logs "Sending event
            // cardHolderStates_3_2 card_idle" and marshals the send.
            // cardHolderStates_3_2_card_idle_Sync(false) sends the same event with no log entry.
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_3_2 card_idle", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
            }
            else
            {
                _cardHolderStates_3_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
            }
        }

        /// <summary>
        /// The methods from here to card_idle target _cardHolderStates_4_2. Event names repeat
        /// those of the other holders, but each method sends only to the single holder written into
        /// its own body.
        /// </summary>
        public void cardHolderStates_4_2_scratch()
        {
            Log.Info("Sending event cardHolderStates_4_2 scratch", null);

            // Game is read when MarshalAsync is called, while the holder field is read later
            // inside the lambda, so the two values are not taken at the same moment.
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
        }

        public void cardHolderStates_4_2_scratch_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 scratch", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
            }
            else
            {
                // Because this branch skips logging, a trace built from the log shows the
                // marshalled and async sends of scratch but never the direct ones.
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
            }
        }

        /// <summary>
        /// The card_to_album_N events for this holder cover N from 0 to 17 in this file, each with
        /// an async and a _Sync method. N exists only inside the literal strings and is never
        /// computed.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_12()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_12", null);

            // Adding another card_to_album_N means writing a new pair of methods, with the number
            // typed into the method name, the log text and the event string, because nothing here
            // builds the name from N.
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
        }

        public void cardHolderStates_4_2_card_to_album_12_Sync(bool marshal = true)
        {
            // Worked case: cardHolderStates_4_2_card_to_album_12_Sync(false) skips this branch and
            // calls _cardHolderStates_4_2.StateMachine.SendEvent with "card_to_album_12" directly,
            // writing no log.
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_12", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_13()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_13", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
        }

        public void cardHolderStates_4_2_card_to_album_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_13", null);

                // Marshal receives a delegate rather than a built event, so the ParamEvent is
                // created only if and when ContextMarshaller invokes the delegate.
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// The methods are not ordered by N (12, 13, 10, 11, 16, 14, 15, 17, then 0 to 9), so
        /// locating a given album number means searching by name rather than by position.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_10()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_10", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
        }

        public void cardHolderStates_4_2_card_to_album_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_10", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_11()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_11", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
        }

        public void cardHolderStates_4_2_card_to_album_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_11", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
            }
            else
            {
                // Like every else branch in this file, this line needs _cardHolderStates_4_2 and
                // its StateMachine to be non-null at the moment of the call. There is no guard, so
                // a null throws to the caller.
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_16()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_16", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
        }

        public void cardHolderStates_4_2_card_to_album_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_16", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
            }
        }

        /// <summary>
        /// Any exception from SendEvent in this async form is raised wherever ContextMarshaller
        /// runs the delegate, not inside this method.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_14()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_14", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
        }

        public void cardHolderStates_4_2_card_to_album_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_14", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_14"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_15()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_15", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
        }

        public void cardHolderStates_4_2_card_to_album_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_15", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_15"));
            }
        }

        /// <summary>
        /// scratch_to_card is a separate string from scratch. This file imposes no order between
        /// sending them, and either one is forwarded exactly as called.
        /// </summary>
        public void cardHolderStates_4_2_scratch_to_card()
        {
            Log.Info("Sending event cardHolderStates_4_2 scratch_to_card", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
        }

        public void cardHolderStates_4_2_scratch_to_card_Sync(bool marshal = true)
        {
            // As in every _Sync method here, logging sits inside the marshal branch, so the flag
            // controls both the calling path and whether a log line appears.
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 scratch_to_card", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("scratch_to_card"));
            }
        }

        /// <summary>
        /// card_to_album_17 is the highest N sent to _cardHolderStates_4_2 in this file.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_17()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_17", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
        }

        public void cardHolderStates_4_2_card_to_album_17_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_17", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_17"));
            }
        }

        /// <summary>
        /// The event string for N = 0 is "card_to_album_0" with no padding, so "card_to_album_1"
        /// and "card_to_album_10" differ only by one character. A mistyped digit still compiles and
        /// sends a different event.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_0()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_0", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
        }

        public void cardHolderStates_4_2_card_to_album_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_0", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0")));
            }
            else
            {
                // This sends card_to_album_0 directly and synchronously, bypassing
                // ContextMarshaller and the log.
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_0"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_1()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_1", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
        }

        public void cardHolderStates_4_2_card_to_album_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_1", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_1"));
            }
        }

        /// <summary>
        /// Each card_to_album_N method from 0 to 9 differs from its neighbours only in the digit,
        /// which must match across the method name, the log message and the event string.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_2()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_2", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
        }

        public void cardHolderStates_4_2_card_to_album_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_2", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_2"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_3()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_3", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
        }

        public void cardHolderStates_4_2_card_to_album_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_3", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_3"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_4()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_4", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
        }

        public void cardHolderStates_4_2_card_to_album_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_4", null);

                // The lambda takes no parameters and closes over nothing but this, so the event
                // name is fixed at compile time, and only the holder field's value can vary
                // between calls.
                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_4"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_5()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_5", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
        }

        public void cardHolderStates_4_2_card_to_album_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_5", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_5"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_6()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_6", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
        }

        public void cardHolderStates_4_2_card_to_album_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_6", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_6"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_7()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_7", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
        }

        public void cardHolderStates_4_2_card_to_album_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_7", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_7"));
            }
        }

        /// <summary>
        /// The async sends carry no ordering or completion guarantee visible here, so calling two
        /// of these methods back to back does not by itself show which event the state machine
        /// handles first.
        /// </summary>
        public void cardHolderStates_4_2_card_to_album_8()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_8", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
        }

        public void cardHolderStates_4_2_card_to_album_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_8", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_8"));
            }
        }

        public void cardHolderStates_4_2_card_to_album_9()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_album_9", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
        }

        public void cardHolderStates_4_2_card_to_album_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_album_9", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_9"));
            }
        }

        /// <summary>
        /// card_to_duplicate goes to both _cardHolderStates_3_2 and this holder under the same
        /// string. Callers choose the target only by choosing the method.
        /// </summary>
        public void cardHolderStates_4_2_card_to_duplicate()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_to_duplicate", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
        }

        public void cardHolderStates_4_2_card_to_duplicate_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_to_duplicate", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_duplicate"));
            }
        }

        public void cardHolderStates_4_2_card_idle()
        {
            Log.Info("Sending event cardHolderStates_4_2 card_idle", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
        }

        /// <summary>
        /// Calling this with no argument is equivalent to passing true: the send is logged and goes
        /// through ContextMarshaller.Marshal.
        /// </summary>
        public void cardHolderStates_4_2_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_4_2 card_idle", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle")));
            }
            else
            {
                _cardHolderStates_4_2.StateMachine.SendEvent(new ParamEvent<string>("card_idle"));
            }
        }

        /// <summary>
        /// Methods for _cardHolderStates_5_2 start here, covering scratch and card_to_album_N for N
        /// of 10, 11, 12, 13 and 16. A string sent here and the same string sent to 4_2 reach two
        /// separate state machines.
        /// </summary>
        public void cardHolderStates_5_2_scratch()
        {
            Log.Info("Sending event cardHolderStates_5_2 scratch", null);

            // This differs from cardHolderStates_4_2_scratch only in the field read inside the
            // lambda, so copying a 4_2 method to make a 5_2 one requires changing the field, the
            // method name and the log text together.
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
        }

        public void cardHolderStates_5_2_scratch_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_2 scratch", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("scratch")));
            }
            else
            {
                // This is the direct path for scratch on _cardHolderStates_5_2: no log and no
                // marshalling, with a null holder throwing here.
                _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("scratch"));
            }
        }

        public void cardHolderStates_5_2_card_to_album_12()
        {
            Log.Info("Sending event cardHolderStates_5_2 card_to_album_12", null);

            // The events on this holder use the same names as on _cardHolderStates_4_2, so a log
            // line is the only place where the holder part of the text tells the two sends apart.
            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
        }

        public void cardHolderStates_5_2_card_to_album_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_2 card_to_album_12", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12")));
            }
            else
            {
                _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_12"));
            }
        }

        public void cardHolderStates_5_2_card_to_album_13()
        {
            Log.Info("Sending event cardHolderStates_5_2 card_to_album_13", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
        }

        public void cardHolderStates_5_2_card_to_album_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_2 card_to_album_13", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13")));
            }
            else
            {
                _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_13"));
            }
        }

        /// <summary>
        /// The async form leaves the time of delivery to ContextMarshaller, so the caller cannot
        /// rely on the state machine having received card_to_album_10 when this method returns.
        /// </summary>
        public void cardHolderStates_5_2_card_to_album_10()
        {
            Log.Info("Sending event cardHolderStates_5_2 card_to_album_10", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
        }

        public void cardHolderStates_5_2_card_to_album_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_2 card_to_album_10", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10")));
            }
            else
            {
                _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_10"));
            }
        }

        public void cardHolderStates_5_2_card_to_album_11()
        {
            Log.Info("Sending event cardHolderStates_5_2 card_to_album_11", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
        }

        /// <summary>
        /// With marshal true, the log is written before Marshal is called, so the entry appears
        /// even if the marshalled send later throws.
        /// </summary>
        public void cardHolderStates_5_2_card_to_album_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_2 card_to_album_11", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11")));
            }
            else
            {
                _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_11"));
            }
        }

        /// <summary>
        /// card_to_album_16 is the highest N sent to _cardHolderStates_5_2 in this file. Like every
        /// event here, it is a fixed literal that nothing validates before sending.
        /// </summary>
        public void cardHolderStates_5_2_card_to_album_16()
        {
            Log.Info("Sending event cardHolderStates_5_2 card_to_album_16", null);

            ContextMarshaller.MarshalAsync(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
        }

        public void cardHolderStates_5_2_card_to_album_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardHolderStates_5_2 card_to_album_16", null);

                ContextMarshaller.Marshal(Game, () => _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16")));
            }
            else
            {
                // This is the last direct send in the file. It follows the same rule as the
                // others: it runs immediately in the caller's context, writes nothing to the log,
                // and relies on _cardHolderStates_5_2 being set.
                _cardHolderStates_5_2.StateMachine.SendEvent(new ParamEvent<string>("card_to_album_16"));
            }
        }

    }
}
