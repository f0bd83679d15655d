/*
 * Forwards fixed, named events into the state machines of bonus-win child elements held by the
 * bonus wheel view. Each method pairs one target field (_bonusWin_1_new, _bonusWin_2_new,
 * _bonusWin_3_new, or the duration elements _bonusWin_2_newXPDuration and
 * _bonusWin_3_newXPDuration) with one literal event name, wraps that name in a ParamEvent<string>
 * and passes it to StateMachine.SendEvent. The plain methods log and hand the send to
 * ContextMarshaller.MarshalAsync together with Game. The _Sync methods use
 * ContextMarshaller.Marshal by default, or call SendEvent directly without logging when marshal is
 * false. Game is read when the method is called, while the target field is read only when the
 * delegate runs.
 */
namespace Solrivex.BaseViews
{
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Graphics;
using Solrivex.Common;

public partial class BonusWheelBonusWheelViewBase : Node
{
    /// <summary>
    /// Sends epic_wheel to _bonusWin_3_new. The marshal flag defaults to true, so a call with no
    /// argument takes the logged, marshalled path, and only an explicit false bypasses
    /// ContextMarshaller.
    /// </summary>
    public void BonusWin_3_new_epic_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            // The log entry is written before the send is handed off, so its presence in the log
            // does not prove the event reached the state machine.
            Log.Info("Sending event BonusWin_3_new epic_wheel");
            // The lambda captures this, not the element, and builds the ParamEvent only when
            // invoked. That means _bonusWin_3_new is read at invocation time: if the field is
            // reassigned before the delegate runs, the newer element receives the event.
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        else
        {
            // With marshal false the event reaches SendEvent on the caller's thread before this
            // method returns. No log entry is written and Game is never touched, so ordering
            // relative to any marshalled sends is left to the caller.
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
    }
    
