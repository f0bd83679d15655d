using Pulse.Scene;
using Pulse.Components;
using Pulse.Audio;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Pulse.Events;



namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// Call to send 'jackpot' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_jackpot()
        {
            // The log entry is written before the event is queued, so it records the request
            // rather than its delivery. An entry can appear even if the queued send later fails or
            // never runs.
            Log.Info("Sending event BonusWin_10_new jackpot");
            // The field is read inside the lambda, so _bonusWin_10_new is dereferenced when the
            // queued work runs, not when this method is called. If the field changes between
            // queuing and running, the later value receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Call to send 'jackpot' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_jackpot_Sync(bool marshal = true)
        {
            // Marshalling is the default. When marshal is false the send runs on the calling
            // thread and is not logged, so only pass false from code that is already on the game's
            // thread.
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new jackpot");
                // Marshal waits for the send to finish on the game thread. Unlike the queued form,
                // the node's state machine has handled the event by the time this method returns.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                // The unmarshalled branch writes no log entry. A trace of sent events only ever
                // shows the marshalled sends, so events sent this way will not appear in it.
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_10_new xp_booster");
            // The event text must exactly match a trigger name in the node's state machine. A typo
            // here fails without any compile-time error.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Call to send 'xp_booster' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new xp_booster");
                // This log line is the same as the one in the queued variant. The log therefore
                // cannot tell a blocking send from a queued one.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster_multiplier' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
            // Each call builds a new ParamEvent inside the lambda, so no event instance is shared
            // between sends or reused across queued calls.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Call to send 'xp_booster_multiplier' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new xp_booster_multiplier");
                // Blocking on the game thread from a caller that the game thread is itself waiting
                // on can stall both sides. Use the queued form from such callers.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Call to send 'bonus_wheel' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_10_new bonus_wheel");
            // bonus_wheel, epic_wheel and mega_wheel are separate events. Each needs its own
            // transition in the target state machine.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Call to send 'bonus_wheel' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new bonus_wheel");
                // Marshal and MarshalAsync both take Game as the context, so every send from this
                // view is serialized through the same game context.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'epic_wheel' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_10_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Call to send 'epic_wheel' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new epic_wheel");
                // The direct branch below it skips the context, so mixing direct and marshalled
                // sends on one node can change the order in which that node sees them.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'contest_booster' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_10_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Call to send 'contest_booster' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new contest_booster");
                // Because this send blocks, events sent this way are handled before any later code
                // in the caller runs, which the queued variant does not guarantee.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster_timer' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_10_new xp_booster_timer");
            // xp_booster_timer is sent to the reward node, not to the duration node, even though
            // hours and minutes go to the duration node.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Call to send 'xp_booster_timer' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            } else {
                // The direct send runs synchronously on the current thread. Any exception from the
                // state machine reaches the caller here instead of surfacing inside the marshalled
                // work.
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Call to send 'contest_booster_multiplier' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
            // The multiplier events are separate names from their base booster events. Sending one
            // does not imply the other, so callers that need both must send both.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Call to send 'contest_booster_multiplier' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new contest_booster_multiplier");
                // Here the exception path depends on how Marshal surfaces errors from the game
                // thread, which differs from the direct branch.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Call to send 'mega_wheel' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_10_new mega_wheel");
            // A queued send returns at once. Code that reads the node's state right after this
            // call may still see the state from before the event.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Call to send 'mega_wheel' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'coins' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_coins()
        {
            Log.Info("Sending event BonusWin_10_new coins");
            // The coins event carries only its name as a string parameter. No amount travels with
            // it here.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Call to send 'coins' event to the BonusWin_10_new node.
        /// </summary>
        public void BonusWin_10_new_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            } else {
                _bonusWin_10_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Call to send 'hours' event to the BonusWin_10_newXPDuration node.
        /// </summary>
        public void BonusWin_10_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_10_newXPDuration hours");
            // Duration events go to the separate _bonusWin_10_newXPDuration node, not to
            // _bonusWin_10_new. Its state machine must define "hours" for this send to have any
            // effect.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Call to send 'hours' event to the BonusWin_10_newXPDuration node.
        /// </summary>
        public void BonusWin_10_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_newXPDuration hours");
                // The duration node follows the same rule as the reward node. The marshalled
                // branch logs and waits for the game thread, while the direct branch does neither.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Call to send 'minutes' event to the BonusWin_10_newXPDuration node.
        /// </summary>
        public void BonusWin_10_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_10_newXPDuration minutes");
            // "minutes" targets the duration node as well. Its text matches the event name that
            // node's state machine expects, so renaming it here alone breaks the link.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Call to send 'minutes' event to the BonusWin_10_newXPDuration node.
        /// </summary>
        public void BonusWin_10_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_10_newXPDuration minutes");
                // As with hours, the direct send writes no log entry for the duration node.
                ContextMarshaller.Marshal(Game, () => _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _bonusWin_10_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Call to send 'jackpot' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_jackpot()
        {
            Log.Info("Sending event BonusWin_9_new jackpot");
            // Slot 9 sends use the same event names as slot 10 but go to _bonusWin_9_new. Each
            // slot's state machine handles its events on its own.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Call to send 'jackpot' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new jackpot");
                // The field is read at execution time inside the lambda, as with slot 10.
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_9_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Call to send 'xp_booster' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new xp_booster");
                // This is the marshalled, logged path for slot 9. The direct path two lines below
                // has no log.
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster_multiplier' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Call to send 'xp_booster_multiplier' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Call to send 'bonus_wheel' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_9_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Call to send 'bonus_wheel' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'epic_wheel' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_9_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Call to send 'epic_wheel' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'contest_booster' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_9_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Call to send 'contest_booster' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_contest_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster_timer' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_9_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Call to send 'xp_booster_timer' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new xp_booster_timer");
                // This sends the timer event to the slot 9 reward node. The separate duration node
                // for slot 9 receives only hours and minutes.
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Call to send 'contest_booster_multiplier' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Call to send 'contest_booster_multiplier' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new contest_booster_multiplier");
                // The multiplier event is independent of contest_booster for slot 9.
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Call to send 'mega_wheel' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_mega_wheel()
        {
            Log.Info("Sending event BonusWin_9_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Call to send 'mega_wheel' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            } else {
                // Direct send, unlogged, on the calling thread.
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'coins' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_coins()
        {
            Log.Info("Sending event BonusWin_9_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Call to send 'coins' event to the BonusWin_9_new node.
        /// </summary>
        public void BonusWin_9_new_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            } else {
                _bonusWin_9_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Call to send 'hours' event to the BonusWin_9_newXPDuration node.
        /// </summary>
        public void BonusWin_9_newXPDuration_hours()
        {
            Log.Info("Sending event BonusWin_9_newXPDuration hours");
            // The duration node for slot 9 is a separate field. A send here never reaches
            // _bonusWin_10_newXPDuration or the slot 9 reward node.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Call to send 'hours' event to the BonusWin_9_newXPDuration node.
        /// </summary>
        public void BonusWin_9_newXPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Call to send 'minutes' event to the BonusWin_9_newXPDuration node.
        /// </summary>
        public void BonusWin_9_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_9_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Call to send 'minutes' event to the BonusWin_9_newXPDuration node.
        /// </summary>
        public void BonusWin_9_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_9_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Call to send 'jackpot' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_jackpot()
        {
            Log.Info("Sending event BonusWin_8_new jackpot");
            // Slot 8 targets _bonusWin_8_new. Its events have the same names as those of slots 9
            // and 10, so the node field is the only thing telling slots apart.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Call to send 'jackpot' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_jackpot_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new jackpot");
                // This is the blocking send for slot 8. Its log entry has the same text as the
                // queued variant's.
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_xp_booster()
        {
            Log.Info("Sending event BonusWin_8_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Call to send 'xp_booster' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_xp_booster_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new xp_booster");
                // Slot 8 has no duration node in this part of the class. Only reward events are
                // sent to _bonusWin_8_new.
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Call to send 'xp_booster_multiplier' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Call to send 'xp_booster_multiplier' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Call to send 'bonus_wheel' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_8_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Call to send 'bonus_wheel' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'epic_wheel' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_epic_wheel()
        {
            Log.Info("Sending event BonusWin_8_new epic_wheel");
            // The queued epic_wheel send for slot 8 reads _bonusWin_8_new when it runs, not when
            // it is queued.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Call to send 'epic_wheel' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event BonusWin_8_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Call to send 'contest_booster' event to the BonusWin_8_new node.
        /// </summary>
        public void BonusWin_8_new_contest_booster()
        {
            Log.Info("Sending event BonusWin_8_new contest_booster");
            // Only the queued form of contest_booster exists for slot 8, with no _Sync variant.
            // Callers needing a blocking or direct send cannot get one from this method.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
    }
}
