/*
 * Sends named events, each wrapped as a ParamEvent<string>, to the state machines of the child
 * elements held in this view's fields: the tooltip wheel, the player controller, the user avatar
 * controller, expSts, playerStates, the ship glow controller and enemy controller _0. Events come
 * in pairs. The plain method logs and passes a lambda to ContextMarshaller.MarshalAsync with
 * this.Game. The _Sync method logs and uses ContextMarshaller.Marshal by default, or sends
 * directly without logging when marshal is false. No method reads or checks any state, so the
 * receiving state machine alone decides whether an event has an effect.
 */
using Pulse;
using Pulse.Scene;



using Pulse.Events;


using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_1ViewBase : Node
    {
        /// <summary>
        /// Logs first and then passes the send to MarshalAsync, so the log line can appear before
        /// the wheel has handled tooltipsWheel_bottom_show. The method returns void and discards
        /// anything MarshalAsync returns, so the caller gets no sign that the event was handled.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_show()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
            // The lambda captures this rather than the current wheel instance, so _tooltipsWheel
            // is read only when the lambda runs. If the field has been replaced by then, the new
            // instance gets the event. If it is null then, the StateMachine access throws inside
            // the marshalled call, not in this method.
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show")));
        }

        /// <summary>
        /// Sends the same event as the method above. A bare call takes the default marshal = true
        /// and goes through Marshal, so only an explicit false reaches the direct branch.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_bottom_show_Sync(bool marshal = true)
        {
            // Both branches send an identical event string, so the flag changes only how the call
            // is dispatched and whether a log line is written, never which event the wheel
            // receives.
            if (marshal) 
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_show");
                // Uses the non-Async Marshal with the same game object as the async variant, so
                // both variants run their lambdas against the same this.Game.
                ContextMarshaller.Marshal(this.Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show")));
            } 
            else 
            {
                // Direct branch: there is no marshaller hand-off and no log line. SendEvent runs
                // on whichever thread called this method, and it finishes before the method
                // returns.
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_show"));
            }
        }

        /// <summary>
        /// The second of the two wheel events here. Each call builds a fresh ParamEvent, so two
        /// quick calls hand two separate event objects to the marshaller rather than one merged
        /// event.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_empty()
        {
            Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
            // The event string tooltipsWheel_empty is the only thing passed to SendEvent, so
            // editing the literal changes which event the wheel's state machine sees. The log text
            // above would still show the old name unless it is edited too.
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty")));
        }

        /// <summary>
        /// Passing false skips both the marshaller and the log, so a log read after such a call
        /// shows no trace of the tooltipsWheel_empty event.
        /// </summary>
        public void tooltipsWheel_tooltipsWheel_empty_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event tooltipsWheel tooltipsWheel_empty");
                ContextMarshaller.Marshal(this.Game, () => _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty")));
            } 
            else 
            {
                // The same direct path as the other _Sync methods: it runs synchronously in the
                // caller's frame, so any exception from SendEvent reaches the caller here.
                _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_empty"));
            }
        }

        /// <summary>
        /// The first of eight events for _playerController. Each event string repeats the
        /// playerController_ prefix, so the log reads as target then event, for example "Sending
        /// event playerController playerController_shot_front".
        /// </summary>
        public void playerController_playerController_shot_front()
        {
            Log.Info("Sending event playerController playerController_shot_front");
            // The lambda reads _playerController each time it runs, so a sequence such as
            // shot_front followed by shot_back goes to whatever instance the field holds when each
            // lambda executes.
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front")));
        }

        /// <summary>
        /// Synchronous counterpart of shot_front. With marshal left at true it writes the same log
        /// line as the async method, so the log alone cannot tell which variant was called.
        /// </summary>
        public void playerController_playerController_shot_front_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_shot_front");
                // Marshal is given this.Game, the same value the async variant uses, so both
                // variants dispatch against the same game object.
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front")));
            } 
            else 
            {
                // With marshal set to false, shot_front reaches the player controller's state
                // machine before this method returns, without going through ContextMarshaller.
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front"));
            }
        }

        /// <summary>
        /// Sends shot_back. It differs from shot_front only in the last part of the literal, so the
        /// two directions are selected by which method is called, not by a parameter.
        /// </summary>
        public void playerController_playerController_shot_back()
        {
            Log.Info("Sending event playerController playerController_shot_back");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back")));
        }

        /// <summary>
        /// Synchronous shot_back. The same three-way pattern applies: log plus Marshal by default,
        /// or a silent direct SendEvent when marshal is false.
        /// </summary>
        public void playerController_playerController_shot_back_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_shot_back");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back"));
            }
        }

        /// <summary>
        /// Sends getDamage to the player controller. Any damage level is carried separately by the
        /// playerStates events further down, since this event takes no argument.
        /// </summary>
        public void playerController_playerController_getDamage()
        {
            Log.Info("Sending event playerController playerController_getDamage");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage")));
        }

        /// <summary>
        /// getDamage without the async hand-off when marshal is true, or directly on the calling
        /// thread when it is false.
        /// </summary>
        public void playerController_playerController_getDamage_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_getDamage");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage"));
            }
        }

        /// <summary>
        /// Sends playerController_move. Nothing here checks the current state, so sending move
        /// repeatedly passes every event through and leaves the state machine to ignore or act on
        /// each one.
        /// </summary>
        public void playerController_playerController_move()
        {
            Log.Info("Sending event playerController playerController_move");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move")));
        }

        /// <summary>
        /// Synchronous move. Callers passing false skip the log, so such moves leave no log line
        /// here.
        /// </summary>
        public void playerController_playerController_move_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_move");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move"));
            }
        }

        /// <summary>
        /// Sends playerController_repair, a separate event name from repair_cycle below. The two
        /// are distinct strings and neither method sends the other.
        /// </summary>
        public void playerController_playerController_repair()
        {
            Log.Info("Sending event playerController playerController_repair");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair")));
        }

        /// <summary>
        /// Synchronous repair. It follows the same marshal flag rules as the other _Sync methods in
        /// this class.
        /// </summary>
        public void playerController_playerController_repair_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_repair");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair"));
            }
        }

        /// <summary>
        /// Sends repair_cycle. Like every event here it is a bare string with no payload beyond the
        /// name inside the ParamEvent.
        /// </summary>
        public void playerController_playerController_repair_cycle()
        {
            Log.Info("Sending event playerController playerController_repair_cycle");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle")));
        }

        /// <summary>
        /// Synchronous repair_cycle. With marshal = false it runs inline, so it is ordered strictly
        /// after any earlier inline sends from the same thread.
        /// </summary>
        public void playerController_playerController_repair_cycle_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_repair_cycle");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle"));
            }
        }

        /// <summary>
        /// Sends playerController_hide. A separate userAvatarController_hide event exists; the two
        /// go to different fields and carry different strings.
        /// </summary>
        public void playerController_playerController_hide()
        {
            Log.Info("Sending event playerController playerController_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide")));
        }

        /// <summary>
        /// Synchronous hide for the player controller.
        /// </summary>
        public void playerController_playerController_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_hide");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide"));
            }
        }

        /// <summary>
        /// Sends playerController_default. Each target in this class has its own default event, and
        /// none of them is sent automatically by another method here.
        /// </summary>
        public void playerController_playerController_default()
        {
            Log.Info("Sending event playerController playerController_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default")));
        }

        /// <summary>
        /// Synchronous default for the player controller. A caller resetting several targets has to
        /// call each target's default method separately.
        /// </summary>
        public void playerController_playerController_default_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerController playerController_default");
                ContextMarshaller.Marshal(this.Game, () => _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default")));
            } 
            else 
            {
                _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default"));
            }
        }

        /// <summary>
        /// The first of eleven events for _userAvatarController. The static/show/hide names come in
        /// separate top and non-top versions, for example staticTopProgress here and staticProgress
        /// further down. Each is its own string, and no method sends a pair together.
        /// </summary>
        public void userAvatarController_userAvatarController_staticTopProgress()
        {
            Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress")));
        }

        /// <summary>
        /// Synchronous staticTopProgress. The marshal flag behaves as in every other _Sync method
        /// here.
        /// </summary>
        public void userAvatarController_userAvatarController_staticTopProgress_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress"));
            }
        }

        /// <summary>
        /// Sends showProgress, the non-top counterpart of showTopProgress.
        /// </summary>
        public void userAvatarController_userAvatarController_showProgress()
        {
            Log.Info("Sending event userAvatarController userAvatarController_showProgress");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress")));
        }

        public void userAvatarController_userAvatarController_showProgress_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_showProgress");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress"));
            }
        }

        /// <summary>
        /// Sends hideAnim. showAnim is a separate method, so toggling means calling the two in the
        /// needed order.
        /// </summary>
        public void userAvatarController_userAvatarController_hideAnim()
        {
            Log.Info("Sending event userAvatarController userAvatarController_hideAnim");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim")));
        }

        public void userAvatarController_userAvatarController_hideAnim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_hideAnim");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim"));
            }
        }

        /// <summary>
        /// Sends hideTopProgress, which pairs by name with showTopProgress further down.
        /// </summary>
        public void userAvatarController_userAvatarController_hideTopProgress()
        {
            Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress")));
        }

        public void userAvatarController_userAvatarController_hideTopProgress_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress"));
            }
        }

        /// <summary>
        /// Sends showAnim, the counterpart of hideAnim above.
        /// </summary>
        public void userAvatarController_userAvatarController_showAnim()
        {
            Log.Info("Sending event userAvatarController userAvatarController_showAnim");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim")));
        }

        public void userAvatarController_userAvatarController_showAnim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_showAnim");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim"));
            }
        }

        /// <summary>
        /// Sends userAvatarController_win. It takes no parameter, so any result data has to reach
        /// the avatar by another route.
        /// </summary>
        public void userAvatarController_userAvatarController_win()
        {
            Log.Info("Sending event userAvatarController userAvatarController_win");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win")));
        }

        public void userAvatarController_userAvatarController_win_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_win");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win"));
            }
        }

        /// <summary>
        /// Sends showTopProgress. With the async variant, calling this right after hideTopProgress
        /// gives two marshalled sends, and their relative order depends on how ContextMarshaller
        /// runs them.
        /// </summary>
        public void userAvatarController_userAvatarController_showTopProgress()
        {
            Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress")));
        }

        public void userAvatarController_userAvatarController_showTopProgress_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress"));
            }
        }

        /// <summary>
        /// Sends userAvatarController_hide, which is distinct from hideAnim above and from the
        /// player controller's hide.
        /// </summary>
        public void userAvatarController_userAvatarController_hide()
        {
            Log.Info("Sending event userAvatarController userAvatarController_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide")));
        }

        public void userAvatarController_userAvatarController_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_hide");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide"));
            }
        }

        /// <summary>
        /// Sends hideProgress, the non-top counterpart of hideTopProgress.
        /// </summary>
        public void userAvatarController_userAvatarController_hideProgress()
        {
            Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress")));
        }

        public void userAvatarController_userAvatarController_hideProgress_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress"));
            }
        }

        /// <summary>
        /// Sends staticProgress, the non-top counterpart of staticTopProgress.
        /// </summary>
        public void userAvatarController_userAvatarController_staticProgress()
        {
            Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress")));
        }

        public void userAvatarController_userAvatarController_staticProgress_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress"));
            }
        }

        /// <summary>
        /// Sends the avatar's default event. Its literal carries the userAvatarController_ prefix,
        /// which keeps it apart from the other default strings in this class.
        /// </summary>
        public void userAvatarController_userAvatarController_default()
        {
            Log.Info("Sending event userAvatarController userAvatarController_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default")));
        }

        /// <summary>
        /// Synchronous default for the avatar. With marshal false it writes no log, as in every
        /// _Sync method here.
        /// </summary>
        public void userAvatarController_userAvatarController_default_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event userAvatarController userAvatarController_default");
                ContextMarshaller.Marshal(this.Game, () => _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default")));
            } 
            else 
            {
                _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default"));
            }
        }

        /// <summary>
        /// The first of two events for _expSts: anim here and default below. Both event strings
        /// repeat the expSts prefix, as the log line shows: "Sending event expSts expSts_anim".
        /// </summary>
        public void expSts_expSts_anim()
        {
            Log.Info("Sending event expSts expSts_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim")));
        }

        /// <summary>
        /// Synchronous expSts_anim. Passing false makes it run inline on the caller's thread.
        /// </summary>
        public void expSts_expSts_anim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event expSts expSts_anim");
                ContextMarshaller.Marshal(this.Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim")));
            } 
            else 
            {
                _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim"));
            }
        }

        /// <summary>
        /// Sends expSts_default.
        /// </summary>
        public void expSts_expSts_default()
        {
            Log.Info("Sending event expSts expSts_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default")));
        }

        public void expSts_expSts_default_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event expSts expSts_default");
                ContextMarshaller.Marshal(this.Game, () => _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default")));
            } 
            else 
            {
                _expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default"));
            }
        }

        /// <summary>
        /// The first of four playerStates events. The damage level is part of the literal, so
        /// picking damage_0, damage_1 or damage_2 from a number means branching to the matching
        /// method. For a level of 2, a caller calls this method and the string sent is
        /// playerStates_damage_2.
        /// </summary>
        public void playerStates_playerStates_damage_2()
        {
            Log.Info("Sending event playerStates playerStates_damage_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2")));
        }

        /// <summary>
        /// Synchronous damage_2. It uses the same dispatch rules as the other _Sync methods.
        /// </summary>
        public void playerStates_playerStates_damage_2_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerStates playerStates_damage_2");
                ContextMarshaller.Marshal(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2")));
            } 
            else 
            {
                _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2"));
            }
        }

        /// <summary>
        /// Sends playerStates_damage_1. It and damage_0 and damage_2 each send only their own
        /// string, so moving between levels is one call per level change.
        /// </summary>
        public void playerStates_playerStates_damage_1()
        {
            Log.Info("Sending event playerStates playerStates_damage_1");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1")));
        }

        public void playerStates_playerStates_damage_1_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerStates playerStates_damage_1");
                ContextMarshaller.Marshal(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1")));
            } 
            else 
            {
                _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1"));
            }
        }

        /// <summary>
        /// Sends playerStates_damage_0. The trailing zero is part of the literal, not a default.
        /// </summary>
        public void playerStates_playerStates_damage_0()
        {
            Log.Info("Sending event playerStates playerStates_damage_0");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0")));
        }

        public void playerStates_playerStates_damage_0_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerStates playerStates_damage_0");
                ContextMarshaller.Marshal(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0")));
            } 
            else 
            {
                _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0"));
            }
        }

        /// <summary>
        /// Sends playerStates_default.
        /// </summary>
        public void playerStates_playerStates_default()
        {
            Log.Info("Sending event playerStates playerStates_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default")));
        }

        /// <summary>
        /// Synchronous playerStates_default.
        /// </summary>
        public void playerStates_playerStates_default_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerStates playerStates_default");
                ContextMarshaller.Marshal(this.Game, () => _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default")));
            } 
            else 
            {
                _playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default"));
            }
        }

        /// <summary>
        /// The first of four ship glow events. Here the field name and the event string differ: the
        /// target is _playerControllershipGlowController, but the literal starts with
        /// shipGlowController_. The log line therefore reads "Sending event
        /// playerControllershipGlowController shipGlowController_hide_anim".
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_hide_anim()
        {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }

        /// <summary>
        /// Synchronous hide_anim for the ship glow. The string sent is the same
        /// shipGlowController_hide_anim literal as in the async method.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
                ContextMarshaller.Marshal(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            } 
            else 
            {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }

        /// <summary>
        /// Sends shipGlowController_show_anim. This is separate from shipGlowController_show below,
        /// and neither method sends the other.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_show_anim()
        {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }

        public void playerControllershipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
                ContextMarshaller.Marshal(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            } 
            else 
            {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }

        /// <summary>
        /// Sends shipGlowController_show.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_show()
        {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }

        public void playerControllershipGlowController_shipGlowController_show_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
                ContextMarshaller.Marshal(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            } 
            else 
            {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }

        /// <summary>
        /// Sends shipGlowController_empty, the last ship glow event here.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_empty()
        {
            Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }

        /// <summary>
        /// Synchronous empty for the ship glow, with the same marshal flag rules.
        /// </summary>
        public void playerControllershipGlowController_shipGlowController_empty_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
                ContextMarshaller.Marshal(this.Game, () => _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            } 
            else 
            {
                _playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }

        /// <summary>
        /// The literal is enemyController_shot_back with no index. Only the field
        /// _enemyController_0 decides which enemy receives it, while the log line still names
        /// enemyController_0 as the target.
        /// </summary>
        public void enemyController_0_enemyController_shot_back()
        {
            Log.Info("Sending event enemyController_0 enemyController_shot_back");
            ContextMarshaller.MarshalAsync(this.Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }

        /// <summary>
        /// Synchronous shot_back for enemy controller 0. Only the _0 suffix in the field name ties
        /// it to that enemy.
        /// </summary>
        public void enemyController_0_enemyController_shot_back_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event enemyController_0 enemyController_shot_back");
                ContextMarshaller.Marshal(this.Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            } 
            else 
            {
                // The direct branch sends the unindexed string straight to _enemyController_0's
                // state machine on the calling thread.
                _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }

        /// <summary>
        /// Sends enemyController_hide to enemy controller 0 through MarshalAsync, logging first
        /// like the other async methods.
        /// </summary>
        public void enemyController_0_enemyController_hide()
        {
            Log.Info("Sending event enemyController_0 enemyController_hide");
            // As elsewhere, the lambda reads _enemyController_0 only when it runs, so the field
            // must be set by then for StateMachine to be reachable.
            ContextMarshaller.MarshalAsync(this.Game, () => _enemyController_0.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
    }
}
