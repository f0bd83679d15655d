/*
 * Sends named string events to a set of per-slot state machines held in fields such as
 * _bonusWin_5_new and _bonusWin_5_newXPDuration. Each event comes as a pair of methods. The plain
 * method logs and passes the send to ContextMarshaller.MarshalAsync together with Game, and keeps
 * no result. The _Sync method either logs and uses ContextMarshaller.Marshal with Game, or, when
 * marshal is false, calls SendEvent directly with no log entry. The only thing that tells apart
 * events sent to the same machine is the string inside the new ParamEvent<string>, which is built
 * fresh for every call.
 */
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.UI;
using MetroLog;

namespace Solrivex.BaseViews
{
  public partial class BonusWheelEpicWheelViewBase : Node
  {
    #region Generated events

    /// <summary>
    /// Fire-and-forget form for the "minutes" event on _bonusWin_6_newXPDuration. It writes one log
    /// entry, then hands a lambda to MarshalAsync and discards whatever that call returns, so this
    /// method gives its caller no way to observe when or whether SendEvent ran.
    /// </summary>
    public void BonusWin_6_newXPDuration_minutes()
    {
      Log.Info( "Sending event BonusWin_6_newXPDuration minutes" );
      // The lambda reads the _bonusWin_6_newXPDuration field when it runs, not when this method is
      // called. If the field is reassigned in between, the newer machine gets the event. If the
      // field is null at that moment, the NullReferenceException is raised inside the marshalled
      // lambda rather than here.
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" ) ) );
    }

    /// <summary>
    /// The marshal flag defaults to true, so calling BonusWin_6_newXPDuration_minutes_Sync() with
    /// no argument takes the logged, marshalled path. Only an explicit false takes the direct path.
    /// </summary>
    public void BonusWin_6_newXPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_6_newXPDuration minutes");
        // Uses Marshal instead of MarshalAsync, with the same Game context and the same "minutes"
        // parameter as the plain method above. The log text is identical, so a log line alone does
        // not show which of the two methods sent the event.
        ContextMarshaller.Marshal(Game, () => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
      }
      else
      {
        // Direct path: SendEvent runs on the caller's own thread, and any exception from it,
        // including one from a null field, propagates straight to the caller. This is the only
        // branch in each pair that writes nothing to Log.
        _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
      }
    }

