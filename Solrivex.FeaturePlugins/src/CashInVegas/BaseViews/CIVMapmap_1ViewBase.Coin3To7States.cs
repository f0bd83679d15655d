/*
 * Drives the state machines of coins 7 down to 2 by sending named string events, with one method
 * per coin and event pair. Each plain method logs the request and hands the send to
 * ContextMarshaller.MarshalAsync, with Game as the context. Each _Sync twin takes a marshal flag
 * that defaults to true. When the flag is true it logs and goes through ContextMarshaller.Marshal
 * instead; when it is false it calls SendEvent directly on the calling thread without logging. The
 * methods share no state beyond the _coin_N fields read inside the lambdas, and they enforce no
 * call order among themselves; whether an event fits a coin's current state is left to that coin's
 * state machine.
 */
#region reelengine Auto-generated code

using Solrivex.FeaturePlugins.CashInVegas;
using Pulse;
using Pulse.Scene;
using reelengine;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
  public partial class CIVMapmap_1ViewBase : Node
  {
      //coin_7 methods 
      public void coin_7_active_static_wheel_Sync(bool marshal = true)
      {
          // The default of true takes the marshalled path against Game, and false takes the direct
          // path. So coin_7_active_static_wheel_Sync(false) neither logs nor marshals, and sends
          // "active_static_wheel" at once.
          if (marshal)
          {
              // This is logged on the caller's thread before Marshal is entered, so the log line
              // marks when the event was requested rather than when the state machine handled it.
              Log.Info("Sending event coin_7 active_static_wheel");
              // The lambda reads _coin_7 and builds the ParamEvent only when it executes. If the
              // field is reassigned between this call and that execution, the event goes to the
              // new instance.
              ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
          }
          else
          {
              // This is a direct send on the calling thread with no log entry. The Game context
              // plays no part here, so the caller bears whatever threading the state machine
              // needs.
              _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
          }
      }

      /// <summary>
      /// Unlike the _Sync variants, this method has no flag: it always logs and always hands the
      /// send to MarshalAsync, with Game as the context.
      /// </summary>
      public void coin_7_anim_wheel()
      {
          Log.Info("Sending event coin_7 anim_wheel");
          // The literal "anim_wheel" becomes the parameter of a fresh ParamEvent<string>. It must
          // match the event name the coin's state machine reacts to, and the log text repeats the
          // same word.
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
      }

      /// <summary>
      /// The caller picks the path. coin_7_anim_wheel_Sync() logs "Sending event coin_7 anim_wheel"
      /// and goes through Marshal, while coin_7_anim_wheel_Sync(false) sends straight to the state
      /// machine.
      /// </summary>
      public void coin_7_anim_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_7 anim_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
          }
          else
          {
              // This branch writes nothing to the log, so sends made with marshal set to false
              // cannot be traced from the log output.
              _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
          }
      }

      /// <summary>
      /// Sends "active" to coin 7 via MarshalAsync. The method returns void, so the caller receives
      /// no result or handle for the send.
      /// </summary>
      public void coin_7_active()
      {
          Log.Info("Sending event coin_7 active");
          // Only the SendEvent call is inside the lambda; the Log.Info call above sits outside it
          // and completes before MarshalAsync is invoked.
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
      }

      /// <summary>
      /// With the default argument, coin_7_active_Sync() logs exactly as coin_7_active() does, and
      /// differs only in using Marshal instead of MarshalAsync.
      /// </summary>
      public void coin_7_active_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_7 active");
              ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
          }
          else
          {
              // SendEvent is invoked within this frame, so the call into _coin_7's state machine
              // has returned by the time this method returns.
              _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
          }
      }

      /// <summary>
      /// Both the event name and the coin are fixed inside the method, which is why there is one
      /// method per coin and event pair rather than a parameter.
      /// </summary>
      public void coin_7_dis_wheel()
      {
          Log.Info("Sending event coin_7 dis_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
      }

      /// <summary>
      /// coin_7_dis_wheel_Sync(true) and coin_7_dis_wheel() log the same text. Only the marshaller
      /// method differs, so that is the one thing to weigh when choosing between them.
      /// </summary>
      public void coin_7_dis_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_7 dis_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
          }
          else
          {
              _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
          }
      }

      /// <summary>
      /// "active_wheel" is distinct from "active" and from "active_static_wheel"; each string is a
      /// separate event to the state machine.
      /// </summary>
      public void coin_7_active_wheel()
      {
          Log.Info("Sending event coin_7 active_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
      }

      /// <summary>
      /// The flag is read once at entry, and both branches send the identical event string. The
      /// flag therefore changes only logging and the route, never which event is sent.
      /// </summary>
      public void coin_7_active_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_7 active_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
          }
          else
          {
              _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
          }
      }

      /// <summary>
      /// "dis" and "dis_wheel" are distinct strings, so sending one does not stand in for the
      /// other.
      /// </summary>
      public void coin_7_dis()
      {
          Log.Info("Sending event coin_7 dis");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      }

      /// <summary>
      /// Mirrors coin_7_dis, except that a caller can bypass both the log and the marshaller by
      /// passing false.
      /// </summary>
      public void coin_7_dis_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_7 dis");
              ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
          }
          else
          {
              _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
          }
      }

      //coin_6 methods 
      public void coin_6_active_static()
      {
          // The coin 6 methods follow the same shape as the coin 7 ones but target _coin_6. This
          // one sends "active_static", a name distinct from "active_static_wheel".
          Log.Info("Sending event coin_6 active_static");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
      }

      /// <summary>
      /// Each _Sync method is independent of its plain twin, since neither calls the other.
      /// Changing the event string in one therefore leaves the other unchanged.
      /// </summary>
      public void coin_6_active_static_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 active_static");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
          }
      }

      /// <summary>
      /// The log text and the event literal are typed separately in each method, so renaming an
      /// event means editing both strings to keep the log accurate.
      /// </summary>
      public void coin_6_active_static_wheel()
      {
          Log.Info("Sending event coin_6 active_static_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
      }

      public void coin_6_active_static_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 active_static_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
          }
      }

      /// <summary>
      /// The coin is selected by field, not by index, so each coin's methods name their own _coin_N
      /// field.
      /// </summary>
      public void coin_6_anim_wheel()
      {
          Log.Info("Sending event coin_6 anim_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
      }

      /// <summary>
      /// Both branches target _coin_6.StateMachine; only the marshalled branch wraps the call in a
      /// lambda for ContextMarshaller.Marshal.
      /// </summary>
      public void coin_6_anim_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 anim_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
          }
      }

      /// <summary>
      /// Sends "active" to coin 6 only. Other coins use the same event name, but each method sends
      /// to its own _coin_N state machine.
      /// </summary>
      public void coin_6_active()
      {
          Log.Info("Sending event coin_6 active");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
      }

      /// <summary>
      /// Passing true reproduces coin_6_active's log text while using Marshal. Passing false makes
      /// this the only coin 6 "active" sender that skips logging.
      /// </summary>
      public void coin_6_active_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 active");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
          }
      }

      /// <summary>
      /// Nothing here checks the coin's current state, so whether "dis_wheel" is accepted is up to
      /// the state machine.
      /// </summary>
      public void coin_6_dis_wheel()
      {
          Log.Info("Sending event coin_6 dis_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
      }

      public void coin_6_dis_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 dis_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
          }
      }

      public void coin_6_active_wheel()
      {
          Log.Info("Sending event coin_6 active_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
      }

      /// <summary>
      /// The SendEvent expression appears twice in this method, once in each branch, so any change
      /// to the event must be made in both places.
      /// </summary>
      public void coin_6_active_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 active_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
          }
      }

      /// <summary>
      /// The hand-off to MarshalAsync is the method's final step, so nothing after it depends on
      /// the event having been handled.
      /// </summary>
      public void coin_6_dis()
      {
          Log.Info("Sending event coin_6 dis");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      }

      public void coin_6_dis_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_6 dis");
              ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
          }
          else
          {
              _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
          }
      }

      //coin_5 methods 
      public void coin_5_active_static()
      {
          // The coin 5 methods repeat the coin 6 pattern against _coin_5. This one sends
          // "active_static" to coin 5 through MarshalAsync.
          Log.Info("Sending event coin_5 active_static");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
      }

      /// <summary>
      /// Calling this twice sends the event twice. Nothing in these methods filters duplicates, so
      /// every repeated call reaches the state machine.
      /// </summary>
      public void coin_5_active_static_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 active_static");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
          }
      }

      /// <summary>
      /// The event carries only its name, with no payload beyond the string parameter.
      /// </summary>
      public void coin_5_active_static_wheel()
      {
          Log.Info("Sending event coin_5 active_static_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
      }

      public void coin_5_active_static_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 active_static_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
          }
      }

      public void coin_5_anim_wheel()
      {
          Log.Info("Sending event coin_5 anim_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
      }

      /// <summary>
      /// Choosing between this method and coin_5_anim_wheel means choosing between Marshal and
      /// MarshalAsync, since the log text and the event are the same.
      /// </summary>
      public void coin_5_anim_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 anim_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
          }
      }

      public void coin_5_active()
      {
          Log.Info("Sending event coin_5 active");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
      }

      /// <summary>
      /// For example, coin_5_active_Sync() writes "Sending event coin_5 active" and then calls
      /// Marshal, while coin_5_active_Sync(false) writes nothing and sends directly.
      /// </summary>
      public void coin_5_active_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 active");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
          }
      }

      /// <summary>
      /// The log line comes before the MarshalAsync hand-off, and the coin number in its text is
      /// hard-coded to match _coin_5.
      /// </summary>
      public void coin_5_dis_wheel()
      {
          Log.Info("Sending event coin_5 dis_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
      }

      /// <summary>
      /// A false flag skips Log.Info as well as the marshaller, because the log call sits only
      /// inside the marshalled branch.
      /// </summary>
      public void coin_5_dis_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 dis_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
          }
      }

      public void coin_5_active_wheel()
      {
          Log.Info("Sending event coin_5 active_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
      }

      /// <summary>
      /// Both paths send "active_wheel" to _coin_5. The else path leaves the choice of thread to
      /// whoever makes the call.
      /// </summary>
      public void coin_5_active_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 active_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
          }
      }

      public void coin_5_dis()
      {
          Log.Info("Sending event coin_5 dis");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      }

      public void coin_5_dis_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_5 dis");
              ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
          }
          else
          {
              _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
          }
      }

      //coin_4 methods 
      public void coin_4_active_static()
      {
          // The coin 4 methods follow the same pattern against _coin_4. This one sends
          // "active_static" via MarshalAsync.
          Log.Info("Sending event coin_4 active_static");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
      }

      /// <summary>
      /// When marshal is true, the state machine call is wrapped in a lambda handed to Marshal;
      /// when it is false, the call is made inline. That is the only difference between the two
      /// SendEvent lines.
      /// </summary>
      public void coin_4_active_static_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 active_static");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
          }
      }

      /// <summary>
      /// Each such call constructs its own ParamEvent inside the lambda rather than before it, so
      /// no event object is shared between sends.
      /// </summary>
      public void coin_4_active_static_wheel()
      {
          Log.Info("Sending event coin_4 active_static_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
      }

      public void coin_4_active_static_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 active_static_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
          }
      }

      /// <summary>
      /// The log line names coin_4, so entries from different coins can be told apart.
      /// </summary>
      public void coin_4_anim_wheel()
      {
          Log.Info("Sending event coin_4 anim_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
      }

      public void coin_4_anim_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 anim_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
          }
      }

      public void coin_4_active()
      {
          Log.Info("Sending event coin_4 active");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
      }

      /// <summary>
      /// coin_4_active_Sync(false) sends "active" inline with no log line. The only other value,
      /// true, goes through the logged Marshal path.
      /// </summary>
      public void coin_4_active_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 active");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
          }
      }

      /// <summary>
      /// The log comes first, so if the call to MarshalAsync throws, the request has still been
      /// logged.
      /// </summary>
      public void coin_4_dis_wheel()
      {
          Log.Info("Sending event coin_4 dis_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
      }

      public void coin_4_dis_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 dis_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
          }
      }

      /// <summary>
      /// The event name is a string literal, so a misspelling here is not caught by the compiler.
      /// </summary>
      public void coin_4_active_wheel()
      {
          Log.Info("Sending event coin_4 active_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
      }

      public void coin_4_active_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 active_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
          }
      }

      public void coin_4_dis()
      {
          Log.Info("Sending event coin_4 dis");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      }

      /// <summary>
      /// Both branches build the same ParamEvent&lt;string&gt;("dis"), so switching the flag cannot
      /// change what coin 4 receives.
      /// </summary>
      public void coin_4_dis_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_4 dis");
              ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
          }
          else
          {
              _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
          }
      }

      //coin_3 methods 
      public void coin_3_active_static()
      {
          // The coin 3 methods target _coin_3 and mirror the coin 4 set name for name, starting
          // with "active_static" sent through MarshalAsync.
          Log.Info("Sending event coin_3 active_static");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
      }

      public void coin_3_active_static_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 active_static");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
          }
      }

      public void coin_3_active_static_wheel()
      {
          Log.Info("Sending event coin_3 active_static_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
      }

      public void coin_3_active_static_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 active_static_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
          }
      }

      public void coin_3_anim_wheel()
      {
          Log.Info("Sending event coin_3 anim_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
      }

      public void coin_3_anim_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 anim_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
          }
      }

      /// <summary>
      /// Like the other plain methods, this one cannot report whether the state machine accepted
      /// the event.
      /// </summary>
      public void coin_3_active()
      {
          Log.Info("Sending event coin_3 active");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
      }

      public void coin_3_active_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 active");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
          }
      }

      public void coin_3_dis_wheel()
      {
          Log.Info("Sending event coin_3 dis_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
      }

      /// <summary>
      /// For example, coin_3_dis_wheel_Sync(true) writes "Sending event coin_3 dis_wheel" and
      /// passes the send to Marshal with Game.
      /// </summary>
      public void coin_3_dis_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 dis_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
          }
      }

      public void coin_3_active_wheel()
      {
          Log.Info("Sending event coin_3 active_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
      }

      public void coin_3_active_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 active_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
          }
      }

      public void coin_3_dis()
      {
          Log.Info("Sending event coin_3 dis");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      }

      /// <summary>
      /// The inline path for coin 3's "dis" calls SendEvent before returning and logs nothing.
      /// </summary>
      public void coin_3_dis_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_3 dis");
              ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
          }
          else
          {
              _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
          }
      }

      //coin_2 methods 
      public void coin_2_active_static()
      {
          // The coin 2 methods target _coin_2. "active_static" goes out through MarshalAsync after
          // a log line naming coin_2.
          Log.Info("Sending event coin_2 active_static");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
      }

      /// <summary>
      /// A false flag bypasses both the log and Game's marshalling for coin 2; true keeps both.
      /// </summary>
      public void coin_2_active_static_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_2 active_static");
              ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
          }
          else
          {
              _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
          }
      }

      /// <summary>
      /// The lambda closes over this to reach _coin_2 when it runs.
      /// </summary>
      public void coin_2_active_static_wheel()
      {
          Log.Info("Sending event coin_2 active_static_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
      }

      public void coin_2_active_static_wheel_Sync(bool marshal = true)
      {
          if (marshal)
          {
              Log.Info("Sending event coin_2 active_static_wheel");
              ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel")));
          }
          else
          {
              _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
          }
      }

      /// <summary>
      /// Sends "anim_wheel" to coin 2 through MarshalAsync, logging the request first.
      /// </summary>
      public void coin_2_anim_wheel()
      {
          Log.Info("Sending event coin_2 anim_wheel");
          Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel")));
      }
  }
}

#endregion // Auto-generated code
