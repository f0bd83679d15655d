/*
 * Drives the visual states of several table cells and their mini-gift overlays by sending named
 * string events into each target's StateMachine. Most events have two entry points: a plain method
 * that logs and queues the send through ContextMarshaller.MarshalAsync with Game, and a _Sync
 * method whose marshal flag chooses between logging and sending through ContextMarshaller.Marshal,
 * or sending at once on the calling thread with no log entry. The cell fields and Game belong to
 * the rest of the partial class, and each lambda reads its field only when the marshaller runs it.
 * Event names are plain string literals, so each must match a name the target machine reacts to.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Shared;
using Solrivex.BaseViews;
using MetroLog;
using System.Runtime.CompilerServices;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Node
    {
        /// <summary>
        /// Sync form of the cell_5 blackout_turn_on event. The default marshal of true sends
        /// through ContextMarshaller.Marshal on Game rather than the MarshalAsync path used by the
        /// plain methods. False skips both the marshaller and the log line.
        /// </summary>
        public void cell_5_blackout_turn_on_Sync(bool marshal = true)
        {
            // A call with no argument takes this branch. Only an explicit false reaches the direct
            // send in the else branch.
            if ( marshal )
            {
                Log.Info("Sending event cell_5 blackout_turn_on", null);
                // The lambda captures this, not the current _cell_5 object, so the field is read
                // when the delegate runs. If the field is reassigned before then, the new object
                // gets the event. A new ParamEvent is built for each send.
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
            }
            else
            {
                // Direct path: SendEvent runs immediately on whichever thread called the method,
                // and no Info entry is written. Nothing here checks that this thread matches the
                // context Game's marshaller would have used.
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Queued form. The Info line is written at call time, before the delegate runs, so a log
        /// entry only shows the event was requested, not that _cell_5 has handled it. Any result of
        /// MarshalAsync is dropped, so the caller gets nothing to wait on.
        /// </summary>
        public void cell_5_blackout_turn_off()
        {
            Log.Info("Sending event cell_5 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
        }
        /// <summary>
        /// Same three-way shape as the blackout_turn_on sync method, with blackout_turn_off as the
        /// event string. Both marshalled branches read _cell_5 inside the lambda, so the field only
        /// has to be non-null by the time the delegate executes.
        /// </summary>
        public void cell_5_blackout_turn_off_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Queues holder_on for cell_5's machine and returns. Only _cell_5 is touched, so the
        /// separate _cell_5miniGiftStates machine keeps its current state.
        /// </summary>
        public void cell_5_holder_on()
        {
            Log.Info("Sending event cell_5 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
        }
        /// <summary>
        /// With marshal false the holder_on event is delivered synchronously and unlogged. Choose
        /// that only where an immediate, ordered send on the current thread is wanted.
        /// </summary>
        public void cell_5_holder_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5 holder_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));
            }
        }
        /// <summary>
        /// Queues holder_show. It is a separate event string from holder_on, and which transition
        /// each one triggers is decided by the state machine, not here.
        /// </summary>
        public void cell_5_holder_show()
        {
            Log.Info("Sending event cell_5 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
        }
        /// <summary>
        /// Sync variant for holder_show. The Info text matches the queued variant, so the log does
        /// not show whether Marshal or MarshalAsync carried the event.
        /// </summary>
        public void cell_5_holder_show_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5 holder_show", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));
            }
        }
        /// <summary>
        /// "default" here is only an event-name string passed to ParamEvent, not the C# keyword.
        /// The machine must define an event with that exact spelling for the call to have an
        /// effect.
        /// </summary>
        public void cell_5_default()
        {
            Log.Info("Sending event cell_5 default", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("default")));
        }
        /// <summary>
        /// Sync variant for the default event. Sending it directly with marshal false is the only
        /// way in this file to reset cell_5 without going through ContextMarshaller.
        /// </summary>
        public void cell_5_default_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5 default", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5.StateMachine.SendEvent(new ParamEvent<String>("default")));
            }
            else
            {
                _cell_5.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
        }
        /// <summary>
        /// Targets _cell_5miniGiftStates, the gift overlay machine kept apart from _cell_5. Its
        /// events (show_gift, anim_gift_tutorial, anim_gift, hide_gift) are a different set from
        /// the cell events above.
        /// </summary>
        public void cell_5miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_5miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
        }
        /// <summary>
        /// Sync show_gift for the cell_5 overlay. The marshalled branch hands Game and the delegate
        /// to Marshal. The unmarshalled branch calls SendEvent in place, after which the overlay
        /// machine has already received the event.
        /// </summary>
        public void cell_5miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
            }
            else
            {
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));
            }
        }
        /// <summary>
        /// Queues anim_gift_tutorial. It is a distinct string from anim_gift, so the machine can
        /// tell the two apart even though both names share a prefix.
        /// </summary>
        public void cell_5miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_5miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Sync anim_gift_tutorial. Both the log text and the event string are literals; renaming
        /// the event means editing every copy in the queued and sync methods alike.
        /// </summary>
        public void cell_5miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
            }
            else
            {
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Queues anim_gift on the cell_5 overlay. As with every queued method here, the call
        /// returns before the event is processed, so code that reads the machine's state right
        /// afterwards may still see the old state.
        /// </summary>
        public void cell_5miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_5miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));
        }
        /// <summary>
        /// Sync anim_gift. Calling with false from a context other than the one Game's marshaller
        /// targets sends the event on that other thread.
        /// </summary>
        public void cell_5miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));
            }
            else
            {
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));
            }
        }
        /// <summary>
        /// Queues hide_gift for the cell_5 overlay. The last of the four overlay events in this
        /// file's cell_5 group.
        /// </summary>
        public void cell_5miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_5miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));
        }
        /// <summary>
        /// Sync hide_gift. The branch structure is identical to every other _Sync method in the
        /// file; only the target field and the event literal differ.
        /// </summary>
        public void cell_5miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_5miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));
            }
            else
            {
                _cell_5miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));
            }
        }
        /// <summary>
        /// Start of the cell_15 group, the same five cell events and four overlay events as cell_5,
        /// aimed at _cell_15 and _cell_15miniGiftStates instead. This queued blackout_turn_on pairs
        /// with the sync method below.
        /// </summary>
        public void cell_15_blackout_turn_on()
        {
            Log.Info("Sending event cell_15 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
        }
        /// <summary>
        /// Sync blackout_turn_on for cell_15. The default true goes through Marshal, and false
        /// sends at once without logging.
        /// </summary>
        public void cell_15_blackout_turn_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
            }
            else
            {
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Queues blackout_turn_off for cell_15. Issuing this right after a queued blackout_turn_on
        /// relies on MarshalAsync running delegates in submission order for the machine to end in
        /// the off state.
        /// </summary>
        public void cell_15_blackout_turn_off()
        {
            Log.Info("Sending event cell_15 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
        }
        /// <summary>
        /// Sync blackout_turn_off for cell_15. The unmarshalled branch is the only one that reaches
        /// the machine before this method returns regardless of ContextMarshaller's behaviour.
        /// </summary>
        public void cell_15_blackout_turn_off_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
            }
            else
            {
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Queues holder_on for _cell_15. The field is read inside the lambda, so a null _cell_15
        /// fails when the delegate runs, not at this call.
        /// </summary>
        public void cell_15_holder_on()
        {
            Log.Info("Sending event cell_15 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
        }
        /// <summary>
        /// Sync holder_on for cell_15. In the direct branch a null _cell_15 throws straight back to
        /// the caller, since no marshaller sits in between.
        /// </summary>
        public void cell_15_holder_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15 holder_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
            }
            else
            {
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));
            }
        }
        /// <summary>
        /// Queues holder_show for cell_15. Log text and event string are duplicated, so both need
        /// changing together.
        /// </summary>
        public void cell_15_holder_show()
        {
            Log.Info("Sending event cell_15 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
        }
        /// <summary>
        /// Sync holder_show for cell_15, same three-way split on marshal.
        /// </summary>
        public void cell_15_holder_show_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15 holder_show", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
            }
            else
            {
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));
            }
        }
        /// <summary>
        /// Queues the "default" event string for cell_15.
        /// </summary>
        public void cell_15_default()
        {
            Log.Info("Sending event cell_15 default", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("default")));
        }
        /// <summary>
        /// Sync "default" for cell_15. Passing false resets the machine immediately and silently,
        /// with no Info line.
        /// </summary>
        public void cell_15_default_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15 default", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15.StateMachine.SendEvent(new ParamEvent<String>("default")));
            }
            else
            {
                _cell_15.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
        }
        /// <summary>
        /// Queues show_gift on the cell_15 overlay machine, which is independent of _cell_15
        /// itself.
        /// </summary>
        public void cell_15miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_15miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
        }
        /// <summary>
        /// Sync show_gift for the cell_15 overlay.
        /// </summary>
        public void cell_15miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
            }
            else
            {
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));
            }
        }
        /// <summary>
        /// Queues anim_gift_tutorial on the cell_15 overlay.
        /// </summary>
        public void cell_15miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_15miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Sync anim_gift_tutorial for the cell_15 overlay. The marshalled branch goes through
        /// Marshal and the direct branch sends without logging.
        /// </summary>
        public void cell_15miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
            }
            else
            {
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Queues anim_gift on the cell_15 overlay.
        /// </summary>
        public void cell_15miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_15miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));
        }
        /// <summary>
        /// Sync anim_gift for the cell_15 overlay.
        /// </summary>
        public void cell_15miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));
            }
            else
            {
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));
            }
        }
        /// <summary>
        /// Queues hide_gift on the cell_15 overlay.
        /// </summary>
        public void cell_15miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_15miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));
        }
        /// <summary>
        /// Sync hide_gift for the cell_15 overlay, closing the cell_15 group.
        /// </summary>
        public void cell_15miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_15miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));
            }
            else
            {
                _cell_15miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));
            }
        }
        /// <summary>
        /// Start of the cell_6 group, which repeats the cell_5 pattern against _cell_6 and
        /// _cell_6miniGiftStates. This queued blackout_turn_on logs first, then defers the send.
        /// </summary>
        public void cell_6_blackout_turn_on()
        {
            Log.Info("Sending event cell_6 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
        }
        /// <summary>
        /// Sync blackout_turn_on for cell_6. A call such as cell_6_blackout_turn_on_Sync(false)
        /// sends in place and writes no Info line.
        /// </summary>
        public void cell_6_blackout_turn_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Queues blackout_turn_off for cell_6.
        /// </summary>
        public void cell_6_blackout_turn_off()
        {
            Log.Info("Sending event cell_6 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
        }
        /// <summary>
        /// Sync blackout_turn_off for cell_6.
        /// </summary>
        public void cell_6_blackout_turn_off_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Queues holder_on for cell_6. Only _cell_6 receives it, so the cell_6 overlay is
        /// unaffected.
        /// </summary>
        public void cell_6_holder_on()
        {
            Log.Info("Sending event cell_6 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
        }
        /// <summary>
        /// Sync holder_on for cell_6.
        /// </summary>
        public void cell_6_holder_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6 holder_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));
            }
        }
        /// <summary>
        /// Queues holder_show for cell_6.
        /// </summary>
        public void cell_6_holder_show()
        {
            Log.Info("Sending event cell_6 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
        }
        /// <summary>
        /// Sync holder_show for cell_6.
        /// </summary>
        public void cell_6_holder_show_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6 holder_show", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));
            }
        }
        /// <summary>
        /// Queues the "default" event for cell_6.
        /// </summary>
        public void cell_6_default()
        {
            Log.Info("Sending event cell_6 default", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("default")));
        }
        /// <summary>
        /// Sync "default" for cell_6.
        /// </summary>
        public void cell_6_default_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6 default", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6.StateMachine.SendEvent(new ParamEvent<String>("default")));
            }
            else
            {
                _cell_6.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
        }
        /// <summary>
        /// Queues show_gift on _cell_6miniGiftStates.
        /// </summary>
        public void cell_6miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_6miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
        }
        /// <summary>
        /// Sync show_gift for the cell_6 overlay.
        /// </summary>
        public void cell_6miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
            }
            else
            {
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));
            }
        }
        /// <summary>
        /// Queues anim_gift_tutorial on the cell_6 overlay.
        /// </summary>
        public void cell_6miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_6miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Sync anim_gift_tutorial for the cell_6 overlay.
        /// </summary>
        public void cell_6miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
            }
            else
            {
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Queues anim_gift on the cell_6 overlay.
        /// </summary>
        public void cell_6miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_6miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));
        }
        /// <summary>
        /// Sync anim_gift for the cell_6 overlay.
        /// </summary>
        public void cell_6miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));
            }
            else
            {
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));
            }
        }
        /// <summary>
        /// Queues hide_gift on the cell_6 overlay.
        /// </summary>
        public void cell_6miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_6miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));
        }
        /// <summary>
        /// Sync hide_gift for the cell_6 overlay, closing the cell_6 group.
        /// </summary>
        public void cell_6miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_6miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));
            }
            else
            {
                _cell_6miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));
            }
        }
        /// <summary>
        /// Start of the cell_7 group, aimed at _cell_7 and _cell_7miniGiftStates with the same
        /// event strings and the same queued and sync pairing.
        /// </summary>
        public void cell_7_blackout_turn_on()
        {
            Log.Info("Sending event cell_7 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
        }
        /// <summary>
        /// Sync blackout_turn_on for cell_7. A send through Marshal is logged, and a direct send is
        /// not.
        /// </summary>
        public void cell_7_blackout_turn_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Queues blackout_turn_off for cell_7.
        /// </summary>
        public void cell_7_blackout_turn_off()
        {
            Log.Info("Sending event cell_7 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
        }
        /// <summary>
        /// Sync blackout_turn_off for cell_7.
        /// </summary>
        public void cell_7_blackout_turn_off_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Queues holder_on for cell_7.
        /// </summary>
        public void cell_7_holder_on()
        {
            Log.Info("Sending event cell_7 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
        }
        /// <summary>
        /// Sync holder_on for cell_7.
        /// </summary>
        public void cell_7_holder_on_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7 holder_on", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));
            }
        }
        /// <summary>
        /// Queues holder_show for cell_7.
        /// </summary>
        public void cell_7_holder_show()
        {
            Log.Info("Sending event cell_7 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
        }
        /// <summary>
        /// Sync holder_show for cell_7.
        /// </summary>
        public void cell_7_holder_show_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7 holder_show", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));
            }
        }
        /// <summary>
        /// Queues the "default" event for cell_7.
        /// </summary>
        public void cell_7_default()
        {
            Log.Info("Sending event cell_7 default", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("default")));
        }
        /// <summary>
        /// Sync "default" for cell_7.
        /// </summary>
        public void cell_7_default_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7 default", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7.StateMachine.SendEvent(new ParamEvent<String>("default")));
            }
            else
            {
                _cell_7.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
        }
        /// <summary>
        /// Queues show_gift on _cell_7miniGiftStates, the cell_7 overlay machine.
        /// </summary>
        public void cell_7miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_7miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
        }
        /// <summary>
        /// Sync show_gift for the cell_7 overlay.
        /// </summary>
        public void cell_7miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));
            }
            else
            {
                _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));
            }
        }
        /// <summary>
        /// Queues anim_gift_tutorial on the cell_7 overlay. The string differs from anim_gift, and
        /// the machine reacts to each separately.
        /// </summary>
        public void cell_7miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_7miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, () =>
                _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Sync anim_gift_tutorial for the cell_7 overlay. With marshal true it is logged and sent
        /// through Marshal with Game. With false it is sent at once on the caller's thread with no
        /// log entry.
        /// </summary>
        public void cell_7miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if ( marshal )
            {
                Log.Info("Sending event cell_7miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, () =>
                    _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));
            }
            else
            {
                _cell_7miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));
            }
        }
    }
}
