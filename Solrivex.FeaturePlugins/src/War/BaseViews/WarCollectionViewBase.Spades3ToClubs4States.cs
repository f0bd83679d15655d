/*
 * Exposes one public method per card field and event name, each pushing a string-named event into
 * that card's state machine. The card fields are _spades_4, _spades_3, _spades_2, _clubs_A,
 * _clubs_3 and _clubs_4. Methods without a suffix log, then hand a lambda to
 * ContextMarshaller.MarshalAsync with Game as the target. Methods ending in _Sync take a marshal
 * flag, true by default, that chooses between logging plus ContextMarshaller.Marshal and a direct,
 * unlogged SendEvent on the calling thread. No method keeps state of its own; every call builds a
 * fresh ParamEvent<string> whose only content is the event name.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Node
    {
        /// <summary>
        /// Sends card_locked to _spades_4. Called with no argument it takes the marshalled branch,
        /// because marshal defaults to true, so Spades_4_card_locked_Sync() and
        /// Spades_4_card_locked_Sync(true) behave identically.
        /// </summary>
        public void Spades_4_card_locked_Sync(bool marshal = true)
        {
            // The flag switches routing and logging together: there is no way to marshal without
            // writing the log line, or to log without marshalling.
            if (marshal)
            {
                // The log text is the method name with a space between card and event. Replacing
                // that space with an underscore turns "Spades_4 card_locked" back into the method
                // name, which helps trace a log line to its sender.
                Log.Info("Sending event Spades_4 card_locked");
                // The lambda captures this, not the card object, so _spades_4 is read only when
                // ContextMarshaller runs it. If the field is reassigned in between, the new card
                // receives the event, and a null field fails only at that point.
                ContextMarshaller.Marshal(Game, () => _spades_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                // On the unmarshalled path SendEvent runs on whatever thread called this method
                // and writes no log entry. A null _spades_4 throws NullReferenceException straight
                // back to the caller.
                _spades_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }


        /// <summary>
        /// Fire-and-forget form of glow_show for _spades_3. Unlike the _Sync variants it has no
        /// flag, so it always logs and always goes through MarshalAsync.
        /// </summary>
        public void Spades_3_glow_show()
        {
            Log.Info("Sending event Spades_3 glow_show");
            // Whatever MarshalAsync returns is dropped and the method is void. A caller therefore
            // has no handle from here to learn when, or whether, the event reached
            // _spades_3.StateMachine.
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }


        /// <summary>
        /// Sends the same event as Spades_3_glow_show, but through the flag-driven pattern, so the
        /// caller can choose direct delivery.
        /// </summary>
        public void Spades_3_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log entry is written before the marshal call, so it appears even if the
                // marshalled lambda later throws.
                Log.Info("Sending event Spades_3 glow_show");
                // Uses Marshal rather than MarshalAsync. In this code, the only visible difference
                // between this branch and the plain method is which ContextMarshaller method
                // receives the same Game and lambda pair.
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // Spades_3_glow_show_Sync(false) performs exactly this one call and nothing else.
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }


        /// <summary>
        /// glow_empty is a separate string from glow_show. This method neither sends glow_show
        /// first nor checks the card's current state, so any ordering between the two is left to
        /// the caller.
        /// </summary>
        public void Spades_3_glow_empty()
        {
            Log.Info("Sending event Spades_3 glow_empty");
            // A new ParamEvent<string> is created inside the lambda each time it runs, so no event
            // object is shared between calls or between cards.
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }


        /// <summary>
        /// Default marshal=true gives the logged, marshalled route; pass false only where the
        /// direct SendEvent on the current thread is wanted.
        /// </summary>
        public void Spades_3_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_3 glow_empty");
                // The lambda here is the same expression as in Spades_3_glow_empty, so both
                // deliver an identical event and differ only in the ContextMarshaller method used.
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                // No log line is written on this branch, so a glow_empty sent this way leaves no
                // "Sending event" trace.
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }


        /// <summary>
        /// gift_show and gift_empty pair up the same way as glow_show and glow_empty. Each is a
        /// standalone event with no guard in this code.
        /// </summary>
        public void Spades_3_gift_show()
        {
            Log.Info("Sending event Spades_3 gift_show");
            // The string literal is the entire payload. A typo here produces a different event
            // name instead of a compile error, so the literal and the log text must be edited
            // together.
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }


        /// <summary>
        /// Flag-driven counterpart of Spades_3_gift_show. The log call sits inside the true branch,
        /// so logging is tied to marshalling.
        /// </summary>
        public void Spades_3_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_3 gift_show");
                // The lambda reads _spades_3 when it executes, not when this method is called.
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                // Direct delivery: exceptions from SendEvent surface immediately in the caller's
                // stack.
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }


        /// <summary>
        /// Queues gift_empty for _spades_3 through MarshalAsync. It returns without waiting on
        /// anything shown here.
        /// </summary>
        public void Spades_3_gift_empty()
        {
            Log.Info("Sending event Spades_3 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }


        /// <summary>
        /// gift_empty through the flag pattern. With marshal=false it reduces to the bare SendEvent
        /// call below.
        /// </summary>
        public void Spades_3_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_3 gift_empty");
                // The log entry "Sending event Spades_3 gift_empty" is written just before this
                // call.
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }


        /// <summary>
        /// card_unlocked_anim and card_unlocked are distinct strings. Sending one does not send the
        /// other, so a caller wanting both must call both methods in the order it needs.
        /// </summary>
        public void Spades_3_card_unlocked_anim()
        {
            Log.Info("Sending event Spades_3 card_unlocked_anim");
            // The method logs first, then schedules the lambda. With Game as the first argument,
            // every plain method here targets the same marshalling context.
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }


        /// <summary>
        /// Flag-driven card_unlocked_anim for _spades_3. No other parameter exists, so the event
        /// always carries just its name.
        /// </summary>
        public void Spades_3_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_3 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                // The unmarshalled branch repeats the lambda's body inline. Both bodies must stay
                // in step if the event name changes.
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }


        /// <summary>
        /// Plain card_unlocked for _spades_3, always logged and always routed through MarshalAsync.
        /// </summary>
        public void Spades_3_card_unlocked()
        {
            Log.Info("Sending event Spades_3 card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }


        /// <summary>
        /// card_unlocked through the flag pattern. The default of true keeps callers that pass
        /// nothing on the marshalled path.
        /// </summary>
        public void Spades_3_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_3 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                // With marshal=false the method has no side effect other than this SendEvent.
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }


        /// <summary>
        /// card_locked for _spades_3. Like the unlock methods, it does not consult or change any
        /// field of this class.
        /// </summary>
        public void Spades_3_card_locked()
        {
            Log.Info("Sending event Spades_3 card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }


        /// <summary>
        /// Same three-way choice as the other _Sync methods: a log plus Marshal, or a silent direct
        /// send.
        /// </summary>
        public void Spades_3_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_3 card_locked");
                ContextMarshaller.Marshal(Game, () => _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                // A null _spades_3 throws here synchronously, whereas on the marshalled paths the
                // failure moves into the lambda.
                _spades_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }


        /// <summary>
        /// The _spades_2 methods differ from the _spades_3 block only in the field read inside the
        /// lambda and the card label in the log text.
        /// </summary>
        public void Spades_2_glow_show()
        {
            Log.Info("Sending event Spades_2 glow_show");
            // The log line reads "Sending event Spades_2 glow_show", matching the method name with
            // its last underscore before the event replaced by a space.
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }


        /// <summary>
        /// Flag-driven glow_show for _spades_2. Calling it twice sends two separate events, since
        /// nothing here filters duplicates.
        /// </summary>
        public void Spades_2_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 glow_show");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // Direct send to _spades_2 on the calling thread, with no log.
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }


        /// <summary>
        /// glow_empty for _spades_2, always through MarshalAsync.
        /// </summary>
        public void Spades_2_glow_empty()
        {
            Log.Info("Sending event Spades_2 glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }


        /// <summary>
        /// With marshal=true this logs, then passes the lambda to Marshal. With false, only the
        /// line in the else branch runs.
        /// </summary>
        public void Spades_2_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 glow_empty");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }


        /// <summary>
        /// gift_show for _spades_2. As with the other plain methods, the return value of
        /// MarshalAsync is not kept.
        /// </summary>
        public void Spades_2_gift_show()
        {
            Log.Info("Sending event Spades_2 gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }


        /// <summary>
        /// Flag-driven gift_show for _spades_2.
        /// </summary>
        public void Spades_2_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 gift_show");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }


        /// <summary>
        /// gift_empty for _spades_2, queued through MarshalAsync after logging.
        /// </summary>
        public void Spades_2_gift_empty()
        {
            Log.Info("Sending event Spades_2 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }


        /// <summary>
        /// gift_empty through the flag pattern for _spades_2. The else branch is the only path that
        /// avoids ContextMarshaller.
        /// </summary>
        public void Spades_2_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 gift_empty");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }


        /// <summary>
        /// card_unlocked_anim for _spades_2. It is independent of card_unlocked, which has its own
        /// method below.
        /// </summary>
        public void Spades_2_card_unlocked_anim()
        {
            Log.Info("Sending event Spades_2 card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }


        /// <summary>
        /// Flag-driven card_unlocked_anim for _spades_2.
        /// </summary>
        public void Spades_2_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }


        /// <summary>
        /// card_unlocked for _spades_2 via MarshalAsync.
        /// </summary>
        public void Spades_2_card_unlocked()
        {
            Log.Info("Sending event Spades_2 card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }


        /// <summary>
        /// Flag-driven card_unlocked for _spades_2. The default value keeps existing no-argument
        /// calls marshalled.
        /// </summary>
        public void Spades_2_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }


        /// <summary>
        /// card_locked for _spades_2, always logged and queued.
        /// </summary>
        public void Spades_2_card_locked()
        {
            Log.Info("Sending event Spades_2 card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }


        /// <summary>
        /// Flag-driven card_locked for _spades_2.
        /// </summary>
        public void Spades_2_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Spades_2 card_locked");
                ContextMarshaller.Marshal(Game, () => _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                _spades_2.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }


        /// <summary>
        /// The card label keeps the letter A exactly as written in the field _clubs_A, so the log
        /// line reads "Sending event Clubs_A glow_show".
        /// </summary>
        public void Clubs_A_glow_show()
        {
            Log.Info("Sending event Clubs_A glow_show");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }


        /// <summary>
        /// Flag-driven glow_show for _clubs_A. Its structure matches every other _Sync method in
        /// this class.
        /// </summary>
        public void Clubs_A_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A glow_show");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }


        /// <summary>
        /// glow_empty for _clubs_A through MarshalAsync.
        /// </summary>
        public void Clubs_A_glow_empty()
        {
            Log.Info("Sending event Clubs_A glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }


        /// <summary>
        /// Flag-driven glow_empty for _clubs_A.
        /// </summary>
        public void Clubs_A_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A glow_empty");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }


        /// <summary>
        /// gift_show for _clubs_A, logged and queued.
        /// </summary>
        public void Clubs_A_gift_show()
        {
            Log.Info("Sending event Clubs_A gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }


        /// <summary>
        /// Flag-driven gift_show for _clubs_A.
        /// </summary>
        public void Clubs_A_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A gift_show");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }


        /// <summary>
        /// gift_empty for _clubs_A via MarshalAsync.
        /// </summary>
        public void Clubs_A_gift_empty()
        {
            Log.Info("Sending event Clubs_A gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }


        /// <summary>
        /// Flag-driven gift_empty for _clubs_A.
        /// </summary>
        public void Clubs_A_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A gift_empty");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }


        /// <summary>
        /// card_unlocked_anim for _clubs_A. The log text and the event literal must change together
        /// when renamed.
        /// </summary>
        public void Clubs_A_card_unlocked_anim()
        {
            Log.Info("Sending event Clubs_A card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }


        /// <summary>
        /// Flag-driven card_unlocked_anim for _clubs_A.
        /// </summary>
        public void Clubs_A_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }


        /// <summary>
        /// card_unlocked for _clubs_A via MarshalAsync.
        /// </summary>
        public void Clubs_A_card_unlocked()
        {
            Log.Info("Sending event Clubs_A card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }


        /// <summary>
        /// Flag-driven card_unlocked for _clubs_A.
        /// </summary>
        public void Clubs_A_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A card_unlocked");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }


        /// <summary>
        /// card_locked for _clubs_A, logged and queued.
        /// </summary>
        public void Clubs_A_card_locked()
        {
            Log.Info("Sending event Clubs_A card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }


        /// <summary>
        /// Flag-driven card_locked for _clubs_A.
        /// </summary>
        public void Clubs_A_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_A card_locked");
                ContextMarshaller.Marshal(Game, () => _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                _clubs_A.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }


        /// <summary>
        /// The _clubs_3 methods follow the same seven events as _spades_3, with only the field and
        /// the log label changed.
        /// </summary>
        public void Clubs_3_glow_show()
        {
            Log.Info("Sending event Clubs_3 glow_show");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }


        /// <summary>
        /// Flag-driven glow_show for _clubs_3.
        /// </summary>
        public void Clubs_3_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 glow_show");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }


        /// <summary>
        /// glow_empty for _clubs_3 via MarshalAsync.
        /// </summary>
        public void Clubs_3_glow_empty()
        {
            Log.Info("Sending event Clubs_3 glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }


        /// <summary>
        /// Flag-driven glow_empty for _clubs_3.
        /// </summary>
        public void Clubs_3_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 glow_empty");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }


        /// <summary>
        /// gift_show for _clubs_3, logged and queued.
        /// </summary>
        public void Clubs_3_gift_show()
        {
            Log.Info("Sending event Clubs_3 gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }


        /// <summary>
        /// Flag-driven gift_show for _clubs_3.
        /// </summary>
        public void Clubs_3_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 gift_show");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }


        /// <summary>
        /// gift_empty for _clubs_3 via MarshalAsync.
        /// </summary>
        public void Clubs_3_gift_empty()
        {
            Log.Info("Sending event Clubs_3 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }


        /// <summary>
        /// Flag-driven gift_empty for _clubs_3.
        /// </summary>
        public void Clubs_3_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 gift_empty");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }


        /// <summary>
        /// card_unlocked_anim for _clubs_3.
        /// </summary>
        public void Clubs_3_card_unlocked_anim()
        {
            Log.Info("Sending event Clubs_3 card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }


        /// <summary>
        /// Flag-driven card_unlocked_anim for _clubs_3.
        /// </summary>
        public void Clubs_3_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }


        /// <summary>
        /// card_unlocked for _clubs_3 via MarshalAsync.
        /// </summary>
        public void Clubs_3_card_unlocked()
        {
            Log.Info("Sending event Clubs_3 card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }


        /// <summary>
        /// Flag-driven card_unlocked for _clubs_3.
        /// </summary>
        public void Clubs_3_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }


        /// <summary>
        /// card_locked for _clubs_3, logged and queued.
        /// </summary>
        public void Clubs_3_card_locked()
        {
            Log.Info("Sending event Clubs_3 card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }


        /// <summary>
        /// Flag-driven card_locked for _clubs_3.
        /// </summary>
        public void Clubs_3_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_3 card_locked");
                ContextMarshaller.Marshal(Game, () => _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                _clubs_3.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }


        /// <summary>
        /// The _clubs_4 methods repeat the pattern for the field _clubs_4, with the label Clubs_4
        /// in every log line.
        /// </summary>
        public void Clubs_4_glow_show()
        {
            Log.Info("Sending event Clubs_4 glow_show");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }


        /// <summary>
        /// Flag-driven glow_show for _clubs_4.
        /// </summary>
        public void Clubs_4_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_4 glow_show");
                ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }


        /// <summary>
        /// glow_empty for _clubs_4 via MarshalAsync.
        /// </summary>
        public void Clubs_4_glow_empty()
        {
            Log.Info("Sending event Clubs_4 glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }


        /// <summary>
        /// Flag-driven glow_empty for _clubs_4.
        /// </summary>
        public void Clubs_4_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_4 glow_empty");
                ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }


        /// <summary>
        /// gift_show for _clubs_4, logged and queued.
        /// </summary>
        public void Clubs_4_gift_show()
        {
            Log.Info("Sending event Clubs_4 gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }


        /// <summary>
        /// Flag-driven gift_show for _clubs_4.
        /// </summary>
        public void Clubs_4_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_4 gift_show");
                ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }


        /// <summary>
        /// gift_empty for _clubs_4 via MarshalAsync.
        /// </summary>
        public void Clubs_4_gift_empty()
        {
            Log.Info("Sending event Clubs_4 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }


        /// <summary>
        /// Flag-driven gift_empty for _clubs_4.
        /// </summary>
        public void Clubs_4_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_4 gift_empty");
                ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }


        /// <summary>
        /// card_unlocked_anim for _clubs_4.
        /// </summary>
        public void Clubs_4_card_unlocked_anim()
        {
            Log.Info("Sending event Clubs_4 card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }


        /// <summary>
        /// Flag-driven card_unlocked_anim for _clubs_4.
        /// </summary>
        public void Clubs_4_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_4 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }


        /// <summary>
        /// card_unlocked for _clubs_4 via MarshalAsync.
        /// </summary>
        public void Clubs_4_card_unlocked()
        {
            Log.Info("Sending event Clubs_4 card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }


        /// <summary>
        /// Flag-driven card_unlocked for _clubs_4.
        /// </summary>
        public void Clubs_4_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Clubs_4 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }


        /// <summary>
        /// card_locked for _clubs_4. Like every plain method here, it offers no unmarshalled path,
        /// so a caller needing direct delivery must use a _Sync form.
        /// </summary>
        public void Clubs_4_card_locked()
        {
            Log.Info("Sending event Clubs_4 card_locked");
            // The lambda reads _clubs_4 only when ContextMarshaller invokes it, so the card that
            // receives card_locked is whichever object the field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => _clubs_4.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }
    }
}
