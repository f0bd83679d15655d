/*
 * Forwards the string events "play" and "empty" to the state machines of nine anticipation nodes,
 * numbered 8 down to 0, and relays clicks from the challenge chip node as this view's own event.
 * Most nodes get four wrappers: a plain method that logs and hands a closure to
 * ContextMarshaller.MarshalAsync, a `_Sync` method that logs and hands the same kind of closure to
 * ContextMarshaller.Marshal, and the matching pair for "empty". Every marshalled call passes the
 * view's Game object as the context together with a closure over the node field. The `_Sync` forms
 * also take a `marshal` flag that skips both the marshaller and the log and sends the event
 * straight away on the calling thread. Dispose detaches the chip click handler before handing off
 * to the base Node teardown.
 */
using System;
using Node = Pulse.Scene.Node;
using ParamEvent = Pulse.Events.ParamEvent<string>;
using ContextMarshaller = Pulse.ContextMarshaller;
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {
    public partial class CIVMapmap_2ViewBase : Node {
        /// <summary>
        /// One logger shared by every instance of the class, under the fixed name
        /// "CIVMapmap_2ViewBase". Every marshalled wrapper writes one Info line before it queues or
        /// runs its send, so the log shows each event that went through the marshaller. The direct
        /// path (`marshal: false`) writes nothing, so those sends never appear here.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVMapmap_2ViewBase");

        /// <summary>
        /// With the default `marshal = true`, this logs and passes Game plus a closure to
        /// ContextMarshaller.Marshal. With `false`, it calls SendEvent directly and returns. For
        /// example, `progress_8progressAnticipation_play_Sync(false)` delivers "play" to node 8 at
        /// once on the caller's thread, with no log line.
        /// </summary>
        public void progress_8progressAnticipation_play_Sync(bool marshal = true) {
            // The bypass branch returns early, so the Log.Info call and the marshaller below run
            // only in the `true` case. Callers that pass false take responsibility for being in a
            // context where the state machine may be driven directly.
            if (!marshal) {
                _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_8progressAnticipation play");
            // The lambda captures `this`, not the node, so `_progress_8progressAnticipation` is
            // read when the action runs. If that field is reassigned before then, the event goes
            // to the newer node.
            ContextMarshaller.Marshal(Game, new Action(() => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        /// <summary>
        /// This non-Sync form has no bypass flag. It always logs and always goes through
        /// MarshalAsync, which is a different marshaller entry point from the Marshal used by the
        /// `_Sync` methods.
        /// </summary>
        public void progress_8progressAnticipation_empty() {
            Log.Info("Sending event progress_8progressAnticipation empty");
            // The event name is a literal string that the node's state machine must recognise. The
            // "empty" sent here and the "empty" sent by the `_Sync` variant are the same event;
            // only the marshaller entry point differs.
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_8progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_8progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_8progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 7 repeats the same four-method shape: play via MarshalAsync, play_Sync with the
        /// bypass flag, empty via MarshalAsync, and empty_Sync with the bypass flag.
        /// </summary>
        public void progress_7progressAnticipation_play() {
            Log.Info("Sending event progress_7progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        /// <summary>
        /// Same contract as the other `_Sync` wrappers: `true` (the default) logs and uses Marshal
        /// with Game, while `false` sends directly without logging.
        /// </summary>
        public void progress_7progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_7progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        /// <summary>
        /// Queues "empty" for node 7 through MarshalAsync after logging. The log line and the event
        /// string must stay in step by hand, because each wrapper spells both out separately.
        /// </summary>
        public void progress_7progressAnticipation_empty() {
            Log.Info("Sending event progress_7progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_7progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_7progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_7progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 6 wrappers follow the same pattern. Only the target field and the text in the log
        /// message change.
        /// </summary>
        public void progress_6progressAnticipation_play() {
            Log.Info("Sending event progress_6progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        /// <summary>
        /// Passing false skips the marshaller entirely; passing nothing or true routes the send
        /// through Marshal with Game.
        /// </summary>
        public void progress_6progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_6progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_6progressAnticipation_empty() {
            Log.Info("Sending event progress_6progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_6progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_6progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_6progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 5 wrappers. The closure reads `_progress_5progressAnticipation` at execution time,
        /// as in the other nodes.
        /// </summary>
        public void progress_5progressAnticipation_play() {
            Log.Info("Sending event progress_5progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_5progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_5progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_5progressAnticipation_empty() {
            Log.Info("Sending event progress_5progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_5progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_5progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_5progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 4 wrappers, with the same MarshalAsync path for the plain methods and the
        /// Marshal-or-direct choice for the `_Sync` ones.
        /// </summary>
        public void progress_4progressAnticipation_play() {
            Log.Info("Sending event progress_4progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_4progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_4progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_4progressAnticipation_empty() {
            Log.Info("Sending event progress_4progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_4progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_4progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_4progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 3 wrappers. Each method sends exactly one event to exactly one node; none of them
        /// touches any other node's state machine.
        /// </summary>
        public void progress_3progressAnticipation_play() {
            Log.Info("Sending event progress_3progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_3progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_3progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_3progressAnticipation_empty() {
            Log.Info("Sending event progress_3progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_3progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_3progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_3progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 2 wrappers. A caller that wants several nodes to change together has to call one
        /// wrapper per node, in the order it wants the events issued.
        /// </summary>
        public void progress_2progressAnticipation_play() {
            Log.Info("Sending event progress_2progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_2progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_2progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_2progressAnticipation_empty() {
            Log.Info("Sending event progress_2progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_2progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_2progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_2progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 1 wrappers, in the same four-method shape.
        /// </summary>
        public void progress_1progressAnticipation_play() {
            Log.Info("Sending event progress_1progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_1progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_1progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_1progressAnticipation_empty() {
            Log.Info("Sending event progress_1progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        public void progress_1progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_1progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_1progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// Node 0 wrappers, the last of the nine anticipation nodes handled here.
        /// </summary>
        public void progress_0progressAnticipation_play() {
            Log.Info("Sending event progress_0progressAnticipation play");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_0progressAnticipation_play_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"));
                return;
            }
            Log.Info("Sending event progress_0progressAnticipation play");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent("play"))));
        }
        public void progress_0progressAnticipation_empty() {
            Log.Info("Sending event progress_0progressAnticipation empty");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }
        /// <summary>
        /// For node 0 with `marshal: false`, "empty" is sent directly and the method returns.
        /// Otherwise it logs and goes through Marshal with Game, like every other `_Sync` wrapper.
        /// </summary>
        public void progress_0progressAnticipation_empty_Sync(bool marshal = true) {
            if (!marshal) {
                _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"));
                return;
            }
            Log.Info("Sending event progress_0progressAnticipation empty");
            ContextMarshaller.Marshal(Game, new Action(() => _progress_0progressAnticipation.StateMachine.SendEvent(new ParamEvent("empty"))));
        }

        /// <summary>
        /// This is the handler attached to the chip node's Clicked, as Dispose's matching detach
        /// shows. It logs, then raises `challengeChipAnimStatesClicked`; the null-conditional call
        /// means a click with no subscribers only produces the log line. An override that does not
        /// call this base method stops the event from reaching subscribers.
        /// </summary>
        protected virtual void OnchallengeChipAnimStatesClicked() {
            Log.Info("challengeChipAnimStatesClicked");
            challengeChipAnimStatesClicked?.Invoke();
        }
        /// <summary>
        /// Trace-logs the dispose, detaches the click handler from the chip node, and then lets
        /// Node perform its own teardown.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // Without this detach, the chip's Clicked would keep a reference to this view and
            // could still call OnchallengeChipAnimStatesClicked after the view is disposed. The
            // null check covers a view whose chip field was never assigned.
            if (_challengeChipAnimStates != null) _challengeChipAnimStates.Clicked -= OnchallengeChipAnimStatesClicked;
            // Runs after the detach, so the base teardown starts with the click relay already
            // disconnected. It runs for both values of `disposing`.
            base.Dispose(disposing);
        }
    }
}
