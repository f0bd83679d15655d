/*
 * Drives the HUD's child nodes by sending named string events to their state machines, with
 * methods named after the node and the event. Every method wraps the event name in a new
 * ParamEvent<string> and passes it to that node's StateMachine.SendEvent; the forms differ only in
 * how the send reaches the state machine. Plain methods always log and go through
 * ContextMarshaller.MarshalAsync, while _Sync methods let the caller choose between
 * ContextMarshaller.Marshal and a direct call. Nothing here holds state of its own: the node
 * fields and Game come from the rest of the partial class.
 */
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Hud
{
public partial class PanelsHudHudViewBase : Pulse.Scene.Node
{

    /// <summary>
    /// With the default marshal of true, FastSpinChallengeTip_show_tip_anim_Sync() logs and hands
    /// the send to Marshal; FastSpinChallengeTip_show_tip_anim_Sync(false) skips both and sends
    /// show_tip_anim at once.
    /// </summary>
    public void FastSpinChallengeTip_show_tip_anim_Sync(bool marshal = true)
    {
        // Callers that omit the argument land in this branch, so only an explicit false takes the
        // direct path.
        if (marshal)
        {
            // The log line is written on the caller's side before the send is handed off, so it
            // records that the event was requested, not that the state machine has handled it.
            Log.Info("Sending event FastSpinChallengeTip show_tip_anim");
            // Game is the context given to the marshaller, and the lambda captures this, so
            // _fastSpinChallengeTip is read when the lambda runs rather than when the method is
            // entered.
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                // The event name is a plain string the compiler cannot check, so it has to be kept
                // in step by hand with the event names the node's state machine is built with.
                _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
            });
        }
        else
        {
            // Direct path: no log line and no marshaller, so SendEvent runs on whichever thread
            // called the method, and a null _fastSpinChallengeTip throws here at the call site.
            _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
        }
    }

    /// <summary>
    /// Has no marshal flag, so every call logs and goes through MarshalAsync.
    /// </summary>
    public void FastSpinChallengeTip_hide_tip_anim()
    {
        {
            Log.Info("Sending event FastSpinChallengeTip hide_tip_anim");
            // The method returns nothing, so the caller has no handle to wait on or observe the
            // queued send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
            });
        }
    }

    /// <summary>
    /// Sends hide_tip_anim, a different string from the hide_tip sent by the next pair; both reach
    /// the same state machine as separate events.
    /// </summary>
    public void FastSpinChallengeTip_hide_tip_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event FastSpinChallengeTip hide_tip_anim");
            // Same Game context and lambda shape as the async form; only the marshaller entry
            // point differs.
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
            });
        }
        else
        {
            // With marshal false this is the whole method: one SendEvent call and nothing logged.
            _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
        }
    }

    /// <summary>
    /// Each call builds a new lambda and, when that runs, a new ParamEvent, so calling this twice
    /// sends hide_tip twice; nothing here filters repeats.
    /// </summary>
    public void FastSpinChallengeTip_hide_tip()
    {
        {
            // The node and event parts of the log text are typed separately from the event string,
            // so renaming an event means editing both to keep the log accurate.
            Log.Info("Sending event FastSpinChallengeTip hide_tip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
            });
        }
    }

    /// <summary>
    /// FastSpinChallengeTip_hide_tip_Sync() logs "Sending event FastSpinChallengeTip hide_tip" and
    /// marshals; FastSpinChallengeTip_hide_tip_Sync(false) sends hide_tip with no log.
    /// </summary>
    public void FastSpinChallengeTip_hide_tip_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event FastSpinChallengeTip hide_tip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
            });
        }
        else
        {
            // Unmarshalled send of hide_tip, running on the caller's thread.
            _fastSpinChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
        }
    }



    /// <summary>
    /// Uses the same three event strings as the FastSpinChallengeTip group but targets
    /// _maxBetChallengeTip, so the two tips' state machines are driven independently.
    /// </summary>
    public void MaxBetChallengeTip_show_tip_anim()
    {
        {
            Log.Info("Sending event MaxBetChallengeTip show_tip_anim");
            // The lambda is queued through MarshalAsync, so _maxBetChallengeTip is read only when
            // it runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
            });
        }
    }

    /// <summary>
    /// Marshalled or direct send of show_tip_anim to _maxBetChallengeTip, chosen by the marshal
    /// flag.
    /// </summary>
    public void MaxBetChallengeTip_show_tip_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetChallengeTip show_tip_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
            });
        }
        else
        {
            // Direct send; the log call sits only in the marshalled branch, so this path leaves no
            // trace in the log.
            _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
        }
    }

    /// <summary>
    /// Queued send of hide_tip_anim to the max-bet tip; the plain hide_tip below is a separate
    /// event on the same machine.
    /// </summary>
    public void MaxBetChallengeTip_hide_tip_anim()
    {
        {
            Log.Info("Sending event MaxBetChallengeTip hide_tip_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
            });
        }
    }

    /// <summary>
    /// With marshal true, logs then routes through Marshal; with false, calls SendEvent directly.
    /// </summary>
    public void MaxBetChallengeTip_hide_tip_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetChallengeTip hide_tip_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
            });
        }
        else
        {
            _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
        }
    }

    /// <summary>
    /// Always logs and always queues through MarshalAsync, sending hide_tip to _maxBetChallengeTip.
    /// </summary>
    public void MaxBetChallengeTip_hide_tip()
    {
        {
            Log.Info("Sending event MaxBetChallengeTip hide_tip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
            });
        }
    }

    /// <summary>
    /// MaxBetChallengeTip_hide_tip_Sync(false) sends hide_tip on the calling thread with no log;
    /// the default call logs first and marshals.
    /// </summary>
    public void MaxBetChallengeTip_hide_tip_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetChallengeTip hide_tip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
            });
        }
        else
        {
            _maxBetChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
        }
    }



    /// <summary>
    /// Third tip group with the same three event strings, sent to _betChallengeTip; each method
    /// reaches only that node.
    /// </summary>
    public void BetChallengeTip_show_tip_anim()
    {
        {
            Log.Info("Sending event BetChallengeTip show_tip_anim");
            // Game is again the marshaller context, shared by every method in this file.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
            });
        }
    }

    /// <summary>
    /// The flag picks Marshal plus log, or an immediate direct send.
    /// </summary>
    public void BetChallengeTip_show_tip_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BetChallengeTip show_tip_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
            });
        }
        else
        {
            _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip_anim"));
        }
    }

    /// <summary>
    /// Queued hide_tip_anim for _betChallengeTip.
    /// </summary>
    public void BetChallengeTip_hide_tip_anim()
    {
        {
            Log.Info("Sending event BetChallengeTip hide_tip_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
            });
        }
    }

    /// <summary>
    /// Log and Marshal by default; direct SendEvent when marshal is false.
    /// </summary>
    public void BetChallengeTip_hide_tip_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BetChallengeTip hide_tip_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
            });
        }
        else
        {
            // The direct send reads _betChallengeTip immediately, unlike the marshalled branch,
            // where it is read inside the lambda.
            _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip_anim"));
        }
    }

    /// <summary>
    /// Always logs and goes through MarshalAsync.
    /// </summary>
    public void BetChallengeTip_hide_tip()
    {
        {
            Log.Info("Sending event BetChallengeTip hide_tip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
            });
        }
    }

    /// <summary>
    /// BetChallengeTip_hide_tip_Sync() logs and marshals hide_tip; passing false sends it directly
    /// with no log.
    /// </summary>
    public void BetChallengeTip_hide_tip_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event BetChallengeTip hide_tip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
            });
        }
        else
        {
            _betChallengeTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"));
        }
    }



    /// <summary>
    /// MaxBetTooltip's machine receives seven distinct strings across these methods: hide, show,
    /// the maxbetPlus pair, the xtreme pair and default; each method sends exactly one of them.
    /// </summary>
    public void MaxBetTooltip_hide()
    {
        {
            Log.Info("Sending event MaxBetTooltip hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Only the single event is sent; any pairing with the maxbetPlus or xtreme events
                // is left to the caller.
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
    }

    /// <summary>
    /// With marshal true, logs then marshals hide; with false, sends it directly.
    /// </summary>
    public void MaxBetTooltip_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        }
    }

    /// <summary>
    /// Queued send of show to the tooltip machine; show and hide are separate strings from the
    /// tooltip_-prefixed events.
    /// </summary>
    public void MaxBetTooltip_show()
    {
        {
            Log.Info("Sending event MaxBetTooltip show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            });
        }
    }

    /// <summary>
    /// Two calls in a row produce two independent sends; nothing here coordinates them.
    /// </summary>
    public void MaxBetTooltip_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
        }
    }

    /// <summary>
    /// The event string carries a tooltip_ prefix that the method name repeats after
    /// MaxBetTooltip_.
    /// </summary>
    public void MaxBetTooltip_tooltip_maxbetPlus_hide()
    {
        {
            Log.Info("Sending event MaxBetTooltip tooltip_maxbetPlus_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_hide"));
            });
        }
    }

    /// <summary>
    /// Marshalled by default, direct when marshal is false.
    /// </summary>
    public void MaxBetTooltip_tooltip_maxbetPlus_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip tooltip_maxbetPlus_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_hide"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_hide"));
        }
    }

    /// <summary>
    /// Queued send of tooltip_maxbetPlus_show.
    /// </summary>
    public void MaxBetTooltip_tooltip_maxbetPlus_show()
    {
        {
            Log.Info("Sending event MaxBetTooltip tooltip_maxbetPlus_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_show"));
            });
        }
    }

    /// <summary>
    /// MaxBetTooltip_tooltip_maxbetPlus_show_Sync(false) runs SendEvent on the caller's thread with
    /// no log line.
    /// </summary>
    public void MaxBetTooltip_tooltip_maxbetPlus_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip tooltip_maxbetPlus_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_show"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_maxbetPlus_show"));
        }
    }

    /// <summary>
    /// Queued send of tooltip_xtreme_show to _maxBetTooltip.
    /// </summary>
    public void MaxBetTooltip_tooltip_xtreme_show()
    {
        {
            Log.Info("Sending event MaxBetTooltip tooltip_xtreme_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_show"));
            });
        }
    }

    /// <summary>
    /// Log and Marshal by default; direct send otherwise.
    /// </summary>
    public void MaxBetTooltip_tooltip_xtreme_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip tooltip_xtreme_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_show"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_show"));
        }
    }

    /// <summary>
    /// Queued send of tooltip_xtreme_hide.
    /// </summary>
    public void MaxBetTooltip_tooltip_xtreme_hide()
    {
        {
            Log.Info("Sending event MaxBetTooltip tooltip_xtreme_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_hide"));
            });
        }
    }

    /// <summary>
    /// The flag chooses between logging and marshalling, or a direct, unlogged send.
    /// </summary>
    public void MaxBetTooltip_tooltip_xtreme_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip tooltip_xtreme_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_hide"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_xtreme_hide"));
        }
    }

    /// <summary>
    /// The string default is also sent by the stars and gamble methods; each method reaches only
    /// its own node, so the same name drives three different machines.
    /// </summary>
    public void MaxBetTooltip_default()
    {
        {
            Log.Info("Sending event MaxBetTooltip default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
    }

    /// <summary>
    /// Marshalled by default; marshal false sends default directly.
    /// </summary>
    public void MaxBetTooltip_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event MaxBetTooltip default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
        else
        {
            _maxBetTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
    }



    /// <summary>
    /// The lowercase method prefix matches the field and the log text as written.
    /// </summary>
    public void anotherFSstates_anotherFS_on()
    {
        {
            Log.Info("Sending event anotherFSstates anotherFS_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sends anotherFS_on, the counterpart of anotherFS_off below; the pair goes to one
                // machine as separate events.
                _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_on"));
            });
        }
    }

    /// <summary>
    /// With marshal true, logs then marshals; otherwise sends directly.
    /// </summary>
    public void anotherFSstates_anotherFS_on_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event anotherFSstates anotherFS_on");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_on"));
            });
        }
        else
        {
            _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_on"));
        }
    }

    /// <summary>
    /// Queued send of anotherFS_off.
    /// </summary>
    public void anotherFSstates_anotherFS_off()
    {
        {
            Log.Info("Sending event anotherFSstates anotherFS_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_off"));
            });
        }
    }

    /// <summary>
    /// anotherFSstates_anotherFS_off_Sync(false) sends anotherFS_off with no log, on the caller's
    /// thread.
    /// </summary>
    public void anotherFSstates_anotherFS_off_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event anotherFSstates anotherFS_off");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_off"));
            });
        }
        else
        {
            _anotherFSstates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anotherFS_off"));
        }
    }



    /// <summary>
    /// show and hide are the same strings MaxBetTooltip uses, but here they go to
    /// _levelUpSpeedStates.
    /// </summary>
    public void LevelUpSpeedStates_show()
    {
        {
            Log.Info("Sending event LevelUpSpeedStates show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            });
        }
    }

    /// <summary>
    /// Flag picks Marshal with log, or a direct send.
    /// </summary>
    public void LevelUpSpeedStates_show_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event LevelUpSpeedStates show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            });
        }
        else
        {
            _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
        }
    }

    /// <summary>
    /// Queued send of hide to _levelUpSpeedStates.
    /// </summary>
    public void LevelUpSpeedStates_hide()
    {
        {
            Log.Info("Sending event LevelUpSpeedStates hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
    }

    /// <summary>
    /// Default call logs and marshals; false sends hide directly.
    /// </summary>
    public void LevelUpSpeedStates_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event LevelUpSpeedStates hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
        else
        {
            _levelUpSpeedStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        }
    }



    /// <summary>
    /// Two events for _stars: anim and default.
    /// </summary>
    public void stars_anim()
    {
        {
            Log.Info("Sending event stars anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            });
        }
    }

    /// <summary>
    /// Marshalled by default, direct when marshal is false.
    /// </summary>
    public void stars_anim_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event stars anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
            });
        }
        else
        {
            _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
        }
    }

    /// <summary>
    /// Queued send of default to _stars, independent of the tooltip and gamble machines that also
    /// accept default.
    /// </summary>
    public void stars_default()
    {
        {
            Log.Info("Sending event stars default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
    }

    /// <summary>
    /// stars_default_Sync(false) sends default directly with no log.
    /// </summary>
    public void stars_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event stars default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
        else
        {
            _stars.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
    }



    /// <summary>
    /// InfoBtn takes three strings here: up, dis and hide; each method sends one.
    /// </summary>
    public void InfoBtn_up()
    {
        {
            Log.Info("Sending event InfoBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }
    }

    /// <summary>
    /// Logs and marshals up by default; direct send otherwise.
    /// </summary>
    public void InfoBtn_up_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event InfoBtn up");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }
        else
        {
            _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        }
    }

    /// <summary>
    /// Queued send of dis, a string distinct from up and hide.
    /// </summary>
    public void InfoBtn_dis()
    {
        {
            Log.Info("Sending event InfoBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            });
        }
    }

    /// <summary>
    /// The flag picks logging with Marshal, or an immediate unlogged send.
    /// </summary>
    public void InfoBtn_dis_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event InfoBtn dis");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            });
        }
        else
        {
            _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// Queued send of hide to _infoBtn.
    /// </summary>
    public void InfoBtn_hide()
    {
        {
            Log.Info("Sending event InfoBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
    }

    /// <summary>
    /// InfoBtn_hide_Sync() logs and marshals; InfoBtn_hide_Sync(false) sends hide directly.
    /// </summary>
    public void InfoBtn_hide_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event InfoBtn hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }
        else
        {
            _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
        }
    }



    /// <summary>
    /// TapCounterBtn takes up2, up3 and up as three unrelated strings; nothing here derives one
    /// from another or picks between them.
    /// </summary>
    public void TapCounterBtn_up2()
    {
        {
            Log.Info("Sending event TapCounterBtn up2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
            });
        }
    }

    /// <summary>
    /// Marshalled by default, direct when marshal is false.
    /// </summary>
    public void TapCounterBtn_up2_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event TapCounterBtn up2");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
            });
        }
        else
        {
            _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
        }
    }

    /// <summary>
    /// Queued send of up3.
    /// </summary>
    public void TapCounterBtn_up3()
    {
        {
            Log.Info("Sending event TapCounterBtn up3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
            });
        }
    }

    /// <summary>
    /// With marshal true, logs and routes through Marshal; with false, sends up3 directly.
    /// </summary>
    public void TapCounterBtn_up3_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event TapCounterBtn up3");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
            });
        }
        else
        {
            _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up3"));
        }
    }

    /// <summary>
    /// Queued send of up, which is a separate event from up2 and up3.
    /// </summary>
    public void TapCounterBtn_up()
    {
        {
            Log.Info("Sending event TapCounterBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }
    }

    /// <summary>
    /// TapCounterBtn_up_Sync(false) sends up on the calling thread without logging.
    /// </summary>
    public void TapCounterBtn_up_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event TapCounterBtn up");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            });
        }
        else
        {
            _tapCounterBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
        }
    }


    /// <summary>
    /// Three events for _gamble: show_gamble, default and hide_gamble.
    /// </summary>
    public void gamble_show_gamble()
    {
        {
            Log.Info("Sending event gamble show_gamble");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gamble"));
            });
        }
    }

    /// <summary>
    /// Flag picks Marshal with log, or a direct send.
    /// </summary>
    public void gamble_show_gamble_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event gamble show_gamble");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gamble"));
            });
        }
        else
        {
            _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gamble"));
        }
    }

    /// <summary>
    /// Queued send of default to _gamble.
    /// </summary>
    public void gamble_default()
    {
        {
            Log.Info("Sending event gamble default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
    }

    /// <summary>
    /// Default call logs and marshals; false sends directly.
    /// </summary>
    public void gamble_default_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event gamble default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            });
        }
        else
        {
            _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
        }
    }

    /// <summary>
    /// Queued send of hide_gamble.
    /// </summary>
    public void gamble_hide_gamble()
    {
        {
            Log.Info("Sending event gamble hide_gamble");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gamble"));
            });
        }
    }

    /// <summary>
    /// gamble_hide_gamble_Sync() logs and marshals hide_gamble; passing false sends it at once with
    /// no log.
    /// </summary>
    public void gamble_hide_gamble_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event gamble hide_gamble");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
                _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gamble"));
            });
        }
        else
        {
            // Direct path: SendEvent runs on the caller's thread, so a null _gamble throws here.
            _gamble.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gamble"));
        }
    }
}
}
