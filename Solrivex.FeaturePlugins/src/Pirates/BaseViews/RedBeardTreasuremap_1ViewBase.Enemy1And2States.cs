/*
 * Forwards named string events to the state machines held in four fields of this node:
 * _enemyController_1enemyStates, _enemyController_1shipGlowController, _enemyController_2 and
 * _enemyController_2enemyStates. Most events come as a pair of methods. The plain method logs the
 * event, then passes Game and a send delegate to ContextMarshaller.MarshalAsync. The _Sync method
 * does the same through ContextMarshaller.Marshal by default; with marshal set to false it skips
 * both the log line and the marshaller and sends on the caller's thread. The methods keep no state
 * of their own beyond those fields and Game, and they impose no call order among themselves.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
  public partial class RedBeardTreasuremap_1ViewBase : Pulse.Scene.Node
  {
    /// <summary>
    /// The method name encodes both target and event: the part before the event name
    /// (enemyController_1enemyStates) selects the field _enemyController_1enemyStates, and the rest
    /// (enemyStates_2_hide) is the literal string sent. The compiler checks that string against
    /// nothing, so renaming it here silently changes which event the state machine receives.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_2_hide()
    {
      // The log line is written before the marshaller is called, so it records that a send was
      // requested, not that the state machine handled it.
      Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");
      // The lambda captures this and reads _enemyController_1enemyStates only when it runs, so a
      // field reassigned between this call and that run receives the event. Any value returned by
      // MarshalAsync is discarded here.
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
      );
    }
    /// <summary>
    /// Same event as the method above. Because marshal defaults to true, a bare call goes through
    /// ContextMarshaller.Marshal rather than MarshalAsync.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_2_hide_Sync(bool marshal=true)
    {
      // Example: enemyController_1enemyStates_enemyStates_2_hide_Sync(false) takes the else
      // branch, writes nothing to the log, and calls SendEvent before returning to the caller.
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");
        // Only the entry point differs from the async method, Marshal instead of MarshalAsync; the
        // event object and target field are the same.
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
        );
      }
      else
      {
        // If _enemyController_1enemyStates is null, the NullReferenceException is thrown directly
        // to the caller here. In the marshalled branches it is raised wherever the marshaller runs
        // the delegate.
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
      }
    }
    /// <summary>
    /// The 1_damage_0, 1_damage_1 and 1_damage_2 methods differ only in the trailing index of the
    /// event string. The index is written into each literal rather than computed, so adding a step
    /// means adding another method pair.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_damage_0()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
      );
    }
    /// <summary>
    /// The log entry appears only when marshal is true, so direct sends made with false leave no
    /// trace in the log.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_damage_0_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
        );
      }
      else
      {
        // A new ParamEvent<string> is built for every send; no event instance is shared between
        // calls.
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
      }
    }
    /// <summary>
    /// The same string, enemyStates_1_damage_1, is also sent by
    /// enemyController_2enemyStates_enemyStates_1_damage_1 but to _enemyController_2enemyStates.
    /// Only the method-name prefix decides which state machine reacts.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_damage_1()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
      );
    }
    /// <summary>
    /// Direct or marshalled delivery of enemyStates_1_damage_1 to the first state field; marshal
    /// picks the path.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_damage_1_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
      }
    }
    /// <summary>
    /// Last index of the enemyStates_1 damage series on _enemyController_1enemyStates. Each index
    /// is an independent method, and nothing here checks that 0 and 1 were sent first.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_damage_2()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
      );
    }
    /// <summary>
    /// Passing false delivers enemyStates_1_damage_2 synchronously on the caller's thread with no
    /// logging.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_damage_2_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
      }
    }
    /// <summary>
    /// Sends enemyStates_1_hide, the enemyStates_1 counterpart of enemyStates_2_hide above, to the
    /// same field.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_hide()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
      );
    }
    /// <summary>
    /// The marshalled branch and the direct branch send identical strings, so the state machine
    /// sees no difference other than the thread and timing of delivery.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_1_hide_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
      }
    }
    /// <summary>
    /// The event string is spelled enemyStates_destoyed. Because it is a plain literal, any code
    /// matching on it has to use this exact spelling.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_destoyed()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
      );
    }
    /// <summary>
    /// The direct branch sends enemyStates_destoyed at once; the default branch routes it through
    /// Marshal with Game.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_destoyed_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));
      }
    }
    /// <summary>
    /// Sends enemyStates_base. Like the other strings, it carries no parameter data beyond its own
    /// name, since ParamEvent is built from the name alone.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_base()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_base");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"))
      );
    }
    /// <summary>
    /// Default true keeps the log and marshaller. Only an explicit false bypasses them.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_base_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_base");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"));
      }
    }
    /// <summary>
    /// Begins the enemyStates_0 family on _enemyController_1enemyStates: three damage indices and a
    /// hide, matching the pattern of the enemyStates_1 family above.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_0()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"))
      );
    }
    /// <summary>
    /// Synchronous form of enemyStates_0_damage_0; behaviour per marshal is the same as the other
    /// _Sync methods.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_0_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_0"));
      }
    }
    /// <summary>
    /// Middle index of the enemyStates_0 damage series. The digit after 0_damage_ is fixed in the
    /// literal.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_1()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"))
      );
    }
    /// <summary>
    /// With marshal false, any exception from SendEvent propagates straight out of this method.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_1_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_1"));
      }
    }
    /// <summary>
    /// Highest index, 2, of the enemyStates_0 damage series sent to the first state field.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_2()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"))
      );
    }
    /// <summary>
    /// Marshalled or direct send of enemyStates_0_damage_2, selected by marshal.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_2_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_damage_2"));
      }
    }
    /// <summary>
    /// Sends enemyStates_0_hide to _enemyController_1enemyStates. The three hide strings, 0, 1 and
    /// 2, are distinct events.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_hide()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"))
      );
    }
    /// <summary>
    /// No log line is written on the direct path, matching every other _Sync method in the class.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_hide_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"))
        );
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_0_hide"));
      }
    }
    /// <summary>
    /// Switches target to _enemyController_1shipGlowController. Its events use the
    /// shipGlowController_ prefix, and none of the enemyStates_ strings are sent to it here.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_hide_anim()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"))
      );
    }
    /// <summary>
    /// Example: calling with no argument logs "Sending event enemyController_1shipGlowController
    /// shipGlowController_hide_anim" and passes the send to Marshal.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_hide_anim_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"))
        );
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_hide_anim"));
      }
    }
    /// <summary>
    /// shipGlowController_show_anim and shipGlowController_show below are separate strings that
    /// differ only by the _anim suffix, so picking the wrong method sends a different event.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show_anim()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"))
      );
    }
    /// <summary>
    /// Synchronous form of show_anim; the target field is read directly in the else branch, without
    /// a lambda.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show_anim_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"))
        );
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show_anim"));
      }
    }
    /// <summary>
    /// Sends shipGlowController_show, without the _anim suffix, to the glow state machine.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"))
      );
    }
    /// <summary>
    /// Direct or marshalled delivery of shipGlowController_show, selected by marshal.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"))
        );
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_show"));
      }
    }
    /// <summary>
    /// Sends shipGlowController_empty, the last glow event in this class, to
    /// _enemyController_1shipGlowController.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_empty()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"))
      );
    }
    /// <summary>
    /// A null glow field fails here at once on the direct path, but only inside the delegate on the
    /// marshalled path.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_empty_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"))
        );
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("shipGlowController_empty"));
      }
    }
    /// <summary>
    /// The underscore after 2 matters. enemyController_2_enemyController_shot_back targets the
    /// field _enemyController_2, while the enemyController_2enemyStates_ methods further down
    /// target _enemyController_2enemyStates. These events carry the enemyController_ prefix.
    /// </summary>
    public void enemyController_2_enemyController_shot_back()
    {
      Log.Info("Sending event enemyController_2 enemyController_shot_back");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"))
      );
    }
    /// <summary>
    /// Synchronous form of shot_back for _enemyController_2.
    /// </summary>
    public void enemyController_2_enemyController_shot_back_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_shot_back");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"))
        );
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_back"));
      }
    }
    /// <summary>
    /// enemyController_hide goes to _enemyController_2. It is a different string from the
    /// enemyStates_*_hide events sent to the state fields.
    /// </summary>
    public void enemyController_2_enemyController_hide()
    {
      Log.Info("Sending event enemyController_2 enemyController_hide");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"))
      );
    }
    /// <summary>
    /// Example: passing false sends enemyController_hide to _enemyController_2 before returning,
    /// with no log line.
    /// </summary>
    public void enemyController_2_enemyController_hide_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_hide");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"))
        );
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_hide"));
      }
    }
    /// <summary>
    /// shot_front and shot_back above are sibling strings on the same state machine; they differ
    /// only in their last word.
    /// </summary>
    public void enemyController_2_enemyController_shot_front()
    {
      Log.Info("Sending event enemyController_2 enemyController_shot_front");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"))
      );
    }
    /// <summary>
    /// Marshalled by default; false bypasses both Log.Info and ContextMarshaller.
    /// </summary>
    public void enemyController_2_enemyController_shot_front_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_shot_front");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"))
        );
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_shot_front"));
      }
    }
    /// <summary>
    /// Sends enemyController_getDamage to _enemyController_2. It is a single event without an
    /// index, unlike the indexed enemyStates_*_damage_* strings sent to the state fields.
    /// </summary>
    public void enemyController_2_enemyController_getDamage()
    {
      Log.Info("Sending event enemyController_2 enemyController_getDamage");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"))
      );
    }
    /// <summary>
    /// Direct or marshalled send of enemyController_getDamage.
    /// </summary>
    public void enemyController_2_enemyController_getDamage_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_getDamage");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"))
        );
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_getDamage"));
      }
    }
    /// <summary>
    /// Sends enemyController_idle, the last of the five events this class sends to
    /// _enemyController_2.
    /// </summary>
    public void enemyController_2_enemyController_idle()
    {
      Log.Info("Sending event enemyController_2 enemyController_idle");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"))
      );
    }
    /// <summary>
    /// With false, the idle event is delivered synchronously on the calling thread.
    /// </summary>
    public void enemyController_2_enemyController_idle_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_idle");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"))
        );
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyController_idle"));
      }
    }
    /// <summary>
    /// Targets _enemyController_2enemyStates. Among the methods here, this field receives all three
    /// enemyStates_2 damage steps plus enemyStates_2_hide, while _enemyController_1enemyStates
    /// receives only enemyStates_2_hide from that family.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_0()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"))
      );
    }
    /// <summary>
    /// Synchronous form of enemyStates_2_damage_0 for the second state field.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_0_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_0"));
      }
    }
    /// <summary>
    /// Index 1 of the enemyStates_2 damage series on _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_1()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"))
      );
    }
    /// <summary>
    /// The only differences from the first-enemy methods are the field read and the log text; the
    /// string format is the same.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_1_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_1"));
      }
    }
    /// <summary>
    /// Index 2 of the enemyStates_2 damage series on the second state field.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_2()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"))
      );
    }
    /// <summary>
    /// Passing false sends enemyStates_2_damage_2 immediately, with no log entry.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_2_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_damage_2"));
      }
    }
    /// <summary>
    /// Sends enemyStates_2_hide to _enemyController_2enemyStates. The first method in this class
    /// sends the same string to _enemyController_1enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_hide()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
      );
    }
    /// <summary>
    /// Direct or marshalled send of enemyStates_2_hide to the second state field.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_hide_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_2_hide"));
      }
    }
    /// <summary>
    /// From here down, the enemyStates_1 family repeats for the second state field, with the same
    /// literals as the first-enemy methods.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_0()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
      );
    }
    /// <summary>
    /// Synchronous form of enemyStates_1_damage_0 for _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_0_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_0"));
      }
    }
    /// <summary>
    /// Index 1 of the enemyStates_1 damage series on the second state field.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_1()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
      );
    }
    /// <summary>
    /// With marshal true, the log text names enemyController_2enemyStates, which tells it apart
    /// from the identical event sent to the first field.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_1_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_1"));
      }
    }
    /// <summary>
    /// Index 2 of the enemyStates_1 damage series on _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_2()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
      );
    }
    /// <summary>
    /// A direct send runs synchronously; a marshalled send runs whenever ContextMarshaller invokes
    /// the delegate.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_2_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_damage_2"));
      }
    }
    /// <summary>
    /// Sends enemyStates_1_hide to the second state field.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_hide()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
      );
    }
    /// <summary>
    /// Synchronous form of enemyStates_1_hide; marshal chooses between Marshal and a direct
    /// SendEvent.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_hide_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_1_hide"));
      }
    }
    /// <summary>
    /// Sends the enemyStates_destoyed literal, with the same spelling as the first-enemy method, to
    /// _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_destoyed()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
      );
    }
    /// <summary>
    /// With false, enemyStates_destoyed reaches the second state machine before this method
    /// returns.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_destoyed_Sync(bool marshal=true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
        Pulse.ContextMarshaller.Marshal(
          Game, 
          () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"))
        );
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_destoyed"));
      }
    }
    /// <summary>
    /// Sends enemyStates_base to _enemyController_2enemyStates through MarshalAsync. It is the last
    /// send method in this class.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_base()
    {
      // The log message names the second state field so that it can be told apart from the
      // identical event sent to the first.
      Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
      // As in the other async methods, the field is read when the delegate runs, not when this
      // method is called.
      Pulse.ContextMarshaller.MarshalAsync(
        Game, 
        () => _enemyController_2enemyStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("enemyStates_base"))
      );
    }
  }
}
