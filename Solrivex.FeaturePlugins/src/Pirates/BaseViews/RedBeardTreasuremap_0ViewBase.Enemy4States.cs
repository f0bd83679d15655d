using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.FeaturePlugins;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.Shared;
using Solrivex.Features;
using Solrivex.Machines;
using Solrivex.Common;
using MetroLog;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_0ViewBase : Node
    {
        /// <summary>
        /// Proxy method for event "shipGlowController_hide_anim" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_hide_anim_Sync(bool  marshal = true) {
            // The default of true routes the event through the game context and waits for it. Pass
            // false only when already running on the game thread, because the direct branch below
            // bypasses the marshaller entirely.
            if (marshal) {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
                // The lambda reads the _enemyController_3shipGlowController field when it runs on
                // the game context, not when this method is called. Reassigning the field in
                // between changes which node receives the event.
                ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            } else {
                // This direct send writes no log line, unlike the marshalled branch. A trace of
                // events will therefore miss every call made with marshal set to false.
                _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show_anim" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_show_anim() {
            // The log line is written on the caller's thread before the event is queued. It
            // records the request, not the moment the state machine handles it.
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
            // MarshalAsync queues the send and returns at once. Any code after this call cannot
            // assume the glow has started, and two queued calls reach the state machine in the
            // order they were queued.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show_anim" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_show_anim_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show_anim");
                // The event name must match the event defined on the node exactly. The string is
                // not checked here, so a mismatch fails only inside the state machine.
                ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_show() {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
            // This is queued, not awaited. Use the _Sync variant when a later step depends on the
            // glow being shown.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_show_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_show");
                // This waits until the game context has sent the event. Calling it from the game
                // thread itself relies on the marshaller handling that case.
                ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            } else {
                // Direct path with no logging and no context switch.
                _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_empty" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_empty() {
            Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
            // The "empty" event goes to the same glow node as show and hide. Since each call
            // queues its own send, the last one queued decides the final request the node
            // receives.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_empty" defined on enemyController_3shipGlowController node. 
        /// </summary>
        public void enemyController_3shipGlowController_shipGlowController_empty_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_3shipGlowController shipGlowController_empty");
                // This is the blocking send of "empty" on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_back" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_shot_back() {
            Log.Info("Sending event enemyController_4 enemyController_shot_back");
            // Shot events go to the enemyController_4 node itself, not to its enemyStates or glow
            // child nodes. Each node has its own state machine and its own event names.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_back" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_shot_back_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4 enemyController_shot_back");
                // This waits for the shot event to be sent on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            } else {
                // Direct path with no log line.
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_hide" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_hide() {
            Log.Info("Sending event enemyController_4 enemyController_hide");
            // Hide on the controller node is a different event from enemyStates_N_hide on the
            // states node. Sending one does not send the other.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_hide" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_hide_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4 enemyController_hide");
                // This is the blocking hide on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_front" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_shot_front() {
            Log.Info("Sending event enemyController_4 enemyController_shot_front");
            // Front and back shots are separate events, and the queued order between them is kept.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_front" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_shot_front_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4 enemyController_shot_front");
                // This waits for the front shot event to be sent.
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            } else {
                // Direct path with no log line.
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_getDamage" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_getDamage() {
            Log.Info("Sending event enemyController_4 enemyController_getDamage");
            // The getDamage event on the controller is separate from the numbered damage stage
            // events on the enemyStates node. A caller that wants both must send both.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_getDamage" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_getDamage_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4 enemyController_getDamage");
                // This is the blocking send of getDamage.
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_idle" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_idle() {
            Log.Info("Sending event enemyController_4 enemyController_idle");
            // The idle event is queued. If it is queued after a shot, it reaches the state machine
            // after that shot.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_idle" defined on enemyController_4 node. 
        /// </summary>
        public void enemyController_4_enemyController_idle_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4 enemyController_idle");
                // This is the blocking send of idle.
                ContextMarshaller.Marshal(Game, () => _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")));
            } else {
                // Direct path with no log line.
                _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_damage_0" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_damage_0() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
            // Event names on the states node follow enemyStates_{group}_damage_{stage}, with
            // groups 0 to 2 and stages 0 to 2. For example, group 2 stage 0 gives
            // "enemyStates_2_damage_0". Each name is a separate event; no index is passed to the
            // state machine.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_damage_0" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_damage_0_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0");
                // This waits for the stage event to be sent on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_damage_1" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_damage_1() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
            // Stage 1 of group 2. No method here advances stages automatically, so the caller
            // picks the stage.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_damage_1" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_damage_1_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1");
                // This is the blocking send of the stage 1 event.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")));
            } else {
                // Direct path with no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_damage_2" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_damage_2() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
            // Stage 2 of group 2 is the highest stage defined for any group in this file.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_damage_2" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_damage_2_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2");
                // This is the blocking send of the stage 2 event.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_hide" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_hide() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
            // The hide for group 2 only; groups 0 and 1 have their own hide events.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_2_hide" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_2_hide_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide");
                // This is the blocking send of the group 2 hide.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")));
            } else {
                // Direct path with no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_damage_0" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_damage_0() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
            // Group 1, stage 0, using the same naming pattern as group 2.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_damage_0" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_damage_0_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_damage_1" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_damage_1() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
            // Group 1, stage 1.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_damage_1" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_damage_1_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1");
                // This waits for the send to complete.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")));
            } else {
                // Direct path with no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_damage_2" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_damage_2() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
            // Group 1, stage 2.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_damage_2" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_damage_2_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_hide" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_hide() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
            // The hide for group 1 only.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_1_hide" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_1_hide_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide");
                // This is the blocking send of the group 1 hide.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")));
            } else {
                // Direct path with no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_destoyed" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_destoyed() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
            // The event string is spelled "enemyStates_destoyed" and must stay exactly so to match
            // the node's event. Correcting the spelling here alone would stop the event from
            // matching.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_destoyed" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_destoyed_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed");
                // The same spelling applies on the blocking path.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")));
            } else {
                // The same spelling applies on the direct path, which writes no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_base" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_base() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
            // The base event is sent to the same states node as the damage and destroyed events.
            // The order of queued calls decides which one the node receives last.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_base" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_base_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_base");
                // This is the blocking send of the base event.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_damage_0" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_damage_0() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
            // Group 0, stage 0.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_damage_0" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_damage_0_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")));
            } else {
                // Direct path with no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_damage_1" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_damage_1() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
            // Group 0, stage 1.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_damage_1" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_damage_1_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1");
                // This waits for the send to complete.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_damage_2" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_damage_2() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
            // Group 0, stage 2.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_damage_2" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_damage_2_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")));
            } else {
                // Direct path with no log line.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_hide" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_hide() {
            Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
            // The hide for group 0 only.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyStates_0_hide" defined on enemyController_4enemyStates node. 
        /// </summary>
        public void enemyController_4enemyStates_enemyStates_0_hide_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide");
                // This is the blocking send of the group 0 hide.
                ContextMarshaller.Marshal(Game, () => _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_hide_anim" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_hide_anim() {
            Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
            // The same glow events as for ship 3, but sent to ship 4's own glow node. The methods
            // are separate per ship, and nothing here sends to more than one node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_hide_anim" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_hide_anim_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")));
            } else {
                // Direct path with no log line.
                _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show_anim" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_show_anim() {
            Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
            // This is queued and returns before the animation event is sent.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show_anim" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_show_anim_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim");
                // This waits for the send to complete.
                ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_show() {
            Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
            // This queues the show event for ship 4's glow.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_show" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_show_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")));
            } else {
                // Direct path with no log line.
                _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_empty" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_empty() {
            Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
            // This queues the empty event for ship 4's glow.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
        }
        
        /// <summary>
        /// Proxy method for event "shipGlowController_empty" defined on enemyController_4shipGlowController node. 
        /// </summary>
        public void enemyController_4shipGlowController_shipGlowController_empty_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_back" defined on enemyController_5 node. 
        /// </summary>
        public void enemyController_5_enemyController_shot_back() {
            Log.Info("Sending event enemyController_5 enemyController_shot_back");
            // Ship 5 takes the same controller events as ship 4, sent to its own node.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_back" defined on enemyController_5 node. 
        /// </summary>
        public void enemyController_5_enemyController_shot_back_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_5 enemyController_shot_back");
                // This waits for the send to complete.
                ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")));
            } else {
                // Direct path with no log line.
                _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_hide" defined on enemyController_5 node. 
        /// </summary>
        public void enemyController_5_enemyController_hide() {
            Log.Info("Sending event enemyController_5 enemyController_hide");
            // This queues the hide event for the ship 5 controller.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_hide" defined on enemyController_5 node. 
        /// </summary>
        public void enemyController_5_enemyController_hide_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_5 enemyController_hide");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")));
            } else {
                // Direct path; the caller must already be on the game thread.
                _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
            }
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_front" defined on enemyController_5 node. 
        /// </summary>
        public void enemyController_5_enemyController_shot_front() {
            Log.Info("Sending event enemyController_5 enemyController_shot_front");
            // This queues the front shot for ship 5.
            ContextMarshaller.MarshalAsync(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
        }
        
        /// <summary>
        /// Proxy method for event "enemyController_shot_front" defined on enemyController_5 node. 
        /// </summary>
        public void enemyController_5_enemyController_shot_front_Sync(bool  marshal = true) {
            if (marshal) {
                Log.Info("Sending event enemyController_5 enemyController_shot_front");
                // This is the blocking send on the game context.
                ContextMarshaller.Marshal(Game, () => _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")));
            } else {
                // Direct path with no log line.
                _enemyController_5.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
            }
        }
    }
}
