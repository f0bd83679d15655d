/*
 * Drives three state machines held by this view: the challenge position, chip animation and timer
 * machines. Each one is driven by sending it a fixed string event wrapped in a new
 * ParamEvent<string>. Every event has two methods. One logs and hands the send to
 * ContextMarshaller.MarshalAsync with the Game context. The _Sync one by default logs and uses
 * ContextMarshaller.Marshal, or, with marshal set to false, sends on the calling thread with no
 * log line. The methods keep no state of their own beyond reading the three state machine fields
 * when a send runs, and they impose no call order; any rule about which event may follow which
 * lives in the state machines.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews {
  using Solrivex.Common;
  using Solrivex.Shared;
  using Pulse;
  using Pulse.Events;
  using MetroLog;
  using Pulse.Scene;
  public partial class HalloweenHlMapmap_0ViewBase : Node {

    // Events
    public void challengePositionStates_challenge_static_8() {
      Log.Info("Sending event challengePositionStates challenge_static_8");
      // The lambda reads _challengePositionStates only when it runs, so the machine that receives
      // the event is whichever one the field holds at that time, not at the time of this call. A
      // new ParamEvent is built on each run.
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")); });
    }
    /// <summary>
    /// With marshal left at its default of true, challengePositionStates_challenge_static_8_Sync()
    /// logs and routes the send through ContextMarshaller.Marshal rather than MarshalAsync; passing
    /// false skips both the log line and the marshaller.
    /// </summary>
    public void challengePositionStates_challenge_static_8_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_8");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8")); });
      } else {
        // Runs on the caller's thread and reads the field immediately; if _challengePositionStates
        // or its StateMachine is null here, the NullReferenceException is thrown straight to the
        // caller.
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_8"));
      }
    }
    /// <summary>
    /// Position events come in static, show and hide families keyed by an index from 2 to 8, plus
    /// challenge_empty; this method sends the index 7 member of the static family. No event in this
    /// file uses index 1.
    /// </summary>
    public void challengePositionStates_challenge_static_7() {
      Log.Info("Sending event challengePositionStates challenge_static_7");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")); });
    }
    /// <summary>
    /// Same three-way choice as the other _Sync methods: marshalled with a log line by default, or
    /// a direct unlogged send when marshal is false.
    /// </summary>
    public void challengePositionStates_challenge_static_7_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_7");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")); });
      } else {
        // Unlike the marshalled branch above, this path writes no log line, so direct sends of
        // challenge_static_7 leave no trace in the log.
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
      }
    }
    /// <summary>
    /// Sends challenge_static_6 through MarshalAsync with the Game context; the call returns
    /// without a result, so nothing here tells the caller whether the machine accepted the event.
    /// </summary>
    public void challengePositionStates_challenge_static_6() {
      Log.Info("Sending event challengePositionStates challenge_static_6");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")); });
    }
    /// <summary>
    /// Passing false is only meaningful when the caller is already able to touch the state machine
    /// directly, since this branch bypasses ContextMarshaller entirely.
    /// </summary>
    public void challengePositionStates_challenge_static_6_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_6");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
      }
    }
    /// <summary>
    /// Index 5 of the static family; the static methods run in descending order from 8 to 2, and
    /// the order of declarations has no effect on behaviour.
    /// </summary>
    public void challengePositionStates_challenge_static_5() {
      Log.Info("Sending event challengePositionStates challenge_static_5");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")); });
    }
    /// <summary>
    /// Example: challengePositionStates_challenge_static_5_Sync(false) sends "challenge_static_5"
    /// immediately with no log; calling it with no argument logs and goes through Marshal.
    /// </summary>
    public void challengePositionStates_challenge_static_5_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_5");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
      }
    }
    /// <summary>
    /// Sends challenge_static_4; like every method here it builds the ParamEvent inside the lambda,
    /// so no event object is shared between calls.
    /// </summary>
    public void challengePositionStates_challenge_static_4() {
      Log.Info("Sending event challengePositionStates challenge_static_4");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")); });
    }
    /// <summary>
    /// The log text in the marshalled branch matches the text in the async method, so a log line
    /// alone does not show which of the two entry points was used.
    /// </summary>
    public void challengePositionStates_challenge_static_4_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_4");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
      }
    }
    /// <summary>
    /// Sends challenge_static_3 to the position machine through MarshalAsync.
    /// </summary>
    public void challengePositionStates_challenge_static_3() {
      Log.Info("Sending event challengePositionStates challenge_static_3");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")); });
    }
    /// <summary>
    /// Default path logs and marshals; marshal set to false sends challenge_static_3 directly.
    /// </summary>
    public void challengePositionStates_challenge_static_3_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_3");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
      }
    }
    /// <summary>
    /// Lowest index in the static family; sends challenge_static_2 asynchronously through the
    /// marshaller.
    /// </summary>
    public void challengePositionStates_challenge_static_2() {
      Log.Info("Sending event challengePositionStates challenge_static_2");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")); });
    }
    /// <summary>
    /// Same structure as the other _Sync methods, with challenge_static_2 as the event string in
    /// both branches.
    /// </summary>
    public void challengePositionStates_challenge_static_2_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_static_2");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
      }
    }
    /// <summary>
    /// The show family opens with index 8 and then runs from 2 up to 7; each method sends the
    /// matching challenge_show_ literal.
    /// </summary>
    public void challengePositionStates_challenge_show_8() {
      Log.Info("Sending event challengePositionStates challenge_show_8");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")); });
    }
    /// <summary>
    /// Example: challengePositionStates_challenge_show_8_Sync() logs "Sending event
    /// challengePositionStates challenge_show_8" and marshals the send; with false the same event
    /// goes straight to the machine.
    /// </summary>
    public void challengePositionStates_challenge_show_8_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_8");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_8"));
      }
    }
    /// <summary>
    /// Sends challenge_show_2 through MarshalAsync; the log line is written before the delegate is
    /// queued.
    /// </summary>
    public void challengePositionStates_challenge_show_2() {
      Log.Info("Sending event challengePositionStates challenge_show_2");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")); });
    }
    /// <summary>
    /// Direct branch below reads the field at call time, not at delegate run time as in the
    /// marshalled branch.
    /// </summary>
    public void challengePositionStates_challenge_show_2_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_2");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
      }
    }
    /// <summary>
    /// Sends challenge_show_3 asynchronously via the Game context.
    /// </summary>
    public void challengePositionStates_challenge_show_3() {
      Log.Info("Sending event challengePositionStates challenge_show_3");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")); });
    }
    public void challengePositionStates_challenge_show_3_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_3");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
      }
    }
    /// <summary>
    /// Sends challenge_show_4; the event literal, log text and method name all use the same index.
    /// </summary>
    public void challengePositionStates_challenge_show_4() {
      Log.Info("Sending event challengePositionStates challenge_show_4");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")); });
    }
    public void challengePositionStates_challenge_show_4_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_4");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
      }
    }
    /// <summary>
    /// Sends challenge_show_5 through MarshalAsync.
    /// </summary>
    public void challengePositionStates_challenge_show_5() {
      Log.Info("Sending event challengePositionStates challenge_show_5");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")); });
    }
    /// <summary>
    /// marshal false sends challenge_show_5 without logging or marshalling.
    /// </summary>
    public void challengePositionStates_challenge_show_5_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_5");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
      }
    }
    /// <summary>
    /// Sends challenge_show_6 asynchronously.
    /// </summary>
    public void challengePositionStates_challenge_show_6() {
      Log.Info("Sending event challengePositionStates challenge_show_6");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")); });
    }
    public void challengePositionStates_challenge_show_6_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_6");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
      }
    }
    /// <summary>
    /// Sends challenge_show_7, the last of the show family in declaration order.
    /// </summary>
    public void challengePositionStates_challenge_show_7() {
      Log.Info("Sending event challengePositionStates challenge_show_7");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")); });
    }
    /// <summary>
    /// Example: with marshal false, "challenge_show_7" reaches the machine before this method
    /// returns, since SendEvent is called directly.
    /// </summary>
    public void challengePositionStates_challenge_show_7_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_show_7");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
      }
    }
    /// <summary>
    /// The hide family runs from index 7 down to 2 and then 8; each method sends the matching
    /// challenge_hide_ literal.
    /// </summary>
    public void challengePositionStates_challenge_hide_7() {
      Log.Info("Sending event challengePositionStates challenge_hide_7");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")); });
    }
    /// <summary>
    /// Both branches send challenge_hide_7; only the marshalled one logs.
    /// </summary>
    public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_7");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
      }
    }
    /// <summary>
    /// Sends challenge_hide_6 through MarshalAsync.
    /// </summary>
    public void challengePositionStates_challenge_hide_6() {
      Log.Info("Sending event challengePositionStates challenge_hide_6");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")); });
    }
    public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_6");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
      }
    }
    /// <summary>
    /// Sends challenge_hide_5 asynchronously via the Game context.
    /// </summary>
    public void challengePositionStates_challenge_hide_5() {
      Log.Info("Sending event challengePositionStates challenge_hide_5");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")); });
    }
    public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_5");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
      }
    }
    /// <summary>
    /// Sends challenge_hide_4 through MarshalAsync.
    /// </summary>
    public void challengePositionStates_challenge_hide_4() {
      Log.Info("Sending event challengePositionStates challenge_hide_4");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")); });
    }
    public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_4");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
      }
    }
    /// <summary>
    /// Sends challenge_hide_3 asynchronously.
    /// </summary>
    public void challengePositionStates_challenge_hide_3() {
      Log.Info("Sending event challengePositionStates challenge_hide_3");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")); });
    }
    public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_3");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
      }
    }
    /// <summary>
    /// Sends challenge_hide_2, the lowest index of the hide family.
    /// </summary>
    public void challengePositionStates_challenge_hide_2() {
      Log.Info("Sending event challengePositionStates challenge_hide_2");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")); });
    }
    public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_2");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
      }
    }
    /// <summary>
    /// Sends challenge_hide_8; it is declared after index 2, but declaration order has no effect.
    /// </summary>
    public void challengePositionStates_challenge_hide_8() {
      Log.Info("Sending event challengePositionStates challenge_hide_8");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")); });
    }
    /// <summary>
    /// Example: challengePositionStates_challenge_hide_8_Sync(false) sends "challenge_hide_8"
    /// directly with no log line.
    /// </summary>
    public void challengePositionStates_challenge_hide_8_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_hide_8");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_8"));
      }
    }
    /// <summary>
    /// The only position event without an index; it sends challenge_empty through MarshalAsync like
    /// the rest.
    /// </summary>
    public void challengePositionStates_challenge_empty() {
      Log.Info("Sending event challengePositionStates challenge_empty");
      ContextMarshaller.MarshalAsync(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")); });
    }
    /// <summary>
    /// Same two-branch shape, with challenge_empty as the literal.
    /// </summary>
    public void challengePositionStates_challenge_empty_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengePositionStates challenge_empty");
        ContextMarshaller.Marshal(Game, () => { _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")); });
      } else {
        _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
      }
    }
    /// <summary>
    /// Chip animation events go to a separate machine held in _challengeChipAnimStates; they share
    /// only the marshalling pattern with the position events, not any state.
    /// </summary>
    public void challengeChipAnimStates_dis() {
      Log.Info("Sending event challengeChipAnimStates dis");
      // The lambda reads _challengeChipAnimStates when it runs, so the field must hold a machine
      // by then even if it was null at call time.
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
    }
    /// <summary>
    /// Default true logs and uses Marshal; false sends dis immediately on the caller's thread.
    /// </summary>
    public void challengeChipAnimStates_dis_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates dis");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }
    }
    /// <summary>
    /// Sends up to the chip animation machine through MarshalAsync.
    /// </summary>
    public void challengeChipAnimStates_up() {
      Log.Info("Sending event challengeChipAnimStates up");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")); });
    }
    public void challengeChipAnimStates_up_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates up");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }
    }
    /// <summary>
    /// Sends chip_show_anim asynchronously; as with all these methods, the caller gets no
    /// indication of whether the machine acted on it.
    /// </summary>
    public void challengeChipAnimStates_chip_show_anim() {
      Log.Info("Sending event challengeChipAnimStates chip_show_anim");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")); });
    }
    public void challengeChipAnimStates_chip_show_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates chip_show_anim");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
      }
    }
    /// <summary>
    /// Sends chip_win_anim via the marshaller.
    /// </summary>
    public void challengeChipAnimStates_chip_win_anim() {
      Log.Info("Sending event challengeChipAnimStates chip_win_anim");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")); });
    }
    public void challengeChipAnimStates_chip_win_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates chip_win_anim");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
      }
    }
    /// <summary>
    /// Sends chip_idle through MarshalAsync.
    /// </summary>
    public void challengeChipAnimStates_chip_idle() {
      Log.Info("Sending event challengeChipAnimStates chip_idle");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")); });
    }
    public void challengeChipAnimStates_chip_idle_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates chip_idle");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
      }
    }
    /// <summary>
    /// Sends chip_hide_anim, which is a different literal from chip_hide below; the machine sees
    /// them as two separate events.
    /// </summary>
    public void challengeChipAnimStates_chip_hide_anim() {
      Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")); });
    }
    public void challengeChipAnimStates_chip_hide_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
      }
    }
    /// <summary>
    /// Sends chip_static asynchronously.
    /// </summary>
    public void challengeChipAnimStates_chip_static() {
      Log.Info("Sending event challengeChipAnimStates chip_static");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")); });
    }
    public void challengeChipAnimStates_chip_static_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates chip_static");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
      }
    }
    /// <summary>
    /// Sends chip_hide; see chip_hide_anim above for the similarly named event.
    /// </summary>
    public void challengeChipAnimStates_chip_hide() {
      Log.Info("Sending event challengeChipAnimStates chip_hide");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")); });
    }
    /// <summary>
    /// Direct branch with marshal false reads _challengeChipAnimStates at once and sends chip_hide
    /// without logging.
    /// </summary>
    public void challengeChipAnimStates_chip_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeChipAnimStates chip_hide");
        ContextMarshaller.Marshal(Game, () => { _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")); });
      } else {
        _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
      }
    }
    /// <summary>
    /// Timer events target a third machine held in _challengeTimerStates; this one sends
    /// last_day_timer through MarshalAsync.
    /// </summary>
    public void challengeTimerStates_last_day_timer() {
      Log.Info("Sending event challengeTimerStates last_day_timer");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
    }
    /// <summary>
    /// Example: challengeTimerStates_last_day_timer_Sync() logs and marshals; passing false sends
    /// "last_day_timer" directly with no log.
    /// </summary>
    public void challengeTimerStates_last_day_timer_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeTimerStates last_day_timer");
        ContextMarshaller.Marshal(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
      } else {
        _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
      }
    }
    /// <summary>
    /// Sends hide_timer to the timer machine asynchronously; the timer, chip and position machines
    /// each receive only their own events from this file.
    /// </summary>
    public void challengeTimerStates_hide_timer() {
      Log.Info("Sending event challengeTimerStates hide_timer");
      ContextMarshaller.MarshalAsync(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); });
    }
    /// <summary>
    /// The last _Sync method follows the same rule as the rest: log and Marshal by default,
    /// otherwise a direct unlogged SendEvent.
    /// </summary>
    public void challengeTimerStates_hide_timer_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event challengeTimerStates hide_timer");
        ContextMarshaller.Marshal(Game, () => { _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); });
      } else {
        _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
      }
    }
  }
}
