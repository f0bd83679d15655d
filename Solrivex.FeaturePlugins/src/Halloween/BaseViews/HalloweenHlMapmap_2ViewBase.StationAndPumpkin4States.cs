/*
 * Sends named string events to the state machines held by this view's element fields, with one
 * pair of public methods for each element and event. The plain method of each pair passes a lambda
 * to ContextMarshaller.MarshalAsync together with Game and returns without using any result. The
 * matching _Sync method passes the same lambda to ContextMarshaller.Marshal, or, when marshal is
 * false, calls SendEvent directly on the caller's thread. Every send builds a fresh
 * ParamEvent<string> whose payload is a string literal, and the only state involved is the element
 * field whose StateMachine receives it. Nothing here checks which events may follow which, so
 * callers decide the order.
 */
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
  public partial class HalloweenHlMapmap_2ViewBase : Node
  {
    /// <summary>
    /// This is the fire-and-forget form: it logs first, then hands the send to MarshalAsync. It
    /// discards whatever MarshalAsync returns, so the caller gets nothing to wait on. This pattern
    /// repeats for every element below.
    /// </summary>
    public void challengeTimerStates_default_timer() {
       Log.Info("Sending event challengeTimerStates default_timer");
       // The lambda captures this rather than the field's current value. It therefore reads
       // _challengeTimerStates and its StateMachine when the lambda runs, not when this method is
       // called, and a field reassigned in between would receive the event.
       ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
    }
    
    /// <summary>
    /// This is the routed form. With the default marshal = true, a plain call such as
    /// challengeTimerStates_default_timer_Sync() goes through ContextMarshaller.Marshal. Only an
    /// explicit false skips the marshaller.
    /// </summary>
    public void challengeTimerStates_default_timer_Sync(bool marshal = true) {
        // The flag only picks the route. Both branches send the identical event string to the same
        // field.
        if (marshal) {
          Log.Info("Sending event challengeTimerStates default_timer");
          // This uses the same arguments as the async form but the non-async entry point. Its
          // result is ignored here as well.
          ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        } else {
          // The direct branch writes no log line, so sends made with marshal = false never appear
          // in the log. SendEvent runs at once on whatever thread called this method.
          _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
        }
    }

    /// <summary>
    /// The three indicatorChallenge methods all target the single _indicatorChallenge field. They
    /// differ only in the literal they send: hide, static or show.
    /// </summary>
    public void indicatorChallenge_hide() {
       Log.Info("Sending event indicatorChallenge hide");
       ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    
    /// <summary>
    /// Each _Sync method repeats its event name in three literals: the log text, the marshalled
    /// send and the direct send. The paired async method adds two more. Renaming the event hide
    /// therefore means editing five strings, and missing one makes the routes send different
    /// events.
    /// </summary>
    public void indicatorChallenge_hide_Sync(bool marshal = true) {
        if (marshal) {
          // The log text is identical to the async form's, so the log cannot tell which of the two
          // methods sent the event.
          Log.Info("Sending event indicatorChallenge hide");
          ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        } else {
          _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
    }

    /// <summary>
    /// Here static is only the content of a string literal, not the C# keyword, so the method name
    /// and the event can use it freely.
    /// </summary>
    public void indicatorChallenge_static() {
       Log.Info("Sending event indicatorChallenge static");
       ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")));
    }
    
    /// <summary>
    /// With marshal = false, this calls SendEvent on _indicatorChallenge immediately, the same as
    /// the direct branches elsewhere.
    /// </summary>
    public void indicatorChallenge_static_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event indicatorChallenge static");
          ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static")));
        } else {
          _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("static"));
        }
    }

    /// <summary>
    /// The log line is written before MarshalAsync is called, so it records that the send was
    /// requested, not that the state machine has handled it.
    /// </summary>
    public void indicatorChallenge_show() {
       Log.Info("Sending event indicatorChallenge show");
       ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }
    
    /// <summary>
    /// This follows the same three-way pattern: log and Marshal by default, or a bare SendEvent
    /// when false is passed.
    /// </summary>
    public void indicatorChallenge_show_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event indicatorChallenge show");
          ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")));
        } else {
          _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
    }

    /// <summary>
    /// The five chip_type methods appear in the order 3, 2, 5, 4, 1 rather than by number. Each one
    /// hard-codes a single literal, and none takes a parameter. To select chip 4, a caller must
    /// call chip_type_CHIP_4 or chip_type_CHIP_4_Sync, since nothing maps a number to a method.
    /// </summary>
    public void chip_type_CHIP_3() {
       Log.Info("Sending event chip_type CHIP_3");
       // The event names CHIP_1 to CHIP_5 must match the state names defined on that element,
       // because only the string is sent.
       ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
    }
    
    /// <summary>
    /// The routed form of CHIP_3 targets the same _chip_type field as the other four chip methods.
    /// Whichever chip event is sent last is the one delivered last to that state machine.
    /// </summary>
    public void chip_type_CHIP_3_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event chip_type CHIP_3");
          ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        } else {
          _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
        }
    }

    /// <summary>
    /// This sends CHIP_2 to _chip_type. Like every async method here, it returns before the lambda
    /// is known to have run.
    /// </summary>
    public void chip_type_CHIP_2() {
       Log.Info("Sending event chip_type CHIP_2");
       ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
    }
    
    /// <summary>
    /// Passing false sends CHIP_2 directly. Passing true or nothing routes it through Marshal.
    /// </summary>
    public void chip_type_CHIP_2_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event chip_type CHIP_2");
          ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        } else {
          _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
        }
    }

    /// <summary>
    /// This sends CHIP_5. The literal differs from CHIP_3's only in its digit, so a copy-and-edit
    /// mistake compiles without error.
    /// </summary>
    public void chip_type_CHIP_5() {
       Log.Info("Sending event chip_type CHIP_5");
       ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
    }
    
    public void chip_type_CHIP_5_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event chip_type CHIP_5");
          ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        } else {
          _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
        }
    }

    /// <summary>
    /// This sends CHIP_4 through MarshalAsync with Game as the first argument, the same as every
    /// async method in this class.
    /// </summary>
    public void chip_type_CHIP_4() {
       Log.Info("Sending event chip_type CHIP_4");
       ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
    }
    
    public void chip_type_CHIP_4_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event chip_type CHIP_4");
          ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        } else {
          _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
        }
    }

    /// <summary>
    /// This sends CHIP_1, the last of the five chip literals, to _chip_type.
    /// </summary>
    public void chip_type_CHIP_1() {
       Log.Info("Sending event chip_type CHIP_1");
       ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
    }
    
    /// <summary>
    /// CHIP_1 uses the same routing switch as the other chip methods.
    /// </summary>
    public void chip_type_CHIP_1_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event chip_type CHIP_1");
          ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        } else {
          _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
        }
    }

    /// <summary>
    /// The three station fields each get the same three events: reached, reached_static and dis.
    /// Each method sends only to its own field's StateMachine, so station_2_reached leaves
    /// _station_1 and _station_0 untouched.
    /// </summary>
    public void station_2_reached() {
       Log.Info("Sending event station_2 reached");
       ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")));
    }
    
    /// <summary>
    /// The routed form sends reached to _station_2, either marshalled or directly.
    /// </summary>
    public void station_2_reached_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_2 reached");
          ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached")));
        } else {
          _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached"));
        }
    }

    /// <summary>
    /// The strings reached and reached_static are separate events. Sending one does not also send
    /// the other, because each method builds exactly one ParamEvent.
    /// </summary>
    public void station_2_reached_static() {
       Log.Info("Sending event station_2 reached_static");
       ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
    }
    
    /// <summary>
    /// This has the same routing as the other _Sync methods, so only the marshalled branch writes
    /// "Sending event station_2 reached_static" to the log.
    /// </summary>
    public void station_2_reached_static_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_2 reached_static");
          ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
        } else {
          _station_2.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
        }
    }

    /// <summary>
    /// This sends dis to _station_2, using the same literal as station_1_dis and station_0_dis but
    /// a different target field.
    /// </summary>
    public void station_2_dis() {
       Log.Info("Sending event station_2 dis");
       ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    
    public void station_2_dis_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_2 dis");
          ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        } else {
          _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// The station_1 methods repeat the station_2 set, differing only in the field they capture and
    /// the element name in the log text.
    /// </summary>
    public void station_1_reached() {
       Log.Info("Sending event station_1 reached");
       ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")));
    }
    
    public void station_1_reached_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_1 reached");
          ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached")));
        } else {
          _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached"));
        }
    }

    /// <summary>
    /// This sends reached_static to _station_1.
    /// </summary>
    public void station_1_reached_static() {
       Log.Info("Sending event station_1 reached_static");
       ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
    }
    
    public void station_1_reached_static_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_1 reached_static");
          ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
        } else {
          _station_1.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
        }
    }

    /// <summary>
    /// This sends dis to _station_1.
    /// </summary>
    public void station_1_dis() {
       Log.Info("Sending event station_1 dis");
       ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    
    public void station_1_dis_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_1 dis");
          ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        } else {
          _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// The station_0 methods repeat the station_2 set, differing only in the field they capture and
    /// the element name in the log text.
    /// </summary>
    public void station_0_reached() {
       Log.Info("Sending event station_0 reached");
       ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")));
    }
    
    public void station_0_reached_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_0 reached");
          ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached")));
        } else {
          _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached"));
        }
    }

    /// <summary>
    /// This sends reached_static to _station_0.
    /// </summary>
    public void station_0_reached_static() {
       Log.Info("Sending event station_0 reached_static");
       ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
    }
    
    public void station_0_reached_static_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_0 reached_static");
          ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static")));
        } else {
          _station_0.StateMachine.SendEvent(new ParamEvent<string>("reached_static"));
        }
    }

    /// <summary>
    /// This sends dis to _station_0 and is the last of the station methods.
    /// </summary>
    public void station_0_dis() {
       Log.Info("Sending event station_0 dis");
       ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    
    public void station_0_dis_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event station_0 dis");
          ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        } else {
          _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// _pumpkin_4 receives seven distinct events from this class: miniGame_active, active_static,
    /// pumpkin_miniGame, miniGame_pumpkin, active, miniGame and dis. All seven go to the one
    /// StateMachine, so sends arrive in the order the calls are made.
    /// </summary>
    public void pumpkin_4_miniGame_active() {
       Log.Info("Sending event pumpkin_4 miniGame_active");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
    }
    
    public void pumpkin_4_miniGame_active_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 miniGame_active");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
        }
    }

    /// <summary>
    /// The strings active_static and active are distinct, so this method does not send active.
    /// </summary>
    public void pumpkin_4_active_static() {
       Log.Info("Sending event pumpkin_4 active_static");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    
    public void pumpkin_4_active_static_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 active_static");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
        }
    }

    /// <summary>
    /// The strings pumpkin_miniGame and miniGame_pumpkin contain the same words in opposite order
    /// and are two separate events. Calling the wrong one of this pair sends the other string to
    /// _pumpkin_4.
    /// </summary>
    public void pumpkin_4_pumpkin_miniGame() {
       Log.Info("Sending event pumpkin_4 pumpkin_miniGame");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
    }
    
    public void pumpkin_4_pumpkin_miniGame_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 pumpkin_miniGame");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
        }
    }

    /// <summary>
    /// This sends miniGame_pumpkin, the reverse-order counterpart of pumpkin_4_pumpkin_miniGame.
    /// </summary>
    public void pumpkin_4_miniGame_pumpkin() {
       Log.Info("Sending event pumpkin_4 miniGame_pumpkin");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
    }
    
    public void pumpkin_4_miniGame_pumpkin_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 miniGame_pumpkin");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
        }
    }

    /// <summary>
    /// This sends active, the bare form without the _static suffix.
    /// </summary>
    public void pumpkin_4_active() {
       Log.Info("Sending event pumpkin_4 active");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    
    public void pumpkin_4_active_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 active");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
        }
    }

    /// <summary>
    /// The bare string miniGame is sent here. It is distinct from miniGame_active and from both
    /// pumpkin/miniGame combinations.
    /// </summary>
    public void pumpkin_4_miniGame() {
       Log.Info("Sending event pumpkin_4 miniGame");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
    }
    
    public void pumpkin_4_miniGame_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 miniGame");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
        }
    }

    /// <summary>
    /// This sends dis to _pumpkin_4, the same literal used by the station methods.
    /// </summary>
    public void pumpkin_4_dis() {
       Log.Info("Sending event pumpkin_4 dis");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    
    public void pumpkin_4_dis_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4 dis");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        } else {
          _pumpkin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// The ghost timer has its own field, _pumpkin_4ghostTimerStates, separate from _pumpkin_4, so
    /// none of the pumpkin_4 methods above reach it. Its log text joins the element name and event,
    /// for example "Sending event pumpkin_4ghostTimerStates timer_on".
    /// </summary>
    public void pumpkin_4ghostTimerStates_timer_on() {
       Log.Info("Sending event pumpkin_4ghostTimerStates timer_on");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
    }
    
    public void pumpkin_4ghostTimerStates_timer_on_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4ghostTimerStates timer_on");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        } else {
          _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
        }
    }

    /// <summary>
    /// This sends timer_anim. It is one of three timer events, alongside timer_on and timer_off,
    /// all sent to the same ghost timer field.
    /// </summary>
    public void pumpkin_4ghostTimerStates_timer_anim() {
       Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
    }
    
    public void pumpkin_4ghostTimerStates_timer_anim_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4ghostTimerStates timer_anim");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        } else {
          _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
        }
    }

    /// <summary>
    /// This sends timer_off to _pumpkin_4ghostTimerStates.
    /// </summary>
    public void pumpkin_4ghostTimerStates_timer_off() {
       Log.Info("Sending event pumpkin_4ghostTimerStates timer_off");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
    }
    
    public void pumpkin_4ghostTimerStates_timer_off_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4ghostTimerStates timer_off");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        } else {
          _pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
        }
    }

    /// <summary>
    /// The ghost light is a third field tied to pumpkin 4, and it takes light_hide, light_show and
    /// light_off. Sending to it changes nothing in the ghost timer field or in _pumpkin_4 through
    /// this class.
    /// </summary>
    public void pumpkin_4ghostLightStates_light_hide() {
       Log.Info("Sending event pumpkin_4ghostLightStates light_hide");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
    }
    
    public void pumpkin_4ghostLightStates_light_hide_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4ghostLightStates light_hide");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide")));
        } else {
          _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
        }
    }

    /// <summary>
    /// This sends light_show to _pumpkin_4ghostLightStates.
    /// </summary>
    public void pumpkin_4ghostLightStates_light_show() {
       Log.Info("Sending event pumpkin_4ghostLightStates light_show");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
    }
    
    public void pumpkin_4ghostLightStates_light_show_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4ghostLightStates light_show");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show")));
        } else {
          _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
        }
    }

    /// <summary>
    /// The strings light_off and light_hide are separate events, each sent by its own method.
    /// </summary>
    public void pumpkin_4ghostLightStates_light_off() {
       Log.Info("Sending event pumpkin_4ghostLightStates light_off");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
    }
    
    public void pumpkin_4ghostLightStates_light_off_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_4ghostLightStates light_off");
          ContextMarshaller.Marshal(Game, () => _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off")));
        } else {
          _pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
        }
    }

    /// <summary>
    /// The pumpkin_7 methods send the same literals as their pumpkin_4 counterparts, but capture
    /// _pumpkin_7. For example, pumpkin_7_miniGame_active sends miniGame_active only to that field.
    /// </summary>
    public void pumpkin_7_miniGame_active() {
       Log.Info("Sending event pumpkin_7 miniGame_active");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
    }
    
    public void pumpkin_7_miniGame_active_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_7 miniGame_active");
          ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active")));
        } else {
          _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
        }
    }

    /// <summary>
    /// This sends active_static to _pumpkin_7.
    /// </summary>
    public void pumpkin_7_active_static() {
       Log.Info("Sending event pumpkin_7 active_static");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    
    public void pumpkin_7_active_static_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_7 active_static");
          ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        } else {
          _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
        }
    }

    /// <summary>
    /// This sends pumpkin_miniGame to _pumpkin_7, not the reversed miniGame_pumpkin.
    /// </summary>
    public void pumpkin_7_pumpkin_miniGame() {
       Log.Info("Sending event pumpkin_7 pumpkin_miniGame");
       ContextMarshaller.MarshalAsync(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
    }
    
    /// <summary>
    /// The routed form follows the same rule as every _Sync method: it defaults to Marshal with a
    /// log line, and when false is passed it makes a bare SendEvent with no log.
    /// </summary>
    public void pumpkin_7_pumpkin_miniGame_Sync(bool marshal = true) {
        if (marshal) {
          Log.Info("Sending event pumpkin_7 pumpkin_miniGame");
          ContextMarshaller.Marshal(Game, () => _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame")));
        } else {
          _pumpkin_7.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
        }
    }
  }
}
