/*
 * Turns calls on the card view into named string events for per-cell state machines, covering the
 * later events of cell 3_2, the number and colour events of cells 3_1 and 3_0, and hit_bingo for
 * cell 1_4. Each cell has a number field and a separate elementlColor field, and every method
 * builds a new ParamEvent<string> with a fixed name and passes it to that field's
 * StateMachine.SendEvent. The plain methods log and hand the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync methods either log and use
 * ContextMarshaller.Marshal with Game, or, with marshal false, call SendEvent directly. The only
 * shared state read is Game and the cell fields, so these must be assigned before any of these
 * methods runs.
 */
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Autofac;
using Pulse;
using Solrivex.Common;
using Solrivex.Common.Network;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public partial class ValdariacardViewBase : Node
    {
        /// <summary>
        /// Every cell event comes in two forms. The plain form queues the event on the game's
        /// context. The _Sync form runs it through the context, or directly when marshal is false.
        /// Pick the _Sync form when the next step depends on the cell already having changed state.
        /// </summary>
        public void element_3_2_anticipating_number_last_present_Sync(bool marshal = true)
        {
            // marshal defaults to true, so callers that pass nothing always go through the game's
            // context.
            if (marshal)
            {
                // The log line is written before the event is dispatched, so it shows that the
                // event was sent, not that the state machine accepted it.
                Log.Info("Sending event element_3_2 anticipating_number_last_present");
                // With marshal true the event runs synchronously through the game's context, so
                // the caller continues only after the state machine has handled it. Calling this
                // from a place that context is already waiting on could stall both.
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
            {
                // With marshal false the event goes straight to the state machine on the calling
                // thread and nothing is logged, so this path leaves no trace in the log; use it
                // only from code that already runs on the game's context.
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        /// <summary>
        /// hide_number only hides the number. Showing it again takes one of the present or default
        /// events.
        /// </summary>
        public void element_3_2_hide_number()
        {
            // The lambda reads _element_3_2 when it runs, not when it is created. If the field is
            // replaced between this call and the queued send, the new node gets the event. If the
            // field is null by then, the exception comes from the queued work, not from this
            // method.
            Log.Info("Sending event element_3_2 hide_number");
            // The event is queued on the game's context and this method returns at once. An event
            // sent right after it through the _Sync or direct path can reach the state machine
            // before this one does.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }

        /// <summary>
        /// Blocking form of hide_number. Calling element_3_2_hide_number_Sync() and then
        /// element_3_2_present_number_Sync() dispatches hide before present, because each method
        /// returns only after its own Marshal call returns.
        /// </summary>
        public void element_3_2_hide_number_Sync(bool marshal = true)
        {
            // This flag alone chooses the path. The method does not check which thread it is
            // running on, so a false value passed from another thread goes straight through to the
            // else branch.
            if (marshal)
            {
                // The log text is identical to that of the plain method, so the log cannot show
                // whether a send came through the queued form or the blocking form.
                Log.Info("Sending event element_3_2 hide_number");
                // Game is read only on the logged paths. The else branch below never touches Game,
                // so it does not depend on Game being assigned.
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
            {
                // Here _element_3_2 is read at call time on the current thread. A null field
                // therefore throws inside this method, and the caller sees the exception directly.
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
            }
        }
        /// <summary>
        /// Nothing in this class enforces an order between present events and hit events for a
        /// cell. Any rule such as present before hit lives only in the state machine's transitions.
        /// </summary>
        public void element_3_2_hit_static_number()
        {
            Log.Info("Sending event element_3_2 hit_static_number");
            // A fresh ParamEvent<string> is built inside the lambda on every call, so no event
            // object is shared between sends or between cells.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }

        /// <summary>
        /// Each branch builds its own ParamEvent with the literal event name. Renaming
        /// hit_static_number means editing both branches, the plain method and both log strings, or
        /// the paths will send different events.
        /// </summary>
        public void element_3_2_hit_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
            {
                // Unlogged direct send. Unlike the branch above, it does not pass through
                // ContextMarshaller at all.
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
            }
        }
        /// <summary>
        /// default_number returns the cell's number display to its starting state. It leaves the
        /// colour overlay as it is.
        /// </summary>
        public void element_3_2_default_number()
        {
            // Like every plain method here, this returns as soon as MarshalAsync returns. Code
            // that inspects the cell's state immediately afterwards may still see the state from
            // before default_number.
            Log.Info("Sending event element_3_2 default_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }

        /// <summary>
        /// For a full reset of 3_2 in a known order, call element_3_2_default_number_Sync() and
        /// then element_3_2elementlColor_elementColor_default_Sync(). The number reset returns
        /// before the colour reset is started.
        /// </summary>
        public void element_3_2_default_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 default_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// The colour overlay of a cell has its own state machine, separate from the cell's number
        /// state machine. A colour event sent here does not change the cell's hit or present state,
        /// and a number event does not change the colour.
        /// </summary>
        public void element_3_2elementlColor_elementColor_yellow()
        {
            // The log names the overlay field, and element_3_2elementlColor contains element_3_2.
            // A log search for element_3_2 therefore returns both the number lines and these
            // colour lines.
            Log.Info("Sending event element_3_2elementlColor elementColor_yellow");
            // The overlay field keeps the "elementlColor" spelling. The method names, the log text
            // and the field must stay in step with it, because other code calls these members by
            // exact name.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }

        /// <summary>
        /// Returns only when ContextMarshaller.Marshal returns. A number event sent afterwards
        /// through a _Sync method for the same cell is dispatched after this colour change.
        /// </summary>
        public void element_3_2elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_3_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
            {
                // Direct overlay send on the calling thread. _element_3_2elementlColor is read
                // here, so a null overlay field throws in this method rather than later.
                _element_3_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
            }
        }
        /// <summary>
        /// elementColor_default is the counterpart to elementColor_yellow. Reset a cell by sending
        /// both default_number and this event, since each one reaches only its own state machine.
        /// </summary>
        public void element_3_2elementlColor_elementColor_default()
        {
            Log.Info("Sending event element_3_2elementlColor elementColor_default");
            // elementColor_yellow and elementColor_default are the only colour event names that
            // any method here sends, for every cell's overlay.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }

        public void element_3_2elementlColor_elementColor_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_3_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
            {
                _element_3_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// hit_bingo is sent to one cell at a time. Lighting up a whole winning line means calling
        /// this for each cell in it, and the order of those calls sets the order of the queued
        /// events.
        /// </summary>
        public void element_3_1_hit_bingo()
        {
            // Every send writes one Log.Info line before dispatch. For example, lighting three
            // cells with hit_bingo produces three log lines, possibly before any of the three
            // queued events has run.
            Log.Info("Sending event element_3_1 hit_bingo");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }

        /// <summary>
        /// Same contract as the other _Sync methods: synchronous through the game's context when
        /// marshal is true, direct and unlogged when it is false.
        /// </summary>
        public void element_3_1_hit_bingo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 hit_bingo");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
            {
                // Sends the same hit_bingo string as the logged branch. The state machine gets the
                // same event either way; only the thread and the log output differ.
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
            }
        }
        /// <summary>
        /// hit_number and hit_static_number are separate triggers. Which one a cell accepts depends
        /// on the state it is in when the event arrives.
        /// </summary>
        public void element_3_1_hit_number()
        {
            Log.Info("Sending event element_3_1 hit_number");
            // Each call queues a separate event. Two quick hit_number calls give two sends, and
            // whether the second one causes a transition depends on the state reached after the
            // first.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }

        public void element_3_1_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
            }
        }
        /// <summary>
        /// present_hit_number_big, present_hit_number, present_number and present_static_number are
        /// all separate triggers. They differ only in the string sent, so the state machine decides
        /// how each one looks.
        /// </summary>
        public void element_3_1_present_hit_number_big()
        {
            Log.Info("Sending event element_3_1 present_hit_number_big");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }

        public void element_3_1_present_hit_number_big_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
            }
        }
        /// <summary>
        /// anticipating_number_last is a different event from anticipating_number_last_present.
        /// Each has its own trigger in the state machine.
        /// </summary>
        public void element_3_1_anticipating_number_last()
        {
            Log.Info("Sending event element_3_1 anticipating_number_last");
            // The plain and _Sync forms send identical strings. Choosing between them changes only
            // timing and logging, not which transition is requested.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }

        public void element_3_1_anticipating_number_last_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
            }
        }
        public void element_3_1_present_static_number()
        {
            Log.Info("Sending event element_3_1 present_static_number");
            // The static and animated present events share the same MarshalAsync path. A static
            // and an animated present queued back to back reach the state machine in whatever
            // order MarshalAsync runs them.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }

        public void element_3_1_present_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
            }
        }
        public void element_3_1_anticipating_number()
        {
            Log.Info("Sending event element_3_1 anticipating_number");
            // No method in this class cancels a send already handed to MarshalAsync. A queued
            // anticipating_number still runs even if a hide or default event is requested right
            // after it.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }

        public void element_3_1_anticipating_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
            }
        }
        public void element_3_1_present_hit_number()
        {
            Log.Info("Sending event element_3_1 present_hit_number");
            // The only difference from element_3_1_present_hit_number_big is the string passed, so
            // callers choose the look by choosing the method.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }

        public void element_3_1_present_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
            }
        }
        public void element_3_1_present_number()
        {
            Log.Info("Sending event element_3_1 present_number");
            // present_number is sent with no payload beyond its name. Any value shown on the cell
            // has to be set outside these methods.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }

        public void element_3_1_present_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 present_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// The method suffix, the log text and the event string all read
        /// anticipating_number_last_present. When renaming, keep all three identical, or the log
        /// will misreport which event was sent.
        /// </summary>
        public void element_3_1_anticipating_number_last_present()
        {
            Log.Info("Sending event element_3_1 anticipating_number_last_present");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }

        public void element_3_1_anticipating_number_last_present_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 anticipating_number_last_present");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        public void element_3_1_hide_number()
        {
            Log.Info("Sending event element_3_1 hide_number");
            // Queued hide for 3_1. Its colour overlay is left in whatever state its last colour
            // event set.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }

        public void element_3_1_hide_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 hide_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
            }
        }
        public void element_3_1_hit_static_number()
        {
            Log.Info("Sending event element_3_1 hit_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }

        public void element_3_1_hit_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
            }
        }
        public void element_3_1_default_number()
        {
            Log.Info("Sending event element_3_1 default_number");
            // Queued reset of the 3_1 number layer. It is independent of the calls made on cells
            // 3_0 and 3_2.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }

        public void element_3_1_default_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1 default_number");
                ContextMarshaller.Marshal(Game, () => _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
            {
                _element_3_1.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// This is the colour overlay of cell 3_1. It follows the same queued, synchronous and
        /// direct rules as the number events.
        /// </summary>
        public void element_3_1elementlColor_elementColor_yellow()
        {
            Log.Info("Sending event element_3_1elementlColor elementColor_yellow");
            // Overlay events for 3_1 go only to _element_3_1elementlColor. They do not affect
            // _element_3_1 or any other cell's overlay.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }

        public void element_3_1elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_3_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
            {
                _element_3_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
            }
        }
        public void element_3_1elementlColor_elementColor_default()
        {
            Log.Info("Sending event element_3_1elementlColor elementColor_default");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }

        public void element_3_1elementlColor_elementColor_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_1elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_3_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
            {
                _element_3_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// Cell 3_0 has the same event set as 3_1 and 3_2. Keep all cells in step when adding or
        /// renaming an event.
        /// </summary>
        public void element_3_0_hit_bingo()
        {
            Log.Info("Sending event element_3_0 hit_bingo");
            // The log prefix element_3_0 cannot be confused with 3_1 or 3_2 in a search. The
            // overlay lines, however, also match this prefix, as element_3_0elementlColor starts
            // with it.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }

        public void element_3_0_hit_bingo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 hit_bingo");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
            }
        }
        public void element_3_0_hit_number()
        {
            Log.Info("Sending event element_3_0 hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }

        public void element_3_0_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
            }
        }
        public void element_3_0_present_hit_number_big()
        {
            Log.Info("Sending event element_3_0 present_hit_number_big");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }

        public void element_3_0_present_hit_number_big_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
            }
        }
        public void element_3_0_anticipating_number_last()
        {
            Log.Info("Sending event element_3_0 anticipating_number_last");
            // Same anticipating_number_last string as the other cells. The state machine of 3_0
            // alone decides whether the event applies in its current state.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }

        public void element_3_0_anticipating_number_last_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
            }
        }
        public void element_3_0_present_static_number()
        {
            Log.Info("Sending event element_3_0 present_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }

        public void element_3_0_present_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
            }
        }
        public void element_3_0_anticipating_number()
        {
            Log.Info("Sending event element_3_0 anticipating_number");
            // Queued anticipation for 3_0. The event is built only when the queued work runs, so
            // the field is read at that point.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }

        public void element_3_0_anticipating_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
            }
        }
        public void element_3_0_present_hit_number()
        {
            Log.Info("Sending event element_3_0 present_hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }

        public void element_3_0_present_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
            }
        }
        public void element_3_0_present_number()
        {
            Log.Info("Sending event element_3_0 present_number");
            // Plain present for 3_0. It returns without waiting, as the other plain forms do.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }

        public void element_3_0_present_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 present_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
            }
        }
        public void element_3_0_anticipating_number_last_present()
        {
            Log.Info("Sending event element_3_0 anticipating_number_last_present");
            // Distinct from anticipating_number_last only by its _present suffix. Both strings
            // must exist as triggers for 3_0 to react to them.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }

        public void element_3_0_anticipating_number_last_present_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 anticipating_number_last_present");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        public void element_3_0_hide_number()
        {
            Log.Info("Sending event element_3_0 hide_number");
            // Hides the 3_0 number through the queue. To show it again, later send a present or
            // default event on the same field.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }

        public void element_3_0_hide_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 hide_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
            }
        }
        public void element_3_0_hit_static_number()
        {
            Log.Info("Sending event element_3_0 hit_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }

        public void element_3_0_hit_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
            }
        }
        public void element_3_0_default_number()
        {
            Log.Info("Sending event element_3_0 default_number");
            // Queued reset of the 3_0 number layer only. Resetting the overlay as well takes
            // elementColor_default on _element_3_0elementlColor.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }

        public void element_3_0_default_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0 default_number");
                ContextMarshaller.Marshal(Game, () => _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
            {
                _element_3_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// Overlay events for cell 3_0. The field is separate from _element_3_0, so both must be
        /// set before either kind of event is sent.
        /// </summary>
        public void element_3_0elementlColor_elementColor_yellow()
        {
            Log.Info("Sending event element_3_0elementlColor elementColor_yellow");
            // Colour change for 3_0 through the queue. Its order relative to a 3_0 number event is
            // fixed only when both go through the same path.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }

        public void element_3_0elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_3_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
            {
                _element_3_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
            }
        }
        public void element_3_0elementlColor_elementColor_default()
        {
            Log.Info("Sending event element_3_0elementlColor elementColor_default");
            // Queued overlay reset for 3_0. It uses the same elementColor_default name as every
            // other cell's overlay.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }

        public void element_3_0elementlColor_elementColor_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_0elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_3_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
            {
                // Direct, unlogged overlay reset. It is read and sent on the calling thread, so it
                // fits code already running on the game's context.
                _element_3_0elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// hit_bingo for cell 1_4 is queued on the game's context like the other plain forms. The
        /// Game field must be set before this is called.
        /// </summary>
        public void element_1_4_hit_bingo()
        {
            Log.Info("Sending event element_1_4 hit_bingo");
            // _element_1_4 is read when the queued work runs. The field must still be assigned at
            // that moment, not only when this method is called.
            ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }
    }
}
