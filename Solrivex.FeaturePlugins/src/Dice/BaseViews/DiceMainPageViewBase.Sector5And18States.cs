/*
 * Forwards named events to the state machines behind sector 5 and sector 18 of the dice page, with
 * each event exposed as a pair of public methods. The plain method always logs and hands the send
 * to ContextMarshaller.MarshalAsync with Game. The _Sync twin takes a marshal flag that defaults
 * to true: when set, it logs and uses ContextMarshaller.Marshal, and otherwise it calls SendEvent
 * directly on the caller's thread without logging. Every send builds a fresh ParamEvent<string>
 * whose only payload is the event name, aimed at one of six fields: the sector, prize-state,
 * prize-kind and colour machines for sector 5, and the sector and prize-state machines for sector
 * 18. The methods keep no state beyond those fields, return nothing, and never look at a machine's
 * current state before sending.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
  using Pulse;
  using Pulse.Events;
  using Pulse.Scene;
  using MetroLog; 

  public partial class DiceMainPageViewBase : Node 
  {
    /// <summary>
    /// Shows the two-way dispatch that every _Sync method below repeats. When marshal is true, the
    /// default, the method logs and routes the send through ContextMarshaller.Marshal with Game.
    /// When it is false, nothing moves the call elsewhere, so whichever thread calls this method is
    /// the thread that runs SendEvent.
    /// </summary>
    public void sector_5_sector_change_end_Sync(bool marshal = true) 
    {
      // The flag is the only thing checked. _sector_5 is never tested for null, so a null field
      // throws when SendEvent is reached: inside the marshalled lambda on this branch, or directly
      // in the caller on the other.
      if(marshal)
      {
        // The log line is written before marshalling, so it appears even if the marshalled send
        // later throws. Its text is identical to the unflagged variant's message, so the log alone
        // cannot tell which path sent the event.
        Log.Info("Sending event sector_5 sector_change_end");
        // The lambda reads the _sector_5 field when it runs, not when it is created. If the field
        // is reassigned before the marshaller executes the lambda, the newly assigned object
        // receives the event.
        ContextMarshaller.Marshal(Game, () => _sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end")));
      }
      else
      {
        // This is the unmarshalled branch. It writes no log line and does not involve
        // ContextMarshaller, so the event is built and sent on the current thread before this
        // method returns.
        _sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end"));
      }
    }
    /// <summary>
    /// This is the unflagged form. It takes no argument, always logs and always goes through
    /// MarshalAsync, so unlike its _Sync twin it offers no way to bypass the marshaller.
    /// </summary>
    public void sector_5_sector_static()
    {
      Log.Info("Sending event sector_5 sector_static");
      // The event name is passed through unchanged as the ParamEvent payload and is not checked
      // against the machine here. It has to match the name the machine reacts to exactly,
      // including case and underscores.
      ContextMarshaller.MarshalAsync(Game, () => _sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static")));
    }
    /// <summary>
    /// Uses the same dispatch as the change_end method above but sends sector_static. With no
    /// argument it behaves like sector_5_sector_static, except that it calls Marshal instead of
    /// MarshalAsync.
    /// </summary>
    public void sector_5_sector_static_Sync(bool marshal = true) 
    {
      // Passing false here sends straight to _sector_5 in the caller's context and writes no log
      // line for this event at all.
      if(marshal)
      {
        Log.Info("Sending event sector_5 sector_static");
        // A new ParamEvent<string> is created inside the lambda on every call, so no event object
        // is shared between calls or between machines.
        ContextMarshaller.Marshal(Game, () => _sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static")));
      }
      else
      {
        _sector_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static"));
      }
    }

    /// <summary>
    /// Begins the prize-state methods for sector 5. They send to _sector_5sectorPrizeStates, a
    /// different field from _sector_5, and nothing in this class forwards an event from one machine
    /// to the other.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_hide()
    {
      Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_hide");
      // Reads _sector_5sectorPrizeStates inside the queued lambda, so the object that receives
      // sectorPrize_hide is whatever the field holds when MarshalAsync runs the lambda.
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide")));
    }
    /// <summary>
    /// Because marshal defaults to true, a call with no argument logs and marshals. Only an
    /// explicit false takes the silent direct path.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_hide");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide")));
      }
      else
      {
        // Sends directly with no log line. This is the only way in this pair to deliver
        // sectorPrize_hide without going through ContextMarshaller.
        _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide"));
      }
    }
    /// <summary>
    /// sectorPrize_empty is one of six names this prize-state machine receives here: hide, empty,
    /// show, change_start, change_end and static. Each pair of methods differs only in that string.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_empty()
    {
      Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_empty");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty")));
    }
    /// <summary>
    /// Follows the same marshal flag rules as every other _Sync method: true means log plus
    /// Marshal, and false means an immediate unlogged SendEvent.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_empty");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty")));
      }
      else
      {
        _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty"));
      }
    }
    /// <summary>
    /// show and hide are independent events, and neither method sends the other. Switching
    /// visibility takes a separate call for each event the machine should receive.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_show()
    {
      Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_show");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show")));
    }
    public void sector_5sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_show");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show")));
      }
      else
      {
        _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show"));
      }
    }
    /// <summary>
    /// change_start and change_end are separate calls. Nothing here sends change_end after
    /// change_start, so any pairing of the two comes from the caller.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_change_start()
    {
      Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_change_start");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start")));
    }
    public void sector_5sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true) 
    {
      // The same flag split as above applies: only the marshalled branch writes the "Sending
      // event" log line.
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_change_start");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start")));
      }
      else
      {
        _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start"));
      }
    }
    /// <summary>
    /// Ends a prize change started by the change_start pair above. It only sends the name and does
    /// not wait for or check any earlier event.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_change_end()
    {
      Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_change_end");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
    }
    public void sector_5sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_change_end");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
      }
      else
      {
        _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
      }
    }
    /// <summary>
    /// sectorPrize_static is the last of the six prize-state events for sector 5. Its name echoes
    /// sector_static, but it goes to a different field and machine.
    /// </summary>
    public void sector_5sectorPrizeStates_sectorPrize_static()
    {
      Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_static");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
    }
    public void sector_5sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStates sectorPrize_static");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
      }
      else
      {
        // This direct send skips both the log and the marshaller, exactly like the other
        // unmarshalled branches.
        _sector_5sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
      }
    }

    /// <summary>
    /// Begins the prize-kind machine for sector 5, reached through
    /// _sector_5sectorPrizeStatesprizeStates. Nine event names follow, each as a pair of methods:
    /// dice, cake, cake_upgrade, doubleCharge, dice_upgrade, flask, wheel, flask_upgrade and coins.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_dice()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_dice");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice")));
    }
    /// <summary>
    /// With marshal left true, prize_dice is logged and sent through Marshal. With false, it
    /// reaches the prize-kind machine immediately and without a log line.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_dice");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice"));
      }
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_cake()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_cake");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_cake");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
      }
    }
    /// <summary>
    /// The _upgrade names are distinct events, not modifiers. Sending prize_cake_upgrade does not
    /// also send prize_cake, and the reverse is also true.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_cake_upgrade()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_cake_upgrade");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_cake_upgrade");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
      }
    }
    /// <summary>
    /// This name switches to camelCase after the prize_ prefix. The string is sent exactly as
    /// written, so it has to match the machine's event name in that form.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_doubleCharge()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_doubleCharge");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_doubleCharge");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
      }
    }
    /// <summary>
    /// prize_dice_upgrade is its own event string and is unrelated to the prize_dice pair above as
    /// far as this class is concerned.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_dice_upgrade()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_dice_upgrade");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_dice_upgrade");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
      }
    }
    /// <summary>
    /// Every prize-kind method builds its event inside the lambda, so each call sends a fresh
    /// ParamEvent carrying only the name prize_flask.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_flask()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_flask");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_flask");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
      }
    }
    /// <summary>
    /// prize_wheel follows the same shape. The plain method queues through MarshalAsync, and the
    /// _Sync twin below chooses between Marshal and a direct send.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_wheel()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_wheel");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_wheel");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
      }
    }
    /// <summary>
    /// flask_upgrade, like the other upgrade events, is a separate string from its base prize and
    /// sent on its own.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_flask_upgrade()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_flask_upgrade");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_flask_upgrade");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
      }
      else
      {
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
      }
    }
    /// <summary>
    /// prize_coins is the last of the nine prize-kind events for sector 5.
    /// </summary>
    public void sector_5sectorPrizeStatesprizeStates_prize_coins()
    {
      Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_coins");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
    }
    public void sector_5sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorPrizeStatesprizeStates prize_coins");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
      }
      else
      {
        // Sends directly on the caller's thread. No log line records this event on this branch.
        _sector_5sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
      }
    }

    /// <summary>
    /// Begins the colour machine for sector 5, reached through _sector_5sectorColorStates. There
    /// are three events, named by index and declared here in the order 2, 1, 0. The digit is part
    /// of the string, not a parameter, so no method takes a colour number and nothing checks a
    /// range.
    /// </summary>
    public void sector_5sectorColorStates_sectorColor_2()
    {
      Log.Info("Sending event sector_5sectorColorStates sectorColor_2");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
    }
    public void sector_5sectorColorStates_sectorColor_2_Sync(bool marshal = true) 
    {
      // true logs and marshals, and false sends immediately without a log, the same as for every
      // other machine in this class.
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorColorStates sectorColor_2");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
      }
      else
      {
        _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
      }
    }
    /// <summary>
    /// sectorColor_1 differs from the neighbouring methods only in the digit inside the event name.
    /// </summary>
    public void sector_5sectorColorStates_sectorColor_1()
    {
      Log.Info("Sending event sector_5sectorColorStates sectorColor_1");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
    }
    public void sector_5sectorColorStates_sectorColor_1_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorColorStates sectorColor_1");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
      }
      else
      {
        _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
      }
    }
    /// <summary>
    /// sectorColor_0 completes the colour set. A colour outside 0 to 2 has no method here at all.
    /// </summary>
    public void sector_5sectorColorStates_sectorColor_0()
    {
      Log.Info("Sending event sector_5sectorColorStates sectorColor_0");
      ContextMarshaller.MarshalAsync(Game, () => _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
    }
    public void sector_5sectorColorStates_sectorColor_0_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_5sectorColorStates sectorColor_0");
        ContextMarshaller.Marshal(Game, () => _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
      }
      else
      {
        _sector_5sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
      }
    }

    /// <summary>
    /// Sector 18's methods repeat sector 5's pattern but target _sector_18 and
    /// _sector_18sectorPrizeStates. Sector 18's sector-level machine here also receives
    /// sector_win_anim and sector_change_start in addition to change_end and static.
    /// </summary>
    public void sector_18_sector_win_anim()
    {
      Log.Info("Sending event sector_18 sector_win_anim");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim")));
    }
    /// <summary>
    /// With the default marshal of true, sector_win_anim is logged and sent via Marshal. With
    /// false, it goes straight to _sector_18 with no log.
    /// </summary>
    public void sector_18_sector_win_anim_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18 sector_win_anim");
        ContextMarshaller.Marshal(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim")));
      }
      else
      {
        _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim"));
      }
    }
    /// <summary>
    /// change_start for sector 18 goes only to _sector_18. The sector 5 machine never receives an
    /// event from these methods.
    /// </summary>
    public void sector_18_sector_change_start()
    {
      Log.Info("Sending event sector_18 sector_change_start");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start")));
    }
    public void sector_18_sector_change_start_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18 sector_change_start");
        ContextMarshaller.Marshal(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start")));
      }
      else
      {
        _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start"));
      }
    }
    /// <summary>
    /// Like its sector 5 counterpart, this sends sector_change_end alone and does not check whether
    /// a change_start was sent first.
    /// </summary>
    public void sector_18_sector_change_end()
    {
      Log.Info("Sending event sector_18 sector_change_end");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end")));
    }
    public void sector_18_sector_change_end_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18 sector_change_end");
        ContextMarshaller.Marshal(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end")));
      }
      else
      {
        _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end"));
      }
    }
    /// <summary>
    /// sector_static for sector 18 uses the same string as sector 5's static event. Only the field
    /// the lambda reads decides which machine receives it.
    /// </summary>
    public void sector_18_sector_static()
    {
      Log.Info("Sending event sector_18 sector_static");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static")));
    }
    public void sector_18_sector_static_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18 sector_static");
        ContextMarshaller.Marshal(Game, () => _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static")));
      }
      else
      {
        _sector_18.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static"));
      }
    }

    /// <summary>
    /// Begins the prize-state methods for sector 18. They use the same six names as sector 5's
    /// prize-state machine, sent to _sector_18sectorPrizeStates.
    /// </summary>
    public void sector_18sectorPrizeStates_sectorPrize_hide()
    {
      Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_hide");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide")));
    }
    public void sector_18sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_hide");
        ContextMarshaller.Marshal(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide")));
      }
      else
      {
        _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide"));
      }
    }
    public void sector_18sectorPrizeStates_sectorPrize_empty()
    {
      Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_empty");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty")));
    }
    public void sector_18sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_empty");
        ContextMarshaller.Marshal(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty")));
      }
      else
      {
        _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty"));
      }
    }
    /// <summary>
    /// sectorPrize_show for sector 18 is an independent call, and nothing here hides another
    /// sector's prize when this one is shown.
    /// </summary>
    public void sector_18sectorPrizeStates_sectorPrize_show()
    {
      Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_show");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show")));
    }
    public void sector_18sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_show");
        ContextMarshaller.Marshal(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show")));
      }
      else
      {
        _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show"));
      }
    }
    /// <summary>
    /// Together with the change_end pair below, this follows the same separate-call rule as the
    /// sector 5 prize changes.
    /// </summary>
    public void sector_18sectorPrizeStates_sectorPrize_change_start()
    {
      Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_change_start");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start")));
    }
    public void sector_18sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_change_start");
        ContextMarshaller.Marshal(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start")));
      }
      else
      {
        _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start"));
      }
    }
    public void sector_18sectorPrizeStates_sectorPrize_change_end()
    {
      Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_change_end");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
    }
    public void sector_18sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_change_end");
        ContextMarshaller.Marshal(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
      }
      else
      {
        _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
      }
    }
    /// <summary>
    /// sectorPrize_static is the last event in the class.
    /// </summary>
    public void sector_18sectorPrizeStates_sectorPrize_static()
    {
      Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_static");
      ContextMarshaller.MarshalAsync(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
    }
    /// <summary>
    /// The final _Sync method keeps the same split: log plus Marshal by default, or an unlogged
    /// direct SendEvent when marshal is false.
    /// </summary>
    public void sector_18sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true) 
    {
      if(marshal)
      {
        Log.Info("Sending event sector_18sectorPrizeStates sectorPrize_static");
        ContextMarshaller.Marshal(Game, () => _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
      }
      else
      {
        _sector_18sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
      }
    }
  }
}
