/*
 * Sends named string events to state machines held by this view. Each event has two entry points.
 * The plain method logs and passes the send to ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync method, when marshal is true (the default), logs and uses
 * ContextMarshaller.Marshal instead; when false it calls SendEvent directly on the caller's thread
 * and writes no log. Three numbered groups each target their own _bonusWin_N_new machine, plus a
 * _bonusWin_N_newXPDuration machine that only receives hours or minutes, and no state is kept
 * between calls.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelMegaWheelViewBase : Node
    {

	    /// <summary>
	    /// Sync entry point for the epic_wheel event on the group 3 machine. The marshal flag
	    /// chooses between routing the send through ContextMarshaller.Marshal and sending straight
	    /// away on the current thread. Omitting the argument gives true, so existing callers that
	    /// pass nothing always take the marshalled path.
	    /// </summary>
	    public void BonusWin_3_new_epic_wheel_Sync(bool marshal = true)
	    {
		    // Both branches deliver the same event and differ only in how it gets there. With
		    // marshal false, nothing here checks which thread the caller is on, so that choice
		    // rests entirely with the caller.
		    if (marshal)
		    {
                    // The log line is written on the caller's thread before the marshaller is
                    // reached. It therefore records that the send was requested, not that the
                    // state machine has handled it.
                    Log.Info("Sending event BonusWin_3_new epic_wheel");
			        // The lambda captures this, so _bonusWin_3_new and its StateMachine are read
			        // when the marshaller runs the lambda, not when this method is entered. The
			        // ParamEvent is also created at that moment. If the field were replaced
			        // between the two, the new object would receive the event.
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
		    }
		    else
		    {
			    // Direct path. No log entry is written here. If _bonusWin_3_new or its
			    // StateMachine is null, the NullReferenceException is thrown straight back to this
			    // method's caller instead of inside marshalled work.
			    this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		    }
	    }

	    /// <summary>
	    /// Asynchronous-only entry point. It always goes through ContextMarshaller.MarshalAsync and
	    /// has no parameter to bypass the marshaller.
	    /// </summary>
	    public void BonusWin_3_new_contest_booster()
	    {
                // The message text joins the field name and the event string, so a log line can be
                // traced back to the exact method that produced it.
                Log.Info("Sending event BonusWin_3_new contest_booster");

		        // MarshalAsync is used here instead of Marshal. This method does nothing after the
		        // hand-off, so it returns as soon as the MarshalAsync call itself returns.
		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });

	    }

	    /// <summary>
	    /// Each call builds its own event, so calling this twice sends two contest_booster events
	    /// to the machine. Nothing here drops or merges repeated sends.
	    /// </summary>
	    public void BonusWin_3_new_contest_booster_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_new contest_booster");
			        // Same machine and event string as the asynchronous variant above. Only the
			        // ContextMarshaller method differs, Marshal rather than MarshalAsync.
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
		    }
		    else
		    {
			    this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster_timer to the group 3 machine through the asynchronous marshaller. The
	    /// string literal is the only thing that distinguishes it from its neighbours.
	    /// </summary>
	    public void BonusWin_3_new_xp_booster_timer()
	    {
                Log.Info("Sending event BonusWin_3_new xp_booster_timer");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });

	    }

	    /// <summary>
	    /// The marshal flag picks the route exactly as in the other _Sync methods; the event
	    /// literal here is xp_booster_timer.
	    /// </summary>
	    public void BonusWin_3_new_xp_booster_timer_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_new xp_booster_timer");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
		    }
		    else
		    {
			    // Sends on the caller's own thread with no logging, so nothing in the log shows
			    // this path was taken.
			    this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		    }
	    }

	    /// <summary>
	    /// Differs from BonusWin_3_new_contest_booster only in the literal sent. Changing a literal
	    /// changes which event the machine is given while the method name stays the same.
	    /// </summary>
	    public void BonusWin_3_new_contest_booster_multiplier()
	    {
                Log.Info("Sending event BonusWin_3_new contest_booster_multiplier");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });

	    }

	    /// <summary>
	    /// Synchronous counterpart for contest_booster_multiplier. A caller that passes false takes
	    /// responsibility for being on a suitable thread.
	    /// </summary>
	    public void BonusWin_3_new_contest_booster_multiplier_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_new contest_booster_multiplier");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
		    }
		    else
		    {
			    this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		    }
	    }

	    /// <summary>
	    /// Sends mega_wheel to the group 3 main machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_3_new_mega_wheel()
	    {
                Log.Info("Sending event BonusWin_3_new mega_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });

	    }

	    /// <summary>
	    /// The route is chosen by marshal, the same as every _Sync method in this class.
	    /// </summary>
	    public void BonusWin_3_new_mega_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_new mega_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends coins to the group 3 main machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_3_new_coins()
	    {
                Log.Info("Sending event BonusWin_3_new coins");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")); });

	    }

	    /// <summary>
	    /// Synchronous coins variant. With marshal true the send goes through Marshal using Game as
	    /// the context.
	    /// </summary>
	    public void BonusWin_3_new_coins_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_new coins");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
		    }
		    else
		    {
			    this._bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		    }
	    }

	    /// <summary>
	    /// Targets the separate _bonusWin_3_newXPDuration machine, not _bonusWin_3_new. The hours
	    /// event therefore never reaches the group's main machine, and the two machines receive
	    /// events independently.
	    /// </summary>
	    public void BonusWin_3_newXPDuration_hours()
	    {
                Log.Info("Sending event BonusWin_3_newXPDuration hours");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });

	    }

	    /// <summary>
	    /// The marshal flag works as elsewhere, but both branches address the duration machine.
	    /// </summary>
	    public void BonusWin_3_newXPDuration_hours_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_newXPDuration hours");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
		    }
		    else
		    {
			    this._bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		    }
	    }

	    /// <summary>
	    /// Sends minutes to the group 3 duration machine. The hours and minutes events are separate
	    /// calls, so sending both takes two method calls, and this code sets no order between them.
	    /// </summary>
	    public void BonusWin_3_newXPDuration_minutes()
	    {
                Log.Info("Sending event BonusWin_3_newXPDuration minutes");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });

	    }

	    /// <summary>
	    /// Synchronous minutes variant. The false branch reads the field immediately, while the
	    /// marshalled branch reads it inside the lambda.
	    /// </summary>
	    public void BonusWin_3_newXPDuration_minutes_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_3_newXPDuration minutes");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
		    }
		    else
		    {
			    this._bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		    }
	    }

	    /// <summary>
	    /// First of the group 2 methods. They follow the same log-then-marshal pattern but every
	    /// send targets _bonusWin_2_new.
	    /// </summary>
	    public void BonusWin_2_new_jackpot()
	    {
                Log.Info("Sending event BonusWin_2_new jackpot");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });

	    }

	    /// <summary>
	    /// Synchronous jackpot variant for group 2. Omitting the argument routes through Marshal.
	    /// </summary>
	    public void BonusWin_2_new_jackpot_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new jackpot");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster to the group 2 machine. It is distinct from xp_booster_multiplier and
	    /// xp_booster_timer, which are separate literals and separate methods.
	    /// </summary>
	    public void BonusWin_2_new_xp_booster()
	    {
                Log.Info("Sending event BonusWin_2_new xp_booster");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });

	    }

	    /// <summary>
	    /// With marshal false, the ParamEvent is created and sent immediately on the caller's
	    /// thread.
	    /// </summary>
	    public void BonusWin_2_new_xp_booster_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new xp_booster");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster_multiplier asynchronously to the group 2 machine.
	    /// </summary>
	    public void BonusWin_2_new_xp_booster_multiplier()
	    {
                Log.Info("Sending event BonusWin_2_new xp_booster_multiplier");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });

	    }

	    public void BonusWin_2_new_xp_booster_multiplier_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new xp_booster_multiplier");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		    }
	    }

	    /// <summary>
	    /// Sends bonus_wheel to the group 2 machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_2_new_bonus_wheel()
	    {
                Log.Info("Sending event BonusWin_2_new bonus_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });

	    }

	    public void BonusWin_2_new_bonus_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new bonus_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends epic_wheel to the group 2 machine. It is the same literal as the group 3
	    /// epic_wheel method but goes to a different field, so each group's machine sees only its
	    /// own sends.
	    /// </summary>
	    public void BonusWin_2_new_epic_wheel()
	    {
                Log.Info("Sending event BonusWin_2_new epic_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });

	    }

	    public void BonusWin_2_new_epic_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new epic_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends contest_booster to the group 2 machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_2_new_contest_booster()
	    {
                Log.Info("Sending event BonusWin_2_new contest_booster");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });

	    }

	    public void BonusWin_2_new_contest_booster_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new contest_booster");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster_timer to the group 2 machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_2_new_xp_booster_timer()
	    {
                Log.Info("Sending event BonusWin_2_new xp_booster_timer");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });

	    }

	    public void BonusWin_2_new_xp_booster_timer_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new xp_booster_timer");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		    }
	    }

	    /// <summary>
	    /// Sends contest_booster_multiplier asynchronously to the group 2 machine.
	    /// </summary>
	    public void BonusWin_2_new_contest_booster_multiplier()
	    {
                Log.Info("Sending event BonusWin_2_new contest_booster_multiplier");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });

	    }

	    public void BonusWin_2_new_contest_booster_multiplier_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new contest_booster_multiplier");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		    }
	    }

	    /// <summary>
	    /// Sends mega_wheel to the group 2 machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_2_new_mega_wheel()
	    {
                Log.Info("Sending event BonusWin_2_new mega_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });

	    }

	    public void BonusWin_2_new_mega_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new mega_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends coins to the group 2 machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_2_new_coins()
	    {
                Log.Info("Sending event BonusWin_2_new coins");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")); });

	    }

	    public void BonusWin_2_new_coins_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_new coins");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
		    }
		    else
		    {
			    this._bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		    }
	    }

	    /// <summary>
	    /// Sends hours to the group 2 duration machine, _bonusWin_2_newXPDuration, which is kept
	    /// apart from the group's main machine.
	    /// </summary>
	    public void BonusWin_2_newXPDuration_hours()
	    {
                Log.Info("Sending event BonusWin_2_newXPDuration hours");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });

	    }

	    public void BonusWin_2_newXPDuration_hours_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_newXPDuration hours");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
		    }
		    else
		    {
			    this._bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		    }
	    }

	    /// <summary>
	    /// Sends minutes to the group 2 duration machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_2_newXPDuration_minutes()
	    {
                Log.Info("Sending event BonusWin_2_newXPDuration minutes");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });

	    }

	    /// <summary>
	    /// Synchronous minutes variant for group 2. A null duration field surfaces on the caller
	    /// only when marshal is false.
	    /// </summary>
	    public void BonusWin_2_newXPDuration_minutes_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_2_newXPDuration minutes");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
		    }
		    else
		    {
			    this._bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		    }
	    }

	    /// <summary>
	    /// First of the group 1 methods. They follow the same pattern with _bonusWin_1_new as the
	    /// target.
	    /// </summary>
	    public void BonusWin_1_new_jackpot()
	    {
                Log.Info("Sending event BonusWin_1_new jackpot");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });

	    }

	    public void BonusWin_1_new_jackpot_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new jackpot");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster to the group 1 machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_1_new_xp_booster()
	    {
                Log.Info("Sending event BonusWin_1_new xp_booster");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });

	    }

	    public void BonusWin_1_new_xp_booster_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new xp_booster");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster_multiplier to the group 1 machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_1_new_xp_booster_multiplier()
	    {
                Log.Info("Sending event BonusWin_1_new xp_booster_multiplier");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });

	    }

	    public void BonusWin_1_new_xp_booster_multiplier_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new xp_booster_multiplier");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		    }
	    }

	    /// <summary>
	    /// Sends bonus_wheel asynchronously to the group 1 machine.
	    /// </summary>
	    public void BonusWin_1_new_bonus_wheel()
	    {
                Log.Info("Sending event BonusWin_1_new bonus_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });

	    }

	    public void BonusWin_1_new_bonus_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new bonus_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends epic_wheel to the group 1 machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_1_new_epic_wheel()
	    {
                Log.Info("Sending event BonusWin_1_new epic_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });

	    }

	    public void BonusWin_1_new_epic_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new epic_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends contest_booster to the group 1 machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_1_new_contest_booster()
	    {
                Log.Info("Sending event BonusWin_1_new contest_booster");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });

	    }

	    public void BonusWin_1_new_contest_booster_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new contest_booster");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		    }
	    }

	    /// <summary>
	    /// Sends xp_booster_timer asynchronously to the group 1 machine.
	    /// </summary>
	    public void BonusWin_1_new_xp_booster_timer()
	    {
                Log.Info("Sending event BonusWin_1_new xp_booster_timer");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });

	    }

	    public void BonusWin_1_new_xp_booster_timer_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new xp_booster_timer");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		    }
	    }

	    /// <summary>
	    /// Sends contest_booster_multiplier to the group 1 machine through MarshalAsync.
	    /// </summary>
	    public void BonusWin_1_new_contest_booster_multiplier()
	    {
                Log.Info("Sending event BonusWin_1_new contest_booster_multiplier");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });

	    }

	    public void BonusWin_1_new_contest_booster_multiplier_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new contest_booster_multiplier");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		    }
	    }

	    /// <summary>
	    /// Sends mega_wheel to the group 1 machine through the asynchronous marshaller.
	    /// </summary>
	    public void BonusWin_1_new_mega_wheel()
	    {
                Log.Info("Sending event BonusWin_1_new mega_wheel");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });

	    }

	    public void BonusWin_1_new_mega_wheel_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new mega_wheel");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		    }
	    }

	    /// <summary>
	    /// Sends coins to the group 1 main machine. Unlike the groups 2 and 3 sections, no group 1
	    /// duration-machine methods appear in this part of the class.
	    /// </summary>
	    public void BonusWin_1_new_coins()
	    {
                Log.Info("Sending event BonusWin_1_new coins");

		        ContextMarshaller.MarshalAsync(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")); });

	    }

	    /// <summary>
	    /// Last synchronous variant. As with the others, marshal false sends directly and skips the
	    /// log entry.
	    /// </summary>
	    public void BonusWin_1_new_coins_Sync(bool marshal = true)
	    {
		    if (marshal)
		    {
                    Log.Info("Sending event BonusWin_1_new coins");
			        ContextMarshaller.Marshal(Game, () => { this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
		    }
		    else
		    {
			    this._bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		    }
	    }
    }
}
