/*
 * Sends named string events to three state machines held in fields of this node: challenge
 * position, challenge chip animation and challenge timer. Each event gets a pair of public
 * methods. The plain method logs and hands the send to Game.MarshalAsync. The _Sync method logs
 * and hands it to Game.Marshal by default, or with marshal set to false calls SendEvent on the
 * calling thread and writes no log line. Each send builds a fresh ParamEvent<string> whose text
 * matches the method name's suffix, so the string literal is the only thing that differs between
 * pairs. No method returns a value or checks the machine's current state before sending.
 */
using Solrivex.BaseViews;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
  public partial class HalloweenHlMapmap_1ViewBase : Node
  {
    /// <summary>
    /// Hands the challenge_static_8 send to Game.MarshalAsync. The method returns void and awaits
    /// nothing, so the caller gets no sign of whether the machine took the event.
    /// </summary>
    public void challengePositionStates_challenge_static_8() 
    {
      // The log line is written before the send is handed off, so it records the request, not that
      // the machine accepted the event.
      Log.Info("Sending event challengePositionStates challenge_static_8");
      // The lambda captures this, so _challengePositionStates is read when the delegate runs
      // rather than now. A null field at that point fails inside the delegate, not in this caller.
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
    }

    /// <summary>
    /// Sends challenge_static_8 by a chosen path. With marshal true, the default, it goes through
    /// Game.Marshal; with false it calls SendEvent immediately on whatever thread is calling.
    /// </summary>
    public void challengePositionStates_challenge_static_8_Sync(bool marshal = true) 
    {
      // Only this branch logs. A false argument leaves no trace of the event in the log.
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_8");
        // This variant uses Game.Marshal where the plain method uses MarshalAsync. In both, the
        // ParamEvent is created inside the delegate.
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8"));
      }
    }

    /// <summary>
    /// Same shape as the static_8 sender, with the text challenge_static_7. Change the literal, the
    /// log text and the method name together so that logs keep matching the event actually sent.
    /// </summary>
    public void challengePositionStates_challenge_static_7() 
    {
      Log.Info("Sending event challengePositionStates challenge_static_7");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
    }

    /// <summary>
    /// Synchronous counterpart for challenge_static_7. Passing false skips both the marshal step
    /// and the log line.
    /// </summary>
    public void challengePositionStates_challenge_static_7_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_7");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
      }
    }

    /// <summary>
    /// Queues challenge_static_6 on the position machine through MarshalAsync. A new event object
    /// is created for each call, so repeated calls never share one instance.
    /// </summary>
    public void challengePositionStates_challenge_static_6() 
    {
      Log.Info("Sending event challengePositionStates challenge_static_6");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
    }

    /// <summary>
    /// For example, calling this with no argument logs and goes through Game.Marshal. Calling it
    /// with false sends challenge_static_6 at once and writes nothing to the log.
    /// </summary>
    public void challengePositionStates_challenge_static_6_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_6");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
      }
    }

    /// <summary>
    /// Queues challenge_static_5. The delegate reads the field at run time, so if the field is
    /// reassigned before the delegate runs, the newer machine receives the event.
    /// </summary>
    public void challengePositionStates_challenge_static_5() 
    {
      Log.Info("Sending event challengePositionStates challenge_static_5");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
    }

    /// <summary>
    /// Synchronous form for challenge_static_5. The default argument makes a bare call take the
    /// marshaled, logged branch.
    /// </summary>
    public void challengePositionStates_challenge_static_5_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_5");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
      }
    }

    /// <summary>
    /// Queues challenge_static_4 through MarshalAsync. The order in which several queued sends
    /// reach the machine depends on Game.MarshalAsync, not on anything in this file.
    /// </summary>
    public void challengePositionStates_challenge_static_4() 
    {
      Log.Info("Sending event challengePositionStates challenge_static_4");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
    }

    /// <summary>
    /// Sends challenge_static_4 either marshaled and logged, or direct and silent, depending on the
    /// flag.
    /// </summary>
    public void challengePositionStates_challenge_static_4_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_4");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
      }
    }

    /// <summary>
    /// Queues challenge_static_3 on the position machine. This method does not check that the
    /// machine defines such an event.
    /// </summary>
    public void challengePositionStates_challenge_static_3() 
    {
      Log.Info("Sending event challengePositionStates challenge_static_3");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
    }

    /// <summary>
    /// Synchronous counterpart for challenge_static_3. The direct branch calls SendEvent on the
    /// spot, so any exception it raises reaches this caller.
    /// </summary>
    public void challengePositionStates_challenge_static_3_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_3");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
      }
    }

    /// <summary>
    /// The numbered position events in this file run from 2 to 8 for each of static, show and hide.
    /// No method sends an index-1 event. This one queues challenge_static_2.
    /// </summary>
    public void challengePositionStates_challenge_static_2() 
    {
      Log.Info("Sending event challengePositionStates challenge_static_2");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
    }

    /// <summary>
    /// Synchronous form for challenge_static_2, with the same two branches as every other _Sync
    /// method here.
    /// </summary>
    public void challengePositionStates_challenge_static_2_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_static_2");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
      }
    }

    /// <summary>
    /// Queues challenge_show_8. It sits ahead of show_2 in the file, but declaration order has no
    /// effect because each method stands alone.
    /// </summary>
    public void challengePositionStates_challenge_show_8() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_8");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
    }

    /// <summary>
    /// Sends challenge_show_8. The marshal flag chooses between Game.Marshal with a log line and an
    /// immediate SendEvent without one.
    /// </summary>
    public void challengePositionStates_challenge_show_8_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_8");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8"));
      }
    }

    /// <summary>
    /// Queues challenge_show_2 on the position machine through MarshalAsync, logging first.
    /// </summary>
    public void challengePositionStates_challenge_show_2() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_2");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
    }

    /// <summary>
    /// Synchronous counterpart for challenge_show_2. The direct branch is the only way in this file
    /// to send without going through Game.
    /// </summary>
    public void challengePositionStates_challenge_show_2_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_2");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
      }
    }

    /// <summary>
    /// Queues challenge_show_3. As with the others, the string literal alone decides which event
    /// the machine receives.
    /// </summary>
    public void challengePositionStates_challenge_show_3() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_3");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
    }

    /// <summary>
    /// For example, challengePositionStates_challenge_show_3_Sync(false) calls SendEvent at once
    /// with challenge_show_3 and logs nothing. A call with no argument logs and uses Game.Marshal.
    /// </summary>
    public void challengePositionStates_challenge_show_3_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_3");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
      }
    }

    /// <summary>
    /// Queues challenge_show_4 through MarshalAsync on the position machine.
    /// </summary>
    public void challengePositionStates_challenge_show_4() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_4");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
    }

    /// <summary>
    /// Synchronous form for challenge_show_4. Only the marshaled branch writes the log line.
    /// </summary>
    public void challengePositionStates_challenge_show_4_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_4");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
      }
    }

    /// <summary>
    /// Queues challenge_show_5. The captured field is dereferenced when the delegate executes, not
    /// when this method runs.
    /// </summary>
    public void challengePositionStates_challenge_show_5() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_5");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
    }

    /// <summary>
    /// Sends challenge_show_5 marshaled by default, or directly on the caller's thread when marshal
    /// is false.
    /// </summary>
    public void challengePositionStates_challenge_show_5_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_5");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
      }
    }

    /// <summary>
    /// Queues challenge_show_6 on the position machine. Nothing here stops a show event from being
    /// sent while a matching hide is still pending.
    /// </summary>
    public void challengePositionStates_challenge_show_6() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_6");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
    }

    /// <summary>
    /// Synchronous counterpart for challenge_show_6, with an identical branch structure.
    /// </summary>
    public void challengePositionStates_challenge_show_6_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_6");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
      }
    }

    /// <summary>
    /// Queues challenge_show_7 through MarshalAsync after logging the request.
    /// </summary>
    public void challengePositionStates_challenge_show_7() 
    {
      Log.Info("Sending event challengePositionStates challenge_show_7");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
    }

    /// <summary>
    /// Sends challenge_show_7. Skipping the marshal step means the event reaches the machine before
    /// this method returns.
    /// </summary>
    public void challengePositionStates_challenge_show_7_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_show_7");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_7. The hide events follow the same one-pair-per-event shape as show
    /// and static.
    /// </summary>
    public void challengePositionStates_challenge_hide_7() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_7");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
    }

    /// <summary>
    /// Synchronous form for challenge_hide_7. A false argument sends directly and logs nothing.
    /// </summary>
    public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_7");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_6 on the position machine through MarshalAsync.
    /// </summary>
    public void challengePositionStates_challenge_hide_6() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_6");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
    }

    /// <summary>
    /// Sends challenge_hide_6 by either path. A null machine field fails in the caller on the
    /// direct path, or inside the delegate on the marshaled one.
    /// </summary>
    public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_6");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_5, logging first, then deferring the send to Game.MarshalAsync.
    /// </summary>
    public void challengePositionStates_challenge_hide_5() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_5");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
    }

    /// <summary>
    /// Synchronous counterpart for challenge_hide_5.
    /// </summary>
    public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_5");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_4. Each call allocates its own ParamEvent inside the delegate.
    /// </summary>
    public void challengePositionStates_challenge_hide_4() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_4");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
    }

    /// <summary>
    /// Sends challenge_hide_4 marshaled and logged by default, or immediately and silently when
    /// marshal is false.
    /// </summary>
    public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_4");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_3 on the position machine.
    /// </summary>
    public void challengePositionStates_challenge_hide_3() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_3");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
    }

    /// <summary>
    /// Synchronous form for challenge_hide_3, with the same branches as the other _Sync methods.
    /// </summary>
    public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_3");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_2 through MarshalAsync. Index 2 is the lowest hide event sent from
    /// this file.
    /// </summary>
    public void challengePositionStates_challenge_hide_2() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_2");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
    }

    /// <summary>
    /// Sends challenge_hide_2. The direct branch runs SendEvent before returning, so the caller
    /// observes any immediate state change.
    /// </summary>
    public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_2");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
      }
    }

    /// <summary>
    /// Queues challenge_hide_8. It is listed after hide_2 but behaves like every other hide sender.
    /// </summary>
    public void challengePositionStates_challenge_hide_8() 
    {
      Log.Info("Sending event challengePositionStates challenge_hide_8");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")));
    }

    /// <summary>
    /// Synchronous counterpart for challenge_hide_8.
    /// </summary>
    public void challengePositionStates_challenge_hide_8_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_hide_8");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8"));
      }
    }

    /// <summary>
    /// challenge_empty is the only position event here without a number. It is queued the same way
    /// as the numbered ones.
    /// </summary>
    public void challengePositionStates_challenge_empty() 
    {
      Log.Info("Sending event challengePositionStates challenge_empty");
      Game.MarshalAsync(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
    }

    /// <summary>
    /// Sends challenge_empty either through Game.Marshal with a log line or directly with none.
    /// </summary>
    public void challengePositionStates_challenge_empty_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengePositionStates challenge_empty");
        Game.Marshal(() => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
      }
      else
      {
        // Send the event directly
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
      }
    }

    /// <summary>
    /// From here, events go to a second machine, _challengeChipAnimStates. The code shape is the
    /// same, but the different field means these calls never reach the position machine. This one
    /// queues dis.
    /// </summary>
    public void challengeChipAnimStates_dis() 
    {
      Log.Info("Sending event challengeChipAnimStates dis");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Synchronous form for the chip machine's dis event. The flag chooses the marshaled, logged
    /// path or the direct, silent one.
    /// </summary>
    public void challengeChipAnimStates_dis_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates dis");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }
    }

    /// <summary>
    /// Queues up on the chip animation machine through MarshalAsync.
    /// </summary>
    public void challengeChipAnimStates_up() 
    {
      Log.Info("Sending event challengeChipAnimStates up");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }

    /// <summary>
    /// Sends up to the chip machine. With marshal false it runs on the current thread with no log
    /// line.
    /// </summary>
    public void challengeChipAnimStates_up_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates up");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// Queues chip_show_anim. The log text names the chip machine so that its entries can be told
    /// apart from position events.
    /// </summary>
    public void challengeChipAnimStates_chip_show_anim() 
    {
      Log.Info("Sending event challengeChipAnimStates chip_show_anim");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")));
    }

    /// <summary>
    /// Synchronous counterpart for chip_show_anim.
    /// </summary>
    public void challengeChipAnimStates_chip_show_anim_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates chip_show_anim");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
      }
    }

    /// <summary>
    /// Queues chip_win_anim on the chip machine. Nothing here checks the machine's state before
    /// sending.
    /// </summary>
    public void challengeChipAnimStates_chip_win_anim() 
    {
      Log.Info("Sending event challengeChipAnimStates chip_win_anim");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")));
    }

    /// <summary>
    /// Sends chip_win_anim. The direct branch throws back to the caller if _challengeChipAnimStates
    /// is null.
    /// </summary>
    public void challengeChipAnimStates_chip_win_anim_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates chip_win_anim");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
      }
    }

    /// <summary>
    /// Queues chip_idle through MarshalAsync after logging.
    /// </summary>
    public void challengeChipAnimStates_chip_idle() 
    {
      Log.Info("Sending event challengeChipAnimStates chip_idle");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")));
    }

    /// <summary>
    /// Synchronous form for chip_idle, marshaled by default.
    /// </summary>
    public void challengeChipAnimStates_chip_idle_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates chip_idle");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
      }
    }

    /// <summary>
    /// Queues chip_hide_anim on the chip animation machine.
    /// </summary>
    public void challengeChipAnimStates_chip_hide_anim() 
    {
      Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")));
    }

    /// <summary>
    /// Sends chip_hide_anim by either path. Only the marshaled one logs.
    /// </summary>
    public void challengeChipAnimStates_chip_hide_anim_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
      }
    }

    /// <summary>
    /// Queues chip_static. The delegate reads the chip machine field when it runs.
    /// </summary>
    public void challengeChipAnimStates_chip_static() 
    {
      Log.Info("Sending event challengeChipAnimStates chip_static");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")));
    }

    /// <summary>
    /// Synchronous counterpart for chip_static.
    /// </summary>
    public void challengeChipAnimStates_chip_static_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates chip_static");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
      }
    }

    /// <summary>
    /// Queues chip_hide. This is a separate event from chip_hide_anim, so the two strings must not
    /// be swapped.
    /// </summary>
    public void challengeChipAnimStates_chip_hide() 
    {
      Log.Info("Sending event challengeChipAnimStates chip_hide");
      Game.MarshalAsync(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")));
    }

    /// <summary>
    /// Sends chip_hide marshaled and logged, or directly when marshal is false.
    /// </summary>
    public void challengeChipAnimStates_chip_hide_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeChipAnimStates chip_hide");
        Game.Marshal(() => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")));
      }
      else
      {
        // Send the event directly
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
      }
    }

    /// <summary>
    /// A third machine, _challengeTimerStates, receives the last two events in this file. This
    /// method queues last_day_timer through MarshalAsync.
    /// </summary>
    public void challengeTimerStates_last_day_timer() 
    {
      Log.Info("Sending event challengeTimerStates last_day_timer");
      Game.MarshalAsync(() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
    }

    /// <summary>
    /// Synchronous form for last_day_timer. Calls that leave the flag at its default go through
    /// Game.Marshal and log.
    /// </summary>
    public void challengeTimerStates_last_day_timer_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeTimerStates last_day_timer");
        Game.Marshal(() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
      }
      else
      {
        // Send the event directly
        _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
      }
    }

    /// <summary>
    /// Queues hide_timer on the timer machine. Because it uses a separate field, it does not affect
    /// the position or chip machines.
    /// </summary>
    public void challengeTimerStates_hide_timer() 
    {
      Log.Info("Sending event challengeTimerStates hide_timer");
      Game.MarshalAsync(() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
    }

    /// <summary>
    /// Sends hide_timer. Passing false delivers it at once on the caller's thread, writes no log
    /// line and lets any exception reach this caller.
    /// </summary>
    public void challengeTimerStates_hide_timer_Sync(bool marshal = true) 
    {
      if (marshal)
      {
        Log.Info("Sending event challengeTimerStates hide_timer");
        Game.Marshal(() => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
      }
      else
      {
        // Send the event directly
        _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
      }
    }
  }
}