    /// <summary>
    /// Fire-and-forget form: any value MarshalAsync returns is discarded, so the caller gets no
    /// handle on when or whether _bonusWin_3_new processed contest_booster.
    /// </summary>
    public void BonusWin_3_new_contest_booster()
    {
        
        {
            Log.Info("Sending event BonusWin_3_new contest_booster");
            // The event name is a plain string literal, and it alone tells these sends apart. A
            // misspelling compiles fine and simply delivers a different event name to the state
            // machine.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
    }
    
    /// <summary>
    /// Same shape as the epic_wheel sync method, carrying contest_booster. Unlike the plain
    /// contest_booster method above, its marshalled branch goes through Marshal rather than
    /// MarshalAsync.
    /// </summary>
    public void BonusWin_3_new_contest_booster_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_new contest_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        else
        {
            // Direct delivery path; the log line used by the marshalled branch is intentionally
            // shared only between the other two paths.
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster_timer for _bonusWin_3_new through MarshalAsync after logging. The text
    /// logged is the field name and event name separated by a space, which is the form to search
    /// for in logs.
    /// </summary>
    public void BonusWin_3_new_xp_booster_timer()
    {
        
        {
            Log.Info("Sending event BonusWin_3_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
    }
    
    /// <summary>
    /// Sync counterpart for xp_booster_timer; passing false is the only way to reach SendEvent
    /// without going through ContextMarshaller.
    /// </summary>
    public void BonusWin_3_new_xp_booster_timer_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_new xp_booster_timer");
            // Marshal receives the same Game instance and a lambda of the same shape as the async
            // form; only the ContextMarshaller entry point differs.
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        else
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
    }
    
    /// <summary>
    /// Queues contest_booster_multiplier for _bonusWin_3_new. Because the name differs from
    /// contest_booster only by suffix, each is a separate event string and sending one does not
    /// send the other.
    /// </summary>
    public void BonusWin_3_new_contest_booster_multiplier()
    {
        
        {
            Log.Info("Sending event BonusWin_3_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
    }
    
    /// <summary>
    /// Sync variant for contest_booster_multiplier, with the same marshal-flag choice as the other
    /// _Sync methods in this class.
    /// </summary>
    public void BonusWin_3_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        else
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
    }
    
    /// <summary>
    /// Queues mega_wheel for _bonusWin_3_new via MarshalAsync. Each call builds a fresh ParamEvent
    /// inside the lambda, so no event object is shared between calls.
    /// </summary>
    public void BonusWin_3_new_mega_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_3_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for mega_wheel on _bonusWin_3_new.
    /// </summary>
    public void BonusWin_3_new_mega_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_new mega_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        else
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }
    
    /// <summary>
    /// Queues coins for _bonusWin_3_new. The same literal is also sent to _bonusWin_1_new and
    /// _bonusWin_2_new by their own coins methods, and each element's state machine receives it
    /// independently.
    /// </summary>
    public void BonusWin_3_new_coins()
    {
        
        {
            Log.Info("Sending event BonusWin_3_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
    }
    
    /// <summary>
    /// Sync variant for coins on _bonusWin_3_new. With the default true it logs "Sending event
    /// BonusWin_3_new coins" and passes the send to Marshal. With false it only calls SendEvent.
    /// </summary>
    public void BonusWin_3_new_coins_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_new coins");
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        else
        {
            _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }
    
    
    
    /// <summary>
    /// Targets the duration element _bonusWin_3_newXPDuration rather than _bonusWin_3_new, so hours
    /// changes that element's state machine and leaves the bonus-win element's machine untouched.
    /// </summary>
    public void BonusWin_3_newXPDuration_hours()
    {
        
        {
            Log.Info("Sending event BonusWin_3_newXPDuration hours");
            // Only hours and minutes are sent to the duration elements in this class; the
            // bonus-win event names are never routed here.
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
    }
    
    /// <summary>
    /// Sync variant for hours on _bonusWin_3_newXPDuration, with the same flag-controlled choice of
    /// Marshal or direct SendEvent.
    /// </summary>
    public void BonusWin_3_newXPDuration_hours_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        else
        {
            // The direct send runs before this method returns, so a caller that immediately sends
            // another event with marshal false gets them delivered in call order.
            _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
    }
    
    /// <summary>
    /// Queues minutes for _bonusWin_3_newXPDuration through MarshalAsync after logging.
    /// </summary>
    public void BonusWin_3_newXPDuration_minutes()
    {
        
        {
            Log.Info("Sending event BonusWin_3_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
    }
    
    /// <summary>
    /// Sync variant for minutes on the level-3 duration element.
    /// </summary>
    public void BonusWin_3_newXPDuration_minutes_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_3_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        else
        {
            // Unlogged direct send; failures thrown by SendEvent here propagate straight to the
            // caller instead of through ContextMarshaller.
            _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
    }
    
    
    
    /// <summary>
    /// Start of the methods for _bonusWin_2_new, which carry the full set of bonus-win event names:
    /// jackpot, xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster,
    /// xp_booster_timer, contest_booster_multiplier, mega_wheel and coins. This one queues jackpot.
    /// </summary>
    public void BonusWin_2_new_jackpot()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
    }
    
    /// <summary>
    /// Sync variant for jackpot on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_jackpot_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new jackpot");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster for _bonusWin_2_new; distinct from the xp_booster_multiplier and
    /// xp_booster_timer strings sent by neighbouring methods.
    /// </summary>
    public void BonusWin_2_new_xp_booster()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
    }
    
    /// <summary>
    /// Sync variant for xp_booster on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_xp_booster_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new xp_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster_multiplier for _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_xp_booster_multiplier()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
    }
    
    /// <summary>
    /// Sync variant for xp_booster_multiplier on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new xp_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
    }
    
    /// <summary>
    /// Queues bonus_wheel for _bonusWin_2_new via MarshalAsync.
    /// </summary>
    public void BonusWin_2_new_bonus_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for bonus_wheel on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_bonus_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new bonus_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
    }
    
    /// <summary>
    /// Queues epic_wheel for _bonusWin_2_new, mirroring the level-3 epic_wheel sync method but
    /// through the async entry point.
    /// </summary>
    public void BonusWin_2_new_epic_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for epic_wheel on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_epic_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new epic_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
    }
    
    /// <summary>
    /// Queues contest_booster for _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_contest_booster()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
    }
    
    /// <summary>
    /// Sync variant for contest_booster on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_contest_booster_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new contest_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster_timer for _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_xp_booster_timer()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
    }
    
    /// <summary>
    /// Sync variant for xp_booster_timer on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_xp_booster_timer_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
    }
    
