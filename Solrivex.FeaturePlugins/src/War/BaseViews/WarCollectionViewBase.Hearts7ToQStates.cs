/*
 * Forwards fixed event names to the state machines of the card fields _hearts_6, _hearts_7,
 * _hearts_8, _hearts_9, _hearts_J and _hearts_Q, one public method per card and event. Each method
 * wraps the name in a new ParamEvent<string> and passes it to that card's StateMachine.SendEvent.
 * The plain form logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * form, by default, logs and hands it to ContextMarshaller.Marshal; with marshal set to false it
 * sends directly on the calling thread and writes no log. The methods keep no state of their own
 * beyond the card fields and Game, and none of them requires another to be called first.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Features;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Node
    {
        /// <summary>
        /// Fire-and-forget trigger. Whatever MarshalAsync returns is neither awaited nor kept, so
        /// the caller cannot learn here when the event reached the card's state machine or whether
        /// it threw.
        /// </summary>
        public void Hearts_6_card_unlocked()
        {
            // Log.Info runs on the caller's thread before any marshalling. The line therefore
            // records the request, not the moment the state machine handles it, and an exception
            // from logging would stop the send.
            Log.Info("Sending event Hearts_6 card_unlocked");
            // The lambda reads _hearts_6 when it executes, not when it is handed over, so a field
            // reassigned in between gets the event. A null field or StateMachine throws from
            // inside the marshalled call.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }

        /// <summary>
        /// Counterpart of the trigger above with a choice of path. C# compiles the default value
        /// true into each call site, so a changed default reaches existing callers only once they
        /// are recompiled.
        /// </summary>
        public void Hearts_6_card_unlocked_Sync(bool marshal = true)
        {
            // The flag changes logging as well as threading. Only the true branch writes a log
            // line.
            if (marshal)
            {
                // This message is identical to the one in the fire-and-forget form, so the log
                // does not show which of the two forms sent the event.
                Log.Info("Sending event Hearts_6 card_unlocked");
                // Marshal is used here instead of MarshalAsync. Its return value is ignored, so
                // the method stays void on both paths.
                ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                // Direct path with no ContextMarshaller and no log. A null _hearts_6 or
                // StateMachine throws straight to the caller.
                _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }

        /// <summary>
        /// Sends the opposite event name to the same card. This code does not order two queued
        /// sends for one card against each other; that order is left to MarshalAsync.
        /// </summary>
        public void Hearts_6_card_locked()
        {
            Log.Info("Sending event Hearts_6 card_locked");
            // The ParamEvent is constructed inside the lambda, so each send gets its own instance
            // and none is shared between calls.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }

        /// <summary>
        /// Same shape as Hearts_6_card_unlocked_Sync, with only the event string and the log text
        /// changed.
        /// </summary>
        public void Hearts_6_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_6 card_locked");
                // Passes the same Game member as every other method in this file, so sends for all
                // cards go through one marshalling context.
                ContextMarshaller.Marshal(Game, () => _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                // Silent direct send. Calls made with marshal: false leave no log trace of
                // card_locked for Hearts_6.
                _hearts_6.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }

        /// <summary>
        /// Each method repeats three values that must agree: the card in the log text, the field in
        /// the lambda and the event string. Nothing checks that they match, so edit all three
        /// together when copying.
        /// </summary>
        public void Hearts_7_glow_show()
        {
            Log.Info("Sending event Hearts_7 glow_show");
            // The event string is the only thing that selects the event. A misspelling still
            // compiles, and what SendEvent does with an unknown name is decided outside this code.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }

        /// <summary>
        /// Example: Hearts_7_glow_show_Sync(false) logs nothing and calls
        /// _hearts_7.StateMachine.SendEvent with a ParamEvent carrying "glow_show" on the current
        /// thread. Hearts_7_glow_show_Sync() logs "Sending event Hearts_7 glow_show" and routes
        /// that same call through Marshal.
        /// </summary>
        public void Hearts_7_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 glow_show");
                // The lambda captures this, so the view stays reachable until Marshal has finished
                // with the delegate.
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // Any result SendEvent returns is discarded here as in every other method.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }

        /// <summary>
        /// The glow_empty name is sent as-is; this code treats it as unrelated to glow_show and
        /// enforces no pairing between them.
        /// </summary>
        public void Hearts_7_glow_empty()
        {
            Log.Info("Sending event Hearts_7 glow_empty");
            // The log line comes before the handoff, so a log entry is no proof that the event was
            // delivered.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }

        /// <summary>
        /// Keep the default true unless every caller is meant to switch to direct sends.
        /// </summary>
        public void Hearts_7_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 glow_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                // Runs on whatever thread called the method; no context switch happens on this
                // path.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }

        /// <summary>
        /// gift_show targets the same _hearts_7 machine as the glow events; only the string
        /// differs.
        /// </summary>
        public void Hearts_7_gift_show()
        {
            Log.Info("Sending event Hearts_7 gift_show");
            // MarshalAsync may return before the send; nothing here waits for it.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }

        /// <summary>
        /// Choose marshal: false only from code that may already call the card state machine
        /// directly, because this branch does no thread handling of its own.
        /// </summary>
        public void Hearts_7_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 gift_show");
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                // An exception from SendEvent propagates out of this method unchanged; nothing
                // here catches it.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }

        /// <summary>
        /// gift_empty is an independent event name; sending it without a prior gift_show is not
        /// prevented here.
        /// </summary>
        public void Hearts_7_gift_empty()
        {
            Log.Info("Sending event Hearts_7 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }

        /// <summary>
        /// Follows the same two-path rule: marshal true logs and goes through Marshal, false sends
        /// silently.
        /// </summary>
        public void Hearts_7_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 gift_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                // No logging on this path, so debugging direct gift_empty sends needs logging
                // elsewhere.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }

        /// <summary>
        /// card_unlocked_anim and card_unlocked are two distinct strings to this code. Whatever
        /// separates their effects lies in the state machine, not here.
        /// </summary>
        public void Hearts_7_card_unlocked_anim()
        {
            Log.Info("Sending event Hearts_7 card_unlocked_anim");
            // The lambda looks up _hearts_7.StateMachine at run time, so a StateMachine replaced
            // before the delegate runs receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }

        /// <summary>
        /// Mirrors the other _Sync methods; only the event name differs.
        /// </summary>
        public void Hearts_7_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                // This branch sends immediately, so a following call to any fire-and-forget method
                // can reach the machine later than this one.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }

        /// <summary>
        /// Sends card_unlocked to the _hearts_7 card; the same name goes to other cards through
        /// their own methods.
        /// </summary>
        public void Hearts_7_card_unlocked()
        {
            Log.Info("Sending event Hearts_7 card_unlocked");
            // A null _hearts_7 surfaces only when the marshalled lambda runs, not at the call.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }

        /// <summary>
        /// Callers can write marshal: false as a named argument to make the direct path obvious at
        /// the call site.
        /// </summary>
        public void Hearts_7_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                // Sends on the caller's thread with no log, matching every other false branch.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }

        /// <summary>
        /// card_locked for _hearts_7. No state is checked beforehand, so the event is sent whatever
        /// the card's current state.
        /// </summary>
        public void Hearts_7_card_locked()
        {
            Log.Info("Sending event Hearts_7 card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }

        /// <summary>
        /// Both branches send the same event; the flag changes only the route and the logging.
        /// </summary>
        public void Hearts_7_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_7 card_locked");
                ContextMarshaller.Marshal(Game, () => _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                // Direct send with no ContextMarshaller involved.
                _hearts_7.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }

        /// <summary>
        /// Hearts_8 methods have the same layout as the Hearts_7 set, pointing at _hearts_8
        /// instead.
        /// </summary>
        public void Hearts_8_glow_show()
        {
            Log.Info("Sending event Hearts_8 glow_show");
            // Each call allocates a new delegate and a new ParamEvent; nothing is cached between
            // calls.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }

        /// <summary>
        /// Same default-true marshalling as the other _Sync methods.
        /// </summary>
        public void Hearts_8_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 glow_show");
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // A null _hearts_8 throws here, on the caller's thread.
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }

        /// <summary>
        /// glow_empty for _hearts_8; as with the other cards, nothing here ties it to glow_show.
        /// </summary>
        public void Hearts_8_glow_empty()
        {
            Log.Info("Sending event Hearts_8 glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }

        public void Hearts_8_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 glow_empty");
                // Goes through Marshal, not MarshalAsync, when the flag is true.
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }

        /// <summary>
        /// gift_show for _hearts_8; the log text names the card and the event literally.
        /// </summary>
        public void Hearts_8_gift_show()
        {
            Log.Info("Sending event Hearts_8 gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }

        public void Hearts_8_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 gift_show");
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                // Silent direct send of gift_show.
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }

        /// <summary>
        /// gift_empty for _hearts_8, sent as a plain string event.
        /// </summary>
        public void Hearts_8_gift_empty()
        {
            Log.Info("Sending event Hearts_8 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }

        public void Hearts_8_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 gift_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                // An exception from SendEvent reaches the caller directly on this path.
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }

        /// <summary>
        /// The animated unlock event for _hearts_8; it is a separate string from card_unlocked.
        /// </summary>
        public void Hearts_8_card_unlocked_anim()
        {
            Log.Info("Sending event Hearts_8 card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }

        public void Hearts_8_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                // Direct path, no log.
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }

        /// <summary>
        /// card_unlocked for _hearts_8 through MarshalAsync; the result is not observed.
        /// </summary>
        public void Hearts_8_card_unlocked()
        {
            Log.Info("Sending event Hearts_8 card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }

        public void Hearts_8_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }

        /// <summary>
        /// card_locked for _hearts_8; whether the card is already locked is not checked here.
        /// </summary>
        public void Hearts_8_card_locked()
        {
            Log.Info("Sending event Hearts_8 card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }

        public void Hearts_8_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_8 card_locked");
                ContextMarshaller.Marshal(Game, () => _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                // Sends without marshalling or logging.
                _hearts_8.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }

        /// <summary>
        /// Hearts_9 methods repeat the pattern with _hearts_9 as the target field.
        /// </summary>
        public void Hearts_9_glow_show()
        {
            Log.Info("Sending event Hearts_9 glow_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }

        public void Hearts_9_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 glow_show");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // Runs on the calling thread; any thread handling is left to the caller.
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }

        public void Hearts_9_glow_empty()
        {
            Log.Info("Sending event Hearts_9 glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }

        public void Hearts_9_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 glow_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }

        /// <summary>
        /// gift_show for _hearts_9, sent independently of the glow events.
        /// </summary>
        public void Hearts_9_gift_show()
        {
            Log.Info("Sending event Hearts_9 gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }

        public void Hearts_9_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 gift_show");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }

        public void Hearts_9_gift_empty()
        {
            Log.Info("Sending event Hearts_9 gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }

        public void Hearts_9_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 gift_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }

        /// <summary>
        /// card_unlocked_anim for _hearts_9; the lambda reads the field when it executes.
        /// </summary>
        public void Hearts_9_card_unlocked_anim()
        {
            Log.Info("Sending event Hearts_9 card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }

        public void Hearts_9_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }

        /// <summary>
        /// card_unlocked for _hearts_9 through MarshalAsync with Game as the context.
        /// </summary>
        public void Hearts_9_card_unlocked()
        {
            Log.Info("Sending event Hearts_9 card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }

        public void Hearts_9_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 card_unlocked");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }

        /// <summary>
        /// card_locked for _hearts_9; no state is read before the send.
        /// </summary>
        public void Hearts_9_card_locked()
        {
            Log.Info("Sending event Hearts_9 card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }

        public void Hearts_9_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_9 card_locked");
                ContextMarshaller.Marshal(Game, () => _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                _hearts_9.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }

        /// <summary>
        /// _hearts_J uses a letter suffix in its field name; the methods otherwise match the
        /// numbered cards.
        /// </summary>
        public void Hearts_J_glow_show()
        {
            Log.Info("Sending event Hearts_J glow_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }

        public void Hearts_J_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J glow_show");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // Direct send to _hearts_J without marshalling.
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }

        public void Hearts_J_glow_empty()
        {
            Log.Info("Sending event Hearts_J glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }

        public void Hearts_J_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J glow_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }

        public void Hearts_J_gift_show()
        {
            Log.Info("Sending event Hearts_J gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }

        public void Hearts_J_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J gift_show");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }

        public void Hearts_J_gift_empty()
        {
            Log.Info("Sending event Hearts_J gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }

        public void Hearts_J_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J gift_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }

        /// <summary>
        /// The animated unlock event for _hearts_J, distinct from its card_unlocked event.
        /// </summary>
        public void Hearts_J_card_unlocked_anim()
        {
            Log.Info("Sending event Hearts_J card_unlocked_anim");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }

        public void Hearts_J_card_unlocked_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J card_unlocked_anim");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
            }
            else
            {
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim"));
            }
        }

        public void Hearts_J_card_unlocked()
        {
            Log.Info("Sending event Hearts_J card_unlocked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
        }

        public void Hearts_J_card_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J card_unlocked");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked")));
            }
            else
            {
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked"));
            }
        }

        /// <summary>
        /// card_locked for _hearts_J; like every trigger here it returns before the state machine's
        /// reaction is known.
        /// </summary>
        public void Hearts_J_card_locked()
        {
            Log.Info("Sending event Hearts_J card_locked");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
        }

        public void Hearts_J_card_locked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_J card_locked");
                ContextMarshaller.Marshal(Game, () => _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_locked")));
            }
            else
            {
                _hearts_J.StateMachine.SendEvent(new ParamEvent<string>("card_locked"));
            }
        }

        /// <summary>
        /// _hearts_Q glow_show follows the same fire-and-forget pattern.
        /// </summary>
        public void Hearts_Q_glow_show()
        {
            Log.Info("Sending event Hearts_Q glow_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
        }

        public void Hearts_Q_glow_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_Q glow_show");
                ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_show")));
            }
            else
            {
                // Direct glow_show send to _hearts_Q; a null field throws here.
                _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_show"));
            }
        }

        public void Hearts_Q_glow_empty()
        {
            Log.Info("Sending event Hearts_Q glow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
        }

        public void Hearts_Q_glow_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_Q glow_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_empty")));
            }
            else
            {
                _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("glow_empty"));
            }
        }

        /// <summary>
        /// gift_show for _hearts_Q through MarshalAsync.
        /// </summary>
        public void Hearts_Q_gift_show()
        {
            Log.Info("Sending event Hearts_Q gift_show");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
        }

        public void Hearts_Q_gift_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_Q gift_show");
                ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_show")));
            }
            else
            {
                _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_show"));
            }
        }

        public void Hearts_Q_gift_empty()
        {
            Log.Info("Sending event Hearts_Q gift_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
        }

        public void Hearts_Q_gift_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Hearts_Q gift_empty");
                ContextMarshaller.Marshal(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_empty")));
            }
            else
            {
                _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("gift_empty"));
            }
        }

        /// <summary>
        /// The animated unlock event for _hearts_Q, sent only through MarshalAsync, with the log
        /// line written first.
        /// </summary>
        public void Hearts_Q_card_unlocked_anim()
        {
            Log.Info("Sending event Hearts_Q card_unlocked_anim");
            // The lambda reads _hearts_Q when it runs, so the card present at that moment receives
            // the event.
            ContextMarshaller.MarshalAsync(Game, () => _hearts_Q.StateMachine.SendEvent(new ParamEvent<string>("card_unlocked_anim")));
        }
    }
}
