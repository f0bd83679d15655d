/*
 * Turns method calls into named events for the dice page's per-sector state machines, with one
 * public method per event and target machine. Each async method logs "Sending event <machine>
 * <event>" and queues a SendEvent call onto the Game context with ContextMarshaller.MarshalAsync.
 * Each _Sync method logs the same text and uses ContextMarshaller.Marshal when marshal is true,
 * and calls SendEvent directly when it is false. The targets are the shared fields _sector_7,
 * _sector_7sectorPrizeStates, _sector_7sectorPrizeStatesprizeStates, _sector_7sectorColorStates,
 * _sector_16 and _sector_16sectorPrizeStates, each reached through its StateMachine property.
 * Every event is a string literal wrapped in a new ParamEvent<string>, and nothing here enforces
 * an order between calls, so the sequence comes from the callers.
 */
using Autofac;
using MetroLog;
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Pulse.Input;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Node
    {
        /// <summary>
        /// Queues the event on the Game context and returns at once, so the sector_7 state machine
        /// may not have changed yet when this method returns. Callers that need the new state
        /// straight after the call should use the _Sync variant instead.
        /// </summary>
        public void sector_7_sector_change_end()
        {
            // The entry is written on the calling thread before anything is queued. Its time marks
            // when the send was requested, not when _sector_7 handled it, and it appears whatever
            // the state machine later does with the event.
            Log.Info("Sending event sector_7 sector_change_end");
            // The lambda reads the _sector_7 field when it runs on the Game context, not when it
            // is queued. If the field is replaced in between, the new instance gets the event. If
            // the field is null by then, the NullReferenceException is thrown inside the queued
            // work rather than at this call.
            ContextMarshaller.MarshalAsync(Game, () => _sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        /// <summary>
        /// With marshal true, the send runs on the Game context through ContextMarshaller.Marshal
        /// rather than MarshalAsync. With marshal false, the event goes straight to the state
        /// machine on the calling thread and nothing is logged. Pass false only from code that is
        /// already running on the Game context.
        /// </summary>
        public void sector_7_sector_change_end_Sync(bool marshal = true)
        {
            // The log line is written only on the marshalled path. A direct send leaves no
            // "Sending event" entry, so log traces miss those calls.
            if (marshal)
            {
                // The text matches the async method's log exactly, so a log line alone does not
                // tell which variant sent the event.
                Log.Info("Sending event sector_7 sector_change_end");
                // This is the same lambda as in the async method, so both variants reach the same
                // machine with the same literal. On this path only Marshal in place of
                // MarshalAsync differs.
                ContextMarshaller.Marshal(Game, () => _sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
            }
            else
            {
                // This direct send skips the Game context entirely. It relies on the caller
                // already being on that context.
                _sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// Every event name below is a string literal that must match a transition name in the
        /// target state machine exactly, including case. A mismatch fails no compile-time check.
        /// </summary>
        public void sector_7_sector_static()
        {
            // The log names the machine as the field without its leading underscore, then the
            // event. For example, field _sector_7 with event "sector_static" gives "sector_7
            // sector_static". This pairing is kept by hand in every method below.
            Log.Info("Sending event sector_7 sector_static");
            // The ParamEvent<string> is created inside the lambda, so each queued send builds its
            // own event object and two quick calls never share one.
            ContextMarshaller.MarshalAsync(Game, () => _sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
        }

        /// <summary>
        /// Calling this with no argument takes the marshalled path, because marshal defaults to
        /// true. Only an explicit false bypasses the Game context.
        /// </summary>
        public void sector_7_sector_static_Sync(bool marshal = true)
        {
            // The branch is picked per call. One caller can use direct sends while on the Game
            // context and marshalled sends elsewhere, both against the same _sector_7 machine.
            if (marshal)
            {
                Log.Info("Sending event sector_7 sector_static");
                // This sends the same "sector_static" literal as the async method. If the
                // transition is renamed in the state machine, all three copies of the literal in
                // this pair of methods must change together.
                ContextMarshaller.Marshal(Game, () => _sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
            }
            else
            {
                // This direct send does not go through the marshaller's queue. Its order relative
                // to earlier async sends therefore depends on when that queued work runs.
                _sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// Prize events go to _sector_7sectorPrizeStates, a separate machine from _sector_7.
        /// Sending one of them leaves the sector's own animation state untouched, and the reverse
        /// holds too.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_hide()
        {
            // A log search for "sector_7sectorPrizeStates" also matches the prize kind machine's
            // lines, because "sector_7sectorPrizeStatesprizeStates" starts with the same text.
            // Include the trailing space in the search to separate the two.
            Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_hide");
            // The async prize sends give no ordering promise here beyond what MarshalAsync
            // provides. If a hide must land before a later show, use the _Sync variants or rely on
            // the marshaller keeping queue order.
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
        }

        /// <summary>
        /// The Sync pattern here matches sector_7_sector_change_end_Sync. Only the marshalled
        /// branch logs.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_hide");
                // The target is _sector_7sectorPrizeStates, not _sector_7. A copied method that
                // missed the field swap would send "sectorPrize_hide" to a machine that may have
                // no such transition.
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
            }
            else
            {
                // This uses the same literal and field as the marshalled line above, so a hide
                // sent directly and one sent through the marshaller drive the same transition.
                _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        /// <summary>
        /// sectorPrize_empty shares the _sector_7sectorPrizeStates machine with hide and show.
        /// After several of these calls, the resulting state depends on the order in which the
        /// events reach that machine, and for async calls that order is set by the marshaller's
        /// queue.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
        }

        /// <summary>
        /// With marshal false no "Sending event" line is written. A trace that shows an empty prize
        /// without a matching log entry therefore points to a direct call.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
            }
            else
            {
                _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        /// <summary>
        /// Show and hide are separate events rather than one toggle. A caller must pick the method
        /// for the state it wants instead of flipping the current one.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
        }

        public void sector_7sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
            }
            else
            {
                _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// change_start and change_end are sent as separate events. The code here never pairs them,
        /// so keeping each start matched with its end is the caller's job.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_change_start()
        {
            // These change events target _sector_7sectorPrizeStates, while
            // sector_7_sector_change_end targets _sector_7. A prize change and a sector change run
            // in separate machines even when sent together.
            Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
        }

        public void sector_7sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_change_start");
                // Nothing here checks the machine's current state first. Whether change_start is
                // accepted is decided wholly by _sector_7sectorPrizeStates when it handles the
                // event.
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
            }
            else
            {
                _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        /// <summary>
        /// The literal "sectorPrize_change_end" is what the machine matches. The method name only
        /// mirrors it and plays no part in building the event.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
        }

        public void sector_7sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
            }
            else
            {
                _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        /// <summary>
        /// sectorPrize_static goes to the prize visibility machine, while sector_static goes to
        /// _sector_7. The two literals differ only by "Prize", yet they reach different machines.
        /// </summary>
        public void sector_7sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
        }

        public void sector_7sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStates sectorPrize_static");
                // The marshalled send repeats the async method's lambda text. Keeping these
                // lambdas identical is what makes the async and Sync variants interchangeable
                // apart from timing.
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
            }
            else
            {
                _sector_7sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }

        /// <summary>
        /// Prize kind events go to a third machine, _sector_7sectorPrizeStatesprizeStates. This one
        /// is distinct from the prize visibility machine that gets hide, show and empty.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_dice()
        {
            // The log category and the field both carry the full name
            // sector_7sectorPrizeStatesprizeStates. Every event literal for this machine starts
            // with "prize_", not "sectorPrize_".
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_dice");
            // A caller that sets a prize kind and reveals it makes two calls: this one and
            // sector_7sectorPrizeStates_sectorPrize_show. Each is queued separately.
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_dice");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Each prize kind has its own method pair, because no method takes the prize name as a
        /// parameter. Adding a kind means a new pair here plus a matching transition in the
        /// machine.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_cake");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_cake");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        /// <summary>
        /// The upgrade variants are events of their own, not a flag on the base prize. The prize
        /// state machine must define each of them as a separate transition.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_cake_upgrade");
            // The literal is "prize_cake_upgrade" in full. The machine sees no link to
            // "prize_cake" unless its own transitions define one.
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_cake_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// The literal keeps the camel case of doubleCharge. "prize_doublecharge" would be a
        /// different event name that no transition matches.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_doubleCharge");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_doubleCharge");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// This is declared apart from prize_dice, but both target
        /// _sector_7sectorPrizeStatesprizeStates. Search by the literal to find every sender of a
        /// given prize kind.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_dice_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_dice_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// Worked trace: calling this logs "Sending event sector_7sectorPrizeStatesprizeStates
        /// prize_flask" at once. Later, on the Game context, a ParamEvent&lt;string&gt; holding
        /// "prize_flask" goes to that machine's SendEvent.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_flask");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_flask");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_wheel");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_flask_upgrade");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_flask_upgrade");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }

        /// <summary>
        /// The event carries only the name "prize_coins". No count or other value is passed with
        /// it.
        /// </summary>
        public void sector_7sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_coins");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
        }

        public void sector_7sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorPrizeStatesprizeStates prize_coins");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
            }
            else
            {
                _sector_7sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
            }
        }

        /// <summary>
        /// Colour events go to _sector_7sectorColorStates, a machine of its own. The digit in
        /// sectorColor_N is part of the event name, not a number this code parses or checks.
        /// </summary>
        public void sector_7sectorColorStates_sectorColor_2()
        {
            // sectorColor_2 and sectorColor_1 differ by one character. A slip between them still
            // compiles and logs normally but selects another colour transition.
            Log.Info("Sending event sector_7sectorColorStates sectorColor_2");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
        }

        public void sector_7sectorColorStates_sectorColor_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorColorStates sectorColor_2");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
            }
            else
            {
                _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
            }
        }

        public void sector_7sectorColorStates_sectorColor_1()
        {
            // Log text for colour sends begins with "sector_7sectorColorStates". No other log line
            // in these methods starts with that text, so a search for it finds colour events
            // alone.
            Log.Info("Sending event sector_7sectorColorStates sectorColor_1");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
        }

        /// <summary>
        /// The marshalled and direct branches send identical literals, so the marshal flag changes
        /// only the thread and the logging, not the event.
        /// </summary>
        public void sector_7sectorColorStates_sectorColor_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorColorStates sectorColor_1");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
            }
            else
            {
                _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
            }
        }

        /// <summary>
        /// Colour indices 0, 1 and 2 are the only colour events sent to sector_7 in this file.
        /// </summary>
        public void sector_7sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_7sectorColorStates sectorColor_0");
            ContextMarshaller.MarshalAsync(Game, () => _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
        }

        public void sector_7sectorColorStates_sectorColor_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_7sectorColorStates sectorColor_0");
                ContextMarshaller.Marshal(Game, () => _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
            }
            else
            {
                _sector_7sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
            }
        }

        /// <summary>
        /// sector_win_anim is sent to sector_16 in this file but never to sector_7. Adding a
        /// sector_7 version needs the matching event in that sector's state machine.
        /// </summary>
        public void sector_16_sector_win_anim()
        {
            // The log prefix "sector_16 ", with its trailing space, separates this machine's own
            // events from the "sector_16sectorPrizeStates" ones in a text search.
            Log.Info("Sending event sector_16 sector_win_anim");
            // If _sector_16 is null when the queued work runs, the NullReferenceException surfaces
            // on the Game context rather than at this call.
            ContextMarshaller.MarshalAsync(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
        }

        public void sector_16_sector_win_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16 sector_win_anim");
                ContextMarshaller.Marshal(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
            }
            else
            {
                _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// sector_16 follows the same three-machine layout as sector_7: the sector itself, its
        /// prize visibility and its prize kind. Each method targets exactly one of these machines.
        /// </summary>
        public void sector_16_sector_change_start()
        {
            Log.Info("Sending event sector_16 sector_change_start");
            // The async send queues the event on the Game context and returns before sector_16
            // reacts.
            ContextMarshaller.MarshalAsync(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }

        public void sector_16_sector_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16 sector_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
            }
            else
            {
                _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        /// <summary>
        /// Nothing here checks that a start was sent first, so two change_end calls in a row both
        /// reach _sector_16.
        /// </summary>
        public void sector_16_sector_change_end()
        {
            Log.Info("Sending event sector_16 sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        /// <summary>
        /// Choose marshal false only when the caller is already on the Game context. Otherwise the
        /// state machine is driven from a foreign thread, and the call writes no log line.
        /// </summary>
        public void sector_16_sector_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16 sector_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
            }
            else
            {
                _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// This goes to _sector_16. It is a different call from sector_7_sector_static, even though
        /// both send the same "sector_static" literal to their own machines.
        /// </summary>
        public void sector_16_sector_static()
        {
            Log.Info("Sending event sector_16 sector_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
        }

        public void sector_16_sector_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16 sector_static");
                ContextMarshaller.Marshal(Game, () => _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
            }
            else
            {
                _sector_16.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// The sector_16 prize visibility methods mirror sector_7's. Only the target field and the
        /// log text change.
        /// </summary>
        public void sector_16sectorPrizeStates_sectorPrize_hide()
        {
            // This is the same literal as the sector_7 hide, but it is queued for
            // _sector_16sectorPrizeStates. The field, not the event name, decides which sector's
            // prize hides.
            Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
        }

        public void sector_16sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_hide");
                ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
            }
            else
            {
                _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        public void sector_16sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
        }

        public void sector_16sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
            }
            else
            {
                _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        public void sector_16sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
        }

        public void sector_16sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
            }
            else
            {
                _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// This prize change is independent of sector_16_sector_change_start. A combined sector and
        /// prize change needs both sends, each queued on its own.
        /// </summary>
        public void sector_16sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
        }

        public void sector_16sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_change_start");
                ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
            }
            else
            {
                _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        /// <summary>
        /// Sending change_end without an earlier change_start depends on how the state machine
        /// handles an event it cannot take in its current state. This code does not guard against
        /// that case.
        /// </summary>
        public void sector_16sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
        }

        public void sector_16sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_change_end");
                ContextMarshaller.Marshal(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
            }
            else
            {
                _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        /// <summary>
        /// Only an async variant of sectorPrize_static for sector_16 appears in this file.
        /// </summary>
        public void sector_16sectorPrizeStates_sectorPrize_static()
        {
            // Worked trace: this logs "Sending event sector_16sectorPrizeStates
            // sectorPrize_static" at once. Then, on the Game context, a new ParamEvent<string>
            // holding "sectorPrize_static" goes to _sector_16sectorPrizeStates.StateMachine.
            Log.Info("Sending event sector_16sectorPrizeStates sectorPrize_static");
            ContextMarshaller.MarshalAsync(Game, () => _sector_16sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
        }
    }
}
