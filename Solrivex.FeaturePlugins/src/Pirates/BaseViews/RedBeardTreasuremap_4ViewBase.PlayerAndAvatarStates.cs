/*
 * Turns method calls into named string events for the state machines of several child nodes of
 * this view: a tooltips wheel, the player controller, the user avatar controller, expSts,
 * playerStates, the player ship glow controller and enemyController_0. Each plain event method
 * writes a log line and hands the send to ContextMarshaller.MarshalAsync with Game as the context.
 * Each _Sync twin takes a marshal flag that chooses between ContextMarshaller.Marshal and a direct
 * call on the current thread. The event string is the method name minus the field prefix, so
 * playerController_playerController_move sends "playerController_move". The target field is read
 * inside the lambda, so its value is taken when the marshalled action runs, not when the action is
 * queued.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    public partial class RedBeardTreasuremap_4ViewBase : Node {          
        /// <summary>
        /// Sends "tooltipsWheel_bottom_hide" to the _tooltipsWheel state machine. The default
        /// marshal = true means a call with no argument goes through the marshaller; only an
        /// explicit false skips it.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_hide_Sync(bool marshal = true) {
            // The flag only chooses the route. Both branches build an identical ParamEvent<String>
            // for the same state machine, so the event the machine receives is the same either
            // way.
            if (marshal) {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide", null);
                // Only this branch logs. The unmarshalled branch below sends without a log entry,
                // so a log with no "Sending event" line does not prove the event was never sent.
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_bottom_hide")));
            } else {
                // Runs at once on the caller's thread, with no marshaller involved. If
                // _tooltipsWheel is null, the NullReferenceException is thrown here at the caller
                // rather than inside a marshalled action.
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_bottom_hide"));
            }
        }
                        
        /// <summary>
        /// Takes no flag: it always logs and always hands the send to
        /// ContextMarshaller.MarshalAsync with Game as the target context.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_show() {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show", null);
            // The lambda captures this, not the current _tooltipsWheel value. If the field is
            // replaced before the action runs, the new wheel receives "tooltipsWheel_bottom_show".
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_bottom_show")));
        }
                        
        /// <summary>
        /// Sends the same event as the method above. Passing marshal = false sends
        /// "tooltipsWheel_bottom_show" directly and writes no log line.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show", null);
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_bottom_show")));
            } else {
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_bottom_show"));
            }
        }
                        
        /// <summary>
        /// Sends "tooltipsWheel_empty". The log line is written before the action is handed over,
        /// so it records the request and not that the state machine handled it.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_empty() {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_empty")));
        }
                        
        /// <summary>
        /// Sync twin of tooltipsWheel_tooltipsWheel_empty. A call with no argument is the same as
        /// passing true and goes through ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_empty", null);
                ContextMarshaller.Marshal(Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_empty")));
            } else {
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<String>("tooltipsWheel_empty"));
            }
        }
                        
        /// <summary>
        /// Starts the _playerController group, the largest set of targets here. Each method sends
        /// one "playerController_..." string; this one sends "playerController_shot_front".
        /// </summary>
        public void playerController_playerController_shot_front() {
            Log.Info("Sending event playerController playerController_shot_front", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_shot_front")));
        }
                        
        /// <summary>
        /// How the flag works: _Sync() and _Sync(true) log and call ContextMarshaller.Marshal,
        /// while _Sync(false) sends "playerController_shot_front" on the spot with no log entry.
        /// </summary>
        public void playerController_playerController_shot_front_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_shot_front", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_shot_front")));
            } else {
                // Every branch builds a new ParamEvent<String> for each send. No event instance is
                // cached or shared between calls.
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_shot_front"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_shot_back". The method only delivers the string and returns
        /// nothing, so the caller gets no sign of whether the machine acted on it.
        /// </summary>
        public void playerController_playerController_shot_back() {
            Log.Info("Sending event playerController playerController_shot_back", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_shot_back")));
        }
                        
        /// <summary>
        /// Sync twin for "playerController_shot_back". The event string is the method's last part:
        /// the leading "playerController_" field prefix is dropped and the "_Sync" suffix is not
        /// sent.
        /// </summary>
        public void playerController_playerController_shot_back_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_shot_back", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_shot_back")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_shot_back"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_getDamage" through MarshalAsync. Calling it twice hands over two
        /// separate sends, because nothing here merges or drops repeated events.
        /// </summary>
        public void playerController_playerController_getDamage() {
            Log.Info("Sending event playerController playerController_getDamage", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_getDamage")));
        }
                        
        /// <summary>
        /// Sync twin for getDamage. With marshal false, a null _playerController throws straight
        /// back to the caller instead of failing inside the marshalled action.
        /// </summary>
        public void playerController_playerController_getDamage_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_getDamage", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_getDamage")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_getDamage"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_move" to the player controller state machine on the Game
        /// context.
        /// </summary>
        public void playerController_playerController_move() {
            Log.Info("Sending event playerController playerController_move", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_move")));
        }
                        
        /// <summary>
        /// Sync twin for move. The false branch bypasses the marshaller, so this code does not fix
        /// its order against sends already handed to ContextMarshaller.
        /// </summary>
        public void playerController_playerController_move_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_move", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_move")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_move"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_repair". The event carries no data beyond its name string.
        /// </summary>
        public void playerController_playerController_repair() {
            Log.Info("Sending event playerController playerController_repair", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_repair")));
        }
                        
        /// <summary>
        /// Sync twin for "playerController_repair". The log text and the event name are separate
        /// literals in each branch, so renaming the event means editing every literal in the
        /// method, and in its async partner.
        /// </summary>
        public void playerController_playerController_repair_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_repair", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_repair")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_repair"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_repair_cycle". This is a different event from
        /// "playerController_repair" above, and each has its own pair of methods.
        /// </summary>
        public void playerController_playerController_repair_cycle() {
            Log.Info("Sending event playerController playerController_repair_cycle", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_repair_cycle")));
        }
                        
        /// <summary>
        /// Sync twin for repair_cycle. Passing true routes the send through
        /// ContextMarshaller.Marshal with Game as the context.
        /// </summary>
        public void playerController_playerController_repair_cycle_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_repair_cycle", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_repair_cycle")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_repair_cycle"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_hide" to the player controller state machine.
        /// </summary>
        public void playerController_playerController_hide() {
            Log.Info("Sending event playerController playerController_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_hide")));
        }
                        
        /// <summary>
        /// Sync twin for hide. Use marshal = false when the caller wants the send done inline
        /// without going through ContextMarshaller.
        /// </summary>
        public void playerController_playerController_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_hide", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_hide")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_hide"));
            }
        }
                        
        /// <summary>
        /// Sends "playerController_default". Like the other *_default methods in this file, it only
        /// sends one more string event and does no extra reset work.
        /// </summary>
        public void playerController_playerController_default() {
            Log.Info("Sending event playerController playerController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_default")));
        }
                        
        /// <summary>
        /// Sync twin for "playerController_default". It is the last method that targets
        /// _playerController.
        /// </summary>
        public void playerController_playerController_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerController playerController_default", null);
                ContextMarshaller.Marshal(Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_default")));
            } else {
                _playerController.StateMachine.SendEvent(new ParamEvent<String>("playerController_default"));
            }
        }
                        
        /// <summary>
        /// Starts the _userAvatarController group. This method sends
        /// "userAvatarController_staticTopProgress" through MarshalAsync.
        /// </summary>
        public void userAvatarController_userAvatarController_staticTopProgress() {
            Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_staticTopProgress")));
        }
                        
        /// <summary>
        /// Sync twin for staticTopProgress. The event name appears three times in the method, and
        /// the copies must stay equal for the log to match what was sent.
        /// </summary>
        public void userAvatarController_userAvatarController_staticTopProgress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_staticTopProgress")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_staticTopProgress"));
            }
        }

        /// <summary>
        /// Sends "userAvatarController_showProgress". The log and the send both name the
        /// userAvatarController target, so log lines can be matched to this field.
        /// </summary>
        public void userAvatarController_userAvatarController_showProgress() {
            Log.Info("Sending event userAvatarController userAvatarController_showProgress", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showProgress")));
        }
                        
        /// <summary>
        /// Sync twin for showProgress. With the default flag it logs and marshals; with false it
        /// sends directly and quietly.
        /// </summary>
        public void userAvatarController_userAvatarController_showProgress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_showProgress", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showProgress")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showProgress"));
            }
        }

        /// <summary>
        /// Sends "userAvatarController_hideAnim", which is a separate event from the plain
        /// "userAvatarController_hide" further down.
        /// </summary>
        public void userAvatarController_userAvatarController_hideAnim() {
            Log.Info("Sending event userAvatarController userAvatarController_hideAnim", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideAnim")));
        }

        /// <summary>
        /// Sync twin for hideAnim. The send happens on the caller's thread only when marshal is
        /// false.
        /// </summary>
        public void userAvatarController_userAvatarController_hideAnim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_hideAnim", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideAnim")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideAnim"));
            }
        }

        /// <summary>
        /// Sends "userAvatarController_hideTopProgress" to the avatar state machine.
        /// </summary>
        public void userAvatarController_userAvatarController_hideTopProgress() {
            Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideTopProgress")));
        }
                        
        /// <summary>
        /// Sync twin for hideTopProgress. Both branches target the same field, so the flag changes
        /// only the thread and route, not the receiver.
        /// </summary>
        public void userAvatarController_userAvatarController_hideTopProgress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideTopProgress")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideTopProgress"));
            }
        }

        /// <summary>
        /// Sends "userAvatarController_showAnim". Nothing here makes showAnim and hideAnim
        /// exclusive; sending both hands the machine two events.
        /// </summary>
        public void userAvatarController_userAvatarController_showAnim() {
            Log.Info("Sending event userAvatarController userAvatarController_showAnim", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showAnim")));
        }
                        
        /// <summary>
        /// Sync twin for showAnim. The field is read when the send runs, so a null
        /// _userAvatarController fails at that moment, wherever that is.
        /// </summary>
        public void userAvatarController_userAvatarController_showAnim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_showAnim", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showAnim")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showAnim"));
            }
        }

        /// <summary>
        /// Sends "userAvatarController_win" through MarshalAsync with Game as the context.
        /// </summary>
        public void userAvatarController_userAvatarController_win() {
            Log.Info("Sending event userAvatarController userAvatarController_win", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_win")));
        }
                        
        /// <summary>
        /// Sync twin for "userAvatarController_win". The true and false branches deliver the same
        /// string.
        /// </summary>
        public void userAvatarController_userAvatarController_win_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_win", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_win")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_win"));
            }
        }
                        
        /// <summary>
        /// Sends "userAvatarController_showTopProgress". It pairs by name with the hideTopProgress
        /// method above, but neither method checks the other's state.
        /// </summary>
        public void userAvatarController_userAvatarController_showTopProgress() {
            Log.Info("Sending event userAvatarController userAvatarController_showTopProgress", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showTopProgress")));
        }
                        
        /// <summary>
        /// Sync twin for showTopProgress. Passing false skips both the log and the marshaller.
        /// </summary>
        public void userAvatarController_userAvatarController_showTopProgress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_showTopProgress", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showTopProgress")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_showTopProgress"));
            }
        }
                        
        /// <summary>
        /// Sends "userAvatarController_hide".
        /// </summary>
        public void userAvatarController_userAvatarController_hide() {
            Log.Info("Sending event userAvatarController userAvatarController_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hide")));
        }
                        
        /// <summary>
        /// Sync twin for "userAvatarController_hide". The default true routes the send through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void userAvatarController_userAvatarController_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_hide", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hide")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hide"));
            }
        }
                        
        /// <summary>
        /// Sends "userAvatarController_hideProgress". This is the non-top counterpart of
        /// hideTopProgress and a separate string event.
        /// </summary>
        public void userAvatarController_userAvatarController_hideProgress() {
            Log.Info("Sending event userAvatarController userAvatarController_hideProgress", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideProgress")));
        }
                        
        /// <summary>
        /// Sync twin for hideProgress. The logged text and the sent event name are identical
        /// literals here.
        /// </summary>
        public void userAvatarController_userAvatarController_hideProgress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_hideProgress", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideProgress")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_hideProgress"));
            }
        }
                        
        /// <summary>
        /// Sends "userAvatarController_staticProgress". It is distinct from
        /// "userAvatarController_staticTopProgress" at the start of this group.
        /// </summary>
        public void userAvatarController_userAvatarController_staticProgress() {
            Log.Info("Sending event userAvatarController userAvatarController_staticProgress", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_staticProgress")));
        }
                        
        /// <summary>
        /// Sync twin for staticProgress. With marshal false it sends inline on the calling thread.
        /// </summary>
        public void userAvatarController_userAvatarController_staticProgress_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_staticProgress", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_staticProgress")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_staticProgress"));
            }
        }
                        
        /// <summary>
        /// Sends "userAvatarController_default" to the avatar state machine.
        /// </summary>
        public void userAvatarController_userAvatarController_default() {
            Log.Info("Sending event userAvatarController userAvatarController_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_default")));
        }
                        
        /// <summary>
        /// Sync twin for "userAvatarController_default". It is the last method that targets
        /// _userAvatarController.
        /// </summary>
        public void userAvatarController_userAvatarController_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event userAvatarController userAvatarController_default", null);
                ContextMarshaller.Marshal(Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_default")));
            } else {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<String>("userAvatarController_default"));
            }
        }
                        
        /// <summary>
        /// Targets the _expSts field and sends "expSts_anim". The method name repeats the field
        /// name as a prefix, as elsewhere in the file.
        /// </summary>
        public void expSts_expSts_anim() {
            Log.Info("Sending event expSts expSts_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<String>("expSts_anim")));
        }
                        
        /// <summary>
        /// Sync twin for "expSts_anim". Passing false sends directly to _expSts.StateMachine.
        /// </summary>
        public void expSts_expSts_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event expSts expSts_anim", null);
                ContextMarshaller.Marshal(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<String>("expSts_anim")));
            } else {
                _expSts.StateMachine.SendEvent(new ParamEvent<String>("expSts_anim"));
            }
        }
                        
        /// <summary>
        /// Sends "expSts_default", the second of the two events this file sends to _expSts.
        /// </summary>
        public void expSts_expSts_default() {
            Log.Info("Sending event expSts expSts_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<String>("expSts_default")));
        }
                        
        /// <summary>
        /// Sync twin for "expSts_default". With the default flag it logs and goes through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void expSts_expSts_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event expSts expSts_default", null);
                ContextMarshaller.Marshal(Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<String>("expSts_default")));
            } else {
                _expSts.StateMachine.SendEvent(new ParamEvent<String>("expSts_default"));
            }
        }
                        
        /// <summary>
        /// Starts the _playerStates group. This method sends "playerStates_damage_2"; the numeric
        /// suffix is part of the event string and is passed on unchanged.
        /// </summary>
        public void playerStates_playerStates_damage_2() {
            Log.Info("Sending event playerStates playerStates_damage_2", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_2")));
        }
                        
        /// <summary>
        /// Sync twin for damage_2. The number is fixed in the literal, so each damage level needs
        /// its own method pair.
        /// </summary>
        public void playerStates_playerStates_damage_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerStates playerStates_damage_2", null);
                ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_2")));
            } else {
                _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_2"));
            }
        }
                        
        /// <summary>
        /// Sends "playerStates_damage_1" through MarshalAsync.
        /// </summary>
        public void playerStates_playerStates_damage_1() {
            Log.Info("Sending event playerStates playerStates_damage_1", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_1")));
        }
                        
        /// <summary>
        /// Sync twin for "playerStates_damage_1". The flag chooses between Marshal and a direct
        /// send.
        /// </summary>
        public void playerStates_playerStates_damage_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerStates playerStates_damage_1", null);
                ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_1")));
            } else {
                _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_1"));
            }
        }
                        
        /// <summary>
        /// Sends "playerStates_damage_0". The three damage methods differ only in this final digit.
        /// </summary>
        public void playerStates_playerStates_damage_0() {
            Log.Info("Sending event playerStates playerStates_damage_0", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_0")));
        }
                        
        /// <summary>
        /// Sync twin for "playerStates_damage_0". Passing false sends inline and writes no log
        /// line.
        /// </summary>
        public void playerStates_playerStates_damage_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerStates playerStates_damage_0", null);
                ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_0")));
            } else {
                _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_damage_0"));
            }
        }
                        
        /// <summary>
        /// Sends "playerStates_default" to the playerStates state machine.
        /// </summary>
        public void playerStates_playerStates_default() {
            Log.Info("Sending event playerStates playerStates_default", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_default")));
        }
                        
        /// <summary>
        /// Sync twin for "playerStates_default". It is the last method that targets _playerStates.
        /// </summary>
        public void playerStates_playerStates_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerStates playerStates_default", null);
                ContextMarshaller.Marshal(Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_default")));
            } else {
                _playerStates.StateMachine.SendEvent(new ParamEvent<String>("playerStates_default"));
            }
        }

        /// <summary>
        /// Targets _playerControllershipGlowController but sends "shipGlowController_hide_anim".
        /// The event string has no "playerController" prefix, so here the method name is the full
        /// field name plus the event name.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_hide_anim() {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim", null);
            // The log line names the field "playerControllershipGlowController" and the event
            // "shipGlowController_hide_anim", so searching logs by event string will not match the
            // field prefix.
            ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_hide_anim")));
        }
                        
        /// <summary>
        /// Sync twin for "shipGlowController_hide_anim". Passing false sends directly to the glow
        /// controller's state machine.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim", null);
                ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_hide_anim")));
            } else {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_hide_anim"));
            }
        }
                        
        /// <summary>
        /// Sends "shipGlowController_show_anim" to the glow controller through MarshalAsync.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_show_anim() {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show_anim")));
        }
                        
        /// <summary>
        /// Sync twin for "shipGlowController_show_anim". The default true means it is marshalled.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_show_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim", null);
                ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show_anim")));
            } else {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show_anim"));
            }
        }
                        
        /// <summary>
        /// Sends "shipGlowController_show", which is a separate event from show_anim above.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_show() {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show")));
        }
                        
        /// <summary>
        /// Sync twin for "shipGlowController_show". With marshal false, a null glow controller
        /// field throws at the caller.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_show", null);
                ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show")));
            } else {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_show"));
            }
        }
                        
        /// <summary>
        /// Sends "shipGlowController_empty" to the glow controller state machine.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_empty() {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_empty")));
        }
                        
        /// <summary>
        /// Sync twin for "shipGlowController_empty". It is the last method that targets the glow
        /// controller field.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_empty", null);
                ContextMarshaller.Marshal(Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_empty")));
            } else {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<String>("shipGlowController_empty"));
            }
        }
                        
        /// <summary>
        /// Sends "enemyController_shot_back" to _enemyController_0. The "_0" belongs to the field
        /// name and is not part of the event string.
        /// </summary>
        public void enemyController_0_enemyController_shot_back() {
            Log.Info("Sending event enemyController_0 enemyController_shot_back", null);
            // Uses the same MarshalAsync route as the other async methods, and _enemyController_0
            // is read only when the queued action runs.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<String>("enemyController_shot_back")));
        }
    }
}
