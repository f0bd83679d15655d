/*
 * Sends fixed string events to the state machines of the child elements _bonusWin_1,
 * _bonusWin_1XPDuration, _flag and _flag_content, and relays spin-button clicks to subscribers.
 * Each event has two entry points. The plain method logs, then hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as the context. The _Sync variant uses Marshal
 * instead, or, when marshal is false, sends on the caller's thread. Dispose detaches
 * OnspinBtnClicked from the button's Clicked before the base class disposes.
 */
namespace Solrivex.BaseViews
{
  using MetroLog;

  using Pulse.Scene;
  using Pulse.Events;

  public partial class BonusWheelEpicWheelViewBase : Node
  {
    /// <summary>
    /// Static, so every instance of this view shares one logger under the class name, and the Info
    /// lines below all go to it.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelEpicWheelViewBase");
    
    /// <summary>
    /// The event object is built inside the lambda, so it is created when the marshalled delegate
    /// runs on Game's context, not when this method is called.
    /// </summary>
    public void BonusWin_1_xp_booster()
    {
      Log.Info("Sending event BonusWin_1 xp_booster");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
    }
    
    /// <summary>
    /// Pass marshal as false only when the caller is already on the context that owns Game. In that
    /// case the send is not routed through ContextMarshaller at all.
    /// </summary>
    public void BonusWin_1_xp_booster_Sync(bool marshal = true)
    {
      // Only this branch logs. The direct path below sends the same event silently, so log output
      // does not show sends made with marshal false.
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 xp_booster");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
      }
      else
      {
         // The event is sent on whatever thread called this method.
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
      }
    }

