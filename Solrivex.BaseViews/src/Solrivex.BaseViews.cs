/*
 * Forwards named string events to state machines that are reached through fields of this node.
 * Each method pairs one target (_bonusWin_11_new, _bonusWin_12_new, _bonusWin_13_new or one of
 * their XPDuration fields) with one event name. Each send builds a new
 * Pulse.Events.ParamEvent<string> that carries the name and passes it to StateMachine.SendEvent.
 * Methods without a suffix log the send and hand a lambda to ContextMarshaller.MarshalAsync
 * together with Game. The _Sync methods do the same through ContextMarshaller.Marshal by default;
 * with marshal set to false they call SendEvent directly on the calling thread and write no log
 * line. The only state these methods use is the target fields, and the lambdas read those fields
 * when they run, not when they are queued.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node  {
        /// <summary>
        /// The marshal flag defaults to true, so callers that leave out the argument get the
        /// logged, marshalled path. For example, BonusWin_13_new_xp_booster_timer_Sync(false) skips
        /// the log, reads _bonusWin_13_new.StateMachine at once, and sends a new
        /// ParamEvent&lt;string&gt;("xp_booster_timer") before it returns.
        /// </summary>
        public void BonusWin_13_new_xp_booster_timer_Sync(bool marshal = true) {
            if (marshal) {
                // Only the marshal branch has the log call, so a direct send through the else
                // branch leaves nothing in the log.
                Log.Info("Sending event BonusWin_13_new xp_booster_timer");
                // The lambda captures this, so _bonusWin_13_new is read when the marshaller
                // invokes the lambda, not when this method is entered. If the field is reassigned
                // in between, the new target receives the event.
                ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            } else {
                // Here the field and its StateMachine are dereferenced on the calling thread. If
                // _bonusWin_13_new is null, the NullReferenceException reaches the caller of this
                // method directly.
                _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Methods without a suffix always go through MarshalAsync and have no flag to opt out. Use
        /// the _Sync twin when the send must happen through Marshal or inline.
        /// </summary>
        public void BonusWin_13_new_contest_booster_multiplier() {
            // The log line is written before the hand-off, so it records that a send was
            // requested, not that SendEvent has run.
            Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
            // Each call builds a fresh ParamEvent<string>. The literal
            // "contest_booster_multiplier" is the only data the state machine receives, so the
            // literal, not the method name, decides which event arrives.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// The event name appears as separate literals in the log text and in both SendEvent calls.
        /// A rename has to touch each of them, or the log and the sent event will disagree.
        /// </summary>
        public void BonusWin_13_new_contest_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            } else {
                // With marshal false, the event goes out synchronously with no log entry, the same
                // as the other direct branches in this class.
                _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// None of these methods checks the target's current state before sending. Every call sends
        /// unconditionally, and the target's StateMachine alone decides what a "mega_wheel" event
        /// does.
        /// </summary>
        public void BonusWin_13_new_mega_wheel() {
            Log.Info("Sending event BonusWin_13_new mega_wheel");
            // Game is passed to MarshalAsync alongside the lambda on every call. The lambda itself
            // touches only _bonusWin_13_new, so Game is used by the marshaller, not by the send.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        public void BonusWin_13_new_mega_wheel_Sync(bool marshal = true) {
            if (marshal) {
                // Logging happens on the caller's side before Marshal is invoked, so the log entry
                // exists even if the lambda later throws.
                Log.Info("Sending event BonusWin_13_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// "coins" follows the same async pattern. Two rapid calls queue two separate ParamEvent
        /// instances, and nothing here merges or drops duplicates.
        /// </summary>
        public void BonusWin_13_new_coins() {
            Log.Info("Sending event BonusWin_13_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        /// <summary>
        /// A duplicate call with the default flag logs twice and marshals two sends, so repeated
        /// calls are not collapsed into one.
        /// </summary>
        public void BonusWin_13_new_coins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_13_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            } else {
                _bonusWin_13_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// The hours and minutes events go to the StateMachine reached through
        /// _bonusWin_13_newXPDuration, not through _bonusWin_13_new. A "hours" send therefore never
        /// reaches the target that receives "coins" or "mega_wheel".
        /// </summary>
        public void BonusWin_13_newXPDuration_hours() {
            Log.Info("Sending event BonusWin_13_newXPDuration hours");
            // The log prefix "BonusWin_13_newXPDuration" names the XPDuration target. A log search
            // for "BonusWin_13_new coins" will not match these lines, because a space, not an
            // underscore, separates the target from the event name.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        /// <summary>
        /// This is the synchronous twin for "hours" on the XPDuration target. The direct branch
        /// reads _bonusWin_13_newXPDuration on the calling thread, so it must be non-null at call
        /// time when marshal is false.
        /// </summary>
        public void BonusWin_13_newXPDuration_hours_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_13_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            } else {
                _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// "minutes" shares the XPDuration target with "hours". The two are independent sends, and
        /// neither method orders or pairs them.
        /// </summary>
        public void BonusWin_13_newXPDuration_minutes() {
            Log.Info("Sending event BonusWin_13_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Passing false skips both the log and ContextMarshaller, so the minutes event is
        /// processed before this method returns.
        /// </summary>
        public void BonusWin_13_newXPDuration_minutes_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_13_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            } else {
                _bonusWin_13_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// The _bonusWin_12_new group repeats the _13 layout with its own target field. The group
        /// starts at "jackpot", and each name has an async method and a _Sync twin.
        /// </summary>
        public void BonusWin_12_new_jackpot() {
            Log.Info("Sending event BonusWin_12_new jackpot");
            // The lambda reads _bonusWin_12_new only when MarshalAsync runs it, so the field must
            // still be set at that point, not just when this method is called.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// With the default true, this logs "Sending event BonusWin_12_new jackpot" and hands the
        /// send to Marshal. With false, it sends ParamEvent&lt;string&gt;("jackpot") inline.
        /// </summary>
        public void BonusWin_12_new_jackpot_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// "xp_booster" and "xp_booster_multiplier" are distinct literals. The state machine
        /// receives whichever string is written here, so a typo in the literal sends a different
        /// event while the method name still looks right.
        /// </summary>
        public void BonusWin_12_new_xp_booster() {
            Log.Info("Sending event BonusWin_12_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Both branches send the same literal. Only the route (Marshal or direct) and the presence
        /// of the log line differ with the flag.
        /// </summary>
        public void BonusWin_12_new_xp_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// The multiplier event goes to the same _bonusWin_12_new target as "xp_booster". Nothing
        /// here couples the two, so callers choose their order.
        /// </summary>
        public void BonusWin_12_new_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_12_new_xp_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// "bonus_wheel", "epic_wheel" and "mega_wheel" are separate events on one target. Each has
        /// its own method pair, and none of these methods calls another.
        /// </summary>
        public void BonusWin_12_new_bonus_wheel() {
            Log.Info("Sending event BonusWin_12_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// The direct branch gives a synchronous send for callers that need the state change to
        /// have happened before they continue.
        /// </summary>
        public void BonusWin_12_new_bonus_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// "epic_wheel" follows the same async path: log first, then MarshalAsync with Game and a
        /// lambda that sends a fresh event.
        /// </summary>
        public void BonusWin_12_new_epic_wheel() {
            Log.Info("Sending event BonusWin_12_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// When marshal is true, the lambda passed to Marshal is the same expression as in the else
        /// branch; only where it executes differs.
        /// </summary>
        public void BonusWin_12_new_epic_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// "contest_booster" targets _bonusWin_12_new. Its multiplier counterpart further down is a
        /// separate event with its own method pair.
        /// </summary>
        public void BonusWin_12_new_contest_booster() {
            Log.Info("Sending event BonusWin_12_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// With the default flag, this logs and marshals. Passing false is the only way to send
        /// this event without a log entry.
        /// </summary>
        public void BonusWin_12_new_contest_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_timer" on _bonusWin_12_new mirrors the _13 timer methods at the top, but it
        /// sends to the _12 target field.
        /// </summary>
        public void BonusWin_12_new_xp_booster_timer() {
            Log.Info("Sending event BonusWin_12_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Direct sends here dereference _bonusWin_12_new.StateMachine immediately, so a missing
        /// target throws to the caller instead of inside the marshalled lambda.
        /// </summary>
        public void BonusWin_12_new_xp_booster_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Each call allocates a new ParamEvent&lt;string&gt;("contest_booster_multiplier"), so no
        /// event instance is shared between sends.
        /// </summary>
        public void BonusWin_12_new_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Both branches send the identical event. The flag only picks between Marshal with logging
        /// and an inline send without it.
        /// </summary>
        public void BonusWin_12_new_contest_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// "mega_wheel" for the _12 target. Queued sends through MarshalAsync capture this and
        /// re-read the field when they run.
        /// </summary>
        public void BonusWin_12_new_mega_wheel() {
            Log.Info("Sending event BonusWin_12_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// The default marshal=true keeps the log entry; the direct path leaves none for this
        /// event.
        /// </summary>
        public void BonusWin_12_new_mega_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// "coins" on _bonusWin_12_new. Repeated calls send repeated events, and nothing here
        /// deduplicates them.
        /// </summary>
        public void BonusWin_12_new_coins() {
            Log.Info("Sending event BonusWin_12_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Passing false makes the send complete before return, which the MarshalAsync twin above
        /// does not guarantee from this code.
        /// </summary>
        public void BonusWin_12_new_coins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            } else {
                _bonusWin_12_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// The _12 duration events go to _bonusWin_12_newXPDuration, which is kept apart from
        /// _bonusWin_12_new, the same split as in the _13 group.
        /// </summary>
        public void BonusWin_12_newXPDuration_hours() {
            Log.Info("Sending event BonusWin_12_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        /// <summary>
        /// The log text names the XPDuration target and the event "hours", separated by a space, in
        /// the marshal branch only.
        /// </summary>
        public void BonusWin_12_newXPDuration_hours_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            } else {
                _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// "minutes" on the _12 XPDuration target is sent independently of "hours". No method here
        /// sends both or enforces an order.
        /// </summary>
        public void BonusWin_12_newXPDuration_minutes() {
            Log.Info("Sending event BonusWin_12_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// With false, _bonusWin_12_newXPDuration is read on the calling thread and must be
        /// non-null then.
        /// </summary>
        public void BonusWin_12_newXPDuration_minutes_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_12_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            } else {
                _bonusWin_12_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// The _bonusWin_11_new group repeats the same set of event names against its own field.
        /// Editing one group does not affect the others, because each literal and each field
        /// reference is written out separately.
        /// </summary>
        public void BonusWin_11_new_jackpot() {
            Log.Info("Sending event BonusWin_11_new jackpot");
            // The lambda captures this and reads _bonusWin_11_new only when MarshalAsync invokes
            // it.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Example: BonusWin_11_new_jackpot_Sync() with no argument takes the marshal branch, logs
        /// "Sending event BonusWin_11_new jackpot", and calls Marshal with Game and the send
        /// lambda.
        /// </summary>
        public void BonusWin_11_new_jackpot_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// "xp_booster" on the _11 target. The logged name and the sent literal must be kept the
        /// same by hand.
        /// </summary>
        public void BonusWin_11_new_xp_booster() {
            Log.Info("Sending event BonusWin_11_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_11_new_xp_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// This sends "xp_booster_multiplier" to _bonusWin_11_new. The method does not compute a
        /// multiplier value; only the event name is sent.
        /// </summary>
        public void BonusWin_11_new_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Both branches build the same ParamEvent&lt;string&gt;, so changing the literal means
        /// editing both lines and the log text.
        /// </summary>
        public void BonusWin_11_new_xp_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// "bonus_wheel" on the _11 target goes through the same unconditional async send as the
        /// other groups.
        /// </summary>
        public void BonusWin_11_new_bonus_wheel() {
            Log.Info("Sending event BonusWin_11_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_11_new_bonus_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// "epic_wheel" on the _11 target. The log line precedes MarshalAsync and records only the
        /// request.
        /// </summary>
        public void BonusWin_11_new_epic_wheel() {
            Log.Info("Sending event BonusWin_11_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
        }

        public void BonusWin_11_new_epic_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// "contest_booster" on the _11 target. Its multiplier and timer variants below are
        /// separate events.
        /// </summary>
        public void BonusWin_11_new_contest_booster() {
            Log.Info("Sending event BonusWin_11_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
        }

        public void BonusWin_11_new_contest_booster_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// "xp_booster_timer" on the _11 target; the lambda re-reads the field when it runs.
        /// </summary>
        public void BonusWin_11_new_xp_booster_timer() {
            Log.Info("Sending event BonusWin_11_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
        }

        public void BonusWin_11_new_xp_booster_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Each call allocates a fresh ParamEvent&lt;string&gt;("contest_booster_multiplier") for
        /// _bonusWin_11_new.
        /// </summary>
        public void BonusWin_11_new_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
        }

        public void BonusWin_11_new_contest_booster_multiplier_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// "mega_wheel" on the _11 target, with the same async path and no state check.
        /// </summary>
        public void BonusWin_11_new_mega_wheel() {
            Log.Info("Sending event BonusWin_11_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
        }

        public void BonusWin_11_new_mega_wheel_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// "coins" on the _11 target. Duplicate calls queue duplicate sends.
        /// </summary>
        public void BonusWin_11_new_coins() {
            Log.Info("Sending event BonusWin_11_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        public void BonusWin_11_new_coins_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_new coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            } else {
                _bonusWin_11_new.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// The _11 duration events go to _bonusWin_11_newXPDuration, not to _bonusWin_11_new, which
        /// matches the split in the _12 and _13 groups.
        /// </summary>
        public void BonusWin_11_newXPDuration_hours() {
            Log.Info("Sending event BonusWin_11_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        public void BonusWin_11_newXPDuration_hours_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            } else {
                _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// "minutes" on the _11 XPDuration target, sent independently of "hours".
        /// </summary>
        public void BonusWin_11_newXPDuration_minutes() {
            Log.Info("Sending event BonusWin_11_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// With marshal false, the send happens before return with no log entry, and a null
        /// _bonusWin_11_newXPDuration throws straight to the caller.
        /// </summary>
        public void BonusWin_11_newXPDuration_minutes_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BonusWin_11_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            } else {
                _bonusWin_11_newXPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }
    }
}
