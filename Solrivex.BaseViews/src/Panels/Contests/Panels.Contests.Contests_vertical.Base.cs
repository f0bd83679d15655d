/*
 * Sends named string events to the state machines of child scene nodes held in this partial view
 * class, one pair of methods per target and event name. Each plain method logs the send and hands
 * a delegate to ContextMarshaller.MarshalAsync together with Game. Each _Sync method either logs
 * and routes the same delegate through ContextMarshaller.Marshal, or, when marshal is false, calls
 * SendEvent directly on the caller's thread without logging. The methods keep no state of their
 * own; they only read the child fields and Game. They can be called in any order, since each one
 * sends exactly one event.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Contests {
    public partial class PanelsContestsContests_verticalViewBase : Node {
        /// <summary>
        /// With the default marshal = true, calling this with no argument takes the logged,
        /// marshalled path, and false skips both the log line and ContextMarshaller.
        /// </summary>
        public void player_0_team_1_Sync(bool marshal = true) {
            // The flag only picks the route; both routes wrap the same event name, "team_1", in a
            // new ParamEvent<string> and send it to _player_0's state machine.
            if (marshal) {
                Log.Info("Sending event player_0 team_1");
                // Log.Info runs on the caller's thread before Marshal is called, so a logged line
                // shows that a send was requested, not that the state machine received it.
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string> ("team_1")));
            }
            else {
                // Unmarshalled branch: SendEvent runs at once on whichever thread called this
                // method, and nothing is written to the log for this send.
                _player_0.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
            }
        }

        /// <summary>
        /// Fire-and-forget form for _player_0 "regular": the method does nothing after
        /// MarshalAsync, so it returns as soon as that call returns, and it reports no outcome to
        /// the caller.
        /// </summary>
        public void player_0_regular() {
            Log.Info("Sending event player_0 regular");
            // The lambda captures this, not the field's current value, so _player_0 is read when
            // the delegate runs; if the field is reassigned in between, the new object receives
            // the event.
            ContextMarshaller.MarshalAsync(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string> ("regular")));
            }

        /// <summary>
        /// Same "regular" event as above, but with the Marshal path or a direct call; the log text
        /// names the target and event so a log line can be traced back to this pair.
        /// </summary>
        public void player_0_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0 regular");
                ContextMarshaller.Marshal(Game, () => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else {
                _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "show" to _player_0TutorialBoosterPlayer through MarshalAsync; Game is read when
        /// this method runs, while the target field is only read inside the delegate.
        /// </summary>
        public void player_0TutorialBoosterPlayer_show() {
            Log.Info("Sending event player_0TutorialBoosterPlayer show");
            ContextMarshaller.MarshalAsync(Game, () => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string> ("show")));
            }

        /// <summary>
        /// marshal = false is only right when the caller already runs where SendEvent may be called
        /// directly, because that branch bypasses ContextMarshaller.
        /// </summary>
        public void player_0TutorialBoosterPlayer_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0TutorialBoosterPlayer show");
                ContextMarshaller.Marshal(Game, () => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                // Direct send, no log: a trace of calls with marshal = false will not show this
                // event in the log.
                _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "hide" to the same tutorial booster node as the show methods; show and hide are
        /// separate events, and nothing here checks which one was sent last.
        /// </summary>
        public void player_0TutorialBoosterPlayer_hide() {
            Log.Info("Sending event player_0TutorialBoosterPlayer hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }

        public void player_0TutorialBoosterPlayer_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0TutorialBoosterPlayer hide");
                ContextMarshaller.Marshal(Game, () => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// _player_0ActiveBooster gets its own show event, kept apart from the tutorial booster
        /// node, so showing one does not touch the other.
        /// </summary>
        public void player_0ActiveBooster_show() {
            Log.Info("Sending event player_0ActiveBooster show");
            ContextMarshaller.MarshalAsync(Game, () => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string> ("show")));
            }

        /// <summary>
        /// A new ParamEvent&lt;string&gt; is built on each call, in both branches, so repeated
        /// calls send separate event objects carrying the same name.
        /// </summary>
        public void player_0ActiveBooster_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0ActiveBooster show");
                ContextMarshaller.Marshal(Game, () => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Queues "hide" for _player_0ActiveBooster through MarshalAsync; calling it twice queues
        /// two hide events, since no earlier request is merged or dropped here.
        /// </summary>
        public void player_0ActiveBooster_hide() {
            Log.Info("Sending event player_0ActiveBooster hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }

        /// <summary>
        /// Marshalled or direct hide for the active booster; the marshalled branch logs first, then
        /// hands the delegate to Marshal.
        /// </summary>
        public void player_0ActiveBooster_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0ActiveBooster hide");
                ContextMarshaller.Marshal(Game, () => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The _player_0PlaceIndicatorStates methods from here on each send one name from a set of
        /// place states (first, second, third, player, each maximized or minimized, plus
        /// player_multiplier and hide); choosing a method chooses that string.
        /// </summary>
        public void player_0PlaceIndicatorStates_second_minimized() {
            Log.Info("Sending event player_0PlaceIndicatorStates second_minimized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("second_minimized")));
            }

        /// <summary>
        /// Example: _Sync(false) sends "second_minimized" straight to the place indicator with no
        /// log, and _Sync() logs "Sending event player_0PlaceIndicatorStates second_minimized" and
        /// then marshals the send.
        /// </summary>
        public void player_0PlaceIndicatorStates_second_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates second_minimized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
            }
        }

        /// <summary>
        /// "first_minimized" for _player_0's place indicator; like its siblings, the method leaves
        /// the choice of which place to show to the caller.
        /// </summary>
        public void player_0PlaceIndicatorStates_first_minimized() {
            Log.Info("Sending event player_0PlaceIndicatorStates first_minimized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("first_minimized")));
            }

        public void player_0PlaceIndicatorStates_first_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates first_minimized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
            }
        }

        /// <summary>
        /// "player_multiplier" goes to the place indicator node, while "default_multiplier" further
        /// down goes to _player_0textStates, a different child.
        /// </summary>
        public void player_0PlaceIndicatorStates_player_multiplier() {
            Log.Info("Sending event player_0PlaceIndicatorStates player_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("player_multiplier")));
            }

        public void player_0PlaceIndicatorStates_player_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates player_multiplier");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
            }
        }

        /// <summary>
        /// Sends the bare "player" event, which is a separate string from "player_minimized" and
        /// "player_multiplier", so each needs its own method.
        /// </summary>
        public void player_0PlaceIndicatorStates_player() {
            Log.Info("Sending event player_0PlaceIndicatorStates player");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("player")));
            }

        public void player_0PlaceIndicatorStates_player_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates player");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
            }
        }

        /// <summary>
        /// "first_maximized" through MarshalAsync; the paired first_minimized method sends a
        /// different name to the same node.
        /// </summary>
        public void player_0PlaceIndicatorStates_first_maximized() {
            Log.Info("Sending event player_0PlaceIndicatorStates first_maximized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("first_maximized")));
            }

        public void player_0PlaceIndicatorStates_first_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates first_maximized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
            }
        }

        /// <summary>
        /// Queues "third_maximized" for the place indicator; the log line is written before the
        /// event is handed on.
        /// </summary>
        public void player_0PlaceIndicatorStates_third_maximized() {
            Log.Info("Sending event player_0PlaceIndicatorStates third_maximized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("third_maximized")));
            }

        /// <summary>
        /// Both branches target _player_0PlaceIndicatorStates with "third_maximized", so switching
        /// the flag changes only the thread and logging, not the event.
        /// </summary>
        public void player_0PlaceIndicatorStates_third_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates third_maximized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
            }
        }

        /// <summary>
        /// "third_minimized" via MarshalAsync, built the same way as the other place states of this
        /// node.
        /// </summary>
        public void player_0PlaceIndicatorStates_third_minimized() {
            Log.Info("Sending event player_0PlaceIndicatorStates third_minimized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("third_minimized")));
            }

        public void player_0PlaceIndicatorStates_third_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates third_minimized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
            }
        }

        /// <summary>
        /// Sends "player_minimized" to the place indicator; it is a different event from "player"
        /// sent above.
        /// </summary>
        public void player_0PlaceIndicatorStates_player_minimized() {
            Log.Info("Sending event player_0PlaceIndicatorStates player_minimized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("player_minimized")));
            }

        public void player_0PlaceIndicatorStates_player_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates player_minimized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
            }
        }

        /// <summary>
        /// "second_maximized" for _player_0's place indicator; the second_minimized methods earlier
        /// send to the same node.
        /// </summary>
        public void player_0PlaceIndicatorStates_second_maximized() {
            Log.Info("Sending event player_0PlaceIndicatorStates second_maximized");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("second_maximized")));
            }

        public void player_0PlaceIndicatorStates_second_maximized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates second_maximized");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
            }
        }

        /// <summary>
        /// "hide" here goes only to the place indicator node; the booster nodes and _player_1 have
        /// their own hide methods.
        /// </summary>
        public void player_0PlaceIndicatorStates_hide() {
            Log.Info("Sending event player_0PlaceIndicatorStates hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }

        public void player_0PlaceIndicatorStates_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0PlaceIndicatorStates hide");
                ContextMarshaller.Marshal(Game, () => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The _player_0textStates methods send text state names ("no_top", "no_percent",
        /// "default_multiplier") to a separate child node.
        /// </summary>
        public void player_0textStates_no_top() {
            Log.Info("Sending event player_0textStates no_top");
            ContextMarshaller.MarshalAsync(Game, () => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string> ("no_top")));
            }

        public void player_0textStates_no_top_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0textStates no_top");
                ContextMarshaller.Marshal(Game, () => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
            }
            else {
                _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
            }
        }

        /// <summary>
        /// Queues "no_percent" for _player_0textStates; a call sends just this one name and sends
        /// nothing to the other text states.
        /// </summary>
        public void player_0textStates_no_percent() {
            Log.Info("Sending event player_0textStates no_percent");
            ContextMarshaller.MarshalAsync(Game, () => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string> ("no_percent")));
            }

        public void player_0textStates_no_percent_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0textStates no_percent");
                ContextMarshaller.Marshal(Game, () => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
            }
            else {
                _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
            }
        }

        /// <summary>
        /// "default_multiplier" to the text states node, through MarshalAsync.
        /// </summary>
        public void player_0textStates_default_multiplier() {
            Log.Info("Sending event player_0textStates default_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string> ("default_multiplier")));
            }

        /// <summary>
        /// Marshalled or direct send of "default_multiplier"; only the marshalled branch logs.
        /// </summary>
        public void player_0textStates_default_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_0textStates default_multiplier");
                ContextMarshaller.Marshal(Game, () => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
            }
            else {
                _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
            }
        }

        /// <summary>
        /// From here the same methods repeat for _player_1 and its child nodes, with the same log
        /// format and marshalling rules as for _player_0.
        /// </summary>
        public void player_1_hide() {
            Log.Info("Sending event player_1 hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }

        public void player_1_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1 hide");
                ContextMarshaller.Marshal(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _player_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "team_0" to _player_1; "team_1" has its own method below, and nothing here stops
        /// both from being sent one after the other.
        /// </summary>
        public void player_1_team_0() {
            Log.Info("Sending event player_1 team_0");
            ContextMarshaller.MarshalAsync(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string> ("team_0")));
            }

        public void player_1_team_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1 team_0");
                ContextMarshaller.Marshal(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0")));
            }
            else {
                _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
            }
        }

        /// <summary>
        /// "regular_multiplier" is its own event name for _player_1, separate from the plain
        /// "regular" sent below.
        /// </summary>
        public void player_1_regular_multiplier() {
            Log.Info("Sending event player_1 regular_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string> ("regular_multiplier")));
            }

        public void player_1_regular_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1 regular_multiplier");
                ContextMarshaller.Marshal(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier")));
            }
            else {
                _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
            }
        }

        /// <summary>
        /// Queues "team_1" for _player_1 through MarshalAsync.
        /// </summary>
        public void player_1_team_1() {
            Log.Info("Sending event player_1 team_1");
            ContextMarshaller.MarshalAsync(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string> ("team_1")));
            }

        public void player_1_team_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1 team_1");
                ContextMarshaller.Marshal(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1")));
            }
            else {
                _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
            }
        }

        /// <summary>
        /// Sends "regular" to _player_1, using the same pattern as the _player_0 version at the
        /// top.
        /// </summary>
        public void player_1_regular() {
            Log.Info("Sending event player_1 regular");
            ContextMarshaller.MarshalAsync(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string> ("regular")));
            }

        public void player_1_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1 regular");
                ContextMarshaller.Marshal(Game, () => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else {
                _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Tutorial booster show for the _player_1 side; it targets _player_1TutorialBoosterPlayer
        /// and never _player_0's node.
        /// </summary>
        public void player_1TutorialBoosterPlayer_show() {
            Log.Info("Sending event player_1TutorialBoosterPlayer show");
            ContextMarshaller.MarshalAsync(Game, () => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string> ("show")));
            }

        public void player_1TutorialBoosterPlayer_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1TutorialBoosterPlayer show");
                ContextMarshaller.Marshal(Game, () => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "hide" for _player_1TutorialBoosterPlayer through MarshalAsync.
        /// </summary>
        public void player_1TutorialBoosterPlayer_hide() {
            Log.Info("Sending event player_1TutorialBoosterPlayer hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }

        public void player_1TutorialBoosterPlayer_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1TutorialBoosterPlayer hide");
                ContextMarshaller.Marshal(Game, () => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Active booster show for _player_1, queued through MarshalAsync with Game as the context.
        /// </summary>
        public void player_1ActiveBooster_show() {
            Log.Info("Sending event player_1ActiveBooster show");
            ContextMarshaller.MarshalAsync(Game, () => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string> ("show")));
            }

        public void player_1ActiveBooster_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1ActiveBooster show");
                ContextMarshaller.Marshal(Game, () => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Queues "hide" for _player_1ActiveBooster.
        /// </summary>
        public void player_1ActiveBooster_hide() {
            Log.Info("Sending event player_1ActiveBooster hide");
            ContextMarshaller.MarshalAsync(Game, () => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string> ("hide")));
            }

        public void player_1ActiveBooster_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1ActiveBooster hide");
                ContextMarshaller.Marshal(Game, () => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// _player_1's place indicator gets the same state names as _player_0's, starting with
        /// "second_minimized".
        /// </summary>
        public void player_1PlaceIndicatorStates_second_minimized() {
            Log.Info("Sending event player_1PlaceIndicatorStates second_minimized");
            ContextMarshaller.MarshalAsync(Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("second_minimized")));
            }

        public void player_1PlaceIndicatorStates_second_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates second_minimized");
                ContextMarshaller.Marshal(Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
            }
            else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
            }
        }

        /// <summary>
        /// "first_minimized" for _player_1PlaceIndicatorStates through MarshalAsync.
        /// </summary>
        public void player_1PlaceIndicatorStates_first_minimized() {
            Log.Info("Sending event player_1PlaceIndicatorStates first_minimized");
            ContextMarshaller.MarshalAsync(Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("first_minimized")));
            }

        public void player_1PlaceIndicatorStates_first_minimized_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event player_1PlaceIndicatorStates first_minimized");
                ContextMarshaller.Marshal(Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
            }
            else {
                _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
            }
        }

        /// <summary>
        /// Queues "player_multiplier" for _player_1's place indicator, logging first as in every
        /// other method here.
        /// </summary>
        public void player_1PlaceIndicatorStates_player_multiplier() {
            Log.Info("Sending event player_1PlaceIndicatorStates player_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string> ("player_multiplier")));
            }

    }
}
