/*
 * Gives the view a pair of public methods for each named event. Each pair sends one fixed string
 * event to the state machine of one of five controller fields: _enemyController_1enemyStates,
 * _enemyController_1shipGlowController, _enemyController_2, _enemyController_2enemyStates and
 * _enemyController_2shipGlowController. The plain method logs the send and passes a lambda to
 * ContextMarshaller.MarshalAsync, with Game as the context. The _Sync twin either logs and goes
 * through ContextMarshaller.Marshal, or, when marshal is false, calls SendEvent directly and
 * writes no log. The methods keep no state of their own beyond those fields, and none of them
 * needs another to be called first. Any ordering between events is left to the receiving state
 * machines.
 */
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
  public partial class RedBeardTreasuremap_3ViewBase : Node
  {
    /// <summary>
    /// Sends "enemyStates_base" to the first enemy's states machine through MarshalAsync and
    /// returns void, so the caller gets no result or completion signal from this method. The event
    /// name string is the only thing that sets this method apart from its siblings on the same
    /// target.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_base()
    {
      // The log line is written before MarshalAsync is called, so an entry in the log shows only
      // that the send was requested, not that SendEvent has already run.
      Log.Info("Sending event enemyController_1enemyStates enemyStates_base");
      // The lambda captures this, not the field value, so _enemyController_1enemyStates is read
      // when the lambda runs. If the field is reassigned or null by then, the new value is used or
      // the NullReferenceException is raised inside the lambda rather than here. A new ParamEvent
      // is built on every call, so events are never shared between sends.
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")); });
    }

    /// <summary>
    /// Same event as the method above, but the caller picks the route: marshal defaults to true, so
    /// a call with no argument goes through ContextMarshaller.Marshal rather than MarshalAsync.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_base_Sync(bool marshal = true)
    {
      // True keeps the logging and the hand-off to ContextMarshaller with Game as the context.
      // False skips both.
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_base");
        // Uses Marshal instead of MarshalAsync. This is the only difference between this branch
        // and the plain method, and how the two calls differ in timing is decided inside
        // ContextMarshaller.
        ContextMarshaller.Marshal(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")); });
      }
      else
      {
        // Direct path: SendEvent runs within this call, on whatever context the caller is already
        // in, and no log entry is written. A search of the logs therefore misses every send made
        // this way.
        _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_damage_0" to the first enemy's states machine. The same name is also
    /// sent to the second enemy's states machine by the enemyController_2enemyStates_ methods
    /// further down, so check the prefix before choosing a target.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_0()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")); });
    }

    /// <summary>
    /// With marshal true (the default) this logs and goes through Marshal. With false it sends at
    /// once and writes nothing to the log.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_0");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")); });
      }
      else
      {
        // No ContextMarshaller here, so whatever rules the state machine has about the calling
        // context are the caller's job on this path.
        _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_damage_1" to the first enemy's states machine through MarshalAsync,
    /// logging first.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_1()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. Passing false sends directly and writes no log.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_1");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")); });
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_damage_2" to the first enemy's states machine. In this file the
    /// _0_damage_ events run from 0 to 2 for this target.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_2()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly with no log entry.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_damage_2");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")); });
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_hide" to the first enemy's states machine. Among the events this file
    /// sends to that machine, only "enemyStates_base", the three _0_damage_ events and this one
    /// appear.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_hide()
    {
      Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")); });
    }

    /// <summary>
    /// The same two routes as the other _Sync methods: logged through Marshal by default, or sent
    /// directly with no log.
    /// </summary>
    public void enemyController_1enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1enemyStates enemyStates_0_hide");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")); });
      }
      else
      {
        _enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
      }
    }


    /// <summary>
    /// Switches to a second target, _enemyController_1shipGlowController. Events sent here go to
    /// that field's own StateMachine, not to the states machine above, even where the two
    /// controllers look related.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_hide_anim()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
      // The event name carries the "shipGlowController_" prefix, while the log message puts the
      // target name before it. Log entries therefore read "<target> <event>".
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends "shipGlowController_hide_anim"
    /// directly with no log.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_hide_anim");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")); });
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
      }
    }


    /// <summary>
    /// Sends "shipGlowController_show_anim" to the first enemy's glow controller.
    /// "shipGlowController_show", further down, is a separate event string.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show_anim()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")); });
    }

    /// <summary>
    /// Logged through Marshal by default. With marshal false the event goes straight to the state
    /// machine.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show_anim");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")); });
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
      }
    }


    /// <summary>
    /// Sends "shipGlowController_show" to the first glow controller. The string differs from the
    /// _anim variant above, so the two reach the machine as different events.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")); });
    }

    /// <summary>
    /// Default route is Marshal with a log line. False sends directly and unlogged.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_show");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show")); });
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
      }
    }


    /// <summary>
    /// Sends "shipGlowController_empty" to the first glow controller through MarshalAsync.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_empty()
    {
      Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly with no log.
    /// </summary>
    public void enemyController_1shipGlowController_shipGlowController_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_1shipGlowController shipGlowController_empty");
        ContextMarshaller.Marshal(Game, () => { _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty")); });
      }
      else
      {
        _enemyController_1shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
      }
    }


    /// <summary>
    /// Targets _enemyController_2 itself, not _enemyController_2enemyStates. The method names
    /// differ only by the underscore after the 2 ("enemyController_2_" here,
    /// "enemyController_2enemyStates_" below), and that underscore decides which state machine gets
    /// the event.
    /// </summary>
    public void enemyController_2_enemyController_shot_back()
    {
      Log.Info("Sending event enemyController_2 enemyController_shot_back");
      // Event names on this target use the "enemyController_" prefix. The state machine tells them
      // apart from the "enemyStates_" events only by this string.
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends "enemyController_shot_back"
    /// directly with no log.
    /// </summary>
    public void enemyController_2_enemyController_shot_back_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_shot_back");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back")); });
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
      }
    }


    /// <summary>
    /// Sends "enemyController_hide" to _enemyController_2. "enemyStates_1_hide" and the other hide
    /// events below go to different machines.
    /// </summary>
    public void enemyController_2_enemyController_hide()
    {
      Log.Info("Sending event enemyController_2 enemyController_hide");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")); });
    }

    /// <summary>
    /// Logged through Marshal by default. Unlogged direct send when marshal is false.
    /// </summary>
    public void enemyController_2_enemyController_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_hide");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide")); });
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
      }
    }


    /// <summary>
    /// Sends "enemyController_shot_front" to _enemyController_2. It is a separate string from
    /// "enemyController_shot_back" above.
    /// </summary>
    public void enemyController_2_enemyController_shot_front()
    {
      Log.Info("Sending event enemyController_2 enemyController_shot_front");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False skips the marshaller and the log.
    /// </summary>
    public void enemyController_2_enemyController_shot_front_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_shot_front");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front")); });
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
      }
    }


    /// <summary>
    /// Sends "enemyController_getDamage" to _enemyController_2. This is not the
    /// "enemyStates_*_damage_*" family, which goes to the states machines.
    /// </summary>
    public void enemyController_2_enemyController_getDamage()
    {
      Log.Info("Sending event enemyController_2 enemyController_getDamage");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")); });
    }

    /// <summary>
    /// Default routes through Marshal with a log line. False sends directly.
    /// </summary>
    public void enemyController_2_enemyController_getDamage_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_getDamage");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage")); });
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
      }
    }


    /// <summary>
    /// Sends "enemyController_idle" to _enemyController_2 through MarshalAsync.
    /// </summary>
    public void enemyController_2_enemyController_idle()
    {
      Log.Info("Sending event enemyController_2 enemyController_idle");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly without logging.
    /// </summary>
    public void enemyController_2_enemyController_idle_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2 enemyController_idle");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle")); });
      }
      else
      {
        _enemyController_2.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
      }
    }


    /// <summary>
    /// First method for _enemyController_2enemyStates. This machine gets the _1_, _2_ and _0_ event
    /// groups, plus "enemyStates_base" and "enemyStates_destoyed". The first enemy's states machine
    /// gets only the _0_ group and "enemyStates_base".
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_1()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends "enemyStates_1_damage_1" directly
    /// with no log.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_1");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_1_damage_0" to the second enemy's states machine. Here it sits after
    /// damage_1, but the methods can be called in any order.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_0()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")); });
    }

    /// <summary>
    /// Logged through Marshal by default. Direct and unlogged when marshal is false.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_0");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_1_damage_2" to the second enemy's states machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_2()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_damage_2");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_1_hide" to the second enemy's states machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_hide()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")); });
    }

    /// <summary>
    /// Default routes through Marshal with a log line. False sends directly with no log.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_1_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_1_hide");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_2_damage_0". The _2_ group mirrors the _1_ group with the middle digit
    /// changed, and both go to the same _enemyController_2enemyStates machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_0()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False skips the log and the marshaller.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_0");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_2_damage_1" to the second enemy's states machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_1()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")); });
    }

    /// <summary>
    /// Logged through Marshal by default. Direct when marshal is false.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_1");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_2_damage_2" to the second enemy's states machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_2()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly, unlogged.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_damage_2");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_2_hide" to the second enemy's states machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_hide()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")); });
    }

    /// <summary>
    /// Default routes through Marshal. False sends straight to the state machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_2_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_2_hide");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_destoyed", spelled exactly as the literal shows. The method name, the log
    /// text and the event string all use that spelling, so renaming one without the others would
    /// break the match with the state machine.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_destoyed()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends "enemyStates_destoyed" directly
    /// with no log.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_destoyed_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_base" to the second enemy's states machine. This is the same string that
    /// enemyController_1enemyStates_enemyStates_base sends to the first one.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_base()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")); });
    }

    /// <summary>
    /// Logged through Marshal by default. Direct and unlogged when marshal is false.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_base_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_damage_2" to the second enemy's states machine, not the first. Only the
    /// method prefix and the field inside the lambda tell it apart from the method of the same
    /// suffix near the top.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_2()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_damage_0" to _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_0()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")); });
    }

    /// <summary>
    /// Default routes through Marshal with a log line. False skips both.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_damage_1" to _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_1()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends directly with no log.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
      }
    }


    /// <summary>
    /// Sends "enemyStates_0_hide" to _enemyController_2enemyStates.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_hide()
    {
      Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")); });
    }

    /// <summary>
    /// Logged through Marshal by default. Direct when marshal is false.
    /// </summary>
    public void enemyController_2enemyStates_enemyStates_0_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide")); });
      }
      else
      {
        _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
      }
    }


    /// <summary>
    /// Targets _enemyController_2shipGlowController. It sends the same "shipGlowController_"
    /// strings as the first glow controller's methods, but to the second enemy's own machine.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_hide_anim()
    {
      Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")); });
    }

    /// <summary>
    /// Default marshal true routes through Marshal. False sends "shipGlowController_hide_anim"
    /// directly without a log entry.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
        ContextMarshaller.Marshal(Game, () => { _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim")); });
      }
      else
      {
        _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
      }
    }


    /// <summary>
    /// Sends "shipGlowController_show_anim" to the second glow controller through MarshalAsync.
    /// Like every plain method here, it logs first and returns before anything reports whether the
    /// event was handled.
    /// </summary>
    public void enemyController_2shipGlowController_shipGlowController_show_anim()
    {
      Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
      ContextMarshaller.MarshalAsync(Game, () => { _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim")); });
    }

  }
}
