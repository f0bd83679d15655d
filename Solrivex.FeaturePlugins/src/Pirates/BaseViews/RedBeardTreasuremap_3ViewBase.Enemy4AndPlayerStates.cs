//--------------------------------------------------
// Auto-generated code by ReelEngine Code generator
//--------------------------------------------------
using Pulse;
using Pulse.Events;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
/// @class RedBeardTreasuremap_3ViewBase
///
/// Main interface for scene RedBeard_Treasuremap_3.  Derived views
/// should define and instantiate model, view, controller and state 
/// machine classes respectively depending on engine conventions.
///
/// @brief Implementation of interface for scene RedBeardTreasuremap_3 
///
public partial class RedBeardTreasuremap_3ViewBase : Node
{
  /// <summary>
  /// Turns named events into state-machine sends for five holders kept in fields of this class:
  /// _enemyController_4, _enemyController_4enemyStates, _enemyController_4shipGlowController,
  /// _playerController and _userAvatarController. Every method wraps a fixed string in a new
  /// ParamEvent&lt;string&gt; and passes it to that holder's StateMachine.SendEvent. Most events
  /// come as a pair: a plain method that logs and always hands the send to
  /// ContextMarshaller.MarshalAsync with Game, and a _Sync method whose marshal flag chooses
  /// between logging plus ContextMarshaller.Marshal with Game, or a direct send with no log. The
  /// enemyController_idle event appears here only in its _Sync form. The methods keep no state of
  /// their own and impose no order of calls on each other; they only read the five fields and Game.
  /// </summary>
  public void enemyController_4_enemyController_idle_Sync(bool marshal = true)
  {
    // The marshal parameter defaults to true, so a bare call with no argument takes this branch;
    // passing false is the only way to reach the direct send below.
    if (marshal)
    {
      // The log entry is written before Marshal is called, so it appears even if the send inside
      // the delegate later throws; the false branch writes no log entry at all.
      Log.Info("Sending event enemyController_4 enemyController_idle", null);
      // The lambda captures this rather than the field's current value, so _enemyController_4 is
      // read when the delegate runs, not at this call; if the field is reassigned before then, the
      // newer holder receives the event.
      ContextMarshaller.Marshal(Game, () => 
      {
        // This branch and the direct one below use the same literal, so the flag changes only how
        // the event is delivered, not which event it is; editing one literal without the other
        // would make the two branches send different events.
        _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
      });
    }
    else
    {
      // Direct path: SendEvent runs before this method returns, on the calling thread. If
      // _enemyController_4 is null, the NullReferenceException is raised here to the caller
      // instead of inside a marshalled delegate.
      _enemyController_4.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
    }
  }

