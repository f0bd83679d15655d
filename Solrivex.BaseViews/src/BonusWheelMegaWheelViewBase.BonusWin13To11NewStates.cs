/*
 * Turns named triggers into string events for the state machines of six child nodes:
 * _bonusWin_13_new, _bonusWin_12_new, _bonusWin_11_new and their XPDuration counterparts. Each
 * method wraps a fixed event name in a new ParamEvent<string> and passes it to
 * StateMachine.SendEvent. Most triggers come in two forms. A plain method always logs and hands
 * the send to ContextMarshaller.MarshalAsync with Game. A _Sync method uses its marshal flag to
 * choose between ContextMarshaller.Marshal and a direct send on the calling thread. The reward
 * nodes take names such as jackpot, coins or mega_wheel, while the XPDuration nodes take only
 * hours or minutes.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
public partial class BonusWheelMegaWheelViewBase : Pulse.Scene.Node
{
    /// <summary>
    /// Sends xp_booster_timer to the state machine of _bonusWin_13_new. With the default marshal =
    /// true, the send goes through ContextMarshaller.Marshal with Game. Passing false skips both
    /// the marshaller and the log, so SendEvent runs on whichever thread calls this method, and any
    /// exception it throws reaches that caller directly.
    /// </summary>
    public void BonusWin_13_new_xp_booster_timer_Sync(bool marshal = true)
    {
        // The flag only picks the dispatch route; both branches send the same event name, so the
        // receiving state machine gets the same event either way.
        if (marshal)
        {
            // Logging sits only inside the marshalled branch, so a direct send with marshal =
            // false leaves no log entry.
            Log.Info("Sending event BonusWin_13_new xp_booster_timer");
            // The lambda captures this rather than the node, so _bonusWin_13_new is read when the
            // delegate runs, not when this method is called. If the field is reassigned in
            // between, the newer node gets the event. If it is null, the NullReferenceException is
            // raised inside the delegate, so how it surfaces depends on ContextMarshaller.
            ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster_timer")));
        }
        else
        {
            // SendEvent is called in-line here, before this method returns, with no Game context
            // involved.
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
    }

    /// <summary>
    /// Counterpart of the _Sync method below. It always logs, then gives the send to
    /// ContextMarshaller.MarshalAsync with Game. It returns nothing and keeps no result, so callers
    /// get no signal of when or whether contest_booster_multiplier was handled.
    /// </summary>
    public void BonusWin_13_new_contest_booster_multiplier()
    {
        // The log line is written on the calling thread before dispatch, so it can appear ahead of
        // the state change it announces.
        Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
        // The ParamEvent is built inside the lambda, so each run of the delegate sends its own new
        // event object.
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
            ("contest_booster_multiplier")));
    }

    /// <summary>
    /// Same flag contract as the xp_booster_timer _Sync method above, applied to
    /// contest_booster_multiplier. Callers that omit the argument get the marshalled route because
    /// of the default value.
    /// </summary>
    public void BonusWin_13_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_13_new contest_booster_multiplier");
            // Marshal is used here where the plain method uses MarshalAsync; that is the only
            // difference between the two marshalled paths.
            ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
                ("contest_booster_multiplier")));
        }
        else
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
    }

    /// <summary>
    /// Dispatches mega_wheel to _bonusWin_13_new through MarshalAsync. The event name is a literal
    /// repeated in every branch of this method and its _Sync twin, so a rename has to change each
    /// copy, or the copies will send different events.
    /// </summary>
    public void BonusWin_13_new_mega_wheel()
    {
        Log.Info("Sending event BonusWin_13_new mega_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
            ("mega_wheel")));
    }

    /// <summary>
    /// Synchronous form of mega_wheel. Example: BonusWin_13_new_mega_wheel_Sync(false) takes the
    /// else branch and calls SendEvent with "mega_wheel" at once, writing no log line.
    /// </summary>
    public void BonusWin_13_new_mega_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_13_new mega_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
                ("mega_wheel")));
        }
        else
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }

    /// <summary>
    /// Dispatches coins to _bonusWin_13_new. Nothing here tracks earlier calls, so calling it twice
    /// dispatches two separate coins events.
    /// </summary>
    public void BonusWin_13_new_coins()
    {
        Log.Info("Sending event BonusWin_13_new coins");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
            ("coins")));
    }

    /// <summary>
    /// The coins _Sync variant follows the same flag rules: true logs and uses Marshal with Game,
    /// false sends in-line.
    /// </summary>
    public void BonusWin_13_new_coins_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_13_new coins");
            ContextMarshaller.Marshal(Game, () => _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>
                ("coins")));
        }
        else
        {
            _bonusWin_13_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }

    /// <summary>
    /// Targets _bonusWin_13_newXPDuration, a different field from _bonusWin_13_new, so this call
    /// sends nothing to the reward node's state machine.
    /// </summary>
    public void BonusWin_13_newXPDuration_hours()
    {
        Log.Info("Sending event BonusWin_13_newXPDuration hours");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<
            string>("hours")));
    }

    /// <summary>
    /// hours and minutes are separate events. Choosing between them means calling the matching
    /// method; nothing here sends both, or undoes one when the other is sent.
    /// </summary>
    public void BonusWin_13_newXPDuration_hours_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_13_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new
                ParamEvent<string>("hours")));
        }
        else
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
    }

    /// <summary>
    /// Dispatches minutes to _bonusWin_13_newXPDuration through MarshalAsync, logging first on the
    /// calling thread.
    /// </summary>
    public void BonusWin_13_newXPDuration_minutes()
    {
        Log.Info("Sending event BonusWin_13_newXPDuration minutes");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<
            string>("minutes")));
    }

    /// <summary>
    /// With marshal = false, the minutes event reaches _bonusWin_13_newXPDuration directly and
    /// unlogged.
    /// </summary>
    public void BonusWin_13_newXPDuration_minutes_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_13_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () => _bonusWin_13_newXPDuration.StateMachine.SendEvent(new
                ParamEvent<string>("minutes")));
        }
        else
        {
            _bonusWin_13_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
    }

    /// <summary>
    /// The _bonusWin_12_new group starts here. It covers ten reward names, jackpot through coins,
    /// each as a plain method and a _Sync method built like the 13 group.
    /// </summary>
    public void BonusWin_12_new_jackpot()
    {
        Log.Info("Sending event BonusWin_12_new jackpot");
        // The log text is a separate literal, not built from the field or the event name. A copied
        // method must have its field, event name and log text all changed together, or the log
        // will name a node or event that was not sent.
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("jackpot")));
    }

    /// <summary>
    /// jackpot _Sync variant. Only the marshal = true path uses Game, so a direct send does not
    /// need Game at all.
    /// </summary>
    public void BonusWin_12_new_jackpot_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new jackpot");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("jackpot")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
    }

    /// <summary>
    /// xp_booster, xp_booster_multiplier and xp_booster_timer are three distinct strings. Sending
    /// one from here does not send the others.
    /// </summary>
    public void BonusWin_12_new_xp_booster()
    {
        Log.Info("Sending event BonusWin_12_new xp_booster");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("xp_booster")));
    }

    /// <summary>
    /// Direct or marshalled send of xp_booster to _bonusWin_12_new, chosen by the flag.
    /// </summary>
    public void BonusWin_12_new_xp_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new xp_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
    }

    /// <summary>
    /// Dispatches xp_booster_multiplier to _bonusWin_12_new via MarshalAsync.
    /// </summary>
    public void BonusWin_12_new_xp_booster_multiplier()
    {
        Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("xp_booster_multiplier")));
    }

    /// <summary>
    /// Example: with marshal = true this logs "Sending event BonusWin_12_new xp_booster_multiplier"
    /// and passes the lambda to Marshal. With false it calls SendEvent with the same name
    /// immediately.
    /// </summary>
    public void BonusWin_12_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new xp_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster_multiplier")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
    }

    /// <summary>
    /// Dispatches bonus_wheel, one of three wheel names (bonus_wheel, epic_wheel, mega_wheel), each
    /// a separate event on the same state machine.
    /// </summary>
    public void BonusWin_12_new_bonus_wheel()
    {
        Log.Info("Sending event BonusWin_12_new bonus_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("bonus_wheel")));
    }

    /// <summary>
    /// bonus_wheel _Sync variant for _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_new_bonus_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new bonus_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("bonus_wheel")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
    }

    /// <summary>
    /// Dispatches epic_wheel to _bonusWin_12_new through MarshalAsync.
    /// </summary>
    public void BonusWin_12_new_epic_wheel()
    {
        Log.Info("Sending event BonusWin_12_new epic_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("epic_wheel")));
    }

    /// <summary>
    /// epic_wheel _Sync variant. When marshal is false, any exception from SendEvent propagates
    /// straight out of this call.
    /// </summary>
    public void BonusWin_12_new_epic_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new epic_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("epic_wheel")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
    }

    /// <summary>
    /// Dispatches contest_booster, which is distinct from contest_booster_multiplier below.
    /// </summary>
    public void BonusWin_12_new_contest_booster()
    {
        Log.Info("Sending event BonusWin_12_new contest_booster");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("contest_booster")));
    }

    /// <summary>
    /// contest_booster _Sync variant for _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_new_contest_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new contest_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("contest_booster")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
    }

    /// <summary>
    /// Dispatches xp_booster_timer to _bonusWin_12_new. The 13 group sends the same name to its own
    /// node, so each call affects only the node named in its lambda.
    /// </summary>
    public void BonusWin_12_new_xp_booster_timer()
    {
        Log.Info("Sending event BonusWin_12_new xp_booster_timer");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("xp_booster_timer")));
    }

    /// <summary>
    /// xp_booster_timer _Sync variant for _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_new_xp_booster_timer_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster_timer")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
    }

    /// <summary>
    /// Dispatches contest_booster_multiplier to _bonusWin_12_new via MarshalAsync.
    /// </summary>
    public void BonusWin_12_new_contest_booster_multiplier()
    {
        Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("contest_booster_multiplier")));
    }

    /// <summary>
    /// contest_booster_multiplier _Sync variant for _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("contest_booster_multiplier")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
    }

    /// <summary>
    /// Dispatches mega_wheel to _bonusWin_12_new via MarshalAsync.
    /// </summary>
    public void BonusWin_12_new_mega_wheel()
    {
        Log.Info("Sending event BonusWin_12_new mega_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("mega_wheel")));
    }

    /// <summary>
    /// mega_wheel _Sync variant for _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_new_mega_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new mega_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("mega_wheel")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }

    /// <summary>
    /// Dispatches coins to _bonusWin_12_new via MarshalAsync.
    /// </summary>
    public void BonusWin_12_new_coins()
    {
        Log.Info("Sending event BonusWin_12_new coins");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
            ("coins")));
    }

    /// <summary>
    /// coins _Sync variant for _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_new_coins_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_new coins");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>
                ("coins")));
        }
        else
        {
            _bonusWin_12_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }

    /// <summary>
    /// Dispatches hours to _bonusWin_12_newXPDuration, the duration node paired with
    /// _bonusWin_12_new.
    /// </summary>
    public void BonusWin_12_newXPDuration_hours()
    {
        Log.Info("Sending event BonusWin_12_newXPDuration hours");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<
            string>("hours")));
    }

    /// <summary>
    /// hours _Sync variant for _bonusWin_12_newXPDuration.
    /// </summary>
    public void BonusWin_12_newXPDuration_hours_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new
                ParamEvent<string>("hours")));
        }
        else
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
    }

    /// <summary>
    /// Dispatches minutes to _bonusWin_12_newXPDuration.
    /// </summary>
    public void BonusWin_12_newXPDuration_minutes()
    {
        Log.Info("Sending event BonusWin_12_newXPDuration minutes");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<
            string>("minutes")));
    }

    /// <summary>
    /// minutes _Sync variant. The direct branch reads _bonusWin_12_newXPDuration at call time,
    /// since no delegate is involved.
    /// </summary>
    public void BonusWin_12_newXPDuration_minutes_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_12_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () => _bonusWin_12_newXPDuration.StateMachine.SendEvent(new
                ParamEvent<string>("minutes")));
        }
        else
        {
            _bonusWin_12_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
    }

    /// <summary>
    /// The _bonusWin_11_new group starts here and repeats the 12 group's ten names and two duration
    /// events, aimed at the 11 fields.
    /// </summary>
    public void BonusWin_11_new_jackpot()
    {
        Log.Info("Sending event BonusWin_11_new jackpot");
        // Game is passed on each call rather than stored, so the current value of Game at call
        // time is what MarshalAsync receives.
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("jackpot")));
    }

    /// <summary>
    /// jackpot _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_jackpot_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new jackpot");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("jackpot")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
    }

    /// <summary>
    /// Dispatches xp_booster to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_xp_booster()
    {
        Log.Info("Sending event BonusWin_11_new xp_booster");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("xp_booster")));
    }

    /// <summary>
    /// xp_booster _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_xp_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new xp_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
    }

    /// <summary>
    /// Dispatches xp_booster_multiplier to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_xp_booster_multiplier()
    {
        Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("xp_booster_multiplier")));
    }

    /// <summary>
    /// xp_booster_multiplier _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new xp_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster_multiplier")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
    }

    /// <summary>
    /// Dispatches bonus_wheel to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_bonus_wheel()
    {
        Log.Info("Sending event BonusWin_11_new bonus_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("bonus_wheel")));
    }

    /// <summary>
    /// bonus_wheel _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_bonus_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new bonus_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("bonus_wheel")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
    }

    /// <summary>
    /// Dispatches epic_wheel to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_epic_wheel()
    {
        Log.Info("Sending event BonusWin_11_new epic_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("epic_wheel")));
    }

    /// <summary>
    /// epic_wheel _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_epic_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new epic_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("epic_wheel")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
    }

    /// <summary>
    /// Dispatches contest_booster to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_contest_booster()
    {
        Log.Info("Sending event BonusWin_11_new contest_booster");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("contest_booster")));
    }

    /// <summary>
    /// contest_booster _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_contest_booster_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new contest_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("contest_booster")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
    }

    /// <summary>
    /// Dispatches xp_booster_timer to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_xp_booster_timer()
    {
        Log.Info("Sending event BonusWin_11_new xp_booster_timer");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("xp_booster_timer")));
    }

    /// <summary>
    /// xp_booster_timer _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_xp_booster_timer_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("xp_booster_timer")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
    }

    /// <summary>
    /// Dispatches contest_booster_multiplier to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_contest_booster_multiplier()
    {
        Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("contest_booster_multiplier")));
    }

    /// <summary>
    /// contest_booster_multiplier _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("contest_booster_multiplier")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
    }

    /// <summary>
    /// Dispatches mega_wheel to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_mega_wheel()
    {
        Log.Info("Sending event BonusWin_11_new mega_wheel");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("mega_wheel")));
    }

    /// <summary>
    /// mega_wheel _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_mega_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new mega_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("mega_wheel")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }

    /// <summary>
    /// Dispatches coins to _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_coins()
    {
        Log.Info("Sending event BonusWin_11_new coins");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
            ("coins")));
    }

    /// <summary>
    /// coins _Sync variant for _bonusWin_11_new.
    /// </summary>
    public void BonusWin_11_new_coins_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_new coins");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>
                ("coins")));
        }
        else
        {
            _bonusWin_11_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }

    /// <summary>
    /// Dispatches hours to _bonusWin_11_newXPDuration. Like the other duration methods, it sends
    /// nothing to the paired reward node.
    /// </summary>
    public void BonusWin_11_newXPDuration_hours()
    {
        Log.Info("Sending event BonusWin_11_newXPDuration hours");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<
            string>("hours")));
    }

    /// <summary>
    /// hours _Sync variant for _bonusWin_11_newXPDuration.
    /// </summary>
    public void BonusWin_11_newXPDuration_hours_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new
                ParamEvent<string>("hours")));
        }
        else
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
    }

    /// <summary>
    /// Dispatches minutes to _bonusWin_11_newXPDuration via MarshalAsync.
    /// </summary>
    public void BonusWin_11_newXPDuration_minutes()
    {
        Log.Info("Sending event BonusWin_11_newXPDuration minutes");
        ContextMarshaller.MarshalAsync(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<
            string>("minutes")));
    }

    /// <summary>
    /// minutes _Sync variant for _bonusWin_11_newXPDuration. As in every _Sync method here, the
    /// default routes through Marshal and false sends in-line without logging.
    /// </summary>
    public void BonusWin_11_newXPDuration_minutes_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BonusWin_11_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () => _bonusWin_11_newXPDuration.StateMachine.SendEvent(new
                ParamEvent<string>("minutes")));
        }
        else
        {
            _bonusWin_11_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
    }
}
}
