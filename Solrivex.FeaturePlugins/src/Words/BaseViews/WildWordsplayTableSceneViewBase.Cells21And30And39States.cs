#pragma warning disable 162 // unreachable code
#pragma warning disable 219 // prefix, but never assigned
#pragma warning disable 414 // unused but assigned
#pragma warning disable 168 // caught, but unused

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node
    {
        #region Events
        /// <summary>
        /// Sends anim_gift to the machine behind _cell_2miniGiftStates. Because marshal defaults to
        /// true, a bare call goes through Marshal with Game, while passing false skips both the
        /// marshaller and the log line and calls SendEvent on the caller's own thread before
        /// returning.
        /// </summary>
        public void cell_2miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            // The flag is the only switch. With false nothing here touches Game, so the event is
            // sent in whatever context the caller happens to be in.
            if(marshal)
            {
                // The log line is written before the send is handed over, so it appears even if
                // the state machine later rejects or fails on the event.
                Log.Info("Sending event cell_2miniGiftStates anim_gift", null);
                // The lambda captures this and reads _cell_2miniGiftStates when the lambda runs,
                // not when this line runs, so if the field is reassigned in between, the newer
                // object receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_2miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else _cell_2miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
        }
        /// <summary>
        /// Has no flag: it always logs and always passes the send to MarshalAsync with Game, so it
        /// can never send directly the way hide_gift_Sync(false) does.
        /// </summary>
        public void cell_2miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_2miniGiftStates hide_gift", null);
            // A new ParamEvent is built inside the lambda each time it runs, so repeated calls
            // never share an event object. The event carries only the literal hide_gift, so a
            // misspelt string would be sent as a different event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_2miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Sends the same event to the same field as hide_gift above. The default true uses Marshal
        /// instead of MarshalAsync, and false sends in place with no log entry.
        /// </summary>
        public void cell_2miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            // In the false branch, a null _cell_2miniGiftStates throws NullReferenceException
            // straight into the caller, because the field is dereferenced right here and not
            // inside a lambda.
            if(marshal)
            {
                Log.Info("Sending event cell_2miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_2miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else _cell_2miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
        }

        /// <summary>
        /// Starts the cell_39 group. Blackout, holder and default events go to _cell_39's own state
        /// machine, which is a different field from _cell_39miniGiftStates below, so turning
        /// blackout on here sends nothing to the gift overlay.
        /// </summary>
        public void cell_39_blackout_turn_on()
        {
            Log.Info("Sending event cell_39 blackout_turn_on", null);
            // _cell_39 is dereferenced only inside the lambda, so a null field is not detected
            // when this method runs but only when the marshaller runs the lambda.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Called with no argument, this matches cell_39_blackout_turn_on except that it uses
        /// Marshal rather than MarshalAsync. With false, the event reaches _cell_39 before the
        /// method returns.
        /// </summary>
        public void cell_39_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
        }
        /// <summary>
        /// Sends blackout_turn_off without checking whether blackout was ever turned on. Two calls
        /// send two events, and whether the second one has any effect depends entirely on the state
        /// machine.
        /// </summary>
        public void cell_39_blackout_turn_off()
        {
            Log.Info("Sending event cell_39 blackout_turn_off", null);
            // Uses the same Game context as the turn_on call above. If both plain methods are
            // called in sequence, both sends go through MarshalAsync on that one context.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Is the _Sync form of blackout_turn_off. Mixing it with the plain form means one send
        /// goes through Marshal and the other through MarshalAsync, so the order the calls were
        /// made in is not by itself proof of the order of delivery.
        /// </summary>
        public void cell_39_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
        }

        /// <summary>
        /// holder_on and holder_show are separate events to the same _cell_39 machine. Nothing here
        /// links them, so calling one never sends the other.
        /// </summary>
        public void cell_39_holder_on()
        {
            Log.Info("Sending event cell_39 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Is the _Sync form of holder_on. The marshal flag behaves as in the other _Sync methods:
        /// true routes through Marshal with a log line, and false calls SendEvent directly with no
        /// log line.
        /// </summary>
        public void cell_39_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
        }
        /// <summary>
        /// Sends holder_show through MarshalAsync and logs it first. It can be sent regardless of
        /// whether holder_on was sent earlier, since no state is checked here.
        /// </summary>
        public void cell_39_holder_show()
        {
            Log.Info("Sending event cell_39 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Is the _Sync form of holder_show. With marshal false, a null _cell_39 throws in the
        /// caller instead of inside the marshalled lambda.
        /// </summary>
        public void cell_39_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
        }
        /// <summary>
        /// default is sent like any other string event. Nothing in this method clears fields or
        /// cancels sends queued earlier through MarshalAsync, so any reset is up to the state
        /// machine's handling of default.
        /// </summary>
        public void cell_39_default()
        {
            Log.Info("Sending event cell_39 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// With marshal false, this default send can reach _cell_39 ahead of an earlier plain call
        /// whose MarshalAsync send has not run yet. The direct path is ordered only against itself.
        /// </summary>
        public void cell_39_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39 default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else _cell_39.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }

        /// <summary>
        /// Begins the gift events for _cell_39miniGiftStates: show_gift, anim_gift_tutorial,
        /// anim_gift and hide_gift, each in a plain form and a _Sync form that target the same
        /// field.
        /// </summary>
        public void cell_39miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_39miniGiftStates show_gift", null);
            // The gift overlay has its own StateMachine, so this event never reaches _cell_39, and
            // cell_39_default does not reach the overlay.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Is the _Sync form of show_gift for cell 39. The default true goes through Marshal, and
        /// false sends immediately without logging.
        /// </summary>
        public void cell_39miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39miniGiftStates show_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
        }
        /// <summary>
        /// anim_gift_tutorial is a distinct string from anim_gift. Each method sends only its own
        /// literal, so the two events are not interchangeable at this level.
        /// </summary>
        public void cell_39miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_39miniGiftStates anim_gift_tutorial", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Is the _Sync form of the tutorial animation event. Its log text and event string match
        /// the plain method, so the log does not show which path was taken.
        /// </summary>
        public void cell_39miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39miniGiftStates anim_gift_tutorial", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }
            else _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
        }
        /// <summary>
        /// Sends anim_gift to the cell 39 overlay through MarshalAsync. It does not send show_gift
        /// first, so any required earlier state has to be reached by an explicit call.
        /// </summary>
        public void cell_39miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_39miniGiftStates anim_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Is the _Sync form of anim_gift for cell 39. A caller choosing false gets the event
        /// delivered before the method returns.
        /// </summary>
        public void cell_39miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39miniGiftStates anim_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
        }
        /// <summary>
        /// Sends hide_gift to the cell 39 overlay. It is sent even if show_gift was never sent,
        /// because these methods track no visibility of their own.
        /// </summary>
        public void cell_39miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_39miniGiftStates hide_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Is the _Sync form of hide_gift for cell 39. It follows the same marshal rules as the
        /// other _Sync methods.
        /// </summary>
        public void cell_39miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_39miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else _cell_39miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
        }

        /// <summary>
        /// Repeats the cell event set for _cell_30 and its own state machine. A call here never
        /// reaches _cell_39, _cell_21 or any gift overlay.
        /// </summary>
        public void cell_30_blackout_turn_on()
        {
            Log.Info("Sending event cell_30 blackout_turn_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Is the _Sync blackout_turn_on for cell 30. With marshal true it logs and uses Marshal,
        /// and with false it sends directly with no log.
        /// </summary>
        public void cell_30_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
        }
        /// <summary>
        /// Sends blackout_turn_off to _cell_30 only. Blackout on other cells is unaffected and
        /// needs its own call per cell.
        /// </summary>
        public void cell_30_blackout_turn_off()
        {
            Log.Info("Sending event cell_30 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Is the _Sync blackout_turn_off for cell 30.
        /// </summary>
        public void cell_30_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
        }

        /// <summary>
        /// Sends holder_on to _cell_30 through MarshalAsync with Game. It is independent of
        /// holder_show.
        /// </summary>
        public void cell_30_holder_on()
        {
            Log.Info("Sending event cell_30 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Is the _Sync holder_on for cell 30. The direct branch dereferences _cell_30 immediately,
        /// so a null field throws in the caller.
        /// </summary>
        public void cell_30_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
        }
        /// <summary>
        /// Sends holder_show to _cell_30. Nothing here requires holder_on to have been sent first.
        /// </summary>
        public void cell_30_holder_show()
        {
            Log.Info("Sending event cell_30 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Is the _Sync holder_show for cell 30.
        /// </summary>
        public void cell_30_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
        }
        /// <summary>
        /// Sends default to _cell_30. As with cell 39, any reset is done by the state machine, not
        /// here.
        /// </summary>
        public void cell_30_default()
        {
            Log.Info("Sending event cell_30 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// Is the _Sync default for cell 30. With false it can reach the cell before a pending
        /// MarshalAsync send from a plain method.
        /// </summary>
        public void cell_30_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30 default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else _cell_30.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }

        /// <summary>
        /// Starts the cell 30 gift overlay events. They go to _cell_30miniGiftStates, a different
        /// field from _cell_30.
        /// </summary>
        public void cell_30miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_30miniGiftStates show_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Is the _Sync show_gift for the cell 30 overlay.
        /// </summary>
        public void cell_30miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30miniGiftStates show_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
        }
        /// <summary>
        /// Sends the tutorial variant anim_gift_tutorial to the cell 30 overlay. This is a separate
        /// event from anim_gift.
        /// </summary>
        public void cell_30miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_30miniGiftStates anim_gift_tutorial", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Is the _Sync anim_gift_tutorial for the cell 30 overlay.
        /// </summary>
        public void cell_30miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30miniGiftStates anim_gift_tutorial", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }
            else _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
        }
        /// <summary>
        /// Sends anim_gift to the cell 30 overlay through MarshalAsync.
        /// </summary>
        public void cell_30miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_30miniGiftStates anim_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Is the _Sync anim_gift for the cell 30 overlay. Its default true uses Marshal.
        /// </summary>
        public void cell_30miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30miniGiftStates anim_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
        }
        /// <summary>
        /// Sends hide_gift to the cell 30 overlay whatever the overlay's current state is.
        /// </summary>
        public void cell_30miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_30miniGiftStates hide_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Is the _Sync hide_gift for the cell 30 overlay.
        /// </summary>
        public void cell_30miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_30miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else _cell_30miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
        }

        /// <summary>
        /// Repeats the cell event set for _cell_21. Each method reads only that field, so cells are
        /// driven one at a time.
        /// </summary>
        public void cell_21_blackout_turn_on()
        {
            Log.Info("Sending event cell_21 blackout_turn_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Is the _Sync blackout_turn_on for cell 21.
        /// </summary>
        public void cell_21_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
        }
        /// <summary>
        /// Sends blackout_turn_off to _cell_21 only.
        /// </summary>
        public void cell_21_blackout_turn_off()
        {
            Log.Info("Sending event cell_21 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Is the _Sync blackout_turn_off for cell 21.
        /// </summary>
        public void cell_21_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
        }

        /// <summary>
        /// Sends holder_on to _cell_21.
        /// </summary>
        public void cell_21_holder_on()
        {
            Log.Info("Sending event cell_21 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Is the _Sync holder_on for cell 21.
        /// </summary>
        public void cell_21_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
        }
        /// <summary>
        /// Sends holder_show to _cell_21.
        /// </summary>
        public void cell_21_holder_show()
        {
            Log.Info("Sending event cell_21 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Is the _Sync holder_show for cell 21.
        /// </summary>
        public void cell_21_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
        }
        /// <summary>
        /// Sends default to _cell_21 through MarshalAsync.
        /// </summary>
        public void cell_21_default()
        {
            Log.Info("Sending event cell_21 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// Is the _Sync default for cell 21.
        /// </summary>
        public void cell_21_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21 default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else _cell_21.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }

        /// <summary>
        /// Starts the gift overlay events for _cell_21miniGiftStates, which is separate from
        /// _cell_21's machine.
        /// </summary>
        public void cell_21miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_21miniGiftStates show_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Is the _Sync show_gift for the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21miniGiftStates show_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }
            else _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
        }
        /// <summary>
        /// Sends anim_gift_tutorial to the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_21miniGiftStates anim_gift_tutorial", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Is the _Sync anim_gift_tutorial for the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21miniGiftStates anim_gift_tutorial", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }
            else _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
        }
        /// <summary>
        /// Sends anim_gift to the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_21miniGiftStates anim_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Is the _Sync anim_gift for the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21miniGiftStates anim_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }
            else _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
        }
        /// <summary>
        /// Sends hide_gift to the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_21miniGiftStates hide_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Is the _Sync hide_gift for the cell 21 overlay.
        /// </summary>
        public void cell_21miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_21miniGiftStates hide_gift", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }
            else _cell_21miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
        }

        /// <summary>
        /// Repeats the cell event set for _cell_12 with the same event strings, so the machine
        /// behind _cell_12 receives the same names as the other cells.
        /// </summary>
        public void cell_12_blackout_turn_on()
        {
            Log.Info("Sending event cell_12 blackout_turn_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Is the _Sync blackout_turn_on for cell 12.
        /// </summary>
        public void cell_12_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_12 blackout_turn_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }
            else _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
        }
        /// <summary>
        /// Sends blackout_turn_off to _cell_12.
        /// </summary>
        public void cell_12_blackout_turn_off()
        {
            Log.Info("Sending event cell_12 blackout_turn_off", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Is the _Sync blackout_turn_off for cell 12.
        /// </summary>
        public void cell_12_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_12 blackout_turn_off", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }
            else _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
        }

        /// <summary>
        /// Sends holder_on to _cell_12.
        /// </summary>
        public void cell_12_holder_on()
        {
            Log.Info("Sending event cell_12 holder_on", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Is the _Sync holder_on for cell 12.
        /// </summary>
        public void cell_12_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_12 holder_on", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }
            else _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
        }
        /// <summary>
        /// Sends holder_show to _cell_12.
        /// </summary>
        public void cell_12_holder_show()
        {
            Log.Info("Sending event cell_12 holder_show", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Is the _Sync holder_show for cell 12.
        /// </summary>
        public void cell_12_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_12 holder_show", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }
            else _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
        }
        /// <summary>
        /// Sends default to _cell_12 through MarshalAsync.
        /// </summary>
        public void cell_12_default()
        {
            Log.Info("Sending event cell_12 default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// Is the _Sync default for cell 12.
        /// </summary>
        public void cell_12_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event cell_12 default", null);
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else _cell_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }

        /// <summary>
        /// Is the only method here for _cell_12miniGiftStates and has no _Sync partner among these
        /// methods. A show_gift for that overlay therefore always logs and always goes through
        /// MarshalAsync with Game.
        /// </summary>
        public void cell_12miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_12miniGiftStates show_gift", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_12miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        #endregion
    }
}