    /// <summary>
    /// Queues contest_booster_multiplier for _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_contest_booster_multiplier()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
    }
    
    /// <summary>
    /// Sync variant for contest_booster_multiplier on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
    }
    
    /// <summary>
    /// Queues mega_wheel for _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_mega_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for mega_wheel on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_mega_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new mega_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }
    
    /// <summary>
    /// Queues coins for _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_coins()
    {
        
        {
            Log.Info("Sending event BonusWin_2_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
    }
    
    /// <summary>
    /// Sync variant for coins on _bonusWin_2_new.
    /// </summary>
    public void BonusWin_2_new_coins_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_new coins");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        else
        {
            _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }
    
    
    
    /// <summary>
    /// Queues hours for the level-2 duration element _bonusWin_2_newXPDuration.
    /// </summary>
    public void BonusWin_2_newXPDuration_hours()
    {
        
        {
            Log.Info("Sending event BonusWin_2_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
    }
    
    /// <summary>
    /// Sync variant for hours on _bonusWin_2_newXPDuration.
    /// </summary>
    public void BonusWin_2_newXPDuration_hours_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }
        else
        {
            _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
    }
    
    /// <summary>
    /// Queues minutes for _bonusWin_2_newXPDuration.
    /// </summary>
    public void BonusWin_2_newXPDuration_minutes()
    {
        
        {
            Log.Info("Sending event BonusWin_2_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
    }
    
    /// <summary>
    /// Worked case: BonusWin_2_newXPDuration_minutes_Sync(false) sends
    /// ParamEvent&lt;string&gt;("minutes") to _bonusWin_2_newXPDuration.StateMachine at once and
    /// logs nothing. Called with no argument, it logs "Sending event BonusWin_2_newXPDuration
    /// minutes" and hands the same send to Marshal.
    /// </summary>
    public void BonusWin_2_newXPDuration_minutes_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_2_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }
        else
        {
            _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
    }
    
    
    
    /// <summary>
    /// Start of the methods for _bonusWin_1_new, with the same ten event names as the level-2
    /// group. This one queues jackpot.
    /// </summary>
    public void BonusWin_1_new_jackpot()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
    }
    
    /// <summary>
    /// Sync variant for jackpot on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_jackpot_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new jackpot");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_xp_booster()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
    }
    
    /// <summary>
    /// Sync variant for xp_booster on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_xp_booster_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new xp_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster_multiplier for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_xp_booster_multiplier()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
    }
    
    /// <summary>
    /// Sync variant for xp_booster_multiplier on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new xp_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
    }
    
    /// <summary>
    /// Queues bonus_wheel for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_bonus_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for bonus_wheel on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_bonus_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new bonus_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
    }
    
    /// <summary>
    /// Queues epic_wheel for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_epic_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for epic_wheel on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_epic_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new epic_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
    }
    
    /// <summary>
    /// Queues contest_booster for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_contest_booster()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
    }
    
    /// <summary>
    /// Sync variant for contest_booster on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_contest_booster_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new contest_booster");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
    }
    
    /// <summary>
    /// Queues xp_booster_timer for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_xp_booster_timer()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
    }
    
    /// <summary>
    /// Sync variant for xp_booster_timer on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_xp_booster_timer_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
    }
    
    /// <summary>
    /// Queues contest_booster_multiplier for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_contest_booster_multiplier()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
    }
    
    /// <summary>
    /// Sync variant for contest_booster_multiplier on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
    }
    
    /// <summary>
    /// Queues mega_wheel for _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_mega_wheel()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
    }
    
    /// <summary>
    /// Sync variant for mega_wheel on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_mega_wheel_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new mega_wheel");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }
        else
        {
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
    }
    
    /// <summary>
    /// Queues coins for _bonusWin_1_new. Like every plain method here, it takes no parameters and
    /// always logs before handing off.
    /// </summary>
    public void BonusWin_1_new_coins()
    {
        
        {
            Log.Info("Sending event BonusWin_1_new coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
    }
    
    /// <summary>
    /// Sync variant for coins on _bonusWin_1_new.
    /// </summary>
    public void BonusWin_1_new_coins_Sync(bool marshal = true)
    {
        
        if (marshal)
        {
            Log.Info("Sending event BonusWin_1_new coins");
            ContextMarshaller.Marshal(Game, () => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        else
        {
            // Because this path skips ContextMarshaller, it is the one branch whose effect is
            // complete by the time the method returns.
            _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
    }
    
    
}
}
