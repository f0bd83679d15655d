using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// The base control class unique to the BonusWheelMegaWheelView machine view.
    /// </summary>
    public partial class BonusWheelMegaWheelViewBase : Node
    {  
        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_xp_booster_timer_Sync(bool marshal = true)
	    {
            // When marshal is false the event goes out on the caller's own thread, so pass false
            // only from code already running on the game's thread.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 xp_booster_timer", null);
                // Marshal waits until the game's thread has run the event, so by the time this
                // method returns the BonusWin_4 state machine has seen "xp_booster_timer".
                ContextMarshaller.Marshal(this.Game, () => {
                    // The trigger name is a plain string and must match the name the node's state
                    // machine listens for; a name it does not know reaches it without a compile
                    // error.
                    this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
                });
            }
            else {
                // This direct path writes no log line, so a trigger sent this way leaves no
                // "Sending event" entry behind.
                this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_contest_booster_multiplier()
	    {
        // The log line comes before the event is queued, so it shows the request, not that the
        // state machine has handled it.
        Log.Info("Sending event BonusWin_4 contest_booster_multiplier", null);
        // MarshalAsync only queues the send and returns at once; the event is handled later, on
        // the game's thread, after code already queued ahead of it.
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The field is read when the queued lambda runs, not when this method is called, so
            // whatever _bonusWin_4 holds at that later moment is the node that gets the event.
            this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_contest_booster_multiplier_Sync(bool marshal = true)
	    {
            // With the default of true this blocks the caller until the game's thread has handled
            // the event.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 contest_booster_multiplier", null);
                // Waiting here is what lets the caller rely on the node having taken the new state
                // before its next step.
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else {
                // Only safe to reach when the caller is already on the game's thread, since this
                // sends straight to the state machine.
                this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_mega_wheel()
	    {
        // Unlike the _Sync form, this never waits, so a caller that reads the node's state right
        // after may still see the old state.
        Log.Info("Sending event BonusWin_4 mega_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_mega_wheel_Sync(bool marshal = true)
	    {
            // The log line is inside the marshal branch only, so direct sends of "mega_wheel" are
            // not logged.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 mega_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
                });
            }
            else {
                this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_coins()
	    {
        // The non-Sync methods always log, since they always go through the game's thread.
        Log.Info("Sending event BonusWin_4 coins", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4 node.
	     **/
	    public void BonusWin_4_coins_Sync(bool marshal = true)
	    {
            // Defaults to marshalling, so callers that pass nothing get the waiting, logged path.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4 coins", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else {
                this._bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4XPDuration node.
	     **/
	    public void BonusWin_4XPDuration_hours()
	    {
        // The duration is a separate node from BonusWin_4, so choosing hours here does not change
        // which reward BonusWin_4 shows; the two are sent one by one.
        Log.Info("Sending event BonusWin_4XPDuration hours", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Hours and minutes are two triggers on the same node; the later of two calls decides
            // which unit the state machine is left in.
            this._bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4XPDuration node.
	     **/
	    public void BonusWin_4XPDuration_hours_Sync(bool marshal = true)
	    {
            // The same rule as the other _Sync methods holds: false skips both the thread hop and
            // the log line.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4XPDuration hours", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
                });
            }
            else {
                this._bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4XPDuration node.
	     **/
	    public void BonusWin_4XPDuration_minutes()
	    {
        Log.Info("Sending event BonusWin_4XPDuration minutes", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued like the other non-Sync methods, so a minutes call made just after an hours
            // call is handled after it, in the order they were queued.
            this._bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_4XPDuration node.
	     **/
	    public void BonusWin_4XPDuration_minutes_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_4XPDuration minutes", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
                });
            }
            else {
                this._bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_jackpot()
	    {
        // BonusWin_3 takes a wider set of triggers than BonusWin_4 shows here: jackpot, the xp and
        // contest boosters, their multipliers and timer, three wheel kinds and coins.
        Log.Info("Sending event BonusWin_3 jackpot", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Each call builds a fresh ParamEvent carrying only the trigger name.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_jackpot_Sync(bool marshal = true)
	    {
            // Same pattern as the BonusWin_4 methods: true waits on the game's thread, false sends
            // at once on the caller's thread.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 jackpot", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    // The caller stays blocked until this lambda has run.
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_xp_booster()
	    {
        Log.Info("Sending event BonusWin_3 xp_booster", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued; the xp_booster reward and any duration sent to BonusWin_3XPDuration are two
            // separate events, handled in the order queued.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_xp_booster_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 xp_booster", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_xp_booster_multiplier()
	    {
        Log.Info("Sending event BonusWin_3 xp_booster_multiplier", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The multiplier trigger is its own event; it is not combined with an earlier
            // xp_booster call by this code.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_xp_booster_multiplier_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 xp_booster_multiplier", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_bonus_wheel()
	    {
        Log.Info("Sending event BonusWin_3 bonus_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // "bonus_wheel", "epic_wheel" and "mega_wheel" are three distinct trigger names;
            // swapping them changes which wheel the node shows.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_bonus_wheel_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 bonus_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_epic_wheel()
	    {
        Log.Info("Sending event BonusWin_3 epic_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued like the other non-Sync senders; returns before the node has changed.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_epic_wheel_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 epic_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_contest_booster()
	    {
        Log.Info("Sending event BonusWin_3 contest_booster", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // "contest_booster" and "contest_booster_multiplier" are separate triggers and must be
            // spelled exactly as the state machine expects.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_contest_booster_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 contest_booster", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_xp_booster_timer()
	    {
        Log.Info("Sending event BonusWin_3 xp_booster_timer", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The timer trigger goes to BonusWin_3 itself; the hours or minutes unit goes to
            // BonusWin_3XPDuration.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_xp_booster_timer_Sync(bool marshal = true)
	    {
            // Passing false from a thread other than the game's thread sends the event without any
            // hand-off.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 xp_booster_timer", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_contest_booster_multiplier()
	    {
        Log.Info("Sending event BonusWin_3 contest_booster_multiplier", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The field is read when the queued work runs.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_contest_booster_multiplier_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 contest_booster_multiplier", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_mega_wheel()
	    {
        Log.Info("Sending event BonusWin_3 mega_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Sends "mega_wheel" to BonusWin_3 only; other BonusWin nodes are told through their
            // own methods.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_mega_wheel_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 mega_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_coins()
	    {
        Log.Info("Sending event BonusWin_3 coins", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued; two quick calls for different rewards are handled in call order, so the
            // later one decides what the node ends up showing.
            this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3 node.
	     **/
	    public void BonusWin_3_coins_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3 coins", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else {
                this._bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3XPDuration node.
	     **/
	    public void BonusWin_3XPDuration_hours()
	    {
        // The log names the duration node, so log lines tell duration events apart from reward
        // events with the same node number.
        Log.Info("Sending event BonusWin_3XPDuration hours", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Sends "hours" to the BonusWin_3 duration node; the BonusWin_3 reward node does not
            // get this event.
            this._bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3XPDuration node.
	     **/
	    public void BonusWin_3XPDuration_hours_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3XPDuration hours", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
                });
            }
            else {
                this._bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3XPDuration node.
	     **/
	    public void BonusWin_3XPDuration_minutes()
	    {
        Log.Info("Sending event BonusWin_3XPDuration minutes", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Minutes is the other unit this node takes.
            this._bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_3XPDuration node.
	     **/
	    public void BonusWin_3XPDuration_minutes_Sync(bool marshal = true)
	    {
            // As with every _Sync method, the default of true makes the caller wait on the game's
            // thread.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_3XPDuration minutes", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
                });
            }
            else {
                this._bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_jackpot()
	    {
        // BonusWin_2 takes the same trigger names as BonusWin_3, each sent only to its own node.
        Log.Info("Sending event BonusWin_2 jackpot", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The event reaches the node only when the queued work runs on the game's thread.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_jackpot_Sync(bool marshal = true)
	    {
            // True hands the send to the game's thread and waits; false sends at once on the
            // caller's thread without logging.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 jackpot", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_xp_booster()
	    {
        Log.Info("Sending event BonusWin_2 xp_booster", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued, so the caller may go on before the node shows the xp booster.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_xp_booster_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 xp_booster", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_xp_booster_multiplier()
	    {
        Log.Info("Sending event BonusWin_2 xp_booster_multiplier", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The trigger string must match the state machine's trigger name exactly, including
            // case and underscores.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_xp_booster_multiplier_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 xp_booster_multiplier", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_bonus_wheel()
	    {
        Log.Info("Sending event BonusWin_2 bonus_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued send of "bonus_wheel" to BonusWin_2.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_bonus_wheel_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 bonus_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_epic_wheel()
	    {
        Log.Info("Sending event BonusWin_2 epic_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued send of "epic_wheel"; distinct from "bonus_wheel" and "mega_wheel".
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_epic_wheel_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 epic_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_contest_booster()
	    {
        Log.Info("Sending event BonusWin_2 contest_booster", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued send of "contest_booster" to BonusWin_2.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_contest_booster_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 contest_booster", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_xp_booster_timer()
	    {
        Log.Info("Sending event BonusWin_2 xp_booster_timer", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // The timer trigger and the unit sent to BonusWin_2XPDuration are separate events.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_xp_booster_timer_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 xp_booster_timer", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_contest_booster_multiplier()
	    {
        Log.Info("Sending event BonusWin_2 contest_booster_multiplier", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued; returns before the multiplier state is set.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_contest_booster_multiplier_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 contest_booster_multiplier", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_mega_wheel()
	    {
        Log.Info("Sending event BonusWin_2 mega_wheel", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued send of "mega_wheel" to BonusWin_2.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_mega_wheel_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 mega_wheel", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_coins()
	    {
        Log.Info("Sending event BonusWin_2 coins", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued send of "coins"; the latest queued reward trigger is the last one the node
            // handles.
            this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2 node.
	     **/
	    public void BonusWin_2_coins_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2 coins", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else {
                this._bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2XPDuration node.
	     **/
	    public void BonusWin_2XPDuration_hours()
	    {
        // Duration events for BonusWin_2 go to their own node, never to BonusWin_2.
        Log.Info("Sending event BonusWin_2XPDuration hours", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Hours unit for the BonusWin_2 duration node.
            this._bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2XPDuration node.
	     **/
	    public void BonusWin_2XPDuration_hours_Sync(bool marshal = true)
	    {
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2XPDuration hours", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
                });
            }
            else {
                this._bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2XPDuration node.
	     **/
	    public void BonusWin_2XPDuration_minutes()
	    {
        Log.Info("Sending event BonusWin_2XPDuration minutes", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Minutes unit for the BonusWin_2 duration node; the last of hours or minutes handled
            // sets the unit.
            this._bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_2XPDuration node.
	     **/
	    public void BonusWin_2XPDuration_minutes_Sync(bool marshal = true)
	    {
            // False is only for callers already on the game's thread.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_2XPDuration minutes", null);
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
                });
            }
            else {
                this._bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
	    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_1 node.
	     **/
	    public void BonusWin_1_jackpot()
	    {
        // BonusWin_1 shows only a jackpot trigger here.
        Log.Info("Sending event BonusWin_1 jackpot", null);
        ContextMarshaller.MarshalAsync(this.Game, () => {
            // Queued; handled later on the game's thread, reading _bonusWin_1 at that time.
            this._bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
        });
    }

        /**
	     * Interface method that can be called to
	     * send script party request trigger to
	     * the BonusWin_1 node.
	     **/
	    public void BonusWin_1_jackpot_Sync(bool marshal = true)
	    {
            // Default true waits on the game's thread; false sends straight away without a log
            // line.
            if (marshal)
            {
                Log.Info("Sending event BonusWin_1 jackpot", null);
                // The caller is blocked until the jackpot event has been handled.
                ContextMarshaller.Marshal(this.Game, () => {
                    this._bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
                });
            }
            else {
                this._bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
            }
	    }

    }
} 
