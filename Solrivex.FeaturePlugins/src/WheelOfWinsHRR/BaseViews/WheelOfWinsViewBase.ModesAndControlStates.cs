/*
 * Exposes one public entry point per state-machine event for the wheel view's controller fields.
 * Each method wraps a fixed event name in a new Pulse ParamEvent<string> and passes it to
 * SendEvent on a single field's StateMachine. Most events come as a pair. The plain method logs,
 * then hands the send to ContextMarshaller.MarshalAsync with Game as the target. The _Sync variant
 * uses ContextMarshaller.Marshal by default, or with marshal set to false calls SendEvent directly
 * on the caller's thread without logging. No method returns a value or inspects what the state
 * machine did with the event.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
  public partial class WheelOfWinsViewBase: Node
  {
    /// <summary>
    /// Sends "show_paid" to _modes. For every method in this file, the part of the name after the
    /// controller prefix is exactly the event string sent, so a search by event name finds its
    /// method.
    /// </summary>
    public void Modes_show_paid()
    {
      // The log line is written on the calling thread before the hand-off, so it records that the
      // event was requested, not that the state machine handled it.
      Log.Info("Sending event Modes show_paid");
      // The lambda captures this, so _modes is read when the marshaller runs the lambda rather
      // than at the moment of this call; if the field were reassigned in between, the newer
      // instance would receive the event.
      ContextMarshaller.MarshalAsync(Game, () =>
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_paid")));
    }

    /// <summary>
    /// Same event as Modes_show_paid, but routed through ContextMarshaller.Marshal instead of
    /// MarshalAsync; marshal defaults to true, so callers that pass nothing get the marshalled
    /// path.
    /// </summary>
    public void Modes_show_paid_Sync(bool marshal = true)
    {
      // With marshal false, both the log entry and the hand-off to Game are skipped, and the event
      // reaches the state machine within this call on whatever thread the caller is using.
      if (marshal)
      {
        Log.Info("Sending event Modes show_paid");
        // Marshal gets the same Game argument as the MarshalAsync path, so both variants name the
        // same target context and differ only in which marshaller method carries out the send.
        ContextMarshaller.Marshal(Game, () =>
          _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_paid")));
      }
      else
      {
        // A fresh ParamEvent is built on every call in every branch; no event instance is cached
        // or shared between sends.
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_paid"));
      }
    }

    /// <summary>
    /// Queues "hide" for _modes; unlike the bgSound or spinSound events, the Modes event strings
    /// carry no controller prefix.
    /// </summary>
    public void Modes_hide()
    {
      Log.Info("Sending event Modes hide");
      ContextMarshaller.MarshalAsync(Game, () =>
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
    }

    /// <summary>
    /// Marshalled or direct counterpart of Modes_hide, chosen by the marshal flag.
    /// </summary>
    public void Modes_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes hide");
        ContextMarshaller.Marshal(Game, () =>
          _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
      }
      else
      {
        // No log line on this branch, so a direct hide leaves no trace from this method in the
        // log.
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
      }
    }

    /// <summary>
    /// Queues "show" for _modes; "show" and "show_paid" are distinct literals, so calling one never
    /// sends the other.
    /// </summary>
    public void Modes_show()
    {
      Log.Info("Sending event Modes show");
      ContextMarshaller.MarshalAsync(Game, () =>
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
    }

    /// <summary>
    /// Marshalled or direct counterpart of Modes_show; the default true keeps it on the logged,
    /// marshalled path.
    /// </summary>
    public void Modes_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event Modes show");
        ContextMarshaller.Marshal(Game, () =>
          _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
      }
      else
      {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
      }
    }

    /// <summary>
    /// Queues "bgSound_off" for _bgSound. Here the event string repeats the controller name as a
    /// prefix, which is why the method name contains bgSound twice.
    /// </summary>
    public void bgSound_bgSound_off()
    {
      Log.Info("Sending event bgSound bgSound_off");
      ContextMarshaller.MarshalAsync(Game, () =>
        _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_off")));
    }

    /// <summary>
    /// Marshalled or direct variant of bgSound_bgSound_off, with the same event literal in both
    /// branches.
    /// </summary>
    public void bgSound_bgSound_off_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event bgSound bgSound_off");
        ContextMarshaller.Marshal(Game, () =>
          _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_off")));
      }
      else
      {
        _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_off"));
      }
    }

    /// <summary>
    /// Queues "bgSound_on" for _bgSound. On and off are two separate events; nothing here tracks
    /// which one was sent last.
    /// </summary>
    public void bgSound_bgSound_on()
    {
      Log.Info("Sending event bgSound bgSound_on");
      ContextMarshaller.MarshalAsync(Game, () =>
        _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_on")));
    }

    /// <summary>
    /// With marshal false, the bgSound_on event is sent synchronously and unlogged.
    /// </summary>
    public void bgSound_bgSound_on_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event bgSound bgSound_on");
        ContextMarshaller.Marshal(Game, () =>
          _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_on")));
      }
      else
      {
        _bgSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bgSound_on"));
      }
    }

    /// <summary>
    /// Queues "spinSound_play" for _spinSound through MarshalAsync, logging first.
    /// </summary>
    public void spinSound_spinSound_play()
    {
      Log.Info("Sending event spinSound spinSound_play");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_play")));
    }

    /// <summary>
    /// Same event via Marshal by default; the direct branch suits callers that must not go through
    /// the marshaller.
    /// </summary>
    public void spinSound_spinSound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinSound spinSound_play");
        ContextMarshaller.Marshal(Game, () =>
          _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_play")));
      }
      else
      {
        _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_play"));
      }
    }

    /// <summary>
    /// Queues "spinSound_off" for _spinSound. Play and off are the only two strings this file sends
    /// to that machine.
    /// </summary>
    public void spinSound_spinSound_off()
    {
      Log.Info("Sending event spinSound spinSound_off");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_off")));
    }

    /// <summary>
    /// Marshalled or direct variant of spinSound_spinSound_off.
    /// </summary>
    public void spinSound_spinSound_off_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinSound spinSound_off");
        ContextMarshaller.Marshal(Game, () =>
          _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_off")));
      }
      else
      {
        _spinSound.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spinSound_off"));
      }
    }

    /// <summary>
    /// Queues "timerStates_blink" for _timerStates; the event name keeps the controller prefix.
    /// </summary>
    public void timerStates_timerStates_blink()
    {
      Log.Info("Sending event timerStates timerStates_blink");
      ContextMarshaller.MarshalAsync(Game, () =>
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink")));
    }

    /// <summary>
    /// Same blink event through Marshal, or directly on the caller's thread when marshal is false.
    /// </summary>
    public void timerStates_timerStates_blink_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timerStates_blink");
        ContextMarshaller.Marshal(Game, () =>
          _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_blink"));
      }
    }

    /// <summary>
    /// Queues "timerStates_default" for _timerStates. It is a separate event from blink rather than
    /// a reset of it, as far as this code goes.
    /// </summary>
    public void timerStates_timerStates_default()
    {
      Log.Info("Sending event timerStates timerStates_default");
      ContextMarshaller.MarshalAsync(Game, () =>
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default")));
    }

    /// <summary>
    /// Marshalled or direct variant; the direct branch logs nothing.
    /// </summary>
    public void timerStates_timerStates_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event timerStates timerStates_default");
        ContextMarshaller.Marshal(Game, () =>
          _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default")));
      }
      else
      {
        _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timerStates_default"));
      }
    }

    /// <summary>
    /// Queues "multiplierArrowController_hide" for _multiplierArrowController. The prefixed event
    /// literal makes this one of the longest method names here.
    /// </summary>
    public void multiplierArrowController_multiplierArrowController_hide()
    {
      Log.Info("Sending event multiplierArrowController multiplierArrowController_hide");
      ContextMarshaller.MarshalAsync(Game, () =>
        _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_hide")));
    }

    /// <summary>
    /// Marshalled or direct variant of the arrow hide event.
    /// </summary>
    public void multiplierArrowController_multiplierArrowController_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event multiplierArrowController multiplierArrowController_hide");
        ContextMarshaller.Marshal(Game, () =>
          _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_hide")));
      }
      else
      {
        // Direct send: the state machine receives the event before this method returns.
        _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_hide"));
      }
    }

    /// <summary>
    /// Queues "multiplierArrowController_show" for _multiplierArrowController, logging on the
    /// caller's thread first.
    /// </summary>
    public void multiplierArrowController_multiplierArrowController_show()
    {
      Log.Info("Sending event multiplierArrowController multiplierArrowController_show");
      ContextMarshaller.MarshalAsync(Game, () =>
        _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_show")));
    }

    /// <summary>
    /// Marshalled or direct variant of the arrow show event.
    /// </summary>
    public void multiplierArrowController_multiplierArrowController_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event multiplierArrowController multiplierArrowController_show");
        ContextMarshaller.Marshal(Game, () =>
          _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_show")));
      }
      else
      {
        _multiplierArrowController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiplierArrowController_show"));
      }
    }

    /// <summary>
    /// Sends "coins_booster" to _prizeController without a controller prefix. The string differs
    /// from "coins" only by its suffix, so the two are distinct events and a slip toward one would
    /// still compile and send the other.
    /// </summary>
    public void prizeController_coins_booster()
    {
      Log.Info("Sending event prizeController coins_booster");
      ContextMarshaller.MarshalAsync(Game, () =>
        _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins_booster")));
    }

    /// <summary>
    /// Marshalled or direct variant of coins_booster.
    /// </summary>
    public void prizeController_coins_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event prizeController coins_booster");
        ContextMarshaller.Marshal(Game, () =>
          _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins_booster")));
      }
      else
      {
        _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins_booster"));
      }
    }

    /// <summary>
    /// Queues the plain "coins" event for _prizeController.
    /// </summary>
    public void prizeController_coins()
    {
      Log.Info("Sending event prizeController coins");
      ContextMarshaller.MarshalAsync(Game, () =>
        _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
    }

    /// <summary>
    /// Marshalled or direct variant of the coins event.
    /// </summary>
    public void prizeController_coins_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event prizeController coins");
        ContextMarshaller.Marshal(Game, () =>
          _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
      }
      else
      {
        _prizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
      }
    }

    /// <summary>
    /// Queues "upToUpPaid" for _spinBtn. _spinBtn receives six event kinds in this file, more than
    /// any other field, each with a plain and a _Sync method.
    /// </summary>
    public void spinBtn_upToUpPaid()
    {
      Log.Info("Sending event spinBtn upToUpPaid");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upToUpPaid")));
    }

    /// <summary>
    /// Marshalled or direct variant; "upToUpPaid" and "upPaid" are different literals sent by
    /// different methods.
    /// </summary>
    public void spinBtn_upToUpPaid_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinBtn upToUpPaid");
        ContextMarshaller.Marshal(Game, () =>
          _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upToUpPaid")));
      }
      else
      {
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upToUpPaid"));
      }
    }

    /// <summary>
    /// Queues "counter" for _spinBtn; the event carries no value, only its name.
    /// </summary>
    public void spinBtn_counter()
    {
      Log.Info("Sending event spinBtn counter");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter")));
    }

    /// <summary>
    /// Marshalled or direct variant of the counter event.
    /// </summary>
    public void spinBtn_counter_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinBtn counter");
        ContextMarshaller.Marshal(Game, () =>
          _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter")));
      }
      else
      {
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter"));
      }
    }

    /// <summary>
    /// Queues "dis_paid" for _spinBtn, distinct from the plain "dis" event further down.
    /// </summary>
    public void spinBtn_dis_paid()
    {
      Log.Info("Sending event spinBtn dis_paid");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_paid")));
    }

    /// <summary>
    /// Marshalled or direct variant of dis_paid.
    /// </summary>
    public void spinBtn_dis_paid_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinBtn dis_paid");
        ContextMarshaller.Marshal(Game, () =>
          _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_paid")));
      }
      else
      {
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_paid"));
      }
    }

    /// <summary>
    /// Queues "upPaid" for _spinBtn through MarshalAsync.
    /// </summary>
    public void spinBtn_upPaid()
    {
      Log.Info("Sending event spinBtn upPaid");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPaid")));
    }

    /// <summary>
    /// Marshalled or direct variant of upPaid.
    /// </summary>
    public void spinBtn_upPaid_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinBtn upPaid");
        ContextMarshaller.Marshal(Game, () =>
          _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPaid")));
      }
      else
      {
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upPaid"));
      }
    }

    /// <summary>
    /// Queues "dis" for _spinBtn; the name is used exactly as written, with no prefix.
    /// </summary>
    public void spinBtn_dis()
    {
      Log.Info("Sending event spinBtn dis");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Marshalled or direct variant of dis.
    /// </summary>
    public void spinBtn_dis_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinBtn dis");
        ContextMarshaller.Marshal(Game, () =>
          _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      }
      else
      {
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
      }
    }

    /// <summary>
    /// Queues "up" for _spinBtn, the shortest of its six event strings.
    /// </summary>
    public void spinBtn_up()
    {
      Log.Info("Sending event spinBtn up");
      ContextMarshaller.MarshalAsync(Game, () =>
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }

    /// <summary>
    /// Marshalled or direct variant of up.
    /// </summary>
    public void spinBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event spinBtn up");
        ContextMarshaller.Marshal(Game, () =>
          _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
      }
      else
      {
        // No log on the direct path, so only the marshalled branch shows this event in the log.
        _spinBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// Queues "collectiblesController_booster" for _collectiblesController. It is a different
    /// literal and a different machine from prizeController's "coins_booster".
    /// </summary>
    public void collectiblesController_collectiblesController_booster()
    {
      Log.Info("Sending event collectiblesController collectiblesController_booster");
      ContextMarshaller.MarshalAsync(Game, () =>
        _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_booster")));
    }

    /// <summary>
    /// Marshalled or direct variant of the collectibles booster event.
    /// </summary>
    public void collectiblesController_collectiblesController_booster_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event collectiblesController collectiblesController_booster");
        ContextMarshaller.Marshal(Game, () =>
          _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_booster")));
      }
      else
      {
        _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_booster"));
      }
    }

    /// <summary>
    /// Queues "collectiblesController_default" for _collectiblesController.
    /// </summary>
    public void collectiblesController_collectiblesController_default()
    {
      Log.Info("Sending event collectiblesController collectiblesController_default");
      ContextMarshaller.MarshalAsync(Game, () =>
        _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_default")));
    }

    /// <summary>
    /// Marshalled or direct variant of the collectibles default event.
    /// </summary>
    public void collectiblesController_collectiblesController_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event collectiblesController collectiblesController_default");
        ContextMarshaller.Marshal(Game, () =>
          _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_default")));
      }
      else
      {
        _collectiblesController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("collectiblesController_default"));
      }
    }

    /// <summary>
    /// Queues "fillTheWheelController_show" for _fillTheWheelController.
    /// </summary>
    public void fillTheWheelController_fillTheWheelController_show()
    {
      Log.Info("Sending event fillTheWheelController fillTheWheelController_show");
      ContextMarshaller.MarshalAsync(Game, () =>
        _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_show")));
    }

    /// <summary>
    /// Marshalled or direct variant of the fill-the-wheel show event.
    /// </summary>
    public void fillTheWheelController_fillTheWheelController_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event fillTheWheelController fillTheWheelController_show");
        ContextMarshaller.Marshal(Game, () =>
          _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_show")));
      }
      else
      {
        _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_show"));
      }
    }

    /// <summary>
    /// Queues "fillTheWheelController_hide" for _fillTheWheelController; show and hide are
    /// independent sends, and neither method checks the machine's current state.
    /// </summary>
    public void fillTheWheelController_fillTheWheelController_hide()
    {
      Log.Info("Sending event fillTheWheelController fillTheWheelController_hide");
      ContextMarshaller.MarshalAsync(Game, () =>
        _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_hide")));
    }

    /// <summary>
    /// Marshalled or direct variant of the fill-the-wheel hide event.
    /// </summary>
    public void fillTheWheelController_fillTheWheelController_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event fillTheWheelController fillTheWheelController_hide");
        ContextMarshaller.Marshal(Game, () =>
          _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_hide")));
      }
      else
      {
        _fillTheWheelController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fillTheWheelController_hide"));
      }
    }

    /// <summary>
    /// Queues "paidLamps_spin" for _paidLamps. _paidLamps has three events here: spin, win and
    /// appear.
    /// </summary>
    public void paidLamps_paidLamps_spin()
    {
      Log.Info("Sending event paidLamps paidLamps_spin");
      ContextMarshaller.MarshalAsync(Game, () =>
        _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_spin")));
    }

    /// <summary>
    /// Marshalled or direct variant of paidLamps_spin.
    /// </summary>
    public void paidLamps_paidLamps_spin_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event paidLamps paidLamps_spin");
        ContextMarshaller.Marshal(Game, () =>
          _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_spin")));
      }
      else
      {
        _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_spin"));
      }
    }

    /// <summary>
    /// Queues "paidLamps_win" for _paidLamps. This is not the same as sectorWin's unprefixed "win",
    /// which goes to a different state machine.
    /// </summary>
    public void paidLamps_paidLamps_win()
    {
      Log.Info("Sending event paidLamps paidLamps_win");
      ContextMarshaller.MarshalAsync(Game, () =>
        _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_win")));
    }

    /// <summary>
    /// Marshalled or direct variant of paidLamps_win.
    /// </summary>
    public void paidLamps_paidLamps_win_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event paidLamps paidLamps_win");
        ContextMarshaller.Marshal(Game, () =>
          _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_win")));
      }
      else
      {
        _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_win"));
      }
    }

    /// <summary>
    /// Queues "paidLamps_appear" for _paidLamps.
    /// </summary>
    public void paidLamps_paidLamps_appear()
    {
      Log.Info("Sending event paidLamps paidLamps_appear");
      ContextMarshaller.MarshalAsync(Game, () =>
        _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_appear")));
    }

    /// <summary>
    /// Marshalled or direct variant of paidLamps_appear.
    /// </summary>
    public void paidLamps_paidLamps_appear_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event paidLamps paidLamps_appear");
        ContextMarshaller.Marshal(Game, () =>
          _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_appear")));
      }
      else
      {
        _paidLamps.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("paidLamps_appear"));
      }
    }

    /// <summary>
    /// Queues the unprefixed "win" event for _sectorWin.
    /// </summary>
    public void sectorWin_win()
    {
      Log.Info("Sending event sectorWin win");
      ContextMarshaller.MarshalAsync(Game, () =>
        _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")));
    }

    /// <summary>
    /// Marshalled or direct variant of the sector win event.
    /// </summary>
    public void sectorWin_win_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event sectorWin win");
        ContextMarshaller.Marshal(Game, () =>
          _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win")));
      }
      else
      {
        _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win"));
      }
    }

    /// <summary>
    /// Queues "no_win" for _sectorWin. Callers choose between win and no_win; this code sends
    /// whichever method is called and does no check of its own.
    /// </summary>
    public void sectorWin_no_win()
    {
      Log.Info("Sending event sectorWin no_win");
      ContextMarshaller.MarshalAsync(Game, () =>
        _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win")));
    }

    /// <summary>
    /// Marshalled or direct variant of no_win.
    /// </summary>
    public void sectorWin_no_win_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event sectorWin no_win");
        ContextMarshaller.Marshal(Game, () =>
          _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win")));
      }
      else
      {
        _sectorWin.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_win"));
      }
    }

    /// <summary>
    /// Queues "sector_12" for _wheelType. The number is part of the literal event name and is never
    /// parsed here. _wheelType and _wheelSegments are separate state machines, so sending to one
    /// does not update the other.
    /// </summary>
    public void wheelType_sector_12()
    {
      Log.Info("Sending event wheelType sector_12");
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12")));
    }

    /// <summary>
    /// Marshalled or direct variant of sector_12.
    /// </summary>
    public void wheelType_sector_12_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event wheelType sector_12");
        ContextMarshaller.Marshal(Game, () =>
          _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12")));
      }
      else
      {
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_12"));
      }
    }

    /// <summary>
    /// Queues "sector_4" for _wheelType; each sector count has its own method rather than a numeric
    /// parameter.
    /// </summary>
    public void wheelType_sector_4()
    {
      Log.Info("Sending event wheelType sector_4");
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4")));
    }

    /// <summary>
    /// Marshalled or direct variant of sector_4.
    /// </summary>
    public void wheelType_sector_4_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event wheelType sector_4");
        ContextMarshaller.Marshal(Game, () =>
          _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4")));
      }
      else
      {
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_4"));
      }
    }

    /// <summary>
    /// Queues "sector_16" for _wheelType.
    /// </summary>
    public void wheelType_sector_16()
    {
      Log.Info("Sending event wheelType sector_16");
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_16")));
    }

    /// <summary>
    /// Marshalled or direct variant of sector_16.
    /// </summary>
    public void wheelType_sector_16_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event wheelType sector_16");
        ContextMarshaller.Marshal(Game, () =>
          _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_16")));
      }
      else
      {
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_16"));
      }
    }

    /// <summary>
    /// Queues "sector_20" for _wheelType.
    /// </summary>
    public void wheelType_sector_20()
    {
      Log.Info("Sending event wheelType sector_20");
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_20")));
    }

    /// <summary>
    /// Marshalled or direct variant of sector_20.
    /// </summary>
    public void wheelType_sector_20_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event wheelType sector_20");
        ContextMarshaller.Marshal(Game, () =>
          _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_20")));
      }
      else
      {
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_20"));
      }
    }

    /// <summary>
    /// Queues "sector_8" for _wheelType, the last of its five sector events in this file.
    /// </summary>
    public void wheelType_sector_8()
    {
      Log.Info("Sending event wheelType sector_8");
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8")));
    }

    /// <summary>
    /// Marshalled or direct variant of sector_8.
    /// </summary>
    public void wheelType_sector_8_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event wheelType sector_8");
        ContextMarshaller.Marshal(Game, () =>
          _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8")));
      }
      else
      {
        _wheelType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_8"));
      }
    }

    /// <summary>
    /// Queues "wheelSegments_20" for _wheelSegments. These literals carry the wheelSegments prefix,
    /// while the wheelType events use "sector_N".
    /// </summary>
    public void wheelSegments_wheelSegments_20()
    {
      Log.Info("Sending event wheelSegments wheelSegments_20");
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelSegments.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSegments_20")));
    }

    /// <summary>
    /// Marshalled or direct variant of wheelSegments_20.
    /// </summary>
    public void wheelSegments_wheelSegments_20_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event wheelSegments wheelSegments_20");
        ContextMarshaller.Marshal(Game, () =>
          _wheelSegments.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSegments_20")));
      }
      else
      {
        _wheelSegments.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSegments_20"));
      }
    }

    /// <summary>
    /// Queues "wheelSegments_4" for _wheelSegments through MarshalAsync, following the same
    /// log-then-hand-off pattern as the other plain methods.
    /// </summary>
    public void wheelSegments_wheelSegments_4()
    {
      // Logged on the calling thread before the send is handed to the marshaller.
      Log.Info("Sending event wheelSegments wheelSegments_4");
      // As with every lambda here, _wheelSegments is read only when the marshaller invokes the
      // delegate.
      ContextMarshaller.MarshalAsync(Game, () =>
        _wheelSegments.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSegments_4")));
    }
  }
}
