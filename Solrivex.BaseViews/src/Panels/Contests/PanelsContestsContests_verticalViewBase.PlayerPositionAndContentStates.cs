/*
 * Exposes named triggers that push string events into four state machines held by this view: the
 * player position, current player, place-change animation and content components. Each trigger
 * creates a ParamEvent<string> with a fixed event name and passes it to that component's
 * StateMachine.SendEvent. Methods without the _Sync suffix log the event and hand the send to
 * ContextMarshaller.MarshalAsync along with Game, then return without waiting on anything. _Sync
 * methods take a marshal flag that defaults to true: when it is set they log and route through
 * ContextMarshaller.Marshal, and when it is cleared they call SendEvent directly on the caller's
 * thread and write no log entry. The lambdas read the component fields when they run, so the event
 * goes to whatever instance the field holds at that moment.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContests_verticalViewBase : Node
    {
        /// <summary>
        /// Sends "second_minimize" to the player position state machine. A call with no argument
        /// takes the marshalled branch, because marshal defaults to true.
        /// </summary>
        public void playerPosition_second_minimize_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line, so events sent with marshal false
            // leave no trace in the log.
            if (marshal)
            {
                Log.Info("Sending event playerPosition second_minimize");
                // The lambda captures this rather than the current _playerPosition value, so the
                // field is read when ContextMarshaller runs it, not when this call is made.
                ContextMarshaller.Marshal(
                    Game,
                    () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_minimize")); }
                );
            }
            else
            {
                // With marshal false, SendEvent runs right here on the calling thread, so the
                // caller must already be in a context where touching the state machine is allowed.
                _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_minimize"));
            }
        }
        /// <summary>
        /// Queues "second_maximize" for the player position machine through MarshalAsync. The
        /// method returns void and discards whatever MarshalAsync returns, so the caller cannot
        /// tell when the event has been delivered.
        /// </summary>
        public void playerPosition_second_maximize()
        {
            Log.Info("Sending event playerPosition second_maximize");
            // Game is passed to ContextMarshaller as the context to run the lambda against; the
            // ParamEvent itself is only built once the lambda executes.
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_maximize")); }
            );
        }
        /// <summary>
        /// Sends "second_maximize" to the player position machine. With marshal true it goes
        /// through ContextMarshaller.Marshal instead of MarshalAsync; with marshal false it is sent
        /// directly and not logged.
        /// </summary>
        public void playerPosition_second_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition second_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_maximize")); }
                );
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("second_maximize"));
            }
        }
        /// <summary>
        /// Queues "first_maximize" for the player position machine. The log line is written before
        /// the send is handed off, so it records the request and not a finished transition.
        /// </summary>
        public void playerPosition_first_maximize()
        {
            Log.Info("Sending event playerPosition first_maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_maximize")); }
            );
        }
        /// <summary>
        /// Sends "first_maximize" to the player position machine. The event name is the only thing
        /// that selects the transition, so it must stay identical to the string used by the async
        /// sibling.
        /// </summary>
        public void playerPosition_first_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition first_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_maximize")); }
                );
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first_maximize"));
            }
        }
        /// <summary>
        /// Queues "minimize_static" for the player position machine through MarshalAsync and
        /// returns at once.
        /// </summary>
        public void playerPosition_minimize_static()
        {
            Log.Info("Sending event playerPosition minimize_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("minimize_static")); }
            );
        }
        /// <summary>
        /// Sends "minimize_static" to the player position machine, either marshalled through Game
        /// or directly when marshal is false.
        /// </summary>
        public void playerPosition_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition minimize_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("minimize_static")); }
                );
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("minimize_static"));
            }
        }
        /// <summary>
        /// Queues "first" for the player position machine. Each run of the lambda creates a new
        /// ParamEvent, so calling this repeatedly sends one separate event per call.
        /// </summary>
        public void playerPosition_first()
        {
            Log.Info("Sending event playerPosition first");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first")); }
            );
        }
        /// <summary>
        /// Sends "first" to the player position machine. Passing marshal false skips both
        /// ContextMarshaller and the log entry.
        /// </summary>
        public void playerPosition_first_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition first");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first")); }
                );
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("first"));
            }
        }
        /// <summary>
        /// Queues "third" for the player position machine through MarshalAsync and Game.
        /// </summary>
        public void playerPosition_third()
        {
            Log.Info("Sending event playerPosition third");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third")); }
            );
        }
        /// <summary>
        /// Sends "third" to the player position machine; the default marshal true routes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void playerPosition_third_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playerPosition third");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third")); }
                );
            }
            else
            {
                _playerPosition.StateMachine.SendEvent(new ParamEvent<string>("third"));
            }
        }
        /// <summary>
        /// Queues "player_panel_minimize_static" for the current player machine. This is the first
        /// method that targets _currentPlayer rather than _playerPosition; both use the same
        /// dispatch pattern.
        /// </summary>
        public void currentPlayer_player_panel_minimize_static()
        {
            Log.Info("Sending event currentPlayer player_panel_minimize_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize_static")); }
            );
        }
        /// <summary>
        /// Sends "player_panel_minimize_static" to the current player machine. The log text and the
        /// event string are repeated in each branch, so a rename must change all of them together.
        /// </summary>
        public void currentPlayer_player_panel_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event currentPlayer player_panel_minimize_static");
                // As with the other marshalled sends, _currentPlayer is read inside the lambda, so
                // the event reaches the instance that is present when the lambda runs.
                ContextMarshaller.Marshal(
                    Game,
                    () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize_static")); }
                );
            }
            else
            {
                _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize_static"));
            }
        }
        /// <summary>
        /// Queues "player_panel_maximize" for the current player machine through MarshalAsync.
        /// </summary>
        public void currentPlayer_player_panel_maximize()
        {
            Log.Info("Sending event currentPlayer player_panel_maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_maximize")); }
            );
        }
        /// <summary>
        /// Sends "player_panel_maximize" to the current player machine, marshalled by default or
        /// directly with marshal false.
        /// </summary>
        public void currentPlayer_player_panel_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event currentPlayer player_panel_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_maximize")); }
                );
            }
            else
            {
                _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_maximize"));
            }
        }
        /// <summary>
        /// Queues "player_panel_minimize" for the current player machine. The event name differs
        /// from "player_panel_minimize_static" only by its suffix, so the two must not be swapped
        /// when editing.
        /// </summary>
        public void currentPlayer_player_panel_minimize()
        {
            Log.Info("Sending event currentPlayer player_panel_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize")); }
            );
        }
        /// <summary>
        /// Sends "player_panel_minimize" to the current player machine; the unmarshalled branch
        /// writes nothing to the log.
        /// </summary>
        public void currentPlayer_player_panel_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event currentPlayer player_panel_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize")); }
                );
            }
            else
            {
                _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_minimize"));
            }
        }
        /// <summary>
        /// Queues "player_panel_default" for the current player machine through MarshalAsync and
        /// Game.
        /// </summary>
        public void currentPlayer_player_panel_default()
        {
            Log.Info("Sending event currentPlayer player_panel_default");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_default")); }
            );
        }
        /// <summary>
        /// Sends "player_panel_default" to the current player machine. Callers already inside the
        /// right context can pass false to avoid a second trip through ContextMarshaller.
        /// </summary>
        public void currentPlayer_player_panel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event currentPlayer player_panel_default");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_default")); }
                );
            }
            else
            {
                _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>("player_panel_default"));
            }
        }
        /// <summary>
        /// Queues "anim" for the place-change animation machine. Its log prefix is
        /// "ChangePlaceAnimation", while the field it uses is _changePlaceAnimation.
        /// </summary>
        public void ChangePlaceAnimation_anim()
        {
            Log.Info("Sending event ChangePlaceAnimation anim");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim")); }
            );
        }
        /// <summary>
        /// Sends "anim" to the place-change animation machine, marshalled through Marshal by
        /// default.
        /// </summary>
        public void ChangePlaceAnimation_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChangePlaceAnimation anim");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim")); }
                );
            }
            else
            {
                _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        /// <summary>
        /// Queues "empty" for the place-change animation machine. "empty" is an ordinary event name
        /// passed to SendEvent like any other.
        /// </summary>
        public void ChangePlaceAnimation_empty()
        {
            Log.Info("Sending event ChangePlaceAnimation empty");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("empty")); }
            );
        }
        /// <summary>
        /// Sends "empty" to the place-change animation machine, either marshalled with logging or
        /// directly without it.
        /// </summary>
        public void ChangePlaceAnimation_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChangePlaceAnimation empty");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("empty")); }
                );
            }
            else
            {
                _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Queues "join_maximize" for the content machine. All methods from here on target
        /// _content, the component with the most events in this class.
        /// </summary>
        public void content_join_maximize()
        {
            Log.Info("Sending event content join_maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join_maximize")); }
            );
        }
        /// <summary>
        /// Sends "join_maximize" to the content machine; marshal true goes through
        /// ContextMarshaller.Marshal with Game as the context.
        /// </summary>
        public void content_join_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content join_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join_maximize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("join_maximize"));
            }
        }
        /// <summary>
        /// Queues "multiplier_minimize_no_booster_static" for the content machine through
        /// MarshalAsync.
        /// </summary>
        public void content_multiplier_minimize_no_booster_static()
        {
            Log.Info("Sending event content multiplier_minimize_no_booster_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster_static")); }
            );
        }
        /// <summary>
        /// Sends "multiplier_minimize_no_booster_static" to the content machine. The event name
        /// must match the async sibling character for character.
        /// </summary>
        public void content_multiplier_minimize_no_booster_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content multiplier_minimize_no_booster_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster_static")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster_static"));
            }
        }
        /// <summary>
        /// Queues "join" for the content machine. "join", "join_minimize", "join_maximize" and the
        /// static variants are separate event strings, each with its own method pair.
        /// </summary>
        public void content_join()
        {
            Log.Info("Sending event content join");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join")); }
            );
        }
        /// <summary>
        /// Sends "join" to the content machine, marshalled by default or directly when marshal is
        /// false.
        /// </summary>
        public void content_join_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content join");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("join"));
            }
        }
        /// <summary>
        /// Queues "minimize" for the content machine through MarshalAsync and returns without
        /// waiting.
        /// </summary>
        public void content_minimize()
        {
            Log.Info("Sending event content minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("minimize")); }
            );
        }
        /// <summary>
        /// Sends "minimize" to the content machine; only the marshalled branch logs.
        /// </summary>
        public void content_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
        /// <summary>
        /// Queues "multiplier_minimize_no_booster" for the content machine. This is the non-static
        /// counterpart of the "_static" event sent a few methods above.
        /// </summary>
        public void content_multiplier_minimize_no_booster()
        {
            Log.Info("Sending event content multiplier_minimize_no_booster");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster")); }
            );
        }
        /// <summary>
        /// Sends "multiplier_minimize_no_booster" to the content machine, either marshalled or
        /// direct.
        /// </summary>
        public void content_multiplier_minimize_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content multiplier_minimize_no_booster");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier_minimize_no_booster"));
            }
        }
        /// <summary>
        /// Queues "team_contest_minimize" for the content machine through MarshalAsync.
        /// </summary>
        public void content_team_contest_minimize()
        {
            Log.Info("Sending event content team_contest_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_minimize")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_minimize" to the content machine. With marshal false the SendEvent
        /// call happens before this method returns.
        /// </summary>
        public void content_team_contest_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_minimize"));
            }
        }
        /// <summary>
        /// Queues "default_content_static_minimize" for the content machine through MarshalAsync
        /// and Game.
        /// </summary>
        public void content_default_content_static_minimize()
        {
            Log.Info("Sending event content default_content_static_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static_minimize")); }
            );
        }
        /// <summary>
        /// Sends "default_content_static_minimize" to the content machine, marshalled through
        /// Marshal by default.
        /// </summary>
        public void content_default_content_static_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content default_content_static_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static_minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static_minimize"));
            }
        }
        /// <summary>
        /// Queues "team_contest_maximize" for the content machine through MarshalAsync.
        /// </summary>
        public void content_team_contest_maximize()
        {
            Log.Info("Sending event content team_contest_maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_maximize")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_maximize" to the content machine; the marshal flag chooses between
        /// ContextMarshaller.Marshal and a direct call.
        /// </summary>
        public void content_team_contest_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_maximize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_maximize"));
            }
        }
        /// <summary>
        /// Queues "join_minimize_static" for the content machine through MarshalAsync.
        /// </summary>
        public void content_join_minimize_static()
        {
            Log.Info("Sending event content join_minimize_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static")); }
            );
        }
        /// <summary>
        /// Sends "join_minimize_static" to the content machine. As in every _Sync method here, the
        /// direct branch skips the log entry.
        /// </summary>
        public void content_join_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content join_minimize_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize_static"));
            }
        }
        /// <summary>
        /// Queues "team_contest_static" for the content machine through MarshalAsync and Game.
        /// </summary>
        public void content_team_contest_static()
        {
            Log.Info("Sending event content team_contest_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_static" to the content machine, marshalled or direct.
        /// </summary>
        public void content_team_contest_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static"));
            }
        }
        /// <summary>
        /// Queues "team_contest_static_minimize" for the content machine through MarshalAsync.
        /// </summary>
        public void content_team_contest_static_minimize()
        {
            Log.Info("Sending event content team_contest_static_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static_minimize")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_static_minimize" to the content machine; passing no argument routes
        /// through Marshal.
        /// </summary>
        public void content_team_contest_static_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_static_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static_minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_static_minimize"));
            }
        }
        /// <summary>
        /// Queues "team_contest_join_maximize" for the content machine through MarshalAsync.
        /// </summary>
        public void content_team_contest_join_maximize()
        {
            Log.Info("Sending event content team_contest_join_maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_maximize")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_join_maximize" to the content machine, marshalled with logging or
        /// directly without it.
        /// </summary>
        public void content_team_contest_join_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_join_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_maximize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_maximize"));
            }
        }
        /// <summary>
        /// Queues "content_multiplier_minimize" for the content machine. The method name repeats
        /// "content" because it joins the component name with an event name that itself starts with
        /// "content_".
        /// </summary>
        public void content_content_multiplier_minimize()
        {
            Log.Info("Sending event content content_multiplier_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize")); }
            );
        }
        /// <summary>
        /// Sends "content_multiplier_minimize" to the content machine, marshalled through Marshal
        /// by default.
        /// </summary>
        public void content_content_multiplier_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content content_multiplier_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize"));
            }
        }
        /// <summary>
        /// Queues "maximize" for the content machine through MarshalAsync and returns without
        /// waiting.
        /// </summary>
        public void content_maximize()
        {
            Log.Info("Sending event content maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("maximize")); }
            );
        }
        /// <summary>
        /// Sends "maximize" to the content machine. Marshal false means the caller's thread calls
        /// SendEvent itself.
        /// </summary>
        public void content_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("maximize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
        /// <summary>
        /// Queues "multiplier" for the content machine through MarshalAsync and Game.
        /// </summary>
        public void content_multiplier()
        {
            Log.Info("Sending event content multiplier");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")); }
            );
        }
        /// <summary>
        /// Sends "multiplier" to the content machine, either marshalled or direct.
        /// </summary>
        public void content_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content multiplier");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
            }
        }
        /// <summary>
        /// Queues "team_contest_join" for the content machine through MarshalAsync.
        /// </summary>
        public void content_team_contest_join()
        {
            Log.Info("Sending event content team_contest_join");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_join" to the content machine; only the marshalled branch writes the
        /// log line.
        /// </summary>
        public void content_team_contest_join_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_join");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join"));
            }
        }
        /// <summary>
        /// Queues "join_minimize" for the content machine through MarshalAsync.
        /// </summary>
        public void content_join_minimize()
        {
            Log.Info("Sending event content join_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize")); }
            );
        }
        /// <summary>
        /// Sends "join_minimize" to the content machine, marshalled through Marshal unless marshal
        /// is false.
        /// </summary>
        public void content_join_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content join_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("join_minimize"));
            }
        }
        /// <summary>
        /// Queues "content_multiplier_maximize" for the content machine through MarshalAsync.
        /// </summary>
        public void content_content_multiplier_maximize()
        {
            Log.Info("Sending event content content_multiplier_maximize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_maximize")); }
            );
        }
        /// <summary>
        /// Sends "content_multiplier_maximize" to the content machine, marshalled or direct.
        /// </summary>
        public void content_content_multiplier_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content content_multiplier_maximize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_maximize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_maximize"));
            }
        }
        /// <summary>
        /// Queues "team_contest_join_minimize" for the content machine through MarshalAsync and
        /// Game.
        /// </summary>
        public void content_team_contest_join_minimize()
        {
            Log.Info("Sending event content team_contest_join_minimize");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_minimize")); }
            );
        }
        /// <summary>
        /// Sends "team_contest_join_minimize" to the content machine; the default path marshals and
        /// logs.
        /// </summary>
        public void content_team_contest_join_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content team_contest_join_minimize");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_minimize")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("team_contest_join_minimize"));
            }
        }
        /// <summary>
        /// Queues "content_multiplier_minimize_static" for the content machine through
        /// MarshalAsync.
        /// </summary>
        public void content_content_multiplier_minimize_static()
        {
            Log.Info("Sending event content content_multiplier_minimize_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize_static")); }
            );
        }
        /// <summary>
        /// Sends "content_multiplier_minimize_static" to the content machine, either through
        /// ContextMarshaller.Marshal or by a direct SendEvent call.
        /// </summary>
        public void content_content_multiplier_minimize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content content_multiplier_minimize_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize_static")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("content_multiplier_minimize_static"));
            }
        }
        /// <summary>
        /// Queues "default_content_static" for the content machine through MarshalAsync. Its name
        /// is a prefix of "default_content_static_minimize", so the two are easy to confuse.
        /// </summary>
        public void content_default_content_static()
        {
            Log.Info("Sending event content default_content_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => { _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static")); }
            );
        }
        /// <summary>
        /// Sends "default_content_static" to the content machine, marshalled with logging by
        /// default or directly without logging when marshal is false.
        /// </summary>
        public void content_default_content_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event content default_content_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => { _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static")); }
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("default_content_static"));
            }
        }
        
    }
}
