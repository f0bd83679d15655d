/*
 * Forwards named string events to the state machines of six nodes, held in the _spades_A,
 * _spades_K, _spades_Q, _spades_J, _spades_10 and _spades_9 fields, with one public method per
 * node and event name. Each method builds a fresh ParamEvent<string> carrying the event name and
 * passes it to that node's StateMachine.SendEvent. The plain variants log and then pass the send
 * to ContextMarshaller.MarshalAsync with Game as the context. The _Sync variants take a marshal
 * flag: when it is true they log and use ContextMarshaller.Marshal, and when it is false they call
 * SendEvent directly without logging. None of these methods checks the node's current state, so
 * whether an event is valid at that moment is decided by the receiving state machine.
 */
namespace Solrivex.FeaturePlugins.War.BaseViews {
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using Pulse.Utils;

    public partial class WarCollectionViewBase : Node {
        // Node Spades_A
        public void Spades_A_card_locked_Sync (bool marshal = true) {
            // The flag defaults to true, so Spades_A_card_locked_Sync() takes this branch.
            // Spades_A_card_locked_Sync(false) takes the else branch, which skips both the log and
            // the marshalling and runs SendEvent on the caller's own thread.
            if (marshal) {
                // The log is written before the send is handed off, so a "Sending event" line only
                // shows that the request was issued, not that the state machine accepted or
                // handled it.
                Log.Info ($"Sending event Spades_A card_locked");
                // The lambda captures this, not the node itself, so _spades_A is read when the
                // delegate runs. If the field has been reassigned or set to null by then, that
                // current value is what receives the event or throws.
                ContextMarshaller.Marshal (Game, () => _spades_A.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
            } else {
                // The direct path writes no log line, so events sent with marshal set to false do
                // not show up in the "Sending event" trail. A null _spades_A throws
                // NullReferenceException straight to the caller here.
                _spades_A.StateMachine.SendEvent (new ParamEvent<string> ("card_locked"));
            }
        }

        // Node Spades_K
        public void Spades_K_glow_show () {
            // The interpolated string has no placeholders, so the message is fixed text. Both this
            // method and the marshalled branch of Spades_K_glow_show_Sync produce the identical
            // line, so the log alone cannot tell which of them sent it.
            Log.Info ($"Sending event Spades_K glow_show");
            // Any result that MarshalAsync returns is discarded, so this method gives the caller
            // no completion signal and no error from the send.
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
        }
        /// <summary>
        /// This method sends the same "glow_show" event to the same node as Spades_K_glow_show.
        /// With marshal true it goes through ContextMarshaller.Marshal instead of MarshalAsync.
        /// With false it sends inline.
        /// </summary>
        public void Spades_K_glow_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K glow_show");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
            } else {
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("glow_show"));
            }
        }
        /// <summary>
        /// "glow_empty" is a separate event name, not a flag on glow_show. The state machine
        /// receives exactly this string and maps it to a transition itself.
        /// </summary>
        public void Spades_K_glow_empty () {
            Log.Info ($"Sending event Spades_K glow_empty");
            // A new ParamEvent<string> is created each time the lambda runs, so two calls hand
            // over two separate glow_empty events. Nothing here merges or drops duplicates.
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
        }
        /// <summary>
        /// Mixing this method with Spades_K_glow_empty, or with other Spades_K senders, gives no
        /// ordering guarantee from this code. Any ordering between MarshalAsync, Marshal and direct
        /// sends depends on ContextMarshaller and the calling threads.
        /// </summary>
        public void Spades_K_glow_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K glow_empty");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
            } else {
                // The else branch of every _Sync method in this file has the same shape: no
                // logging and no marshalling, only a direct SendEvent on the node field.
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty"));
            }
        }
        /// <summary>
        /// "gift_show" and "gift_empty" are sent to the same Spades_K state machine as the glow
        /// events. This layer does not separate event groups, so one state machine receives all
        /// seven event names.
        /// </summary>
        public void Spades_K_gift_show () {
            Log.Info ($"Sending event Spades_K gift_show");
            // Game is passed as the marshalling target on every call, so every marshalled send in
            // this file targets the same context object.
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
        }
        /// <summary>
        /// Calling Spades_K_gift_show_Sync() sets marshal to true, so the method logs and then
        /// calls Marshal. Calling Spades_K_gift_show_Sync(false) reaches only the direct SendEvent
        /// in the else branch.
        /// </summary>
        public void Spades_K_gift_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K gift_show");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
            } else {
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("gift_show"));
            }
        }
        /// <summary>
        /// Only the event string differs between this method and Spades_K_gift_show. The logging,
        /// the marshalling and the target field are the same.
        /// </summary>
        public void Spades_K_gift_empty () {
            Log.Info ($"Sending event Spades_K gift_empty");
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
        }
        /// <summary>
        /// The event name is repeated as a literal in both branches, and again in the log text.
        /// Renaming the event means changing all three literals in every method that sends it, or
        /// the log and the event will no longer match.
        /// </summary>
        public void Spades_K_gift_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K gift_empty");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
            } else {
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty"));
            }
        }
        /// <summary>
        /// "card_unlocked_anim" and "card_unlocked" are separate event names. Sending one does not
        /// send the other, so a caller that needs both must call both methods.
        /// </summary>
        public void Spades_K_card_unlocked_anim () {
            Log.Info ($"Sending event Spades_K card_unlocked_anim");
            // The lambda reads _spades_K when it runs, so a card event sent asynchronously goes to
            // whatever node the field holds at that moment.
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
        }
        /// <summary>
        /// Passing false runs the unlocked-animation event synchronously on the calling thread.
        /// That path involves neither Game nor ContextMarshaller.
        /// </summary>
        public void Spades_K_card_unlocked_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K card_unlocked_anim");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
            } else {
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim"));
            }
        }
        /// <summary>
        /// This method does not check or remember whether the node is already unlocked. Repeated
        /// calls each send another "card_unlocked" event.
        /// </summary>
        public void Spades_K_card_unlocked () {
            Log.Info ($"Sending event Spades_K card_unlocked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
        }
        /// <summary>
        /// Both branches send the same event, so the flag only changes how the event is delivered
        /// and whether it is logged. The event's content is the same either way.
        /// </summary>
        public void Spades_K_card_unlocked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K card_unlocked");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
            } else {
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked"));
            }
        }
        /// <summary>
        /// Locking and unlocking are sent as independent events. If a caller sends card_locked and
        /// card_unlocked in quick succession through MarshalAsync, their relative order is not
        /// fixed by this code.
        /// </summary>
        public void Spades_K_card_locked () {
            Log.Info ($"Sending event Spades_K card_locked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
        }
        /// <summary>
        /// This matches Spades_A_card_locked_Sync, except that it targets _spades_K.
        /// </summary>
        public void Spades_K_card_locked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_K card_locked");
                ContextMarshaller.Marshal (Game, () => _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
            } else {
                // An exception thrown by the state machine while it handles "card_locked" reaches
                // the caller directly on this path, because nothing here catches it.
                _spades_K.StateMachine.SendEvent (new ParamEvent<string> ("card_locked"));
            }
        }

        // Node Spades_Q
        public void Spades_Q_glow_show () {
            Log.Info ($"Sending event Spades_Q glow_show");
            // When the log shows "Spades_Q glow_show", the marshalled call has been made, but the
            // state machine may not have processed the event yet.
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
        }
        /// <summary>
        /// The marshal parameter is a plain bool with a default value, so existing callers that
        /// pass no argument always take the logged, marshalled branch.
        /// </summary>
        public void Spades_Q_glow_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q glow_show");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("glow_show"));
            }
        }
        public void Spades_Q_glow_empty () {
            Log.Info ($"Sending event Spades_Q glow_empty");
            // A null _spades_Q is not detected at this point. It only surfaces as an exception
            // when the delegate runs under ContextMarshaller.
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
        }
        public void Spades_Q_glow_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q glow_empty");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty"));
            }
        }
        /// <summary>
        /// Calling this method and Spades_Q_gift_show_Sync one after the other sends two separate
        /// "gift_show" events to the same state machine.
        /// </summary>
        public void Spades_Q_gift_show () {
            Log.Info ($"Sending event Spades_Q gift_show");
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
        }
        public void Spades_Q_gift_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q gift_show");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("gift_show"));
            }
        }
        public void Spades_Q_gift_empty () {
            Log.Info ($"Sending event Spades_Q gift_empty");
            // Any result from MarshalAsync is discarded here, just as in the other plain variants,
            // so the caller cannot await the gift_empty transition.
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
        }
        public void Spades_Q_gift_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q gift_empty");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty"));
            }
        }
        /// <summary>
        /// This sends only the animation event. Any later "card_unlocked" event has to be sent
        /// separately, through Spades_Q_card_unlocked or its _Sync form.
        /// </summary>
        public void Spades_Q_card_unlocked_anim () {
            Log.Info ($"Sending event Spades_Q card_unlocked_anim");
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
        }
        public void Spades_Q_card_unlocked_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q card_unlocked_anim");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim"));
            }
        }
        public void Spades_Q_card_unlocked () {
            Log.Info ($"Sending event Spades_Q card_unlocked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
        }
        /// <summary>
        /// With marshal true, Marshal runs the delegate against Game. With false, the event goes
        /// straight to the state machine of _spades_Q.
        /// </summary>
        public void Spades_Q_card_unlocked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q card_unlocked");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked"));
            }
        }
        public void Spades_Q_card_locked () {
            Log.Info ($"Sending event Spades_Q card_locked");
            // The closure captures this, so the node is looked up on the current instance when the
            // delegate runs, not when this method is called.
            ContextMarshaller.MarshalAsync (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
        }
        public void Spades_Q_card_locked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_Q card_locked");
                ContextMarshaller.Marshal (Game, () => _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
            } else {
                _spades_Q.StateMachine.SendEvent (new ParamEvent<string> ("card_locked"));
            }
        }

        // Node Spades_J
        public void Spades_J_glow_show () {
            Log.Info ($"Sending event Spades_J glow_show");
            // Here the glow event is handed to MarshalAsync, the same way as for the other nodes.
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
        }
        public void Spades_J_glow_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J glow_show");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("glow_show"));
            }
        }
        public void Spades_J_glow_empty () {
            Log.Info ($"Sending event Spades_J glow_empty");
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
        }
        /// <summary>
        /// Spades_J_glow_empty_Sync(false) is the only way in this group to send glow_empty to
        /// Spades_J without a log line.
        /// </summary>
        public void Spades_J_glow_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J glow_empty");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty"));
            }
        }
        public void Spades_J_gift_show () {
            Log.Info ($"Sending event Spades_J gift_show");
            // Each node has its own gift events. Sending "gift_show" to Spades_J has no effect on
            // any other node's state machine, at least not from this code.
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
        }
        public void Spades_J_gift_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J gift_show");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("gift_show"));
            }
        }
        public void Spades_J_gift_empty () {
            Log.Info ($"Sending event Spades_J gift_empty");
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
        }
        public void Spades_J_gift_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J gift_empty");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty"));
            }
        }
        /// <summary>
        /// The animation event name is passed through unchanged. A state machine that has no
        /// transition for "card_unlocked_anim" receives it anyway, because no filtering happens
        /// here.
        /// </summary>
        public void Spades_J_card_unlocked_anim () {
            Log.Info ($"Sending event Spades_J card_unlocked_anim");
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
        }
        public void Spades_J_card_unlocked_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J card_unlocked_anim");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim"));
            }
        }
        public void Spades_J_card_unlocked () {
            Log.Info ($"Sending event Spades_J card_unlocked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
        }
        /// <summary>
        /// With the default argument, the caller goes through Marshal. Passing false is intended
        /// for callers that already run where _spades_J's state machine can be driven directly.
        /// </summary>
        public void Spades_J_card_unlocked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J card_unlocked");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked"));
            }
        }
        public void Spades_J_card_locked () {
            Log.Info ($"Sending event Spades_J card_locked");
            // Between this log line and the moment the delegate runs, _spades_J can change, and
            // the later value is the one that is used.
            ContextMarshaller.MarshalAsync (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
        }
        public void Spades_J_card_locked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_J card_locked");
                ContextMarshaller.Marshal (Game, () => _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
            } else {
                _spades_J.StateMachine.SendEvent (new ParamEvent<string> ("card_locked"));
            }
        }

        // Node Spades_10
        public void Spades_10_glow_show () {
            Log.Info ($"Sending event Spades_10 glow_show");
            // The node identifier in the log text comes from a fixed string, not from the field,
            // so the log reads "Spades_10" even if the field holds a different node.
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
        }
        public void Spades_10_glow_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 glow_show");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("glow_show"));
            }
        }
        public void Spades_10_glow_empty () {
            Log.Info ($"Sending event Spades_10 glow_empty");
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
        }
        /// <summary>
        /// Spades_10_glow_empty_Sync(true) and Spades_10_glow_empty_Sync() behave identically,
        /// because true is the default value.
        /// </summary>
        public void Spades_10_glow_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 glow_empty");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty"));
            }
        }
        public void Spades_10_gift_show () {
            Log.Info ($"Sending event Spades_10 gift_show");
            // Any result MarshalAsync returns is discarded, so a failure while Spades_10 handles
            // gift_show is not reported back through this method.
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
        }
        public void Spades_10_gift_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 gift_show");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("gift_show"));
            }
        }
        public void Spades_10_gift_empty () {
            Log.Info ($"Sending event Spades_10 gift_empty");
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
        }
        public void Spades_10_gift_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 gift_empty");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty"));
            }
        }
        /// <summary>
        /// A new event object is built each time the lambda runs, and this method keeps no state
        /// about what has already been sent to Spades_10.
        /// </summary>
        public void Spades_10_card_unlocked_anim () {
            Log.Info ($"Sending event Spades_10 card_unlocked_anim");
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
        }
        public void Spades_10_card_unlocked_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 card_unlocked_anim");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim"));
            }
        }
        public void Spades_10_card_unlocked () {
            Log.Info ($"Sending event Spades_10 card_unlocked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
        }
        /// <summary>
        /// The Sync form gives callers a logged, marshalled path and an unlogged, direct path for
        /// the same "card_unlocked" event.
        /// </summary>
        public void Spades_10_card_unlocked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 card_unlocked");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked"));
            }
        }
        public void Spades_10_card_locked () {
            Log.Info ($"Sending event Spades_10 card_locked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
        }
        /// <summary>
        /// If the direct branch is used from a thread where the state machine is also being driven,
        /// this code adds no locking or synchronization of its own.
        /// </summary>
        public void Spades_10_card_locked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_10 card_locked");
                ContextMarshaller.Marshal (Game, () => _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
            } else {
                _spades_10.StateMachine.SendEvent (new ParamEvent<string> ("card_locked"));
            }
        }

        // Node Spades_9
        public void Spades_9_glow_show () {
            Log.Info ($"Sending event Spades_9 glow_show");
            // As with the other nodes, this log line records the request being issued, and the
            // SendEvent happens inside the delegate.
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
        }
        public void Spades_9_glow_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_9 glow_show");
                ContextMarshaller.Marshal (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("glow_show")));
            } else {
                _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("glow_show"));
            }
        }
        public void Spades_9_glow_empty () {
            Log.Info ($"Sending event Spades_9 glow_empty");
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
        }
        /// <summary>
        /// Both branches build their own ParamEvent&lt;string&gt;, so which branch runs does not
        /// change the event's content, only how and where it is delivered.
        /// </summary>
        public void Spades_9_glow_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_9 glow_empty");
                ContextMarshaller.Marshal (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty")));
            } else {
                _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("glow_empty"));
            }
        }
        public void Spades_9_gift_show () {
            Log.Info ($"Sending event Spades_9 gift_show");
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
        }
        public void Spades_9_gift_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_9 gift_show");
                ContextMarshaller.Marshal (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("gift_show")));
            } else {
                _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("gift_show"));
            }
        }
        public void Spades_9_gift_empty () {
            Log.Info ($"Sending event Spades_9 gift_empty");
            // The asynchronous send leaves _spades_9 untouched until the delegate runs. If the
            // field is null at that point, the exception is raised under ContextMarshaller, not in
            // this method.
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
        }
        public void Spades_9_gift_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_9 gift_empty");
                ContextMarshaller.Marshal (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty")));
            } else {
                _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("gift_empty"));
            }
        }
        public void Spades_9_card_unlocked_anim () {
            Log.Info ($"Sending event Spades_9 card_unlocked_anim");
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
        }
        /// <summary>
        /// With marshal false, Spades_9 receives "card_unlocked_anim" immediately on the calling
        /// thread, and nothing is logged.
        /// </summary>
        public void Spades_9_card_unlocked_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_9 card_unlocked_anim");
                ContextMarshaller.Marshal (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim")));
            } else {
                _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked_anim"));
            }
        }
        public void Spades_9_card_unlocked () {
            Log.Info ($"Sending event Spades_9 card_unlocked");
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
        }
        /// <summary>
        /// The same event name appears in the log text and in both branches, so a typo in any one
        /// of them would produce a log line that does not match the event actually sent.
        /// </summary>
        public void Spades_9_card_unlocked_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info ($"Sending event Spades_9 card_unlocked");
                ContextMarshaller.Marshal (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked")));
            } else {
                _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_unlocked"));
            }
        }
        /// <summary>
        /// This sends "card_locked" to Spades_9 through MarshalAsync with Game and logs beforehand.
        /// It is the only card_locked sender for Spades_9 in this group.
        /// </summary>
        public void Spades_9_card_locked () {
            Log.Info ($"Sending event Spades_9 card_locked");
            // Like every other plain variant, this method discards any result from MarshalAsync
            // and returns without confirming that the lock event was handled.
            ContextMarshaller.MarshalAsync (Game, () => _spades_9.StateMachine.SendEvent (new ParamEvent<string> ("card_locked")));
        }
    }
}
