/*
 * Delivers named string events to the state machines of five child objects (_roadPrize_1,
 * _roadPrize_0, _map_13, _map_12 and _map_11), one public method per target and event. Each plain
 * method logs "Sending event <target> <event>" and hands a delegate to
 * ContextMarshaller.MarshalAsync, passing Game as the context. Each _Sync method does the same
 * through ContextMarshaller.Marshal, or, when marshal is false, sends the event directly with no
 * log line. The delegate builds a new ParamEvent<String> and calls StateMachine.SendEvent on the
 * target. The event string is the only thing that tells two methods for the same target apart.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Particles;
using Pulse.Graphics;
using Pulse.Input;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{    
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Writes the log line first and then passes the send to MarshalAsync. The log therefore
        /// records when the event was requested, which may differ from when the delegate actually
        /// runs.
        /// </summary>
        public void roadPrize_1_extra_turn()
        {
            Log.Info("Sending event roadPrize_1 extra_turn");
            // The lambda captures this, not the current _roadPrize_1 object, so the field and its
            // StateMachine are read only when the delegate executes. A null at that moment throws
            // inside the delegate rather than here, and a reassigned field sends to the new
            // object.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("extra_turn")));
        }
        
        /// <summary>
        /// Same event as roadPrize_1_extra_turn, but the caller picks the delivery path. marshal
        /// defaults to true, so a call with no arguments goes through ContextMarshaller.Marshal.
        /// </summary>
        public void roadPrize_1_extra_turn_Sync(Boolean marshal = true)
        {
            // Only the marshalled branch logs. A trace of events in the log therefore leaves out
            // every call made with marshal set to false.
            if(marshal)
            {
                Log.Info("Sending event roadPrize_1 extra_turn");
                // This differs from the non-Sync method only in calling Marshal instead of
                // MarshalAsync. Game and the delegate body are identical.
                ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("extra_turn")));
            }
            else
            {
                // Skips ContextMarshaller entirely, so SendEvent runs inline on the calling thread
                // before this method returns, and any exception it throws reaches the caller
                // directly.
                _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("extra_turn"));
            }
        }
        
        /// <summary>
        /// Sends "coin" to _roadPrize_1. roadPrize_0_coin sends the same string to _roadPrize_0, so
        /// the target field is the only difference between the two.
        /// </summary>
        public void roadPrize_1_coin()
        {
            Log.Info("Sending event roadPrize_1 coin");
            // A new ParamEvent<String> is built each time the delegate runs. No event object is
            // shared between calls.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("coin")));
        }
        
        /// <summary>
        /// marshal=true logs and goes through Marshal. marshal=false sends "coin" inline with no
        /// log.
        /// </summary>
        public void roadPrize_1_coin_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_1 coin");
                ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("coin")));
            }
            else
            {
                // Direct path: no log entry, no ContextMarshaller, and the event is sent before
                // the method returns.
                _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("coin"));
            }
        }
        
        /// <summary>
        /// Sends "empty", the third and last event this class has for _roadPrize_1. The others are
        /// extra_turn and coin.
        /// </summary>
        public void roadPrize_1_empty()
        {
            Log.Info("Sending event roadPrize_1 empty");
            // The target field is read only when MarshalAsync runs the delegate, not at this call.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("empty")));
        }
        
        /// <summary>
        /// Example: roadPrize_1_empty_Sync(false) sends "empty" immediately and writes nothing to
        /// Log. roadPrize_1_empty_Sync() logs "Sending event roadPrize_1 empty" and uses Marshal.
        /// </summary>
        public void roadPrize_1_empty_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_1 empty");
                ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                // Unlogged inline send of "empty" to _roadPrize_1.
                _roadPrize_1.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }
        
        /// <summary>
        /// Begins the _roadPrize_0 methods, which cover eight events: wilds, add_fs, wild_reel,
        /// wild, add_fs_1, extra_turn, coin and empty. "wilds" and "wild" are separate strings and
        /// go out as written.
        /// </summary>
        public void roadPrize_0_wilds()
        {
            Log.Info("Sending event roadPrize_0 wilds");
            // Log text and event string both say wilds. If one is changed, the other should be
            // changed too so the log keeps matching what is sent.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wilds")));
        }
        
        /// <summary>
        /// Chooses between Marshal with a log line and an inline send with none. marshal defaults
        /// to true.
        /// </summary>
        public void roadPrize_0_wilds_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 wilds");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wilds")));
            }
            else
            {
                // Inline send on the caller's thread.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wilds"));
            }
        }
        
        /// <summary>
        /// Sends "add_fs". add_fs_1 further down is a different string, and nothing in this class
        /// maps one to the other.
        /// </summary>
        public void roadPrize_0_add_fs()
        {
            Log.Info("Sending event roadPrize_0 add_fs");
            // The delegate reads _roadPrize_0 when it executes under MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("add_fs")));
        }
        
        /// <summary>
        /// Synchronous counterpart of roadPrize_0_add_fs.
        /// </summary>
        public void roadPrize_0_add_fs_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 add_fs");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("add_fs")));
            }
            else
            {
                // No log and no marshalling on this branch.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("add_fs"));
            }
        }

        /// <summary>
        /// Sends "wild_reel" to _roadPrize_0 through the asynchronous marshaller after logging.
        /// </summary>
        public void roadPrize_0_wild_reel()
        {
            Log.Info("Sending event roadPrize_0 wild_reel");
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wild_reel")));
        }
        
        /// <summary>
        /// Sync form of wild_reel. Only the true branch is visible in the log.
        /// </summary>
        public void roadPrize_0_wild_reel_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 wild_reel");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wild_reel")));
            }
            else
            {
                // Direct SendEvent. Any exception from the state machine reaches this caller.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wild_reel"));
            }
        }
        
        /// <summary>
        /// Sends "wild", which is distinct from "wilds" and "wild_reel".
        /// </summary>
        public void roadPrize_0_wild()
        {
            Log.Info("Sending event roadPrize_0 wild");
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wild")));
        }
        
        /// <summary>
        /// Sync form of wild.
        /// </summary>
        public void roadPrize_0_wild_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 wild");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wild")));
            }
            else
            {
                // Inline, unlogged send of "wild".
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("wild"));
            }
        }
        
        /// <summary>
        /// Sends "add_fs_1" as its own event, separate from "add_fs".
        /// </summary>
        public void roadPrize_0_add_fs_1()
        {
            Log.Info("Sending event roadPrize_0 add_fs_1");
            // The event string carries the _1 suffix exactly as in the method name.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("add_fs_1")));
        }
        
        /// <summary>
        /// Sync form of add_fs_1.
        /// </summary>
        public void roadPrize_0_add_fs_1_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 add_fs_1");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("add_fs_1")));
            }
            else
            {
                // Direct path; nothing is logged.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("add_fs_1"));
            }
        }

        /// <summary>
        /// Sends "extra_turn" to _roadPrize_0. roadPrize_1_extra_turn uses the same string on the
        /// other prize field.
        /// </summary>
        public void roadPrize_0_extra_turn()
        {
            Log.Info("Sending event roadPrize_0 extra_turn");
            // Log text names roadPrize_0, which tells this call apart in the log from the
            // identical event sent to roadPrize_1.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("extra_turn")));
        }
        
        /// <summary>
        /// Sync form of extra_turn for _roadPrize_0.
        /// </summary>
        public void roadPrize_0_extra_turn_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 extra_turn");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("extra_turn")));
            }
            else
            {
                // Sends inline with no log line.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("extra_turn"));
            }
        }
        
        /// <summary>
        /// Sends "coin" to _roadPrize_0 via MarshalAsync.
        /// </summary>
        public void roadPrize_0_coin()
        {
            Log.Info("Sending event roadPrize_0 coin");
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("coin")));
        }
        
        /// <summary>
        /// Sync form of coin for _roadPrize_0.
        /// </summary>
        public void roadPrize_0_coin_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 coin");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("coin")));
            }
            else
            {
                // Direct send; bypasses ContextMarshaller.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("coin"));
            }
        }
        
        /// <summary>
        /// Sends "empty", the last of the eight _roadPrize_0 events.
        /// </summary>
        public void roadPrize_0_empty()
        {
            Log.Info("Sending event roadPrize_0 empty");
            // The field is resolved when the delegate runs, not when this method is called.
            ContextMarshaller.MarshalAsync(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("empty")));
        }
        
        /// <summary>
        /// Sync form of empty for _roadPrize_0.
        /// </summary>
        public void roadPrize_0_empty_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roadPrize_0 empty");
                ContextMarshaller.Marshal(Game, () => _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                // Inline, unlogged send.
                _roadPrize_0.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }
        
        /// <summary>
        /// Begins the _map_13 methods. They cover twelve events: a plain and a finish variant for
        /// each of yellow, green, blue, white and red, plus tile_overlay and tile_finish_overlay.
        /// _map_12 below has the same twelve.
        /// </summary>
        public void map_13_tile_finish_overlay()
        {
            Log.Info("Sending event map_13 tile_finish_overlay");
            // Logs, then queues the send of "tile_finish_overlay" to _map_13's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_overlay. marshal defaults to true.
        /// </summary>
        public void map_13_tile_finish_overlay_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_finish_overlay");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay")));
            }
            else
            {
                // Direct send to _map_13; no log entry.
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay"));
            }
        }

        /// <summary>
        /// Sends "tile_overlay", the non-finish counterpart of tile_finish_overlay.
        /// </summary>
        public void map_13_tile_overlay()
        {
            Log.Info("Sending event map_13 tile_overlay");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_overlay")));
        }
        
        /// <summary>
        /// Sync form of tile_overlay.
        /// </summary>
        public void map_13_tile_overlay_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_overlay");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_overlay")));
            }
            else
            {
                // Inline send; runs before the method returns.
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_overlay"));
            }
        }

        /// <summary>
        /// Sends "tile_yellow"; tile_finish_yellow is a separate event further down.
        /// </summary>
        public void map_13_tile_yellow()
        {
            Log.Info("Sending event map_13 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_yellow")));
        }
        
        /// <summary>
        /// Sync form of tile_yellow.
        /// </summary>
        public void map_13_tile_yellow_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_yellow");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_yellow")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_yellow"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_green" to _map_13.
        /// </summary>
        public void map_13_tile_finish_green()
        {
            Log.Info("Sending event map_13 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_green")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_green.
        /// </summary>
        public void map_13_tile_finish_green_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_finish_green");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_green")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_green"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_blue" to _map_13.
        /// </summary>
        public void map_13_tile_finish_blue()
        {
            Log.Info("Sending event map_13 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_blue")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_blue.
        /// </summary>
        public void map_13_tile_finish_blue_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_finish_blue");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_blue")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_blue"));
            }
        }

        /// <summary>
        /// The method name and the event string both read ttile_finish_white. The string is sent
        /// exactly as written, so it is a different event from tile_white.
        /// </summary>
        public void map_13_ttile_finish_white()
        {
            Log.Info("Sending event map_13 ttile_finish_white");
            // The log text repeats the same ttile spelling, so searches of the log must use it.
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("ttile_finish_white")));
        }
        
        /// <summary>
        /// Sync form of ttile_finish_white, sending the identical string.
        /// </summary>
        public void map_13_ttile_finish_white_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 ttile_finish_white");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("ttile_finish_white")));
            }
            else
            {
                // Direct, unlogged send of "ttile_finish_white".
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("ttile_finish_white"));
            }
        }

        /// <summary>
        /// Sends "tile_red" to _map_13.
        /// </summary>
        public void map_13_tile_red()
        {
            Log.Info("Sending event map_13 tile_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_red")));
        }
        
        /// <summary>
        /// Sync form of tile_red.
        /// </summary>
        public void map_13_tile_red_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_red");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_red")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_red"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_red" to _map_13.
        /// </summary>
        public void map_13_tile_finish_red()
        {
            Log.Info("Sending event map_13 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_red")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_red.
        /// </summary>
        public void map_13_tile_finish_red_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_finish_red");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_red")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_red"));
            }
        }

        /// <summary>
        /// Sends "tile_green" to _map_13.
        /// </summary>
        public void map_13_tile_green()
        {
            Log.Info("Sending event map_13 tile_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_green")));
        }
        
        /// <summary>
        /// Sync form of tile_green.
        /// </summary>
        public void map_13_tile_green_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_green");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_green")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_green"));
            }
        }

        /// <summary>
        /// Sends "tile_white", which is distinct from ttile_finish_white above.
        /// </summary>
        public void map_13_tile_white()
        {
            Log.Info("Sending event map_13 tile_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_white")));
        }
        
        /// <summary>
        /// Sync form of tile_white.
        /// </summary>
        public void map_13_tile_white_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_white");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_white")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_white"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_yellow" to _map_13.
        /// </summary>
        public void map_13_tile_finish_yellow()
        {
            Log.Info("Sending event map_13 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_yellow")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_yellow.
        /// </summary>
        public void map_13_tile_finish_yellow_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_finish_yellow");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_yellow")));
            }
            else
            {
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_yellow"));
            }
        }

        /// <summary>
        /// Sends "tile_blue", the last of the twelve _map_13 events.
        /// </summary>
        public void map_13_tile_blue()
        {
            Log.Info("Sending event map_13 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_blue")));
        }
        
        /// <summary>
        /// Sync form of tile_blue.
        /// </summary>
        public void map_13_tile_blue_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_13 tile_blue");
                ContextMarshaller.Marshal(Game, () => _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_blue")));
            }
            else
            {
                // Inline send to _map_13 with no logging.
                _map_13.StateMachine.SendEvent(new ParamEvent<String>("tile_blue"));
            }
        }
        
        /// <summary>
        /// Begins the _map_12 methods. They mirror the _map_13 set event for event, and only the
        /// field and the log prefix change. Copying a method between the two groups means updating
        /// both places.
        /// </summary>
        public void map_12_tile_finish_overlay()
        {
            Log.Info("Sending event map_12 tile_finish_overlay");
            // The delegate reads _map_12 at execution time under MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_overlay for _map_12.
        /// </summary>
        public void map_12_tile_finish_overlay_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_finish_overlay");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay")));
            }
            else
            {
                // Direct send; no log.
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay"));
            }
        }

        /// <summary>
        /// Sends "tile_overlay" to _map_12.
        /// </summary>
        public void map_12_tile_overlay()
        {
            Log.Info("Sending event map_12 tile_overlay");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_overlay")));
        }
        
        /// <summary>
        /// Sync form of tile_overlay for _map_12.
        /// </summary>
        public void map_12_tile_overlay_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_overlay");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_overlay")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_overlay"));
            }
        }

        /// <summary>
        /// Sends "tile_yellow" to _map_12.
        /// </summary>
        public void map_12_tile_yellow()
        {
            Log.Info("Sending event map_12 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_yellow")));
        }
        
        /// <summary>
        /// Sync form of tile_yellow for _map_12.
        /// </summary>
        public void map_12_tile_yellow_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_yellow");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_yellow")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_yellow"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_green" to _map_12.
        /// </summary>
        public void map_12_tile_finish_green()
        {
            Log.Info("Sending event map_12 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_green")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_green for _map_12.
        /// </summary>
        public void map_12_tile_finish_green_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_finish_green");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_green")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_green"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_blue" to _map_12.
        /// </summary>
        public void map_12_tile_finish_blue()
        {
            Log.Info("Sending event map_12 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_blue")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_blue for _map_12.
        /// </summary>
        public void map_12_tile_finish_blue_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_finish_blue");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_blue")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_blue"));
            }
        }

        /// <summary>
        /// Uses the same ttile_finish_white string as the _map_13 method, so both maps receive an
        /// identical event name.
        /// </summary>
        public void map_12_ttile_finish_white()
        {
            Log.Info("Sending event map_12 ttile_finish_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("ttile_finish_white")));
        }
        
        /// <summary>
        /// Sync form of ttile_finish_white for _map_12.
        /// </summary>
        public void map_12_ttile_finish_white_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 ttile_finish_white");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("ttile_finish_white")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("ttile_finish_white"));
            }
        }

        /// <summary>
        /// Sends "tile_red" to _map_12.
        /// </summary>
        public void map_12_tile_red()
        {
            Log.Info("Sending event map_12 tile_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_red")));
        }
        
        /// <summary>
        /// Sync form of tile_red for _map_12.
        /// </summary>
        public void map_12_tile_red_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_red");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_red")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_red"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_red" to _map_12.
        /// </summary>
        public void map_12_tile_finish_red()
        {
            Log.Info("Sending event map_12 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_red")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_red for _map_12.
        /// </summary>
        public void map_12_tile_finish_red_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_finish_red");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_red")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_red"));
            }
        }

        /// <summary>
        /// Sends "tile_green" to _map_12.
        /// </summary>
        public void map_12_tile_green()
        {
            Log.Info("Sending event map_12 tile_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_green")));
        }
        
        /// <summary>
        /// Sync form of tile_green for _map_12.
        /// </summary>
        public void map_12_tile_green_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_green");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_green")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_green"));
            }
        }

        /// <summary>
        /// Sends "tile_white" to _map_12.
        /// </summary>
        public void map_12_tile_white()
        {
            Log.Info("Sending event map_12 tile_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_white")));
        }
        
        /// <summary>
        /// Sync form of tile_white for _map_12.
        /// </summary>
        public void map_12_tile_white_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_white");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_white")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_white"));
            }
        }

        /// <summary>
        /// Sends "tile_finish_yellow" to _map_12.
        /// </summary>
        public void map_12_tile_finish_yellow()
        {
            Log.Info("Sending event map_12 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_yellow")));
        }
        
        /// <summary>
        /// Sync form of tile_finish_yellow for _map_12.
        /// </summary>
        public void map_12_tile_finish_yellow_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_finish_yellow");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_yellow")));
            }
            else
            {
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_yellow"));
            }
        }

        /// <summary>
        /// Sends "tile_blue", the last _map_12 event.
        /// </summary>
        public void map_12_tile_blue()
        {
            Log.Info("Sending event map_12 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_blue")));
        }
        
        /// <summary>
        /// Sync form of tile_blue for _map_12.
        /// </summary>
        public void map_12_tile_blue_Sync(Boolean marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event map_12 tile_blue");
                ContextMarshaller.Marshal(Game, () => _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_blue")));
            }
            else
            {
                // Inline, unlogged send to _map_12.
                _map_12.StateMachine.SendEvent(new ParamEvent<String>("tile_blue"));
            }
        }
        
        /// <summary>
        /// The only method in this file aimed at _map_11. It sends "tile_finish_overlay" through
        /// MarshalAsync and has no _Sync form here.
        /// </summary>
        public void map_11_tile_finish_overlay()
        {
            Log.Info("Sending event map_11 tile_finish_overlay");
            // As with the other targets, _map_11 and its StateMachine are read only when the
            // delegate runs.
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<String>("tile_finish_overlay")));
        }
    }
}
