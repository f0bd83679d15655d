/*
 * Sends named string events to the state machines of four grid cells (_cell_43, _cell_34,
 * _cell_25, _cell_16) and their miniGiftStates counterparts. Each public method wraps one fixed
 * event name in a new ParamEvent<string> and passes it to the target field's
 * StateMachine.SendEvent. The plain form always logs, then hands the send to
 * ContextMarshaller.MarshalAsync along with Game. The _Sync form logs and goes through
 * ContextMarshaller.Marshal when marshal is true, or sends directly with no log when it is false.
 * No method keeps state of its own.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Event = Pulse.Events.Event;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.Words.BaseViews {
  public partial class WildWordsplayTableSceneViewBase : Pulse.Scene.Node {
    /// <summary>
    /// Async form for blackout_turn_on on _cell_43. The method returns after handing a lambda to
    /// ContextMarshaller.MarshalAsync, so the caller gets no result and sees no exception raised by
    /// SendEvent inside that lambda. The same shape recurs for every event and cell below.
    /// </summary>
    public void cell_43_blackout_turn_on () {
      // The log line is written when the request is made, not when the marshaller runs the send. A
      // logged event may therefore not yet be applied, or may fail later.
      Log.Info("Sending event cell_43 blackout_turn_on");
      // The lambda captures this, so _cell_43 is read when the lambda runs, not when this method
      // is called. If the field is null or reassigned in between, the run sees the current value,
      // and a null surfaces inside the marshalled run rather than here. The ParamEvent is also
      // built at run time, one per call.
      ContextMarshaller.MarshalAsync(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
    }
    /// <summary>
    /// Sync form of the same event. marshal defaults to true, so a call with no arguments takes the
    /// ContextMarshaller.Marshal path. Passing false is for callers already in a position to touch
    /// _cell_43.StateMachine directly.
    /// </summary>
    public void cell_43_blackout_turn_on_Sync (bool marshal = true) {
      if (marshal) {
        // This log message is the same text the async form writes, so the log alone does not show
        // which of the two entry points sent the event.
        Log.Info("Sending event cell_43 blackout_turn_on");
        // Same lambda and the same Game argument as the async form. Only the marshaller method
        // differs, Marshal here versus MarshalAsync, so any difference in timing or blocking comes
        // from ContextMarshaller.
        ContextMarshaller.Marshal(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
      } else {
        // The direct branch skips both logging and ContextMarshaller. SendEvent runs on the
        // caller's thread right away. A null _cell_43, or any exception from the state machine,
        // propagates straight to the caller.
        _cell_43.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
      }
    }
    /// <summary>
    /// Sends blackout_turn_off to the same _cell_43 state machine that receives blackout_turn_on.
    /// When both are sent through the async form, this code imposes no ordering between them. Any
    /// ordering comes from ContextMarshaller.
    /// </summary>
    public void cell_43_blackout_turn_off () {
      Log.Info("Sending event cell_43 blackout_turn_off");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
    }
    /// <summary>
    /// Sync counterpart of blackout_turn_off, with the same marshal switch. The event name is a
    /// string literal, so a mismatch with the state machine's event names is not caught by the
    /// compiler.
    /// </summary>
    public void cell_43_blackout_turn_off_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43 blackout_turn_off");
        ContextMarshaller.Marshal(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
      } else {
        _cell_43.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
      }
    }
    /// <summary>
    /// Sends holder_on to _cell_43, logging first and marshalling through MarshalAsync with Game as
    /// the target context.
    /// </summary>
    public void cell_43_holder_on () {
      Log.Info("Sending event cell_43 holder_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
    }
    /// <summary>
    /// Sync form of holder_on. With marshal false there is no log entry, so a direct send leaves no
    /// trace in the log.
    /// </summary>
    public void cell_43_holder_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43 holder_on");
        ContextMarshaller.Marshal(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
      } else {
        _cell_43.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
      }
    }
    /// <summary>
    /// Sends holder_show to _cell_43. It is a distinct event string from holder_on, and each is
    /// sent separately. Neither method sends the other.
    /// </summary>
    public void cell_43_holder_show () {
      Log.Info("Sending event cell_43 holder_show");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
    }
    /// <summary>
    /// Sync form of holder_show, branching on marshal exactly as the other _Sync methods do.
    /// </summary>
    public void cell_43_holder_show_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43 holder_show");
        ContextMarshaller.Marshal(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
      } else {
        _cell_43.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
      }
    }
    /// <summary>
    /// Sends the string event named default to _cell_43. It is an ordinary event name passed like
    /// the others, not the C# default keyword.
    /// </summary>
    public void cell_43_default () {
      Log.Info("Sending event cell_43 default");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }
    /// <summary>
    /// Sync form of the default event for _cell_43. The marshal flag chooses between
    /// ContextMarshaller.Marshal with logging and a direct unlogged send.
    /// </summary>
    public void cell_43_default_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43 default");
        ContextMarshaller.Marshal(Game, () => _cell_43.StateMachine.SendEvent(new ParamEvent<string>("default")));
      } else {
        _cell_43.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Targets _cell_43miniGiftStates, a separate field with its own StateMachine. Events sent here
    /// do not go to _cell_43, and the cell's events do not reach this one. The gift events
    /// (show_gift, anim_gift_tutorial, anim_gift, hide_gift) are only ever sent to the
    /// miniGiftStates fields.
    /// </summary>
    public void cell_43miniGiftStates_show_gift () {
      Log.Info("Sending event cell_43miniGiftStates show_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
    }
    /// <summary>
    /// Sync form of show_gift on _cell_43miniGiftStates. The marshalled branch logs with the field
    /// name as written, cell_43miniGiftStates.
    /// </summary>
    public void cell_43miniGiftStates_show_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43miniGiftStates show_gift");
        ContextMarshaller.Marshal(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
      } else {
        _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
      }
    }
    /// <summary>
    /// Sends anim_gift_tutorial to _cell_43miniGiftStates. It is its own event string, separate
    /// from anim_gift below, so the state machine receives one or the other depending on which
    /// method is called.
    /// </summary>
    public void cell_43miniGiftStates_anim_gift_tutorial () {
      Log.Info("Sending event cell_43miniGiftStates anim_gift_tutorial");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
    }
    /// <summary>
    /// Sync form of anim_gift_tutorial. With marshal false, the call runs on the caller's thread
    /// with no ContextMarshaller involvement.
    /// </summary>
    public void cell_43miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43miniGiftStates anim_gift_tutorial");
        ContextMarshaller.Marshal(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
      } else {
        _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
      }
    }
    /// <summary>
    /// Sends anim_gift to _cell_43miniGiftStates through MarshalAsync, logging before the hand-off.
    /// </summary>
    public void cell_43miniGiftStates_anim_gift () {
      Log.Info("Sending event cell_43miniGiftStates anim_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
    }
    /// <summary>
    /// Sync form of anim_gift, following the same two-branch pattern as every other _Sync method
    /// here.
    /// </summary>
    public void cell_43miniGiftStates_anim_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43miniGiftStates anim_gift");
        ContextMarshaller.Marshal(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
      } else {
        _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
      }
    }
    /// <summary>
    /// Sends hide_gift to _cell_43miniGiftStates. Nothing here checks whether show_gift was sent
    /// first. Any such rule lives in the state machine.
    /// </summary>
    public void cell_43miniGiftStates_hide_gift () {
      Log.Info("Sending event cell_43miniGiftStates hide_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
    }
    /// <summary>
    /// Sync form of hide_gift. Both branches build a fresh ParamEvent&lt;string&gt; per call, so no
    /// event instance is shared between sends.
    /// </summary>
    public void cell_43miniGiftStates_hide_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_43miniGiftStates hide_gift");
        ContextMarshaller.Marshal(Game, () => _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
      } else {
        _cell_43miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
      }
    }
    /// <summary>
    /// Starts the same set of events for _cell_34: five cell events followed by four miniGiftStates
    /// events. Bodies match the _cell_43 methods except for the field and the log text.
    /// </summary>
    public void cell_34_blackout_turn_on () {
      Log.Info("Sending event cell_34 blackout_turn_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
    }
    /// <summary>
    /// Sync form of blackout_turn_on for _cell_34. marshal defaults to true, as in the other _Sync
    /// methods.
    /// </summary>
    public void cell_34_blackout_turn_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34 blackout_turn_on");
        ContextMarshaller.Marshal(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
      } else {
        _cell_34.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
      }
    }
    /// <summary>
    /// Sends blackout_turn_off to _cell_34. The field is captured through this, so it is read when
    /// the marshaller runs the lambda.
    /// </summary>
    public void cell_34_blackout_turn_off () {
      Log.Info("Sending event cell_34 blackout_turn_off");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
    }
    public void cell_34_blackout_turn_off_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34 blackout_turn_off");
        ContextMarshaller.Marshal(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
      } else {
        _cell_34.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
      }
    }
    /// <summary>
    /// Sends holder_on to _cell_34, logged before the asynchronous hand-off.
    /// </summary>
    public void cell_34_holder_on () {
      Log.Info("Sending event cell_34 holder_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
    }
    public void cell_34_holder_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34 holder_on");
        ContextMarshaller.Marshal(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
      } else {
        _cell_34.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
      }
    }
    /// <summary>
    /// Sends holder_show to _cell_34 through MarshalAsync with Game.
    /// </summary>
    public void cell_34_holder_show () {
      Log.Info("Sending event cell_34 holder_show");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
    }
    public void cell_34_holder_show_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34 holder_show");
        ContextMarshaller.Marshal(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
      } else {
        _cell_34.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
      }
    }
    /// <summary>
    /// Sends the default event to _cell_34. Its sync partner follows with the usual marshal switch.
    /// </summary>
    public void cell_34_default () {
      Log.Info("Sending event cell_34 default");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }
    public void cell_34_default_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34 default");
        ContextMarshaller.Marshal(Game, () => _cell_34.StateMachine.SendEvent(new ParamEvent<string>("default")));
      } else {
        _cell_34.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Sends show_gift to _cell_34miniGiftStates, the gift state machine paired with _cell_34 by
    /// name.
    /// </summary>
    public void cell_34miniGiftStates_show_gift () {
      Log.Info("Sending event cell_34miniGiftStates show_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
    }
    public void cell_34miniGiftStates_show_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34miniGiftStates show_gift");
        ContextMarshaller.Marshal(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
      } else {
        _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
      }
    }
    /// <summary>
    /// Sends anim_gift_tutorial to _cell_34miniGiftStates. Exceptions from SendEvent arise inside
    /// the marshalled lambda, not in this method.
    /// </summary>
    public void cell_34miniGiftStates_anim_gift_tutorial () {
      Log.Info("Sending event cell_34miniGiftStates anim_gift_tutorial");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
    }
    public void cell_34miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34miniGiftStates anim_gift_tutorial");
        ContextMarshaller.Marshal(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
      } else {
        _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
      }
    }
    /// <summary>
    /// Sends anim_gift to _cell_34miniGiftStates, logging first.
    /// </summary>
    public void cell_34miniGiftStates_anim_gift () {
      Log.Info("Sending event cell_34miniGiftStates anim_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
    }
    public void cell_34miniGiftStates_anim_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34miniGiftStates anim_gift");
        ContextMarshaller.Marshal(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
      } else {
        _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
      }
    }
    /// <summary>
    /// Sends hide_gift to _cell_34miniGiftStates through MarshalAsync.
    /// </summary>
    public void cell_34miniGiftStates_hide_gift () {
      Log.Info("Sending event cell_34miniGiftStates hide_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
    }
    public void cell_34miniGiftStates_hide_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_34miniGiftStates hide_gift");
        ContextMarshaller.Marshal(Game, () => _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
      } else {
        _cell_34miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
      }
    }
    /// <summary>
    /// Begins the same event set for _cell_25 and _cell_25miniGiftStates, with bodies identical to
    /// the cells above apart from the field and log text.
    /// </summary>
    public void cell_25_blackout_turn_on () {
      Log.Info("Sending event cell_25 blackout_turn_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
    }
    /// <summary>
    /// Sync form of blackout_turn_on for _cell_25. Passing false skips both the marshaller and the
    /// log.
    /// </summary>
    public void cell_25_blackout_turn_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25 blackout_turn_on");
        ContextMarshaller.Marshal(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
      } else {
        _cell_25.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
      }
    }
    public void cell_25_blackout_turn_off () {
      Log.Info("Sending event cell_25 blackout_turn_off");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
    }
    public void cell_25_blackout_turn_off_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25 blackout_turn_off");
        ContextMarshaller.Marshal(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
      } else {
        _cell_25.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
      }
    }
    /// <summary>
    /// Sends holder_on to _cell_25, read from the field when the marshalled lambda runs.
    /// </summary>
    public void cell_25_holder_on () {
      Log.Info("Sending event cell_25 holder_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
    }
    public void cell_25_holder_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25 holder_on");
        ContextMarshaller.Marshal(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
      } else {
        _cell_25.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
      }
    }
    public void cell_25_holder_show () {
      Log.Info("Sending event cell_25 holder_show");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
    }
    public void cell_25_holder_show_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25 holder_show");
        ContextMarshaller.Marshal(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
      } else {
        _cell_25.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
      }
    }
    /// <summary>
    /// Sends the default event to _cell_25 through MarshalAsync with Game.
    /// </summary>
    public void cell_25_default () {
      Log.Info("Sending event cell_25 default");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }
    public void cell_25_default_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25 default");
        ContextMarshaller.Marshal(Game, () => _cell_25.StateMachine.SendEvent(new ParamEvent<string>("default")));
      } else {
        _cell_25.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Sends show_gift to _cell_25miniGiftStates, the gift state machine paired by name with
    /// _cell_25.
    /// </summary>
    public void cell_25miniGiftStates_show_gift () {
      Log.Info("Sending event cell_25miniGiftStates show_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
    }
    public void cell_25miniGiftStates_show_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25miniGiftStates show_gift");
        ContextMarshaller.Marshal(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
      } else {
        _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
      }
    }
    /// <summary>
    /// Sends anim_gift_tutorial to _cell_25miniGiftStates, logging before the asynchronous
    /// hand-off.
    /// </summary>
    public void cell_25miniGiftStates_anim_gift_tutorial () {
      Log.Info("Sending event cell_25miniGiftStates anim_gift_tutorial");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
    }
    public void cell_25miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25miniGiftStates anim_gift_tutorial");
        ContextMarshaller.Marshal(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
      } else {
        _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
      }
    }
    public void cell_25miniGiftStates_anim_gift () {
      Log.Info("Sending event cell_25miniGiftStates anim_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
    }
    public void cell_25miniGiftStates_anim_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25miniGiftStates anim_gift");
        ContextMarshaller.Marshal(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
      } else {
        _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
      }
    }
    /// <summary>
    /// Sends hide_gift to _cell_25miniGiftStates. Visibility rules, if any, are enforced by that
    /// state machine, not here.
    /// </summary>
    public void cell_25miniGiftStates_hide_gift () {
      Log.Info("Sending event cell_25miniGiftStates hide_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
    }
    public void cell_25miniGiftStates_hide_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_25miniGiftStates hide_gift");
        ContextMarshaller.Marshal(Game, () => _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
      } else {
        _cell_25miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
      }
    }
    /// <summary>
    /// Begins the event set for _cell_16 and _cell_16miniGiftStates, following the same log, then
    /// marshal, then send pattern.
    /// </summary>
    public void cell_16_blackout_turn_on () {
      Log.Info("Sending event cell_16 blackout_turn_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
    }
    /// <summary>
    /// Sync form of blackout_turn_on for _cell_16. The direct branch sends immediately on the
    /// caller's thread with no log.
    /// </summary>
    public void cell_16_blackout_turn_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_16 blackout_turn_on");
        ContextMarshaller.Marshal(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
      } else {
        _cell_16.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
      }
    }
    public void cell_16_blackout_turn_off () {
      Log.Info("Sending event cell_16 blackout_turn_off");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
    }
    public void cell_16_blackout_turn_off_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_16 blackout_turn_off");
        ContextMarshaller.Marshal(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
      } else {
        _cell_16.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
      }
    }
    /// <summary>
    /// Sends holder_on to _cell_16 through MarshalAsync, logging at request time.
    /// </summary>
    public void cell_16_holder_on () {
      Log.Info("Sending event cell_16 holder_on");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
    }
    public void cell_16_holder_on_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_16 holder_on");
        ContextMarshaller.Marshal(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
      } else {
        _cell_16.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
      }
    }
    public void cell_16_holder_show () {
      Log.Info("Sending event cell_16 holder_show");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
    }
    public void cell_16_holder_show_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_16 holder_show");
        ContextMarshaller.Marshal(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
      } else {
        _cell_16.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
      }
    }
    /// <summary>
    /// Sends the default event to _cell_16. The name is passed as a plain string like every other
    /// event.
    /// </summary>
    public void cell_16_default () {
      Log.Info("Sending event cell_16 default");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }
    public void cell_16_default_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_16 default");
        ContextMarshaller.Marshal(Game, () => _cell_16.StateMachine.SendEvent(new ParamEvent<string>("default")));
      } else {
        _cell_16.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Sends show_gift to _cell_16miniGiftStates, the gift state machine paired with _cell_16.
    /// </summary>
    public void cell_16miniGiftStates_show_gift () {
      Log.Info("Sending event cell_16miniGiftStates show_gift");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
    }
    public void cell_16miniGiftStates_show_gift_Sync (bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event cell_16miniGiftStates show_gift");
        ContextMarshaller.Marshal(Game, () => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
      } else {
        _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
      }
    }
    /// <summary>
    /// Sends anim_gift_tutorial to _cell_16miniGiftStates. It logs, then hands the send to
    /// MarshalAsync with Game, as the other async forms do.
    /// </summary>
    public void cell_16miniGiftStates_anim_gift_tutorial () {
      Log.Info("Sending event cell_16miniGiftStates anim_gift_tutorial");
      ContextMarshaller.MarshalAsync(Game, () => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
    }
  }
}