  /// <summary>
  /// The plain form has no flag, so every call logs and goes through MarshalAsync. It returns void,
  /// which leaves the caller nothing to await or check to learn when the event was delivered.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_2_damage_0()
  {
    // The log text is the field name without its leading underscore, a space, and then the event
    // string. For example, holder _enemyController_4enemyStates and event enemyStates_2_damage_0
    // give "Sending event enemyController_4enemyStates enemyStates_2_damage_0". The second
    // argument is always null.
    Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0", null);
    // MarshalAsync gets the same Game argument and the same kind of delegate that Marshal gets in
    // the _Sync form, so for a logged send the marshaller method is the only difference between
    // the two forms.
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      // The enemyStates_2_*, enemyStates_1_*, enemyStates_0_*, destoyed and base events all go to
      // this one _enemyController_4enemyStates machine; only the string tells them apart.
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
    });
  }

  /// <summary>
  /// Sends the same event as the method above. With marshal left at true it differs only by calling
  /// Marshal instead of MarshalAsync. With false it skips both the log and the marshaller.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_0", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
      });
    }
    else
    {
      // As in the idle method, a null _enemyController_4enemyStates fails here at call time, while
      // on the marshalled branch it fails only when the delegate runs.
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
    }
  }

  /// <summary>
  /// The damage_0, damage_1 and damage_2 events for index 2 are separate literals in separate
  /// methods with no shared helper, so any change to how they are sent must be repeated in all six
  /// methods.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_2_damage_1()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_1", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
    }
  }

  /// <summary>
  /// The third of the index-2 damage events. It follows the same pattern as damage_0 and damage_1
  /// and differs from them only in its final digit.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_2_damage_2()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_2_damage_2", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
    }
  }

  /// <summary>
  /// The index-2 hide event goes to the same machine as the damage events above. The order in which
  /// a caller sends hide and damage events is up to the caller, because these methods do not check
  /// it.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_2_hide()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_2_hide", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
    }
  }

  /// <summary>
  /// The enemyStates_1 group repeats the index-2 group with 1 in place of 2: three damage events
  /// and a hide event, each with a plain and a _Sync method.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_1_damage_0()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_0", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
    }
  }

  public void enemyController_4enemyStates_enemyStates_1_damage_1()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_1", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
    }
  }

  /// <summary>
  /// The index-1 damage_2 event. Its log text and its event string carry the same literal, so a
  /// search for either one finds both.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_1_damage_2()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_1_damage_2", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
    }
  }

  /// <summary>
  /// The index-1 hide event. Apart from the literal, it is identical to the index-2 and index-0
  /// hide methods.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_1_hide()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_1_hide", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
    }
  }

  /// <summary>
  /// Sends the literal enemyStates_destoyed exactly as written. Callers and the state machine must
  /// use this same spelling for the event to match.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_destoyed()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_destoyed", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
    }
  }

  /// <summary>
  /// The base event has no index, like destoyed, and goes to the same _enemyController_4enemyStates
  /// machine as the numbered groups.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_base()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_base", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_base_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_base", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
    }
  }

  /// <summary>
  /// The enemyStates_0 group completes the indexed sets for 2, 1 and 0, each with damage_0,
  /// damage_1, damage_2 and hide events.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_0_damage_0()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_0", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
    }
  }

  public void enemyController_4enemyStates_enemyStates_0_damage_1()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_1", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
    }
  }

  public void enemyController_4enemyStates_enemyStates_0_damage_2()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_0_damage_2", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
    }
  }

  /// <summary>
  /// The index-0 hide event is the last of the sends routed to _enemyController_4enemyStates.
  /// </summary>
  public void enemyController_4enemyStates_enemyStates_0_hide()
  {
    Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
    });
  }

  public void enemyController_4enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4enemyStates enemyStates_0_hide", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
      });
    }
    else
    {
      _enemyController_4enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
    }
  }

  /// <summary>
  /// From here on, events go to _enemyController_4shipGlowController. This is a separate field from
  /// _enemyController_4enemyStates, so a null or replaced holder in one does not affect sends to
  /// the other.
  /// </summary>
  public void enemyController_4shipGlowController_shipGlowController_hide_anim()
  {
    Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      // The delegate reads _enemyController_4shipGlowController when it runs, the same deferred
      // read that the enemyStates delegates do.
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
    });
  }

  public void enemyController_4shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4shipGlowController shipGlowController_hide_anim", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
      });
    }
    else
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
    }
  }

  /// <summary>
  /// The show_anim event is a separate literal from show below, so the two are different events to
  /// the state machine even though their names share a prefix.
  /// </summary>
  public void enemyController_4shipGlowController_shipGlowController_show_anim()
  {
    Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
    });
  }

  public void enemyController_4shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show_anim", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
      });
    }
    else
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
    }
  }

  /// <summary>
  /// Sends shipGlowController_show, which is distinct from shipGlowController_show_anim above.
  /// </summary>
  public void enemyController_4shipGlowController_shipGlowController_show()
  {
    Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
    });
  }

  public void enemyController_4shipGlowController_shipGlowController_show_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4shipGlowController shipGlowController_show", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
      });
    }
    else
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
    }
  }

  /// <summary>
  /// Sends the literal shipGlowController_empty. Like every other event here, it carries no payload
  /// beyond its own name.
  /// </summary>
  public void enemyController_4shipGlowController_shipGlowController_empty()
  {
    Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
    });
  }

  public void enemyController_4shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event enemyController_4shipGlowController shipGlowController_empty", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
      });
    }
    else
    {
      _enemyController_4shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
    }
  }

  /// <summary>
  /// From here on, events go to _playerController. The log prefix changes to playerController to
  /// match the field name without its underscore.
  /// </summary>
  public void playerController_playerController_shot_front()
  {
    Log.Info("Sending event playerController playerController_shot_front", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      // The string repeats the holder name as a prefix (playerController_shot_front), matching the
      // pattern every other holder uses.
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front"));
    });
  }

  public void playerController_playerController_shot_front_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_shot_front", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_front"));
    }
  }

  /// <summary>
  /// shot_back has the same structure as shot_front; only the last word of the literal differs.
  /// </summary>
  public void playerController_playerController_shot_back()
  {
    Log.Info("Sending event playerController playerController_shot_back", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back"));
    });
  }

  public void playerController_playerController_shot_back_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_shot_back", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_shot_back"));
    }
  }

  /// <summary>
  /// The getDamage event is a single literal with no index, unlike the numbered enemy damage
  /// events, so one method pair covers it.
  /// </summary>
  public void playerController_playerController_getDamage()
  {
    Log.Info("Sending event playerController playerController_getDamage", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage"));
    });
  }

  public void playerController_playerController_getDamage_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_getDamage", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_getDamage"));
    }
  }

  public void playerController_playerController_move()
  {
    Log.Info("Sending event playerController playerController_move", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move"));
    });
  }

  public void playerController_playerController_move_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_move", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_move"));
    }
  }

  /// <summary>
  /// repair and repair_cycle below are separate literals. Sending one never sends the other,
  /// because each method sends exactly one event.
  /// </summary>
  public void playerController_playerController_repair()
  {
    Log.Info("Sending event playerController playerController_repair", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair"));
    });
  }

  public void playerController_playerController_repair_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_repair", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair"));
    }
  }

  /// <summary>
  /// repair_cycle follows the same pattern as the other player events; a caller who wants it
  /// repeated must call this method again each time.
  /// </summary>
  public void playerController_playerController_repair_cycle()
  {
    Log.Info("Sending event playerController playerController_repair_cycle", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle"));
    });
  }

  public void playerController_playerController_repair_cycle_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_repair_cycle", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_repair_cycle"));
    }
  }

  public void playerController_playerController_hide()
  {
    Log.Info("Sending event playerController playerController_hide", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide"));
    });
  }

  public void playerController_playerController_hide_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_hide", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_hide"));
    }
  }

  /// <summary>
  /// Sends the literal playerController_default to the same _playerController machine as hide, move
  /// and the shot events.
  /// </summary>
  public void playerController_playerController_default()
  {
    Log.Info("Sending event playerController playerController_default", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default"));
    });
  }

  public void playerController_playerController_default_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event playerController playerController_default", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default"));
      });
    }
    else
    {
      _playerController.StateMachine.SendEvent(new ParamEvent<string>("playerController_default"));
    }
  }

  /// <summary>
  /// From here on, events go to _userAvatarController. The plain form logs and calls MarshalAsync
  /// with Game, exactly as it does for the other holders.
  /// </summary>
  public void userAvatarController_userAvatarController_staticTopProgress()
  {
    Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress"));
    });
  }

  public void userAvatarController_userAvatarController_staticTopProgress_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event userAvatarController userAvatarController_staticTopProgress", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress"));
      });
    }
    else
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticTopProgress"));
    }
  }

  /// <summary>
  /// showProgress and staticTopProgress are separate literals and separate method pairs, with no
  /// shared code between them.
  /// </summary>
  public void userAvatarController_userAvatarController_showProgress()
  {
    Log.Info("Sending event userAvatarController userAvatarController_showProgress", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress"));
    });
  }

  public void userAvatarController_userAvatarController_showProgress_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event userAvatarController userAvatarController_showProgress", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress"));
      });
    }
    else
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showProgress"));
    }
  }

  /// <summary>
  /// hideAnim goes to the same _userAvatarController machine as the progress events.
  /// </summary>
  public void userAvatarController_userAvatarController_hideAnim()
  {
    Log.Info("Sending event userAvatarController userAvatarController_hideAnim", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim"));
    });
  }

  public void userAvatarController_userAvatarController_hideAnim_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event userAvatarController userAvatarController_hideAnim", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim"));
      });
    }
    else
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideAnim"));
    }
  }

  public void userAvatarController_userAvatarController_hideTopProgress()
  {
    Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress", null);
    ContextMarshaller.MarshalAsync(Game, () => 
    {
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress"));
    });
  }

  /// <summary>
  /// The last _Sync method shows the flag rule in full: true (the default) means log plus Marshal
  /// with Game, and false means an unlogged SendEvent on the calling thread.
  /// </summary>
  public void userAvatarController_userAvatarController_hideTopProgress_Sync(bool marshal = true)
  {
    if (marshal)
    {
      Log.Info("Sending event userAvatarController userAvatarController_hideTopProgress", null);
      ContextMarshaller.Marshal(Game, () => 
      {
        _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress"));
      });
    }
    else
    {
      // The direct branch sends the same literal as the marshalled branch above, which keeps both
      // paths raising the same event.
      _userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideTopProgress"));
    }
  }


} // RedBeardTreasuremap_3ViewBase

} // namespace Solrivex.FeaturePlugins.Pirates.BaseViews
