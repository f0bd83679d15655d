/*
 * Sends named string events to the state machines of six node fields: _bonusWin_9, _bonusWin_8,
 * _bonusWin_7 and their XPDuration counterparts. There is one public method per field and event
 * name. Most events come as a pair. The plain method logs and hands a send lambda to
 * ContextMarshaller.MarshalAsync with this.Game. The _Sync method's marshal flag chooses between
 * logging plus ContextMarshaller.Marshal, or a direct, unlogged SendEvent on the calling thread.
 * Nothing is stored here: every call builds a fresh ParamEvent<string>, so repeated calls send
 * repeated events and each state machine alone decides what each one does.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews
{
  public partial class BonusWheelMegaWheelViewBase : Node
  {
    /// <summary>
    /// Sends contest_booster to _bonusWin_9's state machine. With the default marshal = true, the
    /// send goes through ContextMarshaller.Marshal for this.Game. Passing false skips both the
    /// marshaller and the log line, so SendEvent runs on whatever thread called this method.
    /// </summary>
    public void BonusWin_9_contest_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        // The log line is written before the marshalled send and only on this branch. It records
        // that the event was requested, not that the state machine handled it.
        Log.Info("Sending event BonusWin_9 contest_booster", null);
        // The lambda captures this, so _bonusWin_9 is read when the marshaller invokes the lambda,
        // not when this method runs. A field reassigned in between gets the event, and a null
        // field throws from inside that invocation.
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"))
        );
      }
      else
      {
        // Direct path with no log and no marshaller. A null _bonusWin_9 throws
        // NullReferenceException straight to the caller.
        this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
      }
    }

    /// <summary>
    /// Non-blocking counterpart of the _Sync method below. It always logs and always goes through
    /// MarshalAsync, with no option to send directly. It returns void and awaits nothing, so it can
    /// return before the event is delivered.
    /// </summary>
    public void BonusWin_9_xp_booster_timer()
    {
      Log.Info("Sending event BonusWin_9 xp_booster_timer", null);
      // The event string appears both here and in the log text as separate literals. Renaming an
      // event means editing both, plus the three copies in the matching _Sync method.
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"))
      );
    }

    /// <summary>
    /// Same shape as the contest_booster _Sync method, but for xp_booster_timer on _bonusWin_9. The
    /// default marshal = true gives the logged, marshalled send.
    /// </summary>
    public void BonusWin_9_xp_booster_timer_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_9 xp_booster_timer", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"))
        );
      }
      else
      {
        // Unmarshalled send; ordering against queued MarshalAsync calls for the same machine is
        // decided by the caller's thread, not by the marshaller.
        this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
      }
    }

    /// <summary>
    /// Sends contest_booster_multiplier to _bonusWin_9 through MarshalAsync. Each call produces one
    /// more event, so calling it twice queues two sends.
    /// </summary>
    public void BonusWin_9_contest_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_9 contest_booster_multiplier", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"))
      );
    }

    /// <summary>
    /// Blocking or direct variant for contest_booster_multiplier. Only marshal = true produces a
    /// log entry.
    /// </summary>
    public void BonusWin_9_contest_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_9 contest_booster_multiplier", null);
        // Marshal receives this.Game as its context argument, so a null Game reaches the
        // marshaller on this path. The direct branch below does not touch Game.
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"))
        );
      }
      else
      {
        this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends mega_wheel to _bonusWin_9 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_9_mega_wheel()
    {
      Log.Info("Sending event BonusWin_9 mega_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for mega_wheel on _bonusWin_9. The marshal flag works as in the other _Sync
    /// methods.
    /// </summary>
    public void BonusWin_9_mega_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_9 mega_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"))
        );
      }
      else
      {
        // Direct SendEvent with a newly built ParamEvent<string>; no event object is shared
        // between calls.
        this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
      }
    }

    /// <summary>
    /// Sends coins to _bonusWin_9 through MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_9_coins()
    {
      Log.Info("Sending event BonusWin_9 coins", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
      );
    }

    /// <summary>
    /// _Sync variant for coins on _bonusWin_9. With false it sends on the caller's thread without
    /// logging.
    /// </summary>
    public void BonusWin_9_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_9 coins", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
        );
      }
      else
      {
        this._bonusWin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// Targets the separate _bonusWin_9XPDuration node, whose state machine receives hours or
    /// minutes rather than the reward events sent to _bonusWin_9.
    /// </summary>
    public void BonusWin_9XPDuration_hours()
    {
      Log.Info("Sending event BonusWin_9XPDuration hours", null);
      // The lambda reads _bonusWin_9XPDuration when it runs, so that node must be set by then, not
      // only when this method is called.
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_9XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"))
      );
    }

    /// <summary>
    /// _Sync variant for hours on _bonusWin_9XPDuration. The default marshal = true gives the
    /// logged Marshal path.
    /// </summary>
    public void BonusWin_9XPDuration_hours_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_9XPDuration hours", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"))
        );
      }
      else
      {
        this._bonusWin_9XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
      }
    }

    /// <summary>
    /// Sends minutes to _bonusWin_9XPDuration via MarshalAsync. hours and minutes are independent
    /// events; neither method sends the other.
    /// </summary>
    public void BonusWin_9XPDuration_minutes()
    {
      Log.Info("Sending event BonusWin_9XPDuration minutes", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_9XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"))
      );
    }

    /// <summary>
    /// _Sync variant for minutes on _bonusWin_9XPDuration.
    /// </summary>
    public void BonusWin_9XPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_9XPDuration minutes", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_9XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"))
        );
      }
      else
      {
        // Direct, unlogged send to the XPDuration machine on the calling thread.
        this._bonusWin_9XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
      }
    }

    /// <summary>
    /// Start of the _bonusWin_8 group. It uses the same pattern and event names as the _bonusWin_9
    /// methods, with only the target field and log text changed. This one sends jackpot via
    /// MarshalAsync.
    /// </summary>
    public void BonusWin_8_jackpot()
    {
      Log.Info("Sending event BonusWin_8 jackpot", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"))
      );
    }

    /// <summary>
    /// _Sync variant for jackpot on _bonusWin_8. marshal = false bypasses both ContextMarshaller
    /// and the log.
    /// </summary>
    public void BonusWin_8_jackpot_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 jackpot", null);
        // Captures this, so _bonusWin_8 is read at invocation time inside Marshal, not when this
        // method is entered.
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
      }
    }

    /// <summary>
    /// Sends xp_booster to _bonusWin_8 through MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_xp_booster()
    {
      Log.Info("Sending event BonusWin_8 xp_booster", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"))
      );
    }

    /// <summary>
    /// _Sync variant for xp_booster on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_xp_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 xp_booster", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
      }
    }

    /// <summary>
    /// Sends xp_booster_multiplier to _bonusWin_8 via MarshalAsync. The string is a separate event
    /// from xp_booster, not a parameter applied to it.
    /// </summary>
    public void BonusWin_8_xp_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_8 xp_booster_multiplier", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"))
      );
    }

    /// <summary>
    /// _Sync variant for xp_booster_multiplier on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_xp_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 xp_booster_multiplier", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends bonus_wheel to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_bonus_wheel()
    {
      Log.Info("Sending event BonusWin_8 bonus_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for bonus_wheel on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_bonus_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 bonus_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
      }
    }

    /// <summary>
    /// Sends epic_wheel to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_epic_wheel()
    {
      Log.Info("Sending event BonusWin_8 epic_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for epic_wheel on _bonusWin_8. The log is written only when marshal is true.
    /// </summary>
    public void BonusWin_8_epic_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 epic_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
      }
    }

    /// <summary>
    /// Sends contest_booster to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_contest_booster()
    {
      Log.Info("Sending event BonusWin_8 contest_booster", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"))
      );
    }

    /// <summary>
    /// _Sync variant for contest_booster on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_contest_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 contest_booster", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
      }
    }

    /// <summary>
    /// Sends xp_booster_timer to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_xp_booster_timer()
    {
      Log.Info("Sending event BonusWin_8 xp_booster_timer", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"))
      );
    }

    /// <summary>
    /// _Sync variant for xp_booster_timer on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_xp_booster_timer_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 xp_booster_timer", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
      }
    }

    /// <summary>
    /// Sends contest_booster_multiplier to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_contest_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_8 contest_booster_multiplier", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"))
      );
    }

    /// <summary>
    /// _Sync variant for contest_booster_multiplier on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_contest_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 contest_booster_multiplier", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends mega_wheel to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_mega_wheel()
    {
      Log.Info("Sending event BonusWin_8 mega_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for mega_wheel on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_mega_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 mega_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
      }
    }

    /// <summary>
    /// Sends coins to _bonusWin_8 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8_coins()
    {
      Log.Info("Sending event BonusWin_8 coins", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
      );
    }

    /// <summary>
    /// _Sync variant for coins on _bonusWin_8.
    /// </summary>
    public void BonusWin_8_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8 coins", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
        );
      }
      else
      {
        this._bonusWin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// Sends hours to the _bonusWin_8XPDuration node, not to _bonusWin_8. The two machines receive
    /// their events independently, with no ordering between them enforced here.
    /// </summary>
    public void BonusWin_8XPDuration_hours()
    {
      Log.Info("Sending event BonusWin_8XPDuration hours", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"))
      );
    }

    /// <summary>
    /// _Sync variant for hours on _bonusWin_8XPDuration.
    /// </summary>
    public void BonusWin_8XPDuration_hours_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8XPDuration hours", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"))
        );
      }
      else
      {
        this._bonusWin_8XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
      }
    }

    /// <summary>
    /// Sends minutes to _bonusWin_8XPDuration via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_8XPDuration_minutes()
    {
      Log.Info("Sending event BonusWin_8XPDuration minutes", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_8XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"))
      );
    }

    /// <summary>
    /// _Sync variant for minutes on _bonusWin_8XPDuration.
    /// </summary>
    public void BonusWin_8XPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_8XPDuration minutes", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_8XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"))
        );
      }
      else
      {
        this._bonusWin_8XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
      }
    }

    /// <summary>
    /// Start of the _bonusWin_7 group, again the same pattern with only the target field and log
    /// text changed. This one sends jackpot via MarshalAsync.
    /// </summary>
    public void BonusWin_7_jackpot()
    {
      Log.Info("Sending event BonusWin_7 jackpot", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"))
      );
    }

    /// <summary>
    /// _Sync variant for jackpot on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_jackpot_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 jackpot", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
      }
    }

    /// <summary>
    /// Sends xp_booster to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_xp_booster()
    {
      Log.Info("Sending event BonusWin_7 xp_booster", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"))
      );
    }

    /// <summary>
    /// _Sync variant for xp_booster on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_xp_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 xp_booster", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
      }
    }

    /// <summary>
    /// Sends xp_booster_multiplier to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_xp_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_7 xp_booster_multiplier", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"))
      );
    }

    /// <summary>
    /// _Sync variant for xp_booster_multiplier on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_xp_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 xp_booster_multiplier", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends bonus_wheel to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_bonus_wheel()
    {
      Log.Info("Sending event BonusWin_7 bonus_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for bonus_wheel on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_bonus_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 bonus_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
      }
    }

    /// <summary>
    /// Sends epic_wheel to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_epic_wheel()
    {
      Log.Info("Sending event BonusWin_7 epic_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for epic_wheel on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_epic_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 epic_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
      }
    }

    /// <summary>
    /// Sends contest_booster to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_contest_booster()
    {
      Log.Info("Sending event BonusWin_7 contest_booster", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"))
      );
    }

    /// <summary>
    /// _Sync variant for contest_booster on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_contest_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 contest_booster", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
      }
    }

    /// <summary>
    /// Sends xp_booster_timer to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_xp_booster_timer()
    {
      Log.Info("Sending event BonusWin_7 xp_booster_timer", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"))
      );
    }

    /// <summary>
    /// _Sync variant for xp_booster_timer on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_xp_booster_timer_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 xp_booster_timer", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
      }
    }

    /// <summary>
    /// Sends contest_booster_multiplier to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_contest_booster_multiplier()
    {
      Log.Info("Sending event BonusWin_7 contest_booster_multiplier", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"))
      );
    }

    /// <summary>
    /// _Sync variant for contest_booster_multiplier on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_contest_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 contest_booster_multiplier", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends mega_wheel to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_mega_wheel()
    {
      Log.Info("Sending event BonusWin_7 mega_wheel", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"))
      );
    }

    /// <summary>
    /// _Sync variant for mega_wheel on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_mega_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 mega_wheel", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
      }
    }

    /// <summary>
    /// Sends coins to _bonusWin_7 via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7_coins()
    {
      Log.Info("Sending event BonusWin_7 coins", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
      );
    }

    /// <summary>
    /// _Sync variant for coins on _bonusWin_7.
    /// </summary>
    public void BonusWin_7_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7 coins", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
        );
      }
      else
      {
        this._bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// Sends hours to _bonusWin_7XPDuration via MarshalAsync. As in the other groups, the duration
    /// machine is a separate node from _bonusWin_7.
    /// </summary>
    public void BonusWin_7XPDuration_hours()
    {
      Log.Info("Sending event BonusWin_7XPDuration hours", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"))
      );
    }

    /// <summary>
    /// _Sync variant for hours on _bonusWin_7XPDuration.
    /// </summary>
    public void BonusWin_7XPDuration_hours_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7XPDuration hours", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"))
        );
      }
      else
      {
        this._bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
      }
    }

    /// <summary>
    /// Sends minutes to _bonusWin_7XPDuration via MarshalAsync, logging first.
    /// </summary>
    public void BonusWin_7XPDuration_minutes()
    {
      Log.Info("Sending event BonusWin_7XPDuration minutes", null);
      ContextMarshaller.MarshalAsync(
        this.Game,
        () => this._bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"))
      );
    }

    /// <summary>
    /// _Sync variant for minutes on _bonusWin_7XPDuration. This closes the last group and follows
    /// the same flag rules as every _Sync method above.
    /// </summary>
    public void BonusWin_7XPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_7XPDuration minutes", null);
        ContextMarshaller.Marshal(
          this.Game,
          () => this._bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"))
        );
      }
      else
      {
        // Direct, unlogged send; any exception from SendEvent propagates to the caller here,
        // rather than arising inside the marshaller.
        this._bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
      }
    }
  }
}
