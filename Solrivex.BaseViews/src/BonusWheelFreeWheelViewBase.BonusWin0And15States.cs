namespace Solrivex.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class BonusWheelFreeWheelViewBase : Node
    {
        #region 1_newXPDuration events.

        #region hours events.

        /// <summary>
        /// Sends the 'hours' event to '1_newXPDuration' nodes.
        /// </summary>
        public void BonusWin_1_newXPDuration_hours()
        {
            // The log is written on the calling thread when the event is queued, not when it runs,
            // so log order can differ from the order the state machine sees events.
            Log.Info("Sending event BonusWin_1_newXPDuration hours");
            // MarshalAsync only queues the send, so this returns before the state machine has
            // handled "hours"; code that needs the new state at once should call the _Sync
            // variant.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends the 'hours' event to '1_newXPDuration' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_1_newXPDuration_hours_Sync(bool marshal = true)
        {
            // The marshal flag picks the thread the event runs on; the default of true keeps
            // callers who pass nothing on the main-thread path.
            if (marshal)
            {
                // Only the marshalled branch logs; a call with marshal set to false leaves no
                // trace in the log.
                Log.Info("Sending event BonusWin_1_newXPDuration hours");
                // Marshal, unlike MarshalAsync, holds the calling thread until the event has been
                // sent, so the caller can rely on the state machine having seen "hours" once this
                // returns.
                ContextMarshaller.Marshal(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                // With marshal set to false the event goes straight to the state machine on the
                // calling thread, with no log line and no hand-off, so the caller must already be
                // on the thread that owns the scene graph.
                _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        #endregion //hours events.

        #region minutes events.

        /// <summary>
        /// Sends the 'minutes' event to '1_newXPDuration' nodes.
        /// </summary>
        public void BonusWin_1_newXPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_1_newXPDuration minutes");
            // "minutes" is matched by exact string against the state machine's event names, so a
            // change in spelling here or in the state machine silently stops the event from
            // matching.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sends the 'minutes' event to '1_newXPDuration' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_1_newXPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_1_newXPDuration minutes");
                // The call blocks until the main thread has run the lambda; calling this from the
                // main thread itself relies on Marshal running the work inline rather than waiting
                // on a queue it is blocking.
                ContextMarshaller.Marshal(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                // Sent directly and unlogged, like every unmarshalled branch in this class.
                _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        #endregion //minutes events.

        #endregion //1_newXPDuration events.

        #region 0 events.

        #region jackpot events.

        /// <summary>
        /// Sends the 'jackpot' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_jackpot()
        {
            Log.Info("Sending event BonusWin_0 jackpot");
            // The lambda reads _bonusWin_0 when it runs on the main thread, not when it is queued,
            // so the node in that field at run time receives "jackpot".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sends the 'jackpot' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 jackpot");
                // The blocking form keeps a series of events to the same node in the caller's
                // order, because each one finishes before the next is sent.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                // Every event to slot 0 goes through _bonusWin_0's one state machine, so the last
                // event sent decides which prize that slot shows.
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        #endregion //jackpot events.

        #region xp_booster events.

        /// <summary>
        /// Sends the 'xp_booster' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_xp_booster()
        {
            Log.Info("Sending event BonusWin_0 xp_booster");
            // Each call builds a new ParamEvent, so nothing is shared between queued sends of
            // "xp_booster".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Sends the 'xp_booster' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 xp_booster");
                // The log text and the event string are written out separately; a change to one
                // should be made to the other so the log stays true to what was sent.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        #endregion //xp_booster events.

        #region xp_booster_multiplier events.

        /// <summary>
        /// Sends the 'xp_booster_multiplier' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0 xp_booster_multiplier");
            // "xp_booster_multiplier" is its own event string and does not match the shorter
            // "xp_booster".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sends the 'xp_booster_multiplier' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 xp_booster_multiplier");
                // This blocks the caller until slot 0 has handled "xp_booster_multiplier".
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        #endregion //xp_booster_multiplier events.

        #region bonus_wheel events.

        /// <summary>
        /// Sends the 'bonus_wheel' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_0 bonus_wheel");
            // Queued the same way as the other slot 0 events; several async calls in a row reach
            // the state machine in the order the marshaller runs them.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sends the 'bonus_wheel' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 bonus_wheel");
                // Waits for the main thread to send "bonus_wheel" to slot 0 before returning.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        #endregion //bonus_wheel events.

        #region epic_wheel events.

        /// <summary>
        /// Sends the 'epic_wheel' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_epic_wheel()
        {
            Log.Info("Sending event BonusWin_0 epic_wheel");
            // "epic_wheel" is queued for slot 0; the method returns at once.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Sends the 'epic_wheel' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 epic_wheel");
                // Blocking send of "epic_wheel"; keep it off paths that run every frame, since
                // each call waits on the main thread.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        #endregion //epic_wheel events.

        #region contest_booster events.

        /// <summary>
        /// Sends the 'contest_booster' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_contest_booster()
        {
            Log.Info("Sending event BonusWin_0 contest_booster");
            // Queues "contest_booster" for slot 0's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Sends the 'contest_booster' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 contest_booster");
                // Returns only after slot 0 has handled "contest_booster".
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        #endregion //contest_booster events.

        #region xp_booster_timer events.

        /// <summary>
        /// Sends the 'xp_booster_timer' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_0 xp_booster_timer");
            // "xp_booster_timer" is a separate event from "xp_booster"; sending one does not send
            // the other.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Sends the 'xp_booster_timer' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 xp_booster_timer");
                // Blocking send of "xp_booster_timer" to slot 0.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        #endregion //xp_booster_timer events.

        #region contest_booster_multiplier events.

        /// <summary>
        /// Sends the 'contest_booster_multiplier' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_0 contest_booster_multiplier");
            // Queues "contest_booster_multiplier", which is matched as a whole string and not as
            // "contest_booster".
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Sends the 'contest_booster_multiplier' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 contest_booster_multiplier");
                // Waits until slot 0 has handled "contest_booster_multiplier".
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        #endregion //contest_booster_multiplier events.

        #region mega_wheel events.

        /// <summary>
        /// Sends the 'mega_wheel' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_mega_wheel()
        {
            Log.Info("Sending event BonusWin_0 mega_wheel");
            // Queues "mega_wheel" for slot 0.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Sends the 'mega_wheel' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 mega_wheel");
                // Blocking send of "mega_wheel" to slot 0.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        #endregion //mega_wheel events.

        #region coins events.

        /// <summary>
        /// Sends the 'coins' event to '0' nodes.
        /// </summary>
        public void BonusWin_0_coins()
        {
            Log.Info("Sending event BonusWin_0 coins");
            // Queues "coins" for slot 0.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Sends the 'coins' event to '0' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0 coins");
                // Returns only once slot 0 has handled "coins".
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        #endregion //coins events.

        #endregion //0 events.

        #region 0XPDuration events.

        #region hours events.

        /// <summary>
        /// Sends the 'hours' event to '0XPDuration' nodes.
        /// </summary>
        public void BonusWin_0XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_0XPDuration hours");
            // The duration nodes take only "hours" and "minutes" from this class; they have their
            // own state machine, apart from the prize node with the same number.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends the 'hours' event to '0XPDuration' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0XPDuration hours");
                // Blocks until the 0XPDuration node has handled "hours".
                ContextMarshaller.Marshal(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        #endregion //hours events.

        #region minutes events.

        /// <summary>
        /// Sends the 'minutes' event to '0XPDuration' nodes.
        /// </summary>
        public void BonusWin_0XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_0XPDuration minutes");
            // Queues "minutes" for the 0XPDuration node.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sends the 'minutes' event to '0XPDuration' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_0XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_0XPDuration minutes");
                // Waits for the main thread to send "minutes" to 0XPDuration.
                ContextMarshaller.Marshal(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        #endregion //minutes events.

        #endregion //0XPDuration events.

        #region 15 events.

        #region jackpot events.

        /// <summary>
        /// Sends the 'jackpot' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_jackpot()
        {
            Log.Info("Sending event BonusWin_15 jackpot");
            // Slot 15 gets the same set of event strings as slot 0, sent to its own field,
            // _bonusWin_15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sends the 'jackpot' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 jackpot");
                // Blocking send of "jackpot" to slot 15.
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        #endregion //jackpot events.

        #region xp_booster events.

        /// <summary>
        /// Sends the 'xp_booster' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_xp_booster()
        {
            Log.Info("Sending event BonusWin_15 xp_booster");
            // Queues "xp_booster" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Sends the 'xp_booster' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 xp_booster");
                // Waits until slot 15 has handled "xp_booster".
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        #endregion //xp_booster events.

        #region xp_booster_multiplier events.

        /// <summary>
        /// Sends the 'xp_booster_multiplier' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_15 xp_booster_multiplier");
            // Queues "xp_booster_multiplier" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sends the 'xp_booster_multiplier' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 xp_booster_multiplier");
                // Blocking send of "xp_booster_multiplier" to slot 15.
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        #endregion //xp_booster_multiplier events.

        #region bonus_wheel events.

        /// <summary>
        /// Sends the 'bonus_wheel' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_15 bonus_wheel");
            // Queues "bonus_wheel" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sends the 'bonus_wheel' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 bonus_wheel");
                // Returns only after slot 15 has handled "bonus_wheel".
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        #endregion //bonus_wheel events.

        #region epic_wheel events.

        /// <summary>
        /// Sends the 'epic_wheel' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_epic_wheel()
        {
            Log.Info("Sending event BonusWin_15 epic_wheel");
            // Queues "epic_wheel" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        /// <summary>
        /// Sends the 'epic_wheel' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_epic_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 epic_wheel");
                // Blocking send of "epic_wheel" to slot 15.
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }
        #endregion //epic_wheel events.

        #region contest_booster events.

        /// <summary>
        /// Sends the 'contest_booster' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_contest_booster()
        {
            Log.Info("Sending event BonusWin_15 contest_booster");
            // Queues "contest_booster" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        /// <summary>
        /// Sends the 'contest_booster' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_contest_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 contest_booster");
                // Waits until slot 15 has handled "contest_booster".
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }
        #endregion //contest_booster events.

        #region xp_booster_timer events.

        /// <summary>
        /// Sends the 'xp_booster_timer' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_xp_booster_timer()
        {
            Log.Info("Sending event BonusWin_15 xp_booster_timer");
            // Queues "xp_booster_timer" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        /// <summary>
        /// Sends the 'xp_booster_timer' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_xp_booster_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 xp_booster_timer");
                // Blocking send of "xp_booster_timer" to slot 15.
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }
        #endregion //xp_booster_timer events.

        #region contest_booster_multiplier events.

        /// <summary>
        /// Sends the 'contest_booster_multiplier' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_contest_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_15 contest_booster_multiplier");
            // Queues "contest_booster_multiplier" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        /// <summary>
        /// Sends the 'contest_booster_multiplier' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_contest_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 contest_booster_multiplier");
                // Waits until slot 15 has handled "contest_booster_multiplier".
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }
        #endregion //contest_booster_multiplier events.

        #region mega_wheel events.

        /// <summary>
        /// Sends the 'mega_wheel' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_mega_wheel()
        {
            Log.Info("Sending event BonusWin_15 mega_wheel");
            // Queues "mega_wheel" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        /// <summary>
        /// Sends the 'mega_wheel' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_mega_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 mega_wheel");
                // Blocking send of "mega_wheel" to slot 15.
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }
        #endregion //mega_wheel events.

        #region coins events.

        /// <summary>
        /// Sends the 'coins' event to '15' nodes.
        /// </summary>
        public void BonusWin_15_coins()
        {
            Log.Info("Sending event BonusWin_15 coins");
            // Queues "coins" for slot 15.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Sends the 'coins' event to '15' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15 coins");
                // Returns only once slot 15 has handled "coins".
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        #endregion //coins events.

        #endregion //15 events.

        #region 15XPDuration events.

        #region hours events.

        /// <summary>
        /// Sends the 'hours' event to '15XPDuration' nodes.
        /// </summary>
        public void BonusWin_15XPDuration_hours()
        {
            Log.Info("Sending event BonusWin_15XPDuration hours");
            // Queues "hours" for the 15XPDuration node, which is apart from slot 15's prize node.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// Sends the 'hours' event to '15XPDuration' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15XPDuration_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15XPDuration hours");
                // Blocks until 15XPDuration has handled "hours".
                ContextMarshaller.Marshal(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }
        #endregion //hours events.

        #region minutes events.

        /// <summary>
        /// Sends the 'minutes' event to '15XPDuration' nodes.
        /// </summary>
        public void BonusWin_15XPDuration_minutes()
        {
            Log.Info("Sending event BonusWin_15XPDuration minutes");
            // Queues "minutes" for 15XPDuration.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// Sends the 'minutes' event to '15XPDuration' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_15XPDuration_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_15XPDuration minutes");
                // Waits for the main thread to send "minutes" to 15XPDuration.
                ContextMarshaller.Marshal(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
        #endregion //minutes events.

        #endregion //15XPDuration events.

        #region 14 events.

        #region jackpot events.

        /// <summary>
        /// Sends the 'jackpot' event to '14' nodes.
        /// </summary>
        public void BonusWin_14_jackpot()
        {
            Log.Info("Sending event BonusWin_14 jackpot");
            // Slot 14 uses the same event strings as slots 0 and 15, sent to _bonusWin_14.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        /// <summary>
        /// Sends the 'jackpot' event to '14' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_14_jackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 jackpot");
                // Blocking send of "jackpot" to slot 14.
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }
        #endregion //jackpot events.

        #region xp_booster events.

        /// <summary>
        /// Sends the 'xp_booster' event to '14' nodes.
        /// </summary>
        public void BonusWin_14_xp_booster()
        {
            Log.Info("Sending event BonusWin_14 xp_booster");
            // Queues "xp_booster" for slot 14.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        /// <summary>
        /// Sends the 'xp_booster' event to '14' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_14_xp_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 xp_booster");
                // Waits until slot 14 has handled "xp_booster".
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }
        #endregion //xp_booster events.

        #region xp_booster_multiplier events.

        /// <summary>
        /// Sends the 'xp_booster_multiplier' event to '14' nodes.
        /// </summary>
        public void BonusWin_14_xp_booster_multiplier()
        {
            Log.Info("Sending event BonusWin_14 xp_booster_multiplier");
            // Queues "xp_booster_multiplier" for slot 14.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        /// <summary>
        /// Sends the 'xp_booster_multiplier' event to '14' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_14_xp_booster_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 xp_booster_multiplier");
                // Blocking send of "xp_booster_multiplier" to slot 14.
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }
        #endregion //xp_booster_multiplier events.

        #region bonus_wheel events.

        /// <summary>
        /// Sends the 'bonus_wheel' event to '14' nodes.
        /// </summary>
        public void BonusWin_14_bonus_wheel()
        {
            Log.Info("Sending event BonusWin_14 bonus_wheel");
            // Queues "bonus_wheel" for slot 14.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        /// <summary>
        /// Sends the 'bonus_wheel' event to '14' nodes.
        /// This is an explicit synchronous call that will block the thread - use this sparingly!
        /// </summary>
        /// <param name="marshal">If true, the call will be marshalled onto the main thread.</param>
        public void BonusWin_14_bonus_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_14 bonus_wheel");
                // Returns only after slot 14 has handled "bonus_wheel".
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else
            {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }
        #endregion //bonus_wheel events.

        #region epic_wheel events.

        /// <summary>
        /// Sends the 'epic_wheel' event to '14' nodes.
        /// </summary>
        public void BonusWin_14_epic_wheel()
        {
            Log.Info("Sending event BonusWin_14 epic_wheel");
            // Queues "epic_wheel" for slot 14; in this class slot 14 has only the queued form of
            // this event.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        #endregion //epic_wheel events.

        #endregion //14 events.
    }
}
