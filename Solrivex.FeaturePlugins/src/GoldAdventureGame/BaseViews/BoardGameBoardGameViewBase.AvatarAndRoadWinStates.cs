/*
 * Forwards named string events to the state machines held by five fields of this class:
 * _avatarController, _roadWinController, _roadWinMc, _winParticles and _wheelController. Every
 * event except step_4 has two entry points. The plain method always logs a line and passes a
 * lambda to ContextMarshaller.MarshalAsync along with Game. The _Sync method uses its marshal flag
 * to choose between ContextMarshaller.Marshal, with the same log line, and a direct, unlogged
 * SendEvent call. Each send builds a fresh ParamEvent<string> that carries only the event name, so
 * the literal string is all the receiving state machine gets. The methods keep no state and impose
 * no call order; any sequencing is left to the state machines.
 */
using Autofac;
using Solrivex.Machines;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
  public partial class BoardGameBoardGameViewBase : Node
  {
     /// <summary>
     /// Sends step_4 to the avatar controller's state machine. With marshal left at its default of
     /// true, the send goes through ContextMarshaller.Marshal; with false, SendEvent runs at once
     /// in the caller's context. Example: avatarController_step_4_Sync(false) calls SendEvent with
     /// "step_4" and writes nothing to the log.
     /// </summary>
     public void avatarController_step_4_Sync(bool marshal = true)
     {
        // Only this branch logs. A trace without the "Sending event avatarController step_4" line
        // therefore does not prove the event was never sent, because the false branch sends
        // silently.
        if (marshal)
        {
          Log.Info("Sending event avatarController step_4");
          // The lambda captures this, not the controller instance. So _avatarController is read
          // when ContextMarshaller runs the lambda, not when this method is called. If the field
          // is null at that moment, a NullReferenceException is thrown inside the lambda.
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
        }
        else
        {
          // The send happens on the calling thread before this method returns. Any exception from
          // SendEvent reaches the caller directly rather than passing through ContextMarshaller.
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
        }
     }

     /// <summary>
     /// Fire-and-forget form: it logs unconditionally, then passes the send to MarshalAsync. This
     /// method returns void and discards whatever MarshalAsync returns, so the caller gets no
     /// handle from here to wait on.
     /// </summary>
     public void avatarController_step_5()
     {
       Log.Info("Sending event avatarController step_5");
       // Each time the lambda runs it creates a new ParamEvent<string>, so repeated calls never
       // share an event object.
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
     }

     /// <summary>
     /// Differs from avatarController_step_5 in two ways: it calls Marshal instead of MarshalAsync
     /// when marshal is true, and it allows an unlogged direct send when marshal is false.
     /// </summary>
     public void avatarController_step_5_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_5");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
        }
     }

     /// <summary>
     /// The event name is a literal. Renaming this event in the avatar state machine means changing
     /// this string, the one in the _Sync variant below and both log texts, because nothing ties
     /// these copies together.
     /// </summary>
     public void avatarController_step_6()
     {
       Log.Info("Sending event avatarController step_6");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_6")));
     }

     /// <summary>
     /// Example trace: avatarController_step_6_Sync() uses the default true, logs "Sending event
     /// avatarController step_6", then hands the lambda to Marshal with Game.
     /// </summary>
     public void avatarController_step_6_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_6");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_6")));
        }
        else
        {
          // Same unlogged direct path as the other _Sync methods; only the event string differs.
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_6"));
        }
     }

     /// <summary>
     /// The log message repeats the event name by hand as a separate literal, so editing the event
     /// string does not update the log text.
     /// </summary>
     public void avatarController_step_7()
     {
       Log.Info("Sending event avatarController step_7");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_7")));
     }

     /// <summary>
     /// Passing no argument is the same as passing true, so the caller has to opt in to the direct
     /// path by writing false explicitly.
     /// </summary>
     public void avatarController_step_7_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_7");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_7")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_7"));
        }
     }

     /// <summary>
     /// Each numbered step follows this shape, and the number exists only inside the string.
     /// Nothing here computes or range-checks it; picking a step means picking a method by name.
     /// </summary>
     public void avatarController_step_8()
     {
       Log.Info("Sending event avatarController step_8");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_8")));
     }

     public void avatarController_step_8_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_8");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_8")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_8"));
        }
     }

     /// <summary>
     /// The SendEvent call runs wherever and whenever MarshalAsync invokes the lambda, not
     /// necessarily before this method returns.
     /// </summary>
     public void avatarController_step_9()
     {
       Log.Info("Sending event avatarController step_9");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_9")));
     }

     /// <summary>
     /// Same flag rule as the other _Sync methods: true gives a logged, marshalled send; false
     /// gives a silent direct send.
     /// </summary>
     public void avatarController_step_9_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_9");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_9")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_9"));
        }
     }

     /// <summary>
     /// Two-digit steps use the plain decimal in the name, so the string sent is exactly "step_10",
     /// with no padding.
     /// </summary>
     public void avatarController_step_10()
     {
       Log.Info("Sending event avatarController step_10");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_10")));
     }

     /// <summary>
     /// As with the other step methods, _avatarController is dereferenced only inside the lambda or
     /// the else branch. That happens in every path, so the field must be set before any of them
     /// run.
     /// </summary>
     public void avatarController_step_10_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_10");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_10")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_10"));
        }
     }

     public void avatarController_step_11()
     {
       Log.Info("Sending event avatarController step_11");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_11")));
     }

     public void avatarController_step_11_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_11");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_11")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_11"));
        }
     }

     /// <summary>
     /// Because the lambda reads the field when it runs, reassigning _avatarController between this
     /// call and the marshalled execution would route step_12 to the new instance.
     /// </summary>
     public void avatarController_step_12()
     {
       Log.Info("Sending event avatarController step_12");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_12")));
     }

     public void avatarController_step_12_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_12");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_12")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_12"));
        }
     }

     /// <summary>
     /// Event string and method name agree on the number; the string, not the method name, is what
     /// reaches the state machine.
     /// </summary>
     public void avatarController_step_13()
     {
       Log.Info("Sending event avatarController step_13");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_13")));
     }

     public void avatarController_step_13_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_13");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_13")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_13"));
        }
     }

     /// <summary>
     /// Log.Info runs before the hand-off, so the log line appears even if the later send throws.
     /// </summary>
     public void avatarController_step_14()
     {
       Log.Info("Sending event avatarController step_14");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_14")));
     }

     public void avatarController_step_14_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_14");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_14")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_14"));
        }
     }

     /// <summary>
     /// Example: avatarController_step_15() logs "Sending event avatarController step_15", then
     /// queues the lambda through MarshalAsync; the event object is created only when that lambda
     /// runs.
     /// </summary>
     public void avatarController_step_15()
     {
       Log.Info("Sending event avatarController step_15");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_15")));
     }

     public void avatarController_step_15_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_15");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_15")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_15"));
        }
     }

     /// <summary>
     /// Identical in structure to the neighbouring steps; the event name "step_16" is the only
     /// difference.
     /// </summary>
     public void avatarController_step_16()
     {
       Log.Info("Sending event avatarController step_16");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_16")));
     }

     public void avatarController_step_16_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_16");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_16")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_16"));
        }
     }

     public void avatarController_step_17()
     {
       Log.Info("Sending event avatarController step_17");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_17")));
     }

     public void avatarController_step_17_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_17");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_17")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_17"));
        }
     }

     /// <summary>
     /// No parameter is attached beyond the name. The ParamEvent&lt;string&gt; payload is always
     /// the event name itself.
     /// </summary>
     public void avatarController_step_18()
     {
       Log.Info("Sending event avatarController step_18");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_18")));
     }

     public void avatarController_step_18_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_18");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_18")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_18"));
        }
     }

     public void avatarController_step_19()
     {
       Log.Info("Sending event avatarController step_19");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_19")));
     }

     public void avatarController_step_19_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_19");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_19")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_19"));
        }
     }

     /// <summary>
     /// The highest-numbered step event is step_24, just below; the string is the only upper
     /// marker, since nothing here counts steps.
     /// </summary>
     public void avatarController_step_20()
     {
       Log.Info("Sending event avatarController step_20");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_20")));
     }

     public void avatarController_step_20_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_20");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_20")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_20"));
        }
     }

     public void avatarController_step_21()
     {
       Log.Info("Sending event avatarController step_21");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_21")));
     }

     public void avatarController_step_21_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_21");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_21")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_21"));
        }
     }

     public void avatarController_step_22()
     {
       Log.Info("Sending event avatarController step_22");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_22")));
     }

     public void avatarController_step_22_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_22");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_22")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_22"));
        }
     }

     public void avatarController_step_23()
     {
       Log.Info("Sending event avatarController step_23");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_23")));
     }

     public void avatarController_step_23_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_23");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_23")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_23"));
        }
     }

     /// <summary>
     /// Last numbered step event in this sequence; it is sent the same way as the others, with no
     /// special handling.
     /// </summary>
     public void avatarController_step_24()
     {
       Log.Info("Sending event avatarController step_24");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_24")));
     }

     public void avatarController_step_24_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_24");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_24")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_24"));
        }
     }

     /// <summary>
     /// A non-numeric avatar event, sent exactly like the numbered steps. Whatever makes it a start
     /// lives in the state machine, not here.
     /// </summary>
     public void avatarController_step_start()
     {
       Log.Info("Sending event avatarController step_start");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_start")));
     }

     public void avatarController_step_start_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_start");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_start")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_start"));
        }
     }

     /// <summary>
     /// The finish event goes to the same _avatarController state machine as the steps, with no
     /// cleanup or reset done in this method.
     /// </summary>
     public void avatarController_step_finish()
     {
       Log.Info("Sending event avatarController step_finish");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_finish")));
     }

     public void avatarController_step_finish_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_finish");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_finish")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_finish"));
        }
     }

     /// <summary>
     /// step_0 and step_start are separate strings. Nothing here relates them, and sending one does
     /// not send the other.
     /// </summary>
     public void avatarController_step_0()
     {
       Log.Info("Sending event avatarController step_0");
       ContextMarshaller.MarshalAsync(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
     }

     public void avatarController_step_0_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event avatarController step_0");
          ContextMarshaller.Marshal(Game, () => _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
        }
        else
        {
          _avatarController.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
        }
     }

     /// <summary>
     /// Targets a different field, _roadWinController. Its event names carry the controller name as
     /// a prefix, so the string sent is "roadWinController_show", not "show".
     /// </summary>
     public void roadWinController_roadWinController_show()
     {
       Log.Info("Sending event roadWinController roadWinController_show");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinController.StateMachine.SendEvent(new ParamEvent<string>("roadWinController_show")));
     }

     /// <summary>
     /// With marshal false, the show event reaches _roadWinController synchronously and unlogged,
     /// the same rule as for the avatar methods.
     /// </summary>
     public void roadWinController_roadWinController_show_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinController roadWinController_show");
          ContextMarshaller.Marshal(Game, () => _roadWinController.StateMachine.SendEvent(new ParamEvent<string>("roadWinController_show")));
        }
        else
        {
          _roadWinController.StateMachine.SendEvent(new ParamEvent<string>("roadWinController_show"));
        }
     }

     /// <summary>
     /// Two state machines each have an empty event. This method sends "roadWinController_empty" to
     /// _roadWinController, while roadWinMc_empty sends the bare "empty" to _roadWinMc.
     /// </summary>
     public void roadWinController_roadWinController_empty()
     {
       Log.Info("Sending event roadWinController roadWinController_empty");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinController.StateMachine.SendEvent(new ParamEvent<string>("roadWinController_empty")));
     }

     public void roadWinController_roadWinController_empty_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinController roadWinController_empty");
          ContextMarshaller.Marshal(Game, () => _roadWinController.StateMachine.SendEvent(new ParamEvent<string>("roadWinController_empty")));
        }
        else
        {
          _roadWinController.StateMachine.SendEvent(new ParamEvent<string>("roadWinController_empty"));
        }
     }

     /// <summary>
     /// roadWinMc events are sent without a prefix. "wilds" here and "wild" in roadWinMc_wild are
     /// distinct strings, so the trailing s selects a different event.
     /// </summary>
     public void roadWinMc_wilds()
     {
       Log.Info("Sending event roadWinMc wilds");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
     }

     /// <summary>
     /// Like every _Sync method, the false branch skips the log, so the two paths leave different
     /// log traces for the same event.
     /// </summary>
     public void roadWinMc_wilds_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc wilds");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wilds"));
        }
     }

     /// <summary>
     /// "add_fs" and "add_fs_1", below, are separate events; nothing here derives one from the
     /// other.
     /// </summary>
     public void roadWinMc_add_fs()
     {
       Log.Info("Sending event roadWinMc add_fs");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
     }

     public void roadWinMc_add_fs_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc add_fs");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
        }
     }

     /// <summary>
     /// Sends "wild_reel", a third event distinct from both "wild" and "wilds".
     /// </summary>
     public void roadWinMc_wild_reel()
     {
       Log.Info("Sending event roadWinMc wild_reel");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
     }

     public void roadWinMc_wild_reel_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc wild_reel");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
        }
     }

     /// <summary>
     /// The shortest of the wild-related event names. Since matching is by the whole string, "wild"
     /// does not reach handlers for "wild_reel" or "wilds" through this call.
     /// </summary>
     public void roadWinMc_wild()
     {
       Log.Info("Sending event roadWinMc wild");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wild")));
     }

     public void roadWinMc_wild_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc wild");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("wild"));
        }
     }

     /// <summary>
     /// The _1 suffix is part of the literal; no counter or index is passed with the event.
     /// </summary>
     public void roadWinMc_add_fs_1()
     {
       Log.Info("Sending event roadWinMc add_fs_1");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
     }

     public void roadWinMc_add_fs_1_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc add_fs_1");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
        }
     }

     /// <summary>
     /// "extra_turn" goes to _roadWinMc, not _avatarController, even though it concerns turns. The
     /// field chosen here decides which state machine receives it.
     /// </summary>
     public void roadWinMc_extra_turn()
     {
       Log.Info("Sending event roadWinMc extra_turn");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
     }

     public void roadWinMc_extra_turn_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc extra_turn");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
        }
     }

     /// <summary>
     /// Sends "coin" to _roadWinMc. No amount or value travels with the event; only the name is
     /// sent.
     /// </summary>
     public void roadWinMc_coin()
     {
       Log.Info("Sending event roadWinMc coin");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("coin")));
     }

     public void roadWinMc_coin_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc coin");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("coin"));
        }
     }

     /// <summary>
     /// Sends the bare "empty" to _roadWinMc, which is a different target from
     /// roadWinController_roadWinController_empty.
     /// </summary>
     public void roadWinMc_empty()
     {
       Log.Info("Sending event roadWinMc empty");
       ContextMarshaller.MarshalAsync(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("empty")));
     }

     /// <summary>
     /// Same flag rule as the other _Sync methods: the default true marshals and logs, while false
     /// sends directly with no log.
     /// </summary>
     public void roadWinMc_empty_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event roadWinMc empty");
          ContextMarshaller.Marshal(Game, () => _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        else
        {
          _roadWinMc.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
     }

     /// <summary>
     /// Show and hide are independent events. Nothing here tracks whether particles are visible, so
     /// calling hide twice, or hide before show, simply sends the event again.
     /// </summary>
     public void winParticles_winParticles_show()
     {
       Log.Info("Sending event winParticles winParticles_show");
       ContextMarshaller.MarshalAsync(Game, () => _winParticles.StateMachine.SendEvent(new ParamEvent<string>("winParticles_show")));
     }

     /// <summary>
     /// The marshalled branch reads _winParticles inside the lambda, so the field's value at run
     /// time, not at call time, decides which state machine receives the event.
     /// </summary>
     public void winParticles_winParticles_show_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event winParticles winParticles_show");
          ContextMarshaller.Marshal(Game, () => _winParticles.StateMachine.SendEvent(new ParamEvent<string>("winParticles_show")));
        }
        else
        {
          _winParticles.StateMachine.SendEvent(new ParamEvent<string>("winParticles_show"));
        }
     }

     /// <summary>
     /// Counterpart of winParticles_winParticles_show. It sends "winParticles_hide" through
     /// MarshalAsync after logging.
     /// </summary>
     public void winParticles_winParticles_hide()
     {
       Log.Info("Sending event winParticles winParticles_hide");
       ContextMarshaller.MarshalAsync(Game, () => _winParticles.StateMachine.SendEvent(new ParamEvent<string>("winParticles_hide")));
     }

     public void winParticles_winParticles_hide_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event winParticles winParticles_hide");
          ContextMarshaller.Marshal(Game, () => _winParticles.StateMachine.SendEvent(new ParamEvent<string>("winParticles_hide")));
        }
        else
        {
          _winParticles.StateMachine.SendEvent(new ParamEvent<string>("winParticles_hide"));
        }
     }

     /// <summary>
     /// The only _wheelController event here. Like the others, it carries nothing but its name, so
     /// this call does not select or configure any particular animation.
     /// </summary>
     public void wheelController_wheelController_anim()
     {
       Log.Info("Sending event wheelController wheelController_anim");
       ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_anim")));
     }

     /// <summary>
     /// Example: wheelController_wheelController_anim_Sync(false) calls
     /// SendEvent("wheelController_anim") on _wheelController directly, writes no log line and
     /// returns once SendEvent returns.
     /// </summary>
     public void wheelController_wheelController_anim_Sync(bool marshal = true)
     {
        if (marshal)
        {
          Log.Info("Sending event wheelController wheelController_anim");
          ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_anim")));
        }
        else
        {
          _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_anim"));
        }
     }

  }
}
