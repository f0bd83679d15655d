#pragma warning disable 105

using System.Linq;
using Solrivex.Shared;
using Pulse.Scene;
using Game = Pulse.Game;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using MetroLog;
using ViewBase = Pulse.Scene.Node;
using Pulse.Actions;
using Solrivex.Common;

/// <summary> Implements the HalloweenHlMapmap_3View_Base node. </summary>
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_3ViewBase: Node {
        /// <summary>
        /// Sends pumpkin_miniGame to the pumpkin_7 state machine. With marshal true the send goes
        /// through ContextMarshaller.Marshal rather than MarshalAsync. With marshal false it runs
        /// inline on the caller's thread, so the caller must already be on the game context.
        /// </summary>
        public void pumpkin_7_pumpkin_miniGame_Sync (bool marshal = true) {
            if (marshal) {
                // Only the marshalled branch logs. A direct send with marshal false leaves no
                // "Sending event" line, so logs under-count events sent that way.
                Log.Info("Sending event pumpkin_7 pumpkin_miniGame");
                // The lambda reads _pumpkin_7 when the marshaller runs it, not when it is queued.
                // If the field is reassigned in between, the newer node receives the event.
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            } else {
                // This is a direct call with no context hop and no log. The state machine handles
                // the event before this method returns, on whatever thread called it.
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }   
        // Handles a miniGame_pumpkin interaction event for the pumpkin_7 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7_miniGame_pumpkin () {
            // The event name is a plain string turned into an event by ParamEvent<string>. A misspelling here
            // is not caught at compile time and must match the name the state machine declares.
            Log.Info("Sending event pumpkin_7 miniGame_pumpkin");
            // MarshalAsync queues the send and returns at once. Several queued calls run in the
            // order the marshaller drains them, not necessarily in the same frame.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }   
        // Handles a miniGame_pumpkin interaction event for the pumpkin_7 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7_miniGame_pumpkin_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7 miniGame_pumpkin");
                // Marshal is used here, unlike MarshalAsync in pumpkin_7_miniGame_pumpkin. Callers
                // who need the send finished before continuing should use this variant rather than
                // the async one.
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            } else {
                // Skips the marshaller entirely, so it is valid only from the game context.
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }   
        // Handles a active interaction event for the pumpkin_7 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7_active () {
            Log.Info("Sending event pumpkin_7 active");
            // "active" is also sent by pumpkin_2_active to a different state machine. Each node
            // reacts on its own, and calling one never changes the other.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }   
        // Handles a active interaction event for the pumpkin_7 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7_active_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7 active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                // Unlike the marshalled path, this branch writes no log entry.
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }   
        // Handles a miniGame interaction event for the pumpkin_7 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7_miniGame () {
            Log.Info("Sending event pumpkin_7 miniGame");
            // "miniGame" is a separate event from "pumpkin_miniGame" and "miniGame_pumpkin". All
            // three go to the same state machine and must not be swapped.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }   
        // Handles a miniGame interaction event for the pumpkin_7 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7_miniGame_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7 miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            } else {
                // Direct send; the caller owns thread affinity here.
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }   
        // Handles a dis interaction event for the pumpkin_7 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7_dis () {
            Log.Info("Sending event pumpkin_7 dis");
            // The event name is the literal "dis". It is used as it stands and must match the
            // state machine's declared event.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }   
        // Handles a dis interaction event for the pumpkin_7 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7_dis_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7 dis");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                // No log and no marshalling on this branch.
                _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }   
        // Handles a timer_on interaction event for the pumpkin_7ghostTimerStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7ghostTimerStates_timer_on () {
            Log.Info("Sending event pumpkin_7ghostTimerStates timer_on");
            // This targets _pumpkin_7ghostTimerStates, not _pumpkin_7. The timer events only reach
            // the ghost timer state machine.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }   
        // Handles a timer_on interaction event for the pumpkin_7ghostTimerStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7ghostTimerStates_timer_on_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7ghostTimerStates timer_on");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            } else {
                // Direct send to the timer state machine on the caller's thread.
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }   
        // Handles a timer_anim interaction event for the pumpkin_7ghostTimerStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7ghostTimerStates_timer_anim () {
            Log.Info("Sending event pumpkin_7ghostTimerStates timer_anim");
            // timer_anim is queued separately from timer_on and timer_off. Sending them through
            // MarshalAsync keeps their relative order only as far as the marshaller preserves
            // queue order.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }   
        // Handles a timer_anim interaction event for the pumpkin_7ghostTimerStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7ghostTimerStates_timer_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            } else {
                // Runs inline; a timer_anim sent this way can overtake an earlier timer_on that is
                // still queued through MarshalAsync.
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }   
        // Handles a timer_off interaction event for the pumpkin_7ghostTimerStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7ghostTimerStates_timer_off () {
            Log.Info("Sending event pumpkin_7ghostTimerStates timer_off");
            // timer_off is queued like the other timer events and may land on a later frame.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }   
        // Handles a timer_off interaction event for the pumpkin_7ghostTimerStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7ghostTimerStates_timer_off_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7ghostTimerStates timer_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            } else {
                // Direct send; no log line is written on this path.
                _pumpkin_7ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }   
        // Handles a light_hide interaction event for the pumpkin_7ghostLightStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7ghostLightStates_light_hide () {
            Log.Info("Sending event pumpkin_7ghostLightStates light_hide");
            // The light events go to _pumpkin_7ghostLightStates, a state machine separate from
            // both _pumpkin_7 and its timer states.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }   
        // Handles a light_hide interaction event for the pumpkin_7ghostLightStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7ghostLightStates_light_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7ghostLightStates light_hide");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            } else {
                // An inline send can run ahead of light events still waiting in the marshaller's
                // queue.
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }   
        // Handles a light_show interaction event for the pumpkin_7ghostLightStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7ghostLightStates_light_show () {
            Log.Info("Sending event pumpkin_7ghostLightStates light_show");
            // light_show is the counterpart of light_hide on the same state machine. Which one
            // wins depends on the order the marshaller delivers them.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }   
        // Handles a light_show interaction event for the pumpkin_7ghostLightStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7ghostLightStates_light_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7ghostLightStates light_show");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            } else {
                // Direct send, caller's thread, no log.
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }   
        // Handles a light_off interaction event for the pumpkin_7ghostLightStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_7ghostLightStates_light_off () {
            Log.Info("Sending event pumpkin_7ghostLightStates light_off");
            // light_off is a third event, distinct from light_hide.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }   
        // Handles a light_off interaction event for the pumpkin_7ghostLightStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_7ghostLightStates_light_off_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_7ghostLightStates light_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            } else {
                // Skips the marshaller; valid only from the game context.
                _pumpkin_7ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }   
        // Handles a miniGame_active interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_miniGame_active () {
            Log.Info("Sending event pumpkin_2 miniGame_active");
            // "miniGame_active" and "active_static" exist only for pumpkin_2 in this class.
            // pumpkin_7 has no sender for them here.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        }   
        // Handles a miniGame_active interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_miniGame_active_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 miniGame_active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
            } else {
                // Direct send with no log entry.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
            }
        }   
        // Handles a active_static interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_active_static () {
            Log.Info("Sending event pumpkin_2 active_static");
            // Queued send of active_static; it is separate from the plain "active" event sent by
            // pumpkin_2_active.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }   
        // Handles a active_static interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_active_static_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 active_static");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                // Runs inline on the caller's thread.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }   
        // Handles a pumpkin_miniGame interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_pumpkin_miniGame () {
            Log.Info("Sending event pumpkin_2 pumpkin_miniGame");
            // This is the same event name as pumpkin_7_pumpkin_miniGame, but it goes to
            // _pumpkin_2's own state machine.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        }   
        // Handles a pumpkin_miniGame interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_pumpkin_miniGame_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 pumpkin_miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
            } else {
                // No marshalling or logging on this branch.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
            }
        }   
        // Handles a miniGame_pumpkin interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_miniGame_pumpkin () {
            Log.Info("Sending event pumpkin_2 miniGame_pumpkin");
            // miniGame_pumpkin reverses the word order of pumpkin_miniGame, and the two are
            // distinct events.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        }   
        // Handles a miniGame_pumpkin interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_miniGame_pumpkin_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 miniGame_pumpkin");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
            } else {
                // Direct send; the caller must be on the game context.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
            }
        }   
        // Handles a active interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_active () {
            Log.Info("Sending event pumpkin_2 active");
            // The field is read when the queued lambda runs, so the pumpkin_2 node current at that
            // moment receives it.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }   
        // Handles a active interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_active_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 active");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                // Inline send that can run ahead of earlier MarshalAsync calls.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }   
        // Handles a miniGame interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_miniGame () {
            Log.Info("Sending event pumpkin_2 miniGame");
            // Queued; may be handled on a later frame.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        }   
        // Handles a miniGame interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_miniGame_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 miniGame");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
            } else {
                // No log is written here.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
            }
        }   
        // Handles a dis interaction event for the pumpkin_2 node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2_dis () {
            Log.Info("Sending event pumpkin_2 dis");
            // The "dis" name is used as it stands.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }   
        // Handles a dis interaction event for the pumpkin_2 node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2_dis_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2 dis");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                // Direct send on the caller's thread.
                _pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }   
        // Handles a timer_on interaction event for the pumpkin_2ghostTimerStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2ghostTimerStates_timer_on () {
            Log.Info("Sending event pumpkin_2ghostTimerStates timer_on");
            // This targets pumpkin_2's ghost timer state machine, separate from pumpkin_7's.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }   
        // Handles a timer_on interaction event for the pumpkin_2ghostTimerStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2ghostTimerStates_timer_on_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2ghostTimerStates timer_on");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            } else {
                // Inline send with no log.
                _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }   
        // Handles a timer_anim interaction event for the pumpkin_2ghostTimerStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2ghostTimerStates_timer_anim () {
            Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim");
            // Queued timer_anim; its order against timer_on and timer_off depends on the
            // marshaller queue.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }   
        // Handles a timer_anim interaction event for the pumpkin_2ghostTimerStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2ghostTimerStates_timer_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            } else {
                // Direct send; can overtake queued timer events.
                _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }   
        // Handles a timer_off interaction event for the pumpkin_2ghostTimerStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2ghostTimerStates_timer_off () {
            Log.Info("Sending event pumpkin_2ghostTimerStates timer_off");
            // Queued timer_off for pumpkin_2 only.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }   
        // Handles a timer_off interaction event for the pumpkin_2ghostTimerStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2ghostTimerStates_timer_off_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2ghostTimerStates timer_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            } else {
                // No marshalling or logging.
                _pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }   
        // Handles a light_hide interaction event for the pumpkin_2ghostLightStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2ghostLightStates_light_hide () {
            Log.Info("Sending event pumpkin_2ghostLightStates light_hide");
            // This targets pumpkin_2's ghost light state machine.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        }   
        // Handles a light_hide interaction event for the pumpkin_2ghostLightStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2ghostLightStates_light_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2ghostLightStates light_hide");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
            } else {
                // Inline send on the caller's thread.
                _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
            }
        }   
        // Handles a light_show interaction event for the pumpkin_2ghostLightStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2ghostLightStates_light_show () {
            Log.Info("Sending event pumpkin_2ghostLightStates light_show");
            // light_show and light_hide race only through the marshaller's delivery order.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        }   
        // Handles a light_show interaction event for the pumpkin_2ghostLightStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2ghostLightStates_light_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2ghostLightStates light_show");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
            } else {
                // Direct send with no log.
                _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
            }
        }   
        // Handles a light_off interaction event for the pumpkin_2ghostLightStates node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void pumpkin_2ghostLightStates_light_off () {
            Log.Info("Sending event pumpkin_2ghostLightStates light_off");
            // light_off is a third light event, separate from light_hide.
            ContextMarshaller.MarshalAsync(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        }   
        // Handles a light_off interaction event for the pumpkin_2ghostLightStates node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void pumpkin_2ghostLightStates_light_off_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event pumpkin_2ghostLightStates light_off");
                ContextMarshaller.Marshal(Game, () => _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
            } else {
                // Valid only from the game context.
                _pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
            }
        }   
        // Handles a show interaction event for the progress_10particleProgression node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_10particleProgression_show () {
            Log.Info("Sending event progress_10particleProgression show");
            // Progress nodes use the short names "show" and "hide". The same strings go to each
            // numbered progress node's own state machine.
            ContextMarshaller.MarshalAsync(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }   
        // Handles a show interaction event for the progress_10particleProgression node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_10particleProgression_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_10particleProgression show");
                ContextMarshaller.Marshal(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                // Direct send to progress_10's particle state machine.
                _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }   
        // Handles a hide interaction event for the progress_10particleProgression node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_10particleProgression_hide () {
            Log.Info("Sending event progress_10particleProgression hide");
            // Queued hide; a show queued earlier is delivered first only if the marshaller keeps
            // order.
            ContextMarshaller.MarshalAsync(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }   
        // Handles a hide interaction event for the progress_10particleProgression node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_10particleProgression_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_10particleProgression hide");
                ContextMarshaller.Marshal(Game, () => _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                // Inline send with no log.
                _progress_10particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }   
        // Handles a anim interaction event for the progress_10progressAnticipation node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_10progressAnticipation_anim () {
            Log.Info("Sending event progress_10progressAnticipation anim");
            // The anticipation state machine is separate from the particle progression one for the
            // same progress index.
            ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }   
        // Handles a anim interaction event for the progress_10progressAnticipation node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_10progressAnticipation_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_10progressAnticipation anim");
                ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            } else {
                // Direct send on the caller's thread.
                _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }   
        // Handles a empty interaction event for the progress_10progressAnticipation node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_10progressAnticipation_empty () {
            Log.Info("Sending event progress_10progressAnticipation empty");
            // "empty" is an event name sent to the state machine. It is not an empty string or a
            // missing value.
            ContextMarshaller.MarshalAsync(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }   
        // Handles a empty interaction event for the progress_10progressAnticipation node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_10progressAnticipation_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_10progressAnticipation empty");
                ContextMarshaller.Marshal(Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                // No marshalling or logging here.
                _progress_10progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }   
        // Handles a show interaction event for the progress_9particleProgression node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_9particleProgression_show () {
            Log.Info("Sending event progress_9particleProgression show");
            // Same event name as progress_10's show, but a different node.
            ContextMarshaller.MarshalAsync(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }   
        // Handles a show interaction event for the progress_9particleProgression node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_9particleProgression_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_9particleProgression show");
                ContextMarshaller.Marshal(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                // Inline send.
                _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }   
        // Handles a hide interaction event for the progress_9particleProgression node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_9particleProgression_hide () {
            Log.Info("Sending event progress_9particleProgression hide");
            // Queued hide for progress_9 only.
            ContextMarshaller.MarshalAsync(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }   
        // Handles a hide interaction event for the progress_9particleProgression node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_9particleProgression_hide_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_9particleProgression hide");
                ContextMarshaller.Marshal(Game, () => _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                // Direct send with no log.
                _progress_9particleProgression.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }   
        // Handles a anim interaction event for the progress_9progressAnticipation node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_9progressAnticipation_anim () {
            Log.Info("Sending event progress_9progressAnticipation anim");
            // Sent to progress_9's anticipation state machine.
            ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }   
        // Handles a anim interaction event for the progress_9progressAnticipation node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_9progressAnticipation_anim_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_9progressAnticipation anim");
                ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            } else {
                // Runs on the caller's thread.
                _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }   
        // Handles a empty interaction event for the progress_9progressAnticipation node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_9progressAnticipation_empty () {
            Log.Info("Sending event progress_9progressAnticipation empty");
            // Like progress_10's version, this sends the event named "empty".
            ContextMarshaller.MarshalAsync(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }   
        // Handles a empty interaction event for the progress_9progressAnticipation node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_9progressAnticipation_empty_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_9progressAnticipation empty");
                ContextMarshaller.Marshal(Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                // No marshalling or logging.
                _progress_9progressAnticipation.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }   
        // Handles a show interaction event for the progress_8particleProgression node.
        // Marshals event handling to the Unity context, so can be called from any thread,
        // but is not guaranteed to occur on the current frame.
        public void progress_8particleProgression_show () {
            Log.Info("Sending event progress_8particleProgression show");
            // Queued show for progress_8's particle state machine. This class has no matching hide
            // or anticipation senders for progress_8.
            ContextMarshaller.MarshalAsync(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }   
        // Handles a show interaction event for the progress_8particleProgression node.
        // Depending on marshal flag, event may be handled on the current frame or on a later frame.
        public void progress_8particleProgression_show_Sync (bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event progress_8particleProgression show");
                ContextMarshaller.Marshal(Game, () => _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                // Direct send; the caller must be on the game context.
                _progress_8particleProgression.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }   
    }
}