    /// <summary>
    /// Opens the run of events for _bonusWin_5_new. This file sends it ten distinct parameter
    /// strings: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel,
    /// contest_booster, xp_booster_timer, contest_booster_multiplier, mega_wheel and coins.
    /// </summary>
    public void BonusWin_5_new_jackpot()
    {
      // The log text joins the slot name and the parameter with a space ("BonusWin_5_new
      // jackpot"), not with the underscore used in the method name. Searches of the log should use
      // the spaced form.
      Log.Info( "Sending event BonusWin_5_new jackpot" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" ) ) );
    }

    /// <summary>
    /// Each pair repeats its parameter literal in five places: the two log strings, the
    /// MarshalAsync lambda, the Marshal lambda and the direct call. Renaming an event means
    /// changing all five, or the log and the sent event drift apart.
    /// </summary>
    public void BonusWin_5_new_jackpot_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new jackpot");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
      }
      else
      {
        // Example trace: BonusWin_5_new_jackpot_Sync(false) skips the if, builds new
        // ParamEvent<string>("jackpot") and passes it to _bonusWin_5_new.StateMachine.SendEvent on
        // the calling thread, with no log line written.
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
      }
    }

    /// <summary>
    /// Sends "xp_booster". This string is a prefix of "xp_booster_multiplier" and
    /// "xp_booster_timer", but each method passes its own complete literal, so the three are
    /// separate events for the machine.
    /// </summary>
    public void BonusWin_5_new_xp_booster()
    {
      Log.Info( "Sending event BonusWin_5_new xp_booster" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" ) ) );
    }

    public void BonusWin_5_new_xp_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new xp_booster");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
      }
    }

    /// <summary>
    /// Sends the full "xp_booster_multiplier" string to the same _bonusWin_5_new machine as
    /// xp_booster. Only the parameter differs between the two methods.
    /// </summary>
    public void BonusWin_5_new_xp_booster_multiplier()
    {
      Log.Info( "Sending event BonusWin_5_new xp_booster_multiplier" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" ) ) );
    }

    /// <summary>
    /// Same three-way structure as every other _Sync method. Choosing marshal changes where and how
    /// SendEvent is reached, not which event is built.
    /// </summary>
    public void BonusWin_5_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new xp_booster_multiplier");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends "bonus_wheel" to _bonusWin_5_new. The wheel events bonus_wheel, epic_wheel and
    /// mega_wheel are three separate strings to one machine, not to three different fields.
    /// </summary>
    public void BonusWin_5_new_bonus_wheel()
    {
      Log.Info( "Sending event BonusWin_5_new bonus_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" ) ) );
    }

    public void BonusWin_5_new_bonus_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new bonus_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
      }
    }

    /// <summary>
    /// Sends "epic_wheel" to _bonusWin_5_new. It follows the same fire-and-forget pattern as the
    /// other plain methods, with no return value to the caller.
    /// </summary>
    public void BonusWin_5_new_epic_wheel()
    {
      Log.Info( "Sending event BonusWin_5_new epic_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" ) ) );
    }

    public void BonusWin_5_new_epic_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new epic_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
      }
    }

    /// <summary>
    /// Sends "contest_booster". Its multiplier form further down is a separate method with a longer
    /// literal.
    /// </summary>
    public void BonusWin_5_new_contest_booster()
    {
      Log.Info( "Sending event BonusWin_5_new contest_booster" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" ) ) );
    }

    public void BonusWin_5_new_contest_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new contest_booster");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
      }
    }

    /// <summary>
    /// Sends "xp_booster_timer" to _bonusWin_5_new, a third string sharing the xp_booster prefix.
    /// </summary>
    public void BonusWin_5_new_xp_booster_timer()
    {
      Log.Info( "Sending event BonusWin_5_new xp_booster_timer" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" ) ) );
    }

    public void BonusWin_5_new_xp_booster_timer_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new xp_booster_timer");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
      }
    }

    /// <summary>
    /// Sends "contest_booster_multiplier", which pairs by name with contest_booster above. Both go
    /// to the same _bonusWin_5_new state machine.
    /// </summary>
    public void BonusWin_5_new_contest_booster_multiplier()
    {
      Log.Info( "Sending event BonusWin_5_new contest_booster_multiplier" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" ) ) );
    }

    public void BonusWin_5_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new contest_booster_multiplier");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends "mega_wheel", the third wheel string for _bonusWin_5_new.
    /// </summary>
    public void BonusWin_5_new_mega_wheel()
    {
      Log.Info( "Sending event BonusWin_5_new mega_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" ) ) );
    }

    public void BonusWin_5_new_mega_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new mega_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
      }
    }

    /// <summary>
    /// Sends "coins", the last of the ten _bonusWin_5_new events in this file.
    /// </summary>
    public void BonusWin_5_new_coins()
    {
      Log.Info( "Sending event BonusWin_5_new coins" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_new.StateMachine.SendEvent( new ParamEvent<string>( "coins" ) ) );
    }

    public void BonusWin_5_new_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_new coins");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
      }
      else
      {
        _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// Switches to a different field, _bonusWin_5_newXPDuration, which receives only "hours" and
    /// "minutes" here. These sends go to a separate state machine from the _bonusWin_5_new events
    /// above, so they do not reach that machine.
    /// </summary>
    public void BonusWin_5_newXPDuration_hours()
    {
      Log.Info( "Sending event BonusWin_5_newXPDuration hours" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" ) ) );
    }

    /// <summary>
    /// The marshalled and direct paths target _bonusWin_5_newXPDuration, not _bonusWin_5_new. When
    /// copying a pair between slots, the field must change along with the literal.
    /// </summary>
    public void BonusWin_5_newXPDuration_hours_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_newXPDuration hours");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
      }
      else
      {
        _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
      }
    }

    /// <summary>
    /// Sends "minutes" to _bonusWin_5_newXPDuration. The _bonusWin_6_newXPDuration method at the
    /// top sends the same string to a different field, so the two do not affect each other.
    /// </summary>
    public void BonusWin_5_newXPDuration_minutes()
    {
      Log.Info( "Sending event BonusWin_5_newXPDuration minutes" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" ) ) );
    }

    public void BonusWin_5_newXPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_5_newXPDuration minutes");
        ContextMarshaller.Marshal(Game, () => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
      }
      else
      {
        _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
      }
    }

    /// <summary>
    /// Starts the _bonusWin_4_new block, which repeats the same ten parameter strings as
    /// _bonusWin_5_new but targets its own field. A slot-4 call therefore never changes the slot-5
    /// machine.
    /// </summary>
    public void BonusWin_4_new_jackpot()
    {
      Log.Info( "Sending event BonusWin_4_new jackpot" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" ) ) );
    }

    /// <summary>
    /// Example trace: BonusWin_4_new_jackpot_Sync() with the default true logs "Sending event
    /// BonusWin_4_new jackpot" and then calls Marshal with Game and a lambda that sends "jackpot"
    /// to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_jackpot_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new jackpot");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
      }
    }

    /// <summary>
    /// Sends "xp_booster" to _bonusWin_4_new, mirroring the slot-5 method of the same suffix.
    /// </summary>
    public void BonusWin_4_new_xp_booster()
    {
      Log.Info( "Sending event BonusWin_4_new xp_booster" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" ) ) );
    }

    public void BonusWin_4_new_xp_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new xp_booster");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
      }
    }

    /// <summary>
    /// Sends "xp_booster_multiplier" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_xp_booster_multiplier()
    {
      Log.Info( "Sending event BonusWin_4_new xp_booster_multiplier" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" ) ) );
    }

    public void BonusWin_4_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new xp_booster_multiplier");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends "bonus_wheel" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_bonus_wheel()
    {
      Log.Info( "Sending event BonusWin_4_new bonus_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" ) ) );
    }

    public void BonusWin_4_new_bonus_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new bonus_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
      }
    }

    /// <summary>
    /// Sends "epic_wheel" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_epic_wheel()
    {
      Log.Info( "Sending event BonusWin_4_new epic_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" ) ) );
    }

    public void BonusWin_4_new_epic_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new epic_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
      }
    }

    /// <summary>
    /// Sends "contest_booster" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_contest_booster()
    {
      Log.Info( "Sending event BonusWin_4_new contest_booster" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster" ) ) );
    }

    public void BonusWin_4_new_contest_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new contest_booster");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
      }
    }

    /// <summary>
    /// Sends "xp_booster_timer" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_xp_booster_timer()
    {
      Log.Info( "Sending event BonusWin_4_new xp_booster_timer" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_timer" ) ) );
    }

    public void BonusWin_4_new_xp_booster_timer_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new xp_booster_timer");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
      }
    }

    /// <summary>
    /// Sends "contest_booster_multiplier" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_contest_booster_multiplier()
    {
      Log.Info( "Sending event BonusWin_4_new contest_booster_multiplier" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "contest_booster_multiplier" ) ) );
    }

    public void BonusWin_4_new_contest_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new contest_booster_multiplier");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends "mega_wheel" to _bonusWin_4_new.
    /// </summary>
    public void BonusWin_4_new_mega_wheel()
    {
      Log.Info( "Sending event BonusWin_4_new mega_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "mega_wheel" ) ) );
    }

    public void BonusWin_4_new_mega_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new mega_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
      }
    }

    /// <summary>
    /// Sends "coins", closing the ten _bonusWin_4_new events.
    /// </summary>
    public void BonusWin_4_new_coins()
    {
      Log.Info( "Sending event BonusWin_4_new coins" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_new.StateMachine.SendEvent( new ParamEvent<string>( "coins" ) ) );
    }

    public void BonusWin_4_new_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_new coins");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
      }
      else
      {
        _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// _bonusWin_4_newXPDuration takes "hours" and "minutes", the same pair that its slot-5
    /// counterpart takes.
    /// </summary>
    public void BonusWin_4_newXPDuration_hours()
    {
      Log.Info( "Sending event BonusWin_4_newXPDuration hours" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "hours" ) ) );
    }

    public void BonusWin_4_newXPDuration_hours_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_newXPDuration hours");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
      }
      else
      {
        _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
      }
    }

    /// <summary>
    /// Sends "minutes" to _bonusWin_4_newXPDuration.
    /// </summary>
    public void BonusWin_4_newXPDuration_minutes()
    {
      Log.Info( "Sending event BonusWin_4_newXPDuration minutes" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent( new ParamEvent<string>( "minutes" ) ) );
    }

    /// <summary>
    /// With marshal false, this writes nothing to the log and reaches _bonusWin_4_newXPDuration
    /// directly on the calling thread.
    /// </summary>
    public void BonusWin_4_newXPDuration_minutes_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_4_newXPDuration minutes");
        ContextMarshaller.Marshal(Game, () => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
      }
      else
      {
        _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
      }
    }

    /// <summary>
    /// Starts the _bonusWin_3_new block. It uses the same naming, logging and marshalling pattern
    /// as slots 4 and 5, with its own field.
    /// </summary>
    public void BonusWin_3_new_jackpot()
    {
      Log.Info( "Sending event BonusWin_3_new jackpot" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_3_new.StateMachine.SendEvent( new ParamEvent<string>( "jackpot" ) ) );
    }

    public void BonusWin_3_new_jackpot_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_3_new jackpot");
        ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
      }
      else
      {
        _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
      }
    }

    /// <summary>
    /// Sends "xp_booster" to _bonusWin_3_new.
    /// </summary>
    public void BonusWin_3_new_xp_booster()
    {
      Log.Info( "Sending event BonusWin_3_new xp_booster" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_3_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster" ) ) );
    }

    public void BonusWin_3_new_xp_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_3_new xp_booster");
        ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
      }
      else
      {
        _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
      }
    }

    /// <summary>
    /// Sends "xp_booster_multiplier" to _bonusWin_3_new.
    /// </summary>
    public void BonusWin_3_new_xp_booster_multiplier()
    {
      Log.Info( "Sending event BonusWin_3_new xp_booster_multiplier" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_3_new.StateMachine.SendEvent( new ParamEvent<string>( "xp_booster_multiplier" ) ) );
    }

    public void BonusWin_3_new_xp_booster_multiplier_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_3_new xp_booster_multiplier");
        ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
      }
      else
      {
        _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
      }
    }

    /// <summary>
    /// Sends "bonus_wheel" to _bonusWin_3_new.
    /// </summary>
    public void BonusWin_3_new_bonus_wheel()
    {
      Log.Info( "Sending event BonusWin_3_new bonus_wheel" );
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_3_new.StateMachine.SendEvent( new ParamEvent<string>( "bonus_wheel" ) ) );
    }

    public void BonusWin_3_new_bonus_wheel_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BonusWin_3_new bonus_wheel");
        ContextMarshaller.Marshal(Game, () => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
      }
      else
      {
        _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
      }
    }

    /// <summary>
    /// Sends "epic_wheel" to _bonusWin_3_new through MarshalAsync, fire-and-forget like every plain
    /// method here.
    /// </summary>
    public void BonusWin_3_new_epic_wheel()
    {
      Log.Info( "Sending event BonusWin_3_new epic_wheel" );
      // As in the other plain methods, the field is read only when the marshalled lambda executes,
      // and the ParamEvent is created at that point as well.
      ContextMarshaller.MarshalAsync( Game, () => _bonusWin_3_new.StateMachine.SendEvent( new ParamEvent<string>( "epic_wheel" ) ) );
    }

    #endregion
  }
}
