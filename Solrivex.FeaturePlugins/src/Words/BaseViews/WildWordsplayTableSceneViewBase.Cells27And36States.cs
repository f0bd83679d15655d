/*
 * Forwards named string events to per-cell state machines for the cells numbered 45, 36, 27 and
 * 18. Each cell has a main machine in a _cell_N field, which receives blackout, holder and default
 * events. It also has a gift machine in a _cell_NminiGiftStates field, which receives show,
 * animate, tutorial-animate and hide gift events. Each event has up to two entry points: a plain
 * method that logs and passes the send to ContextMarshaller.MarshalAsync with Game, and a _Sync
 * method whose marshal flag chooses between logging plus ContextMarshaller.Marshal and a direct,
 * unlogged send. Nothing here checks machine state or enforces event order, so ordering is the
 * callers' job.
 */
using Pulse.Events;
using Autofac;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{

    public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The marshal flag defaults to true, so cell_45_blackout_turn_off_Sync() and
        /// cell_45_blackout_turn_off_Sync(true) behave the same. Passing false is the only way to
        /// skip both the marshaller and the log line. Every _Sync method below repeats this
        /// two-branch shape for its own field and event string.
        /// </summary>
        public void cell_45_blackout_turn_off_Sync(bool marshal = true)
        {
            // Worked trace: with marshal true, the method logs and then hands a lambda to
            // ContextMarshaller.Marshal. With false, execution goes to the else branch and
            // SendEvent runs on the calling thread before the method returns.
            if (marshal)
            {
                // The log line is written before the send is handed off, so it only shows that a
                // send was requested, not that the state machine processed the event.
                Log.Info("Sending event cell_45 blackout_turn_off");

                // The lambda captures this and reads _cell_45 when it runs, not when it is
                // created. If the field is reassigned in between, the newer object receives the
                // event. If the field is null, the NullReferenceException is raised inside the
                // delegate, so where it surfaces depends on ContextMarshaller.
                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                // Unmarshalled branch: there is no log entry and no hand-off through
                // ContextMarshaller with Game, so any context the state machine needs must already
                // be the caller's. A null _cell_45 throws straight back to the caller here.
                _cell_45.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        
        

        /// <summary>
        /// Plain variant: it logs and sends through MarshalAsync unconditionally. Whatever
        /// MarshalAsync returns is discarded, so the caller gets nothing to wait on or to observe a
        /// failure through.
        /// </summary>
        public void cell_45_holder_on()
        {
            // The message text repeats the field prefix and event name as literals, so renaming an
            // event means editing this text as well as the ParamEvent argument.
            Log.Info("Sending event cell_45 holder_on");

            // A new ParamEvent<string> is created on every call and nothing here filters repeats,
            // so calling holder_on twice sends two separate events to the same machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// Sends the same event as cell_45_holder_on, but uses Marshal instead of MarshalAsync when
        /// marshal is true. Callers therefore choose the hand-off method per call for one event
        /// name.
        /// </summary>
        public void cell_45_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45 holder_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                // Each event string appears five times per cell across its pair of methods: log
                // and send in the plain method, then log, marshalled send and direct send in the
                // _Sync method. All five must change together when an event is renamed.
                _cell_45.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        
        

        /// <summary>
        /// holder_show goes to the same _cell_45 machine as holder_on. Neither method checks the
        /// machine's current state before sending, so any ordering between the two is left to
        /// callers.
        /// </summary>
        public void cell_45_holder_show()
        {
            Log.Info("Sending event cell_45 holder_show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }

        /// <summary>
        /// Tracing cell_45_holder_show_Sync(false): the if test fails and no log is written.
        /// _cell_45.StateMachine.SendEvent then receives a new ParamEvent&lt;string&gt; carrying
        /// "holder_show" before the method returns.
        /// </summary>
        public void cell_45_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45 holder_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_45.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        
        

        /// <summary>
        /// default is an ordinary event name string like the others. It goes to the main _cell_45
        /// machine, not to the gift machine.
        /// </summary>
        public void cell_45_default()
        {
            Log.Info("Sending event cell_45 default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// With marshal true this logs the same text as cell_45_default, so the log cannot show
        /// whether Marshal or MarshalAsync carried the send.
        /// </summary>
        public void cell_45_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45 default");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_45.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        

        /// <summary>
        /// From here the target is the separate _cell_45miniGiftStates machine. In every method
        /// here, gift events go only to the gift fields and main-cell events only to the _cell_N
        /// fields, so the two machines receive independent event streams.
        /// </summary>
        public void cell_45miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_45miniGiftStates show_gift");

            // As with the main machine, the field is read inside the lambda when it runs. A gift
            // machine assigned after this call, but before the delegate runs, would receive
            // show_gift.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }

        /// <summary>
        /// The unmarshalled branch below is the only gift-machine path that writes no log entry.
        /// </summary>
        public void cell_45miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45miniGiftStates show_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        
        

        /// <summary>
        /// anim_gift_tutorial and anim_gift are distinct event strings sent to the same gift
        /// machine. Neither method inspects any state, so the choice between them rests entirely
        /// with the caller.
        /// </summary>
        public void cell_45miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_45miniGiftStates anim_gift_tutorial");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// Identical in shape to the other _Sync methods; only the target field and the event
        /// literal differ.
        /// </summary>
        public void cell_45miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45miniGiftStates anim_gift_tutorial");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        
        

        public void cell_45miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_45miniGiftStates anim_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }

        public void cell_45miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45miniGiftStates anim_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        
        

        /// <summary>
        /// hide_gift is sent unconditionally, even if show_gift was never sent to this machine
        /// first.
        /// </summary>
        public void cell_45miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_45miniGiftStates hide_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// A direct call with marshal false sends hide_gift before the method returns, so code that
        /// runs right after it sees the event already delivered.
        /// </summary>
        public void cell_45miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_45miniGiftStates hide_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_45miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        
        
        

        /// <summary>
        /// The cell_36 group follows the cell_45 pattern against _cell_36 and
        /// _cell_36miniGiftStates. Here blackout_turn_on and blackout_turn_off each have both a
        /// plain and a _Sync entry point.
        /// </summary>
        public void cell_36_blackout_turn_on()
        {
            Log.Info("Sending event cell_36 blackout_turn_on");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// Calling cell_36_blackout_turn_on_Sync() with the default flag logs "Sending event
        /// cell_36 blackout_turn_on" and then calls Marshal. The plain cell_36_blackout_turn_on
        /// logs the same text but calls MarshalAsync, so the log alone cannot tell the two paths
        /// apart.
        /// </summary>
        public void cell_36_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36 blackout_turn_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_36.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        
        

        /// <summary>
        /// blackout_turn_off is a separate event, not a toggle. Sending it twice delivers it twice,
        /// and nothing here tracks whether blackout_turn_on came first.
        /// </summary>
        public void cell_36_blackout_turn_off()
        {
            Log.Info("Sending event cell_36 blackout_turn_off");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// With marshal false, neither blackout event leaves a log line for cell_36, which matters
        /// when tracing blackout sequences from logs.
        /// </summary>
        public void cell_36_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36 blackout_turn_off");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_36.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        
        

        public void cell_36_holder_on()
        {
            Log.Info("Sending event cell_36 holder_on");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// Mirrors cell_45_holder_on_Sync, but with _cell_36 as the receiver; the event literal is
        /// the same.
        /// </summary>
        public void cell_36_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36 holder_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_36.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        
        

        public void cell_36_holder_show()
        {
            Log.Info("Sending event cell_36 holder_show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }

        public void cell_36_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36 holder_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_36.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        
        

        /// <summary>
        /// default here affects only the main _cell_36 machine. A caller that wants both cell_36
        /// machines to react must also call one of the gift methods.
        /// </summary>
        public void cell_36_default()
        {
            Log.Info("Sending event cell_36 default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Same three-branch literals as the other _Sync methods; keep the log text and both sends
        /// in step.
        /// </summary>
        public void cell_36_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36 default");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_36.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        

        /// <summary>
        /// The cell_36 gift machine receives the same four gift event names as the cell_45 one,
        /// each through its own method pair.
        /// </summary>
        public void cell_36miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_36miniGiftStates show_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }

        public void cell_36miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36miniGiftStates show_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        
        

        public void cell_36miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_36miniGiftStates anim_gift_tutorial");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// Passing false sends anim_gift_tutorial immediately and silently on the caller's thread.
        /// </summary>
        public void cell_36miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36miniGiftStates anim_gift_tutorial");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        
        

        public void cell_36miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_36miniGiftStates anim_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }

        public void cell_36miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36miniGiftStates anim_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        
        

        /// <summary>
        /// Like the cell_45 version, hide_gift is sent without regard to any earlier show_gift or
        /// anim_gift.
        /// </summary>
        public void cell_36miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_36miniGiftStates hide_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }

        public void cell_36miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_36miniGiftStates hide_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_36miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        
        
        

        /// <summary>
        /// The cell_27 group repeats the cell_36 layout exactly, targeting _cell_27 and
        /// _cell_27miniGiftStates with the same event names.
        /// </summary>
        public void cell_27_blackout_turn_on()
        {
            Log.Info("Sending event cell_27 blackout_turn_on");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// When marshal is true, the lambda reads _cell_27 when it runs, so the same late-binding
        /// and null behaviour described for _cell_45 applies.
        /// </summary>
        public void cell_27_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27 blackout_turn_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_27.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        
        

        public void cell_27_blackout_turn_off()
        {
            Log.Info("Sending event cell_27 blackout_turn_off");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }

        public void cell_27_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27 blackout_turn_off");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_27.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        
        

        /// <summary>
        /// Each call allocates and sends a new holder_on event; repeated calls are not merged.
        /// </summary>
        public void cell_27_holder_on()
        {
            Log.Info("Sending event cell_27 holder_on");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }

        public void cell_27_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27 holder_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_27.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        
        

        public void cell_27_holder_show()
        {
            Log.Info("Sending event cell_27 holder_show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }

        public void cell_27_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27 holder_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_27.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        
        

        public void cell_27_default()
        {
            Log.Info("Sending event cell_27 default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// The else branch bypasses both logging and ContextMarshaller, sending default to _cell_27
        /// directly.
        /// </summary>
        public void cell_27_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27 default");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_27.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        

        /// <summary>
        /// Gift events for cell 27 go only to _cell_27miniGiftStates, never to _cell_27.
        /// </summary>
        public void cell_27miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_27miniGiftStates show_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }

        public void cell_27miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27miniGiftStates show_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        
        

        public void cell_27miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_27miniGiftStates anim_gift_tutorial");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// The tutorial animation event string differs from anim_gift only by its suffix, so a typo
        /// in either literal would quietly send a different event name.
        /// </summary>
        public void cell_27miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27miniGiftStates anim_gift_tutorial");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        
        

        public void cell_27miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_27miniGiftStates anim_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }

        public void cell_27miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27miniGiftStates anim_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        
        

        public void cell_27miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_27miniGiftStates hide_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// With the default flag, this logs and marshals hide_gift through Marshal; with false, it
        /// sends directly without logging.
        /// </summary>
        public void cell_27miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_27miniGiftStates hide_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else
            {
                _cell_27miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        
        
        

        /// <summary>
        /// The cell_18 group targets _cell_18 and _cell_18miniGiftStates with the same event names
        /// and the same plain and _Sync pairing as the other cells.
        /// </summary>
        public void cell_18_blackout_turn_on()
        {
            Log.Info("Sending event cell_18 blackout_turn_on");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// The behaviour of marshal true versus false matches every other _Sync method; only the
        /// _cell_18 receiver differs.
        /// </summary>
        public void cell_18_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18 blackout_turn_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _cell_18.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        
        

        public void cell_18_blackout_turn_off()
        {
            Log.Info("Sending event cell_18 blackout_turn_off");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }

        public void cell_18_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18 blackout_turn_off");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _cell_18.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        
        

        /// <summary>
        /// Fire-and-forget through MarshalAsync, like the other plain methods; the return value is
        /// not kept.
        /// </summary>
        public void cell_18_holder_on()
        {
            Log.Info("Sending event cell_18 holder_on");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }

        public void cell_18_holder_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18 holder_on");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else
            {
                _cell_18.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        
        

        public void cell_18_holder_show()
        {
            Log.Info("Sending event cell_18 holder_show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }

        public void cell_18_holder_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18 holder_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else
            {
                _cell_18.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        
        

        /// <summary>
        /// Sends default to the main cell_18 machine only; the gift machine is not involved.
        /// </summary>
        public void cell_18_default()
        {
            Log.Info("Sending event cell_18 default");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void cell_18_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18 default");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _cell_18.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        

        /// <summary>
        /// The first cell_18 gift method; from here every send targets _cell_18miniGiftStates.
        /// </summary>
        public void cell_18miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_18miniGiftStates show_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }

        public void cell_18miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18miniGiftStates show_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else
            {
                _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        
        

        /// <summary>
        /// As in the other cells, the tutorial variant is sent without any check on the gift
        /// machine's state.
        /// </summary>
        public void cell_18miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_18miniGiftStates anim_gift_tutorial");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }

        public void cell_18miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18miniGiftStates anim_gift_tutorial");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else
            {
                _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        
        

        /// <summary>
        /// A log entry is written unconditionally before MarshalAsync is called, so every call
        /// leaves a trace even if the delegate later fails.
        /// </summary>
        public void cell_18miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_18miniGiftStates anim_gift");

            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }

        public void cell_18miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cell_18miniGiftStates anim_gift");

                Pulse.ContextMarshaller.Marshal(Game, () => _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else
            {
                // Direct send path: _cell_18miniGiftStates must be non-null here, or the exception
                // reaches the caller of anim_gift_Sync(false).
                _cell_18miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
    }
}
