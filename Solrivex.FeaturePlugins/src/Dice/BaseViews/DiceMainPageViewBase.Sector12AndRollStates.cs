/*
 * Forwards named string events to several scene state machines held in fields of
 * DiceMainPageViewBase, with one public method per event. Most events have two entry points. The
 * plain method logs, then hands the send to Pulse.ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync method either logs and uses Pulse.ContextMarshaller.Marshal, or, when marshal
 * is false, calls SendEvent directly with no log. Every send wraps the event name in a new
 * Pulse.Events.ParamEvent<string>, so the string literal alone decides which event a machine
 * receives.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Node
    {
        /// <summary>
        /// Sends sectorPrize_change_end to the _sector_12sectorPrizeStates machine. With the
        /// default marshal = true, the send goes through Pulse.ContextMarshaller.Marshal with Game
        /// as the context. Passing false skips both the marshaller and the log line, so the
        /// caller's own thread runs SendEvent. C# compiles default argument values into each call
        /// site, so changing this default from true only affects callers after they are recompiled.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_change_end_Sync(Boolean marshal = true)
        {
            // The flag chooses between the marshalled path and the direct path, and only the
            // marshalled path writes a log entry. A trace built from these logs therefore leaves
            // out every call made with marshal = false.
            if (marshal)
            {
                // The entry is written before Marshal is called, so it records that a send was
                // requested, not that the state machine has handled it.
                Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_change_end");
                // The lambda reads _sector_12sectorPrizeStates when the marshaller runs it, not
                // when the lambda is created. If the field is reassigned in between, the new
                // instance receives the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
            }
            else
            {
                // This is the direct branch: there is no context switch and no log, and the
                // calling thread runs SendEvent itself.
                _sector_12sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
            }
        }


        /// <summary>
        /// This is the fire-and-forget form of sectorPrize_static. It always logs and always goes
        /// through MarshalAsync, with no flag to bypass the marshaller. Any value MarshalAsync
        /// returns is discarded, so the caller gets nothing to await or inspect.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_static");
            // This targets the same machine as the sectorPrize_change_end sender above. The two
            // senders differ only in the event string and in which marshaller call they use.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
        }
        /// <summary>
        /// This has the same event and target as the method above, but it calls Marshal instead of
        /// MarshalAsync. It also lets the caller opt out of marshalling by passing marshal = false.
        /// </summary>
        public void sector_12sectorPrizeStates_sectorPrize_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStates sectorPrize_static");
                // The log text and the event literal are written separately in each branch and in
                // the async method, so renaming an event means editing every copy by hand.
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
            }
            else
            {
                // A new ParamEvent<string> is built on each call, so repeated calls send distinct
                // event objects that carry the same name.
                _sector_12sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
            }
        }


        /// <summary>
        /// Begins the senders for _sector_12sectorPrizeStatesprizeStates, which is a different
        /// field from _sector_12sectorPrizeStates despite the shared prefix. The field named in
        /// each lambda has to match the method-name prefix, or the event reaches the other machine.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_dice()
        {
            // The log line is a fixed literal built from the field name without its underscore, a
            // space and the event name. It is not computed from the event, so it does not follow
            // renames.
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_dice");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice")));
        }
        /// <summary>
        /// Every prize_* sender in this group has the same shape: an async method, then a _Sync
        /// method with a marshalled branch and a direct branch. Adding a prize means copying all
        /// three SendEvent calls and both log strings with the new literal.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_dice_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_dice");
                // Whether Marshal waits for the lambda to finish depends on ContextMarshaller.
                // This method returns as soon as Marshal returns and does not check anything
                // afterwards.
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice")));
            }
            else
            {
                // For example, prize_dice_Sync(false) sends prize_dice immediately on the current
                // thread. The plain prize_dice() call only schedules the same send through
                // MarshalAsync.
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice"));
            }
        }


        /// <summary>
        /// prize_cake and prize_cake_upgrade are separate event names. Neither method calls the
        /// other, so any order between them is left to the caller.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_cake");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake")));
        }
        /// <summary>
        /// The default marshal = true means a bare prize_cake_Sync() call logs and marshals through
        /// Game, just like the marshalled branch of every other _Sync method here.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_cake_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_cake");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
            }
        }


        /// <summary>
        /// The _upgrade suffix is part of the literal sent. No method here derives it from
        /// prize_cake at run time.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_cake_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade")));
        }
        /// <summary>
        /// For example, prize_cake_upgrade_Sync() writes one log line and sends through Marshal.
        /// prize_cake_upgrade_Sync(false) writes nothing and calls SendEvent at once.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_cake_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
            }
        }


        /// <summary>
        /// The literal prize_doubleCharge is passed unchanged, so its mixed casing is exactly what
        /// SendEvent receives.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_doubleCharge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge")));
        }
        /// <summary>
        /// Both branches build the same event from the same literal, so the only difference between
        /// them is the thread and context in which SendEvent runs.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_doubleCharge");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
            }
        }


        /// <summary>
        /// This shares the prize_dice prefix with the earlier sender but is a distinct literal. The
        /// two methods do not call each other.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_dice_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade")));
        }
        /// <summary>
        /// Both branches read the same field, so each of them sends to whatever instance the field
        /// holds at the moment SendEvent runs.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_dice_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
            }
        }


        /// <summary>
        /// prize_flask goes to the prize machine. The similarly named flaskProgress events at the
        /// end of this file go to _flaskProgressStates, a different field.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_flask");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask")));
        }
        /// <summary>
        /// The async and _Sync forms of prize_flask share no helper. Each one repeats the SendEvent
        /// expression, so a change to how the event is built must be made in all three places.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_flask_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_flask");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
            }
        }


        /// <summary>
        /// Like the other prize senders, prize_wheel does no validation or state check before
        /// sending. Whether the event applies in the current state is left to the state machine.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
        }
        /// <summary>
        /// The method has no return value, and any value from Marshal or SendEvent is discarded, so
        /// callers cannot tell from here whether the event caused a transition.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_wheel_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
            }
        }


        /// <summary>
        /// This pairs by name with prize_flask in the same way that prize_cake_upgrade and
        /// prize_dice_upgrade pair with their base events. Each pair is still two independent
        /// sends.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_flask_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
        }
        /// <summary>
        /// Passing marshal = false also removes the log entry, so this upgrade event disappears
        /// from the log when it is sent directly.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_flask_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
            }
        }


        /// <summary>
        /// This is the last sender for _sector_12sectorPrizeStatesprizeStates in this file.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
        }
        /// <summary>
        /// This follows the shared _Sync shape. The log call sits inside the marshalled branch
        /// only, not before the if.
        /// </summary>
        public void sector_12sectorPrizeStatesprizeStates_prize_coins_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorPrizeStatesprizeStates prize_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
            }
            else
            {
                _sector_12sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
            }
        }


        /// <summary>
        /// Begins the senders for _sector_12sectorColorStates, whose events differ only in the
        /// numeric suffix of sectorColor_N. The suffix is fixed in each literal, so no method takes
        /// a colour index, and the methods appear in the order 2, 1, 0.
        /// </summary>
        public void sector_12sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_12sectorColorStates sectorColor_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
        }
        /// <summary>
        /// To send sectorColor_2 without a context switch, pass false. The default marshals through
        /// Game.
        /// </summary>
        public void sector_12sectorColorStates_sectorColor_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorColorStates sectorColor_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
            }
            else
            {
                _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
            }
        }


        /// <summary>
        /// This has the same target field as the sectorColor_2 sender. Only the final digit of the
        /// literal changes.
        /// </summary>
        public void sector_12sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_12sectorColorStates sectorColor_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
        }
        /// <summary>
        /// No method here maps a number to one of these methods. Code that picks a colour from a
        /// value must call the matching method itself.
        /// </summary>
        public void sector_12sectorColorStates_sectorColor_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorColorStates sectorColor_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
            }
            else
            {
                _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
            }
        }


        /// <summary>
        /// sectorColor_0 is the last colour event sent to this machine in this file.
        /// </summary>
        public void sector_12sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_12sectorColorStates sectorColor_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
        }
        /// <summary>
        /// This follows the same branching as the other colour senders, with the log entry only on
        /// the marshalled path.
        /// </summary>
        public void sector_12sectorColorStates_sectorColor_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_12sectorColorStates sectorColor_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
            }
            else
            {
                _sector_12sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
            }
        }


        /// <summary>
        /// Begins the senders for the _timerStates machine. Its three events, last_day_timer,
        /// hide_timer and default_timer, are independent methods, and nothing in this class orders
        /// them.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
        }
        /// <summary>
        /// With marshal = true, the log line and the Marshal call appear in that order, so the
        /// entry is written before the timer machine receives anything.
        /// </summary>
        public void timerStates_last_day_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"));
            }
        }


        /// <summary>
        /// hide_timer is sent as its own event. Nothing here sends default_timer or last_day_timer
        /// before or after it.
        /// </summary>
        public void timerStates_hide_timer()
        {
            Log.Info("Sending event timerStates hide_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_timer")));
        }
        /// <summary>
        /// The direct branch runs SendEvent on the calling thread, so the caller's thread is the
        /// one that enters the timer machine.
        /// </summary>
        public void timerStates_hide_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hide_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_timer"));
            }
        }


        /// <summary>
        /// This sends default_timer through MarshalAsync with Game as the context, and any returned
        /// value is discarded.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
        }
        /// <summary>
        /// This has the same event and target as the method above. The caller chooses marshalled or
        /// direct delivery through the flag.
        /// </summary>
        public void timerStates_default_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"));
            }
        }


        /// <summary>
        /// Begins the senders for _rollBtn. The short literals dis and up are passed as they stand,
        /// and the log line uses the bare name rollBtn.
        /// </summary>
        public void rollBtn_dis()
        {
            Log.Info("Sending event rollBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        /// <summary>
        /// The default sends through Marshal. Passing false calls _rollBtn.StateMachine.SendEvent
        /// straight away with no log entry.
        /// </summary>
        public void rollBtn_dis_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rollBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _rollBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }


        /// <summary>
        /// The up event goes to the same _rollBtn machine as dis. Only the literal differs.
        /// </summary>
        public void rollBtn_up()
        {
            Log.Info("Sending event rollBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rollBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        /// <summary>
        /// Every _Sync method in this file has this same optional flag and default, so callers can
        /// switch delivery modes uniformly.
        /// </summary>
        public void rollBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rollBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _rollBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _rollBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }


        /// <summary>
        /// Begins the senders for _dicePartStates, with the events part_anim and part_empty.
        /// </summary>
        public void dicePartStates_part_anim()
        {
            Log.Info("Sending event dicePartStates part_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dicePartStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_anim")));
        }
        /// <summary>
        /// The marshalled branch passes Game to ContextMarshaller. The direct branch does not use
        /// Game at all.
        /// </summary>
        public void dicePartStates_part_anim_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dicePartStates part_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _dicePartStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_anim")));
            }
            else
            {
                _dicePartStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_anim"));
            }
        }


        /// <summary>
        /// part_empty is a separate literal from part_anim, and the two senders share nothing but
        /// the target field.
        /// </summary>
        public void dicePartStates_part_empty()
        {
            Log.Info("Sending event dicePartStates part_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dicePartStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_empty")));
        }
        /// <summary>
        /// Each branch allocates its own ParamEvent, so the event object exists only once a branch
        /// is taken.
        /// </summary>
        public void dicePartStates_part_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dicePartStates part_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _dicePartStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_empty")));
            }
            else
            {
                _dicePartStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("part_empty"));
            }
        }


        /// <summary>
        /// Begins seven autoRoll_* senders for _autoRollStates. The stop_ variants are separate
        /// event names from their plain counterparts, for example autoRoll_stop_show versus
        /// autoRoll_show, not parameters of them.
        /// </summary>
        public void autoRollStates_autoRoll_hide()
        {
            Log.Info("Sending event autoRollStates autoRoll_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_hide")));
        }
        /// <summary>
        /// This has the same structure as the other _Sync methods. With marshal = true, the log
        /// line for autoRoll_hide comes before the marshalled send.
        /// </summary>
        public void autoRollStates_autoRoll_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_hide")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_hide"));
            }
        }


        /// <summary>
        /// autoRoll_stop_hide is sent to the same machine as autoRoll_hide. Which one applies is
        /// decided only by the method the caller picks.
        /// </summary>
        public void autoRollStates_autoRoll_stop_hide()
        {
            Log.Info("Sending event autoRollStates autoRoll_stop_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_hide")));
        }
        /// <summary>
        /// When marshal is false, no log is written and the event is delivered on the calling
        /// thread.
        /// </summary>
        public void autoRollStates_autoRoll_stop_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_stop_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_hide")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_hide"));
            }
        }


        /// <summary>
        /// autoRoll_show is scheduled through MarshalAsync. This method does not wait for or check
        /// the result.
        /// </summary>
        public void autoRollStates_autoRoll_show()
        {
            Log.Info("Sending event autoRollStates autoRoll_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_show")));
        }
        /// <summary>
        /// The shown and stop_shown events each have their own async and _Sync senders. None of
        /// them calls another.
        /// </summary>
        public void autoRollStates_autoRoll_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_show")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_show"));
            }
        }


        /// <summary>
        /// autoRoll_stop_static is a distinct literal from autoRoll_static further down.
        /// </summary>
        public void autoRollStates_autoRoll_stop_static()
        {
            Log.Info("Sending event autoRollStates autoRoll_stop_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_static")));
        }
        /// <summary>
        /// Both branches send the identical literal. Keep them in step if the name changes.
        /// </summary>
        public void autoRollStates_autoRoll_stop_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_stop_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_static")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_static"));
            }
        }


        /// <summary>
        /// This sends autoRoll_stop_show to _autoRollStates through MarshalAsync, with Game as the
        /// context.
        /// </summary>
        public void autoRollStates_autoRoll_stop_show()
        {
            Log.Info("Sending event autoRollStates autoRoll_stop_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_show")));
        }
        /// <summary>
        /// As with the other senders, the log text is duplicated rather than derived, so it can
        /// drift from the literal if only one copy is edited.
        /// </summary>
        public void autoRollStates_autoRoll_stop_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_stop_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_show")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_stop_show"));
            }
        }


        /// <summary>
        /// autoRoll_static pairs by name with autoRoll_stop_static. They are two independent
        /// events.
        /// </summary>
        public void autoRollStates_autoRoll_static()
        {
            Log.Info("Sending event autoRollStates autoRoll_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_static")));
        }
        /// <summary>
        /// The default marshal = true gives marshalled delivery. Passing false gives direct
        /// delivery with no log.
        /// </summary>
        public void autoRollStates_autoRoll_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_static")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_static"));
            }
        }


        /// <summary>
        /// autoRoll_empty is the last autoRoll event in this file.
        /// </summary>
        public void autoRollStates_autoRoll_empty()
        {
            Log.Info("Sending event autoRollStates autoRoll_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_empty")));
        }
        /// <summary>
        /// This has the same three-part shape as the other senders: log, Marshal, and a direct
        /// fallback.
        /// </summary>
        public void autoRollStates_autoRoll_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event autoRollStates autoRoll_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_empty")));
            }
            else
            {
                _autoRollStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("autoRoll_empty"));
            }
        }


        /// <summary>
        /// Begins the senders for _flaskProgressStates. flaskProgress_gold,
        /// flaskProgress_gold_to_default and flaskProgress_default_to_gold are three separate
        /// literals, each sent with no check of the machine's current state.
        /// </summary>
        public void flaskProgressStates_flaskProgress_gold()
        {
            Log.Info("Sending event flaskProgressStates flaskProgress_gold");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_gold")));
        }
        /// <summary>
        /// The marshalled branch logs first and then calls Marshal with Game. The direct branch
        /// does neither.
        /// </summary>
        public void flaskProgressStates_flaskProgress_gold_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flaskProgressStates flaskProgress_gold");
                Pulse.ContextMarshaller.Marshal(Game, () => _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_gold")));
            }
            else
            {
                _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_gold"));
            }
        }


        /// <summary>
        /// The transition-style name is just a literal. Sending it does not first send
        /// flaskProgress_gold or any other event.
        /// </summary>
        public void flaskProgressStates_flaskProgress_gold_to_default()
        {
            Log.Info("Sending event flaskProgressStates flaskProgress_gold_to_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_gold_to_default")));
        }
        /// <summary>
        /// Both branches read _flaskProgressStates when SendEvent runs, so they use whatever
        /// instance the field holds at that moment.
        /// </summary>
        public void flaskProgressStates_flaskProgress_gold_to_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flaskProgressStates flaskProgress_gold_to_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_gold_to_default")));
            }
            else
            {
                _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_gold_to_default"));
            }
        }


        /// <summary>
        /// This is the reverse-named counterpart of flaskProgress_gold_to_default. Nothing here
        /// prevents sending both in a row.
        /// </summary>
        public void flaskProgressStates_flaskProgress_default_to_gold()
        {
            Log.Info("Sending event flaskProgressStates flaskProgress_default_to_gold");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_default_to_gold")));
        }
        /// <summary>
        /// This is the last _Sync method in the file. It has the same default and the same branches
        /// as every other one.
        /// </summary>
        public void flaskProgressStates_flaskProgress_default_to_gold_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flaskProgressStates flaskProgress_default_to_gold");
                Pulse.ContextMarshaller.Marshal(Game, () => _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_default_to_gold")));
            }
            else
            {
                // This is the direct send: it runs on the caller's thread, with no marshaller and
                // no log.
                _flaskProgressStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flaskProgress_default_to_gold"));
            }
        }
    }
}
