/*
 * Sends named string events to the state machines of several slot objects (_reel_0icon_1_3 down to
 * _reel_0icon_0_2), through public methods named after a slot field and an event name. Most
 * slot-event pairs have two entry points. A parameterless method logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as the target. A _Sync method uses its marshal
 * flag to choose between Pulse.ContextMarshaller.Marshal and a direct SendEvent on the caller's
 * thread. The methods share only the slot fields and Game, keep no record of what was sent and
 * need no call order among themselves. Every call builds a fresh ParamEvent<string>, so repeated
 * calls deliver repeated events.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
  public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
  {
    // execute an enter event on the 'reel_0icon_1_3' object's state_machine and marshal by default
    public void reel_0icon_1_3_icon_empty_Sync(bool marshal = true)
    {
      // A plain call such as reel_0icon_1_3_icon_empty_Sync() uses the default marshal = true,
      // takes this branch and logs. Passing false goes to the else branch, which writes no log
      // line, so direct sends leave no trace in the log.
      if (marshal)
      {
        // The log line is written on the calling thread before the lambda is handed over, so it
        // records that a send was requested, not that the state machine has received it.
        Log.Info("Sending event reel_0icon_1_3 icon_empty");
        // Game is evaluated now, as an argument. The lambda captures this, so _reel_0icon_1_3 is
        // read only when the lambda runs, and the ParamEvent is built at that point too. A null
        // field therefore fails inside the marshalled lambda, not in this method.
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
      }
      else
      {
        // This path bypasses ContextMarshaller and Game: the field is read and SendEvent runs on
        // the caller's thread, so a null _reel_0icon_1_3 or an exception from SendEvent reaches
        // the caller directly.
        _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
      }
    }

    /// <summary>
    /// This is the parameterless counterpart of reel_0icon_1_2_icon_wild_Sync. It has no direct
    /// path and logs on every call, and it differs from that method's marshal = true branch only in
    /// calling MarshalAsync instead of Marshal.
    /// </summary>
    public void reel_0icon_1_2_icon_wild()
    {
      // The log text and the event string are separate literals. Renaming the event means editing
      // both, or the log will name an event that was never sent.
      Log.Info("Sending event reel_0icon_1_2 icon_wild");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
    }
    // execute an enter event on the 'reel_0icon_1_2' object's state_machine and marshal by default
    public void reel_0icon_1_2_icon_wild_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_2 icon_wild");
        // Marshal gets the same Game and an equivalent lambda that MarshalAsync gets in
        // reel_0icon_1_2_icon_wild. Any behavioural difference between the two entry points
        // therefore comes from ContextMarshaller, not from this class.
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
      }
      else
      {
        // Neither branch returns anything, so a caller cannot learn from this method whether the
        // state machine acted on the event.
        _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
      }
    }

    /// <summary>
    /// Each numbered wild event (icon_wild_2 to icon_wild_5) is its own string literal, so to this
    /// code icon_wild_4 and icon_wild are unrelated events.
    /// </summary>
    public void reel_0icon_1_2_icon_wild_4()
    {
      Log.Info("Sending event reel_0icon_1_2 icon_wild_4");
      // The ParamEvent is created inside the lambda, so each run builds its own event object, and
      // none is shared between calls or slots.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
    }
    // execute an enter event on the 'reel_0icon_1_2' object's state_machine and marshal by default
    public void reel_0icon_1_2_icon_wild_4_Sync(bool marshal = true)
    {
      // Worked example: reel_0icon_1_2_icon_wild_4_Sync() defaults marshal to true, logs "Sending
      // event reel_0icon_1_2 icon_wild_4" and passes Game plus the lambda to Marshal. When the
      // lambda runs, it sends a new ParamEvent<string>("icon_wild_4") to
      // _reel_0icon_1_2.StateMachine.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_2 icon_wild_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
      }
      else
      {
        _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
      }
    }

    /// <summary>
    /// Copying one of these methods for another slot means changing the field in the lambda and in
    /// any else branch, and the slot text in the log. If only some of these are changed, one slot's
    /// name is logged while another slot's machine receives the event.
    /// </summary>
    public void reel_0icon_1_2_icon_wild_5()
    {
      Log.Info("Sending event reel_0icon_1_2 icon_wild_5");
      // Changing Game or _reel_0icon_1_2 between this call and the lambda's run affects the two
      // differently: Game was already captured as an argument, but the field is read afresh.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
    }
    // execute an enter event on the 'reel_0icon_1_2' object's state_machine and marshal by default
    public void reel_0icon_1_2_icon_wild_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_2 icon_wild_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
      }
      else
      {
        // Here SendEvent runs before this method returns, which the marshalled branch above does
        // not show for its own send.
        _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
      }
    }

    /// <summary>
    /// Nothing here checks whether the slot is already in the requested state, so calling this
    /// twice queues two icon_wild_2 sends to _reel_0icon_1_2.
    /// </summary>
    public void reel_0icon_1_2_icon_wild_2()
    {
      Log.Info("Sending event reel_0icon_1_2 icon_wild_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
    }
    // execute an enter event on the 'reel_0icon_1_2' object's state_machine and marshal by default
    public void reel_0icon_1_2_icon_wild_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_2 icon_wild_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
      }
      else
      {
        _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
      }
    }

    /// <summary>
    /// Within each slot block the events appear in the order icon_wild, icon_wild_4, icon_wild_5,
    /// icon_wild_2, icon_wild_3, icon_empty. That order is only their place in this file and is not
    /// an order in which they must be sent.
    /// </summary>
    public void reel_0icon_1_2_icon_wild_3()
    {
      Log.Info("Sending event reel_0icon_1_2 icon_wild_3");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
    }
    // execute an enter event on the 'reel_0icon_1_2' object's state_machine and marshal by default
    public void reel_0icon_1_2_icon_wild_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_2 icon_wild_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
      }
      else
      {
        _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
      }
    }

    /// <summary>
    /// icon_empty goes through the same path as the wild events. This method does nothing to the
    /// slot apart from delivering that one event.
    /// </summary>
    public void reel_0icon_1_2_icon_empty()
    {
      Log.Info("Sending event reel_0icon_1_2 icon_empty");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
    }
    // execute an enter event on the 'reel_0icon_1_2' object's state_machine and marshal by default
    public void reel_0icon_1_2_icon_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_2 icon_empty");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
      }
      else
      {
        _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
      }
    }

    /// <summary>
    /// From here the same six events repeat for _reel_0icon_1_1. Only the field and the slot text
    /// in the log change from the _reel_0icon_1_2 block.
    /// </summary>
    public void reel_0icon_1_1_icon_wild()
    {
      Log.Info("Sending event reel_0icon_1_1 icon_wild");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
    }
    // execute an enter event on the 'reel_0icon_1_1' object's state_machine and marshal by default
    public void reel_0icon_1_1_icon_wild_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_1 icon_wild");
        // If _reel_0icon_1_1 is still null when this lambda runs, the failure happens in the
        // marshalled call, away from the code that asked for the event.
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
      }
      else
      {
        // A plain SendEvent call in the caller's own stack, so any exception from the state
        // machine surfaces here.
        _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
      }
    }

    public void reel_0icon_1_1_icon_wild_4()
    {
      Log.Info("Sending event reel_0icon_1_1 icon_wild_4");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
    }
    // execute an enter event on the 'reel_0icon_1_1' object's state_machine and marshal by default
    public void reel_0icon_1_1_icon_wild_4_Sync(bool marshal = true)
    {
      // marshal is the only option these methods accept. Slot, event name and target context are
      // fixed in each method body.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_1 icon_wild_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
      }
      else
      {
        _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
      }
    }

    public void reel_0icon_1_1_icon_wild_5()
    {
      Log.Info("Sending event reel_0icon_1_1 icon_wild_5");
      // Every parameterless method in this file passes the same Game property, so all slots share
      // one marshalling target.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
    }
    // execute an enter event on the 'reel_0icon_1_1' object's state_machine and marshal by default
    public void reel_0icon_1_1_icon_wild_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_1 icon_wild_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
      }
      else
      {
        _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
      }
    }

    public void reel_0icon_1_1_icon_wild_2()
    {
      Log.Info("Sending event reel_0icon_1_1 icon_wild_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
    }
    // execute an enter event on the 'reel_0icon_1_1' object's state_machine and marshal by default
    public void reel_0icon_1_1_icon_wild_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_1 icon_wild_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
      }
      else
      {
        _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
      }
    }

    public void reel_0icon_1_1_icon_wild_3()
    {
      Log.Info("Sending event reel_0icon_1_1 icon_wild_3");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
    }
    // execute an enter event on the 'reel_0icon_1_1' object's state_machine and marshal by default
    public void reel_0icon_1_1_icon_wild_3_Sync(bool marshal = true)
    {
      // In each _Sync method the slot field appears in the log text, the marshalled lambda and the
      // else branch. In the parameterless version it appears in the log and the lambda.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_1 icon_wild_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
      }
      else
      {
        _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
      }
    }

    public void reel_0icon_1_1_icon_empty()
    {
      Log.Info("Sending event reel_0icon_1_1 icon_empty");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
    }
    // execute an enter event on the 'reel_0icon_1_1' object's state_machine and marshal by default
    public void reel_0icon_1_1_icon_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_1 icon_empty");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
      }
      else
      {
        _reel_0icon_1_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
      }
    }

    /// <summary>
    /// Same six events again, now aimed at _reel_0icon_1_0.
    /// </summary>
    public void reel_0icon_1_0_icon_wild()
    {
      Log.Info("Sending event reel_0icon_1_0 icon_wild");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
    }
    // execute an enter event on the 'reel_0icon_1_0' object's state_machine and marshal by default
    public void reel_0icon_1_0_icon_wild_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_0 icon_wild");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
      }
      else
      {
        _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
      }
    }

    public void reel_0icon_1_0_icon_wild_4()
    {
      Log.Info("Sending event reel_0icon_1_0 icon_wild_4");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
    }
    // execute an enter event on the 'reel_0icon_1_0' object's state_machine and marshal by default
    public void reel_0icon_1_0_icon_wild_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_0 icon_wild_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
      }
      else
      {
        _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
      }
    }

    public void reel_0icon_1_0_icon_wild_5()
    {
      Log.Info("Sending event reel_0icon_1_0 icon_wild_5");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
    }
    // execute an enter event on the 'reel_0icon_1_0' object's state_machine and marshal by default
    public void reel_0icon_1_0_icon_wild_5_Sync(bool marshal = true)
    {
      // Worked example: reel_0icon_1_0_icon_wild_5_Sync(false) skips this log line and Marshal,
      // and calls _reel_0icon_1_0.StateMachine.SendEvent with a new
      // ParamEvent<string>("icon_wild_5") before returning.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_0 icon_wild_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
      }
      else
      {
        _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
      }
    }

    public void reel_0icon_1_0_icon_wild_2()
    {
      Log.Info("Sending event reel_0icon_1_0 icon_wild_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
    }
    // execute an enter event on the 'reel_0icon_1_0' object's state_machine and marshal by default
    public void reel_0icon_1_0_icon_wild_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_0 icon_wild_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
      }
      else
      {
        _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
      }
    }

    public void reel_0icon_1_0_icon_wild_3()
    {
      Log.Info("Sending event reel_0icon_1_0 icon_wild_3");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
    }
    // execute an enter event on the 'reel_0icon_1_0' object's state_machine and marshal by default
    public void reel_0icon_1_0_icon_wild_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_0 icon_wild_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
      }
      else
      {
        _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
      }
    }

    public void reel_0icon_1_0_icon_empty()
    {
      Log.Info("Sending event reel_0icon_1_0 icon_empty");
      // The log line precedes MarshalAsync, so even if the deferred send later fails, the log
      // still shows "Sending event reel_0icon_1_0 icon_empty".
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
    }
    // execute an enter event on the 'reel_0icon_1_0' object's state_machine and marshal by default
    public void reel_0icon_1_0_icon_empty_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_1_0 icon_empty");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
      }
      else
      {
        _reel_0icon_1_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
      }
    }

    /// <summary>
    /// The block for _reel_0icon_0_4 follows, with the same six events in the same order.
    /// </summary>
    public void reel_0icon_0_4_icon_wild()
    {
      Log.Info("Sending event reel_0icon_0_4 icon_wild");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
    }
    // execute an enter event on the 'reel_0icon_0_4' object's state_machine and marshal by default
    public void reel_0icon_0_4_icon_wild_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_4 icon_wild");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
      }
      else
      {
        // Direct send, no log: a test or caller that relies on log output sees nothing for this
        // path.
        _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
      }
    }

    public void reel_0icon_0_4_icon_wild_4()
    {
      Log.Info("Sending event reel_0icon_0_4 icon_wild_4");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
    }
    // execute an enter event on the 'reel_0icon_0_4' object's state_machine and marshal by default
    public void reel_0icon_0_4_icon_wild_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_4 icon_wild_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
      }
      else
      {
        _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
      }
    }

    public void reel_0icon_0_4_icon_wild_5()
    {
      Log.Info("Sending event reel_0icon_0_4 icon_wild_5");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
    }
    // execute an enter event on the 'reel_0icon_0_4' object's state_machine and marshal by default
    public void reel_0icon_0_4_icon_wild_5_Sync(bool marshal = true)
    {
      // With the default true this matches reel_0icon_0_4_icon_wild_5 except for Marshal in place
      // of MarshalAsync.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_4 icon_wild_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
      }
      else
      {
        _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
      }
    }

    public void reel_0icon_0_4_icon_wild_2()
    {
      Log.Info("Sending event reel_0icon_0_4 icon_wild_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
    }
    // execute an enter event on the 'reel_0icon_0_4' object's state_machine and marshal by default
    public void reel_0icon_0_4_icon_wild_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_4 icon_wild_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
      }
      else
      {
        _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
      }
    }

    public void reel_0icon_0_4_icon_wild_3()
    {
      Log.Info("Sending event reel_0icon_0_4 icon_wild_3");
      // As elsewhere, the string here must stay identical to the one in the Log.Info call above
      // for the log to reflect the event sent.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
    }
    // execute an enter event on the 'reel_0icon_0_4' object's state_machine and marshal by default
    public void reel_0icon_0_4_icon_wild_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_4 icon_wild_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
      }
      else
      {
        _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
      }
    }

    public void reel_0icon_0_4_icon_empty()
    {
      Log.Info("Sending event reel_0icon_0_4 icon_empty");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
    }
    // execute an enter event on the 'reel_0icon_0_4' object's state_machine and marshal by default
    public void reel_0icon_0_4_icon_empty_Sync(bool marshal = true)
    {
      // The marshal flag is evaluated once per call, and exactly one of the two SendEvent paths
      // runs.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_4 icon_empty");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
      }
      else
      {
        _reel_0icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
      }
    }

    /// <summary>
    /// The block for _reel_0icon_0_3 starts here, again with all six events.
    /// </summary>
    public void reel_0icon_0_3_icon_wild()
    {
      Log.Info("Sending event reel_0icon_0_3 icon_wild");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
    }
    // execute an enter event on the 'reel_0icon_0_3' object's state_machine and marshal by default
    public void reel_0icon_0_3_icon_wild_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_3 icon_wild");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
      }
      else
      {
        _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
      }
    }

    public void reel_0icon_0_3_icon_wild_4()
    {
      Log.Info("Sending event reel_0icon_0_3 icon_wild_4");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
    }
    // execute an enter event on the 'reel_0icon_0_3' object's state_machine and marshal by default
    public void reel_0icon_0_3_icon_wild_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_3 icon_wild_4");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
      }
      else
      {
        _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
      }
    }

    public void reel_0icon_0_3_icon_wild_5()
    {
      Log.Info("Sending event reel_0icon_0_3 icon_wild_5");
      // The field is read when the lambda executes, so replacing _reel_0icon_0_3 after this call
      // but before the lambda runs sends the event to the new object.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
    }
    // execute an enter event on the 'reel_0icon_0_3' object's state_machine and marshal by default
    public void reel_0icon_0_3_icon_wild_5_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_3 icon_wild_5");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
      }
      else
      {
        _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
      }
    }

    public void reel_0icon_0_3_icon_wild_2()
    {
      Log.Info("Sending event reel_0icon_0_3 icon_wild_2");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
    }
    // execute an enter event on the 'reel_0icon_0_3' object's state_machine and marshal by default
    public void reel_0icon_0_3_icon_wild_2_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_3 icon_wild_2");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
      }
      else
      {
        _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
      }
    }

    public void reel_0icon_0_3_icon_wild_3()
    {
      Log.Info("Sending event reel_0icon_0_3 icon_wild_3");
      // Each call creates a new lambda and a new event when the lambda runs. There is no caching
      // between calls to this method.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
    }
    // execute an enter event on the 'reel_0icon_0_3' object's state_machine and marshal by default
    public void reel_0icon_0_3_icon_wild_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_3 icon_wild_3");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
      }
      else
      {
        _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
      }
    }

    public void reel_0icon_0_3_icon_empty()
    {
      Log.Info("Sending event reel_0icon_0_3 icon_empty");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
    }
    // execute an enter event on the 'reel_0icon_0_3' object's state_machine and marshal by default
    public void reel_0icon_0_3_icon_empty_Sync(bool marshal = true)
    {
      // The default true puts this overload on the marshalled, logged path unless a caller opts
      // out explicitly.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_3 icon_empty");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
      }
      else
      {
        // Runs SendEvent synchronously on the current thread.
        _reel_0icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
      }
    }

    /// <summary>
    /// Among the methods here, icon_wild is the only event sent to _reel_0icon_0_2.
    /// </summary>
    public void reel_0icon_0_2_icon_wild()
    {
      Log.Info("Sending event reel_0icon_0_2 icon_wild");
      // Same pattern as the other parameterless methods: log first, then MarshalAsync with Game
      // and a lambda that reads _reel_0icon_0_2 when it runs.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
    }
    // execute an enter event on the 'reel_0icon_0_2' object's state_machine and marshal by default
    public void reel_0icon_0_2_icon_wild_Sync(bool marshal = true)
    {
      // marshal = true logs and goes through Marshal; false skips both.
      if (marshal)
      {
        Log.Info("Sending event reel_0icon_0_2 icon_wild");
        Pulse.ContextMarshaller.Marshal(Game, () => _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
      }
      else
      {
        // The direct branch for _reel_0icon_0_2: no log, and a null field or an exception from
        // SendEvent reaches the caller.
        _reel_0icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
      }
    }
  }
}
