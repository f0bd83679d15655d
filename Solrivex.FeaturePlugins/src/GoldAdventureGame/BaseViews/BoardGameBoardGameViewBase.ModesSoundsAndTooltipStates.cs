using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    /// <summary>
    /// The base component class for BoardGame views
    /// </summary>
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Sends the 'hide' event to the Modes component
        /// </summary>
        public void Modes_hide()
        {
            // The log line is written before the send is queued. Seeing it means the event was
            // requested, not that it was delivered.
            Log.Info("Sending event Modes hide");
            // MarshalAsync hands the send to the Game context and returns at once. Events queued
            // from one thread keep the order in which these methods were called, but the caller
            // cannot tell when 'hide' has been handled.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event name must match a trigger in the Modes state machine character for
                // character. A misspelt or renamed trigger fails quietly instead of at compile
                // time.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Sends the 'hide' event to the Modes component
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With marshal false, the event goes to the state machine on the caller's own thread
            // and nothing is logged. Pass false only when the caller is already running in the
            // Game context, such as from inside another marshalled callback.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // This is the blocking form. It does not return until the Modes state machine has
                // handled 'hide', so the next statement can rely on the new state.
                ContextMarshaller.Marshal(Game, () =>
                {
                    // The field is read when the delegate runs, not when it is built. It must
                    // therefore be assigned by then, or the call throws inside the marshalled
                    // context.
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                // Nothing is logged on this path, so direct sends leave no trace in the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_3_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_3_end()
        {
            // Every tutorial_N method has a matching tutorial_N_end. Which ones the Modes state
            // machine accepts in a given state is decided by that machine, not here.
            Log.Info("Sending event Modes tutorial_3_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_3_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_3_end_Sync(bool marshal = true)
        {
            // A direct send (marshal false) from a thread other than the game's would touch scene
            // state concurrently with the game loop.
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_5_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_5_end()
        {
            // This is the queued form. Calling it and then tutorial_5 in a row keeps that order on
            // the game thread.
            Log.Info("Sending event Modes tutorial_5_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_5_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_5_end_Sync(bool marshal = true)
        {
            // The synchronous variants all share one shape: log, then Marshal, then send, or send
            // directly with no log. Keep any new variant in this same form so both paths stay
            // consistent.
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_5_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_5' event to the Modes component
        /// </summary>
        public void Modes_tutorial_5()
        {
            // The tutorial events for one step run as a pair: tutorial_5 starts the step and
            // tutorial_5_end ends it. Sending them out of order is handed to the state machine as
            // is.
            Log.Info("Sending event Modes tutorial_5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_5' event to the Modes component
        /// </summary>
        public void Modes_tutorial_5_Sync(bool marshal = true)
        {
            // Calling this with marshal true from inside the Game context is only as safe as
            // Marshal allows for re-entrant calls, so prefer marshal false there.
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_5");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_4' event to the Modes component
        /// </summary>
        public void Modes_tutorial_4()
        {
            // A new ParamEvent is built for every call, so one event object is never shared
            // between two sends.
            Log.Info("Sending event Modes tutorial_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_4' event to the Modes component
        /// </summary>
        public void Modes_tutorial_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_1' event to the Modes component
        /// </summary>
        public void Modes_tutorial_1()
        {
            // The tutorial index in the method name and the event string must stay in step when
            // either one is renamed.
            Log.Info("Sending event Modes tutorial_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_1' event to the Modes component
        /// </summary>
        public void Modes_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_0' event to the Modes component
        /// </summary>
        public void Modes_tutorial_0()
        {
            // tutorial_0 is the first tutorial trigger that Modes receives here. The numbering
            // runs from 0 to 5, with matching _end events for 0 through 4.
            Log.Info("Sending event Modes tutorial_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_0' event to the Modes component
        /// </summary>
        public void Modes_tutorial_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_3' event to the Modes component
        /// </summary>
        public void Modes_tutorial_3()
        {
            // This is fire-and-forget. Any exception from SendEvent surfaces on the Game context,
            // not to this caller.
            Log.Info("Sending event Modes tutorial_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_3' event to the Modes component
        /// </summary>
        public void Modes_tutorial_3_Sync(bool marshal = true)
        {
            // Use this form when later code needs Modes to have left its current state before
            // going on.
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_2' event to the Modes component
        /// </summary>
        public void Modes_tutorial_2()
        {
            // The queued send takes no arguments beyond the fixed string, so the call carries no
            // per-call state.
            Log.Info("Sending event Modes tutorial_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_2' event to the Modes component
        /// </summary>
        public void Modes_tutorial_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_1_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_1_end()
        {
            // The _end events close a tutorial step. Whether an _end without its start is ignored
            // is up to the Modes state machine.
            Log.Info("Sending event Modes tutorial_1_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_1_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_1_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_0_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_0_end()
        {
            // The message text matches the one in the Sync variant, so the log does not show which
            // path was taken.
            Log.Info("Sending event Modes tutorial_0_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_0_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_0_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_0_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_2_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_2_end()
        {
            // This is the same pattern as the other tutorial end triggers, aimed at the Modes
            // component.
            Log.Info("Sending event Modes tutorial_2_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_2_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_2_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            }
        }

        /// <summary>
        /// Sends the 'tutorial_4_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_4_end()
        {
            // This is queued on the game thread, as with every non-Sync method in this class.
            Log.Info("Sending event Modes tutorial_4_end");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
            });
        }

        /// <summary>
        /// Sends the 'tutorial_4_end' event to the Modes component
        /// </summary>
        public void Modes_tutorial_4_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_4_end");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
            }
        }

        /// <summary>
        /// Sends the 'show' event to the Modes component
        /// </summary>
        public void Modes_show()
        {
            // 'show' is the counterpart of 'hide' on the same Modes state machine. Sending both
            // queued from one thread applies them in call order.
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// Sends the 'show' event to the Modes component
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // When marshal is false, 'show' is applied before this method returns and without a
            // log line.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends the 'moveSound_play' event to the moveSound component
        /// </summary>
        public void moveSound_moveSound_play()
        {
            // The event names on the sound components repeat the component name, as in
            // "moveSound_play". That is why the method names carry the prefix twice.
            Log.Info("Sending event moveSound moveSound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_play"));
            });
        }

        /// <summary>
        /// Sends the 'moveSound_play' event to the moveSound component
        /// </summary>
        public void moveSound_moveSound_play_Sync(bool marshal = true)
        {
            // Use the blocking form when a following step must see the sound state machine already
            // in its playing state.
            if (marshal)
            {
                Log.Info("Sending event moveSound moveSound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_play"));
                });
            }
            else
            {
                _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_play"));
            }
        }

        /// <summary>
        /// Sends the 'moveSound_playFinal' event to the moveSound component
        /// </summary>
        public void moveSound_moveSound_playFinal()
        {
            // playFinal is a separate trigger from play. The moveSound state machine decides what
            // each one does.
            Log.Info("Sending event moveSound moveSound_playFinal");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_playFinal"));
            });
        }

        /// <summary>
        /// Sends the 'moveSound_playFinal' event to the moveSound component
        /// </summary>
        public void moveSound_moveSound_playFinal_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event moveSound moveSound_playFinal");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_playFinal"));
                });
            }
            else
            {
                _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_playFinal"));
            }
        }

        /// <summary>
        /// Sends the 'moveSound_stop' event to the moveSound component
        /// </summary>
        public void moveSound_moveSound_stop()
        {
            // The stop request is queued. A play queued earlier from the same thread is still
            // handled first.
            Log.Info("Sending event moveSound moveSound_stop");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_stop"));
            });
        }

        /// <summary>
        /// Sends the 'moveSound_stop' event to the moveSound component
        /// </summary>
        public void moveSound_moveSound_stop_Sync(bool marshal = true)
        {
            // With marshal false the stop takes effect at once on the calling thread, which must
            // be the game's.
            if (marshal)
            {
                Log.Info("Sending event moveSound moveSound_stop");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_stop"));
                });
            }
            else
            {
                _moveSound.StateMachine.SendEvent(new ParamEvent<string>("moveSound_stop"));
            }
        }

        /// <summary>
        /// Sends the 'wheelSound_play' event to the wheelSound component
        /// </summary>
        public void wheelSound_wheelSound_play()
        {
            // wheelSound has its own state machine, separate from moveSound, so its play and stop
            // do not affect move sounds.
            Log.Info("Sending event wheelSound wheelSound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _wheelSound.StateMachine.SendEvent(new ParamEvent<string>("wheelSound_play"));
            });
        }

        /// <summary>
        /// Sends the 'wheelSound_play' event to the wheelSound component
        /// </summary>
        public void wheelSound_wheelSound_play_Sync(bool marshal = true)
        {
            // This is the blocking play for the wheel sound. It returns only after the event is
            // handled.
            if (marshal)
            {
                Log.Info("Sending event wheelSound wheelSound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _wheelSound.StateMachine.SendEvent(new ParamEvent<string>("wheelSound_play"));
                });
            }
            else
            {
                _wheelSound.StateMachine.SendEvent(new ParamEvent<string>("wheelSound_play"));
            }
        }

        /// <summary>
        /// Sends the 'wheelSound_stop' event to the wheelSound component
        /// </summary>
        public void wheelSound_wheelSound_stop()
        {
            // This is the queued stop for the wheel sound.
            Log.Info("Sending event wheelSound wheelSound_stop");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _wheelSound.StateMachine.SendEvent(new ParamEvent<string>("wheelSound_stop"));
            });
        }

        /// <summary>
        /// Sends the 'wheelSound_stop' event to the wheelSound component
        /// </summary>
        public void wheelSound_wheelSound_stop_Sync(bool marshal = true)
        {
            // The blocking stop for the wheel sound is useful before tearing down or switching
            // scenes.
            if (marshal)
            {
                Log.Info("Sending event wheelSound wheelSound_stop");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _wheelSound.StateMachine.SendEvent(new ParamEvent<string>("wheelSound_stop"));
                });
            }
            else
            {
                _wheelSound.StateMachine.SendEvent(new ParamEvent<string>("wheelSound_stop"));
            }
        }

        /// <summary>
        /// Sends the 'bgSound_stop' event to the bgSound component
        /// </summary>
        public void bgSound_bgSound_stop()
        {
            // bgSound stop and play go to the background sound component. Each call sends exactly
            // one event and keeps no count of earlier calls.
            Log.Info("Sending event bgSound bgSound_stop");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop"));
            });
        }

        /// <summary>
        /// Sends the 'bgSound_stop' event to the bgSound component
        /// </summary>
        public void bgSound_bgSound_stop_Sync(bool marshal = true)
        {
            // Sent directly when marshal is false, with no logging on that path.
            if (marshal)
            {
                Log.Info("Sending event bgSound bgSound_stop");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop"));
                });
            }
            else
            {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_stop"));
            }
        }

        /// <summary>
        /// Sends the 'bgSound_play' event to the bgSound component
        /// </summary>
        public void bgSound_bgSound_play()
        {
            // The queued play for background sound. Queued calls run in the order they were made.
            Log.Info("Sending event bgSound bgSound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play"));
            });
        }

        /// <summary>
        /// Sends the 'bgSound_play' event to the bgSound component
        /// </summary>
        public void bgSound_bgSound_play_Sync(bool marshal = true)
        {
            // This is the blocking form of bgSound_play.
            if (marshal)
            {
                Log.Info("Sending event bgSound bgSound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play"));
                });
            }
            else
            {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_play"));
            }
        }

        /// <summary>
        /// Sends the 'pos_2' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_2()
        {
            // The tooltipPosition triggers pos_0 to pos_4 each select one placement. Only the
            // state machine knows what each position looks like.
            Log.Info("Sending event tooltipPosition pos_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_2"));
            });
        }

        /// <summary>
        /// Sends the 'pos_2' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_2_Sync(bool marshal = true)
        {
            // Set the position synchronously before showing a tooltip, so the tooltip does not
            // appear at its old placement first.
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition pos_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_2"));
                });
            }
            else
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_2"));
            }
        }

        /// <summary>
        /// Sends the 'pos_3' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_3()
        {
            // The position event is queued. A tooltip show queued after it from the same thread is
            // handled after the move.
            Log.Info("Sending event tooltipPosition pos_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_3"));
            });
        }

        /// <summary>
        /// Sends the 'pos_3' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_3_Sync(bool marshal = true)
        {
            // This is the blocking form for pos_3.
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition pos_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_3"));
                });
            }
            else
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_3"));
            }
        }

        /// <summary>
        /// Sends the 'pos_1' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_1()
        {
            // This is the queued form for pos_1.
            Log.Info("Sending event tooltipPosition pos_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_1"));
            });
        }

        /// <summary>
        /// Sends the 'pos_1' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_1_Sync(bool marshal = true)
        {
            // This is the blocking form for pos_1. Pass marshal false only from the game thread.
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition pos_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_1"));
                });
            }
            else
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_1"));
            }
        }

        /// <summary>
        /// Sends the 'pos_4' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_4()
        {
            // This is the queued form for pos_4.
            Log.Info("Sending event tooltipPosition pos_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_4"));
            });
        }

        /// <summary>
        /// Sends the 'pos_4' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_4_Sync(bool marshal = true)
        {
            // This is the blocking form for pos_4.
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition pos_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_4"));
                });
            }
            else
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_4"));
            }
        }

        /// <summary>
        /// Sends the 'pos_0' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_0()
        {
            // This is the queued form for pos_0.
            Log.Info("Sending event tooltipPosition pos_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_0"));
            });
        }

        /// <summary>
        /// Sends the 'pos_0' event to the tooltipPosition component
        /// </summary>
        public void tooltipPosition_pos_0_Sync(bool marshal = true)
        {
            // This is the blocking form for pos_0.
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition pos_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_0"));
                });
            }
            else
            {
                _tooltipPosition.StateMachine.SendEvent(new ParamEvent<string>("pos_0"));
            }
        }

        /// <summary>
        /// Sends the 'tooltips_keePlay_hide' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_keePlay_hide()
        {
            // The event string "tooltips_keePlay_hide" must match the trigger name exactly as
            // written, including its spelling.
            Log.Info("Sending event tooltips tooltips_keePlay_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_keePlay_hide"));
            });
        }

        /// <summary>
        /// Sends the 'tooltips_keePlay_hide' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_keePlay_hide_Sync(bool marshal = true)
        {
            // This is the blocking form of the keePlay hide.
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_keePlay_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_keePlay_hide"));
                });
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_keePlay_hide"));
            }
        }

        /// <summary>
        /// Sends the 'tooltips_turn_show' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_turn_show()
        {
            // The turn and keePlay tooltips have separate show and hide triggers on the same
            // tooltips state machine.
            Log.Info("Sending event tooltips tooltips_turn_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_turn_show"));
            });
        }

        /// <summary>
        /// Sends the 'tooltips_turn_show' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_turn_show_Sync(bool marshal = true)
        {
            // This is the blocking form for showing the turn tooltip.
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_turn_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_turn_show"));
                });
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_turn_show"));
            }
        }

        /// <summary>
        /// Sends the 'tooltips_keePlay_show' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_keePlay_show()
        {
            // This is the queued form for showing the keePlay tooltip.
            Log.Info("Sending event tooltips tooltips_keePlay_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_keePlay_show"));
            });
        }

        /// <summary>
        /// Sends the 'tooltips_keePlay_show' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_keePlay_show_Sync(bool marshal = true)
        {
            // This is the blocking form for showing the keePlay tooltip.
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_keePlay_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_keePlay_show"));
                });
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_keePlay_show"));
            }
        }

        /// <summary>
        /// Sends the 'tooltips_turn_hide' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_turn_hide()
        {
            // This is the queued form for hiding the turn tooltip.
            Log.Info("Sending event tooltips tooltips_turn_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_turn_hide"));
            });
        }

        /// <summary>
        /// Sends the 'tooltips_turn_hide' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_turn_hide_Sync(bool marshal = true)
        {
            // This is the blocking form for hiding the turn tooltip.
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_turn_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_turn_hide"));
                });
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_turn_hide"));
            }
        }

        /// <summary>
        /// Sends the 'tooltips_empty' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_empty()
        {
            // 'tooltips_empty' is one more named trigger. What it clears is defined by the
            // tooltips state machine.
            Log.Info("Sending event tooltips tooltips_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_empty"));
            });
        }

        /// <summary>
        /// Sends the 'tooltips_empty' event to the tooltips component
        /// </summary>
        public void tooltips_tooltips_empty_Sync(bool marshal = true)
        {
            // This is the blocking form of tooltips_empty.
            if (marshal)
            {
                Log.Info("Sending event tooltips tooltips_empty");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_empty"));
                });
            }
            else
            {
                _tooltips.StateMachine.SendEvent(new ParamEvent<string>("tooltips_empty"));
            }
        }

        /// <summary>
        /// Sends the 'next' event to the avatarController component
        /// </summary>
        public void avatarController_next()
        {
            // 'next' advances the avatarController one transition. Queued repeats are each handled
            // in turn.
            Log.Info("Sending event avatarController next");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("next"));
            });
        }

        /// <summary>
        /// Sends the 'next' event to the avatarController component
        /// </summary>
        public void avatarController_next_Sync(bool marshal = true)
        {
            // Use the blocking form when the caller must know the avatar has moved on before it
            // sends the next step.
            if (marshal)
            {
                Log.Info("Sending event avatarController next");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _avatarController.StateMachine.SendEvent(new ParamEvent<string>("next"));
                });
            }
            else
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("next"));
            }
        }

        /// <summary>
        /// Sends the 'step_1' event to the avatarController component
        /// </summary>
        public void avatarController_step_1()
        {
            // step_1 to step_4 are named triggers on avatarController. The mapping from a step
            // number to a move lives in that state machine.
            Log.Info("Sending event avatarController step_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            });
        }

        /// <summary>
        /// Sends the 'step_1' event to the avatarController component
        /// </summary>
        public void avatarController_step_1_Sync(bool marshal = true)
        {
            // This is the blocking form for step_1.
            if (marshal)
            {
                Log.Info("Sending event avatarController step_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
                });
            }
            else
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
        }

        /// <summary>
        /// Sends the 'step_2' event to the avatarController component
        /// </summary>
        public void avatarController_step_2()
        {
            // This is the queued form for step_2.
            Log.Info("Sending event avatarController step_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            });
        }

        /// <summary>
        /// Sends the 'step_2' event to the avatarController component
        /// </summary>
        public void avatarController_step_2_Sync(bool marshal = true)
        {
            // This is the blocking form for step_2.
            if (marshal)
            {
                Log.Info("Sending event avatarController step_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
                });
            }
            else
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
        }

        /// <summary>
        /// Sends the 'step_3' event to the avatarController component
        /// </summary>
        public void avatarController_step_3()
        {
            // This is the queued form for step_3.
            Log.Info("Sending event avatarController step_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            });
        }

        /// <summary>
        /// Sends the 'step_3' event to the avatarController component
        /// </summary>
        public void avatarController_step_3_Sync(bool marshal = true)
        {
            // This is the blocking form for step_3.
            if (marshal)
            {
                Log.Info("Sending event avatarController step_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
                });
            }
            else
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
        }

        /// <summary>
        /// Sends the 'step_4' event to the avatarController component
        /// </summary>
        public void avatarController_step_4()
        {
            // Only a queued form is shown for step_4. It returns before the avatar handles the
            // event.
            Log.Info("Sending event avatarController step_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            });
        }
    }
}