    /// <summary>
    /// Like every plain method here, this one returns once MarshalAsync has been called. The code
    /// gives no way to await or observe when the state machine actually handles the event.
    /// </summary>
    public void BonusWin_1_xp_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
    }
    
    public void BonusWin_1_xp_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 xp_booster_multiplier");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
      }
    }

    /// <summary>
    /// The same pattern as the methods above, aimed at _bonusWin_1 with the event name bonus_wheel.
    /// All nine events in this block target the same state machine; only the string passed in
    /// ParamEvent differs.
    /// </summary>
    public void BonusWin_1_bonus_wheel()
    {
      Log.Info("Sending event BonusWin_1 bonus_wheel");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
    }
    
    public void BonusWin_1_bonus_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 bonus_wheel");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
      }
    }

    public void BonusWin_1_epic_wheel()
    {
      Log.Info("Sending event BonusWin_1 epic_wheel");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
    }
    
    public void BonusWin_1_epic_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 epic_wheel");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
      }
    }

    /// <summary>
    /// The string literal is the whole contract with the state machine. The same literal appears in
    /// three places, the async send, the marshalled sync send and the direct send, so a rename must
    /// change all three.
    /// </summary>
    public void BonusWin_1_contest_booster()
    {
      Log.Info("Sending event BonusWin_1 contest_booster");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
    }
    
    public void BonusWin_1_contest_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 contest_booster");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
      }
    }

    public void BonusWin_1_xp_booster_timer()
    {
      Log.Info("Sending event BonusWin_1 xp_booster_timer");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
    }
    
    public void BonusWin_1_xp_booster_timer_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 xp_booster_timer");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
      }
    }

    public void BonusWin_1_contest_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
    }
    
    public void BonusWin_1_contest_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 contest_booster_multiplier");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
      }
    }

    /// <summary>
    /// Still targets _bonusWin_1; the next group switches to a different element.
    /// </summary>
    public void BonusWin_1_mega_wheel()
    {
      Log.Info("Sending event BonusWin_1 mega_wheel");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
    }
    
    public void BonusWin_1_mega_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 mega_wheel");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
      }
    }

    /// <summary>
    /// This is the last event sent to _bonusWin_1. The methods that follow address
    /// _bonusWin_1XPDuration.
    /// </summary>
    public void BonusWin_1_coins()
    {
      Log.Info("Sending event BonusWin_1 coins");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins")));
    }
    
    public void BonusWin_1_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1 coins");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins")));
      }
      else
      {
         _bonusWin_1.StateMachine.SendEvent(new ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// Sends hours to the _bonusWin_1XPDuration state machine. This is a separate element from
    /// _bonusWin_1, so its state changes independently of the events above.
    /// </summary>
    public void BonusWin_1XPDuration_hours()
    {
      Log.Info("Sending event BonusWin_1XPDuration hours");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
    }
    
    /// <summary>
    /// With marshal true, this goes through Marshal rather than MarshalAsync, the same choice the
    /// other _Sync methods make.
    /// </summary>
    public void BonusWin_1XPDuration_hours_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1XPDuration hours");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
      }
      else
      {
         _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
      }
    }

    public void BonusWin_1XPDuration_minutes()
    {
      Log.Info("Sending event BonusWin_1XPDuration minutes");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
    }
    
    public void BonusWin_1XPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_1XPDuration minutes");
        Pulse.ContextMarshaller.Marshal(Game, () => _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
      }
      else
      {
         _bonusWin_1XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
      }
    }

    /// <summary>
    /// Sends flag_on to the _flag state machine. Together with flag_flag_off, it forms the pair of
    /// events this file sends to _flag.
    /// </summary>
    public void flag_flag_on()
    {
      Log.Info("Sending event flag flag_on");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on")));
    }
    
    /// <summary>
    /// If several threads call this with marshal false, the sends reach the state machine without
    /// passing through Game's context, so their relative order is set by the callers.
    /// </summary>
    public void flag_flag_on_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event flag flag_on");
        Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on")));
      }
      else
      {
         _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_on"));
      }
    }

    public void flag_flag_off()
    {
      Log.Info("Sending event flag flag_off");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off")));
    }
    
    public void flag_flag_off_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event flag flag_off");
        Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off")));
      }
      else
      {
         _flag.StateMachine.SendEvent(new ParamEvent<string>("flag_off"));
      }
    }

    /// <summary>
    /// Sends sale to _flag_content, which is a different element from _flag. Switching _flag on or
    /// off does not send anything here; callers must drive both elements separately.
    /// </summary>
    public void flag_content_sale()
    {
      Log.Info("Sending event flag_content sale");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale")));
    }
    
    public void flag_content_sale_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event flag_content sale");
        Pulse.ContextMarshaller.Marshal(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale")));
      }
      else
      {
         _flag_content.StateMachine.SendEvent(new ParamEvent<string>("sale"));
      }
    }

    /// <summary>
    /// Sends multiplier to _flag_content. Like sale, it is logged under the element name
    /// flag_content.
    /// </summary>
    public void flag_content_multiplier()
    {
      Log.Info("Sending event flag_content multiplier");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
    }
    
    public void flag_content_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event flag_content multiplier");
        Pulse.ContextMarshaller.Marshal(Game, () => _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier")));
      }
      else
      {
         _flag_content.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
      }
    }
    
    /// <summary>
    /// This is the handler attached to _spinBtn.Clicked, as the unsubscription in Dispose shows. It
    /// is virtual, so a derived view can override it and call the base version to keep the logging
    /// and the relay.
    /// </summary>
    protected virtual void OnspinBtnClicked()
    {
      Log.Info("spinBtnClicked");
      // The null check avoids a NullReferenceException when nothing has subscribed to
      // spinBtnClicked. In that case the click is still logged, but nothing else happens.
      if(spinBtnClicked != null) spinBtnClicked();
    }

    
    /// <summary>
    /// The disposing flag is passed through unchanged. The handler is detached whether or not
    /// disposal comes from an explicit call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Log.Trace("Dispose");
      
      // The null check covers a view whose button was never assigned. Removing the handler stops a
      // later Clicked from invoking OnspinBtnClicked on this disposed view.
      if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;
      // Base disposal runs last, after the handler is detached, so the button cannot call back
      // into this view while the base class tears down.
      base.Dispose(disposing);
    }
  }
}
