/*
 * Turns named method calls into string events delivered to the state machines of six child objects
 * of this view: _bonusWin_8_new, _bonusWin_8_newXPDuration, _bonusWin_7_new,
 * _bonusWin_7_newXPDuration, _bonusWin_6_new and _bonusWin_6_newXPDuration. Most events come in
 * two forms. The plain method logs and passes the send to ContextMarshaller.MarshalAsync with
 * Game. The _Sync method's marshal flag chooses between ContextMarshaller.Marshal and sending
 * straight from the caller. An event is identified only by the string payload of a
 * ParamEvent<string>, so each method name, log text and payload are kept in step by hand, and no
 * method here calls another or relies on call order.
 */
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Audio;

namespace Solrivex.BaseViews
{
   public partial class BonusWheelBonusWheelViewBase : Node
   {
      /// <summary>
      /// With the default marshal of true, the send goes through ContextMarshaller.Marshal with
      /// Game. Passing false calls SendEvent directly from whatever context the caller is running
      /// in, so false suits only callers already in the context the state machine is meant to be
      /// driven from.
      /// </summary>
      public void BonusWin_8_new_contest_booster_Sync(bool marshal = true)
      {
         if (marshal)
         {
            // Logging lives only in the marshalled branch, so a call with marshal set to false
            // leaves no log entry for this event.
            Log.Info("Sending event BonusWin_8_new contest_booster");
            // The lambda captures this and reads _bonusWin_8_new when it runs, not when Marshal is
            // called. If the field is reassigned in between, the newer object receives the event.
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
         }
         else
         {
            // Builds the same ParamEvent<string> with the same payload as the marshalled branch;
            // the only difference is the context SendEvent runs in.
            _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
         }
       }

      /// <summary>
      /// Has no flag: it always logs and always hands the send to ContextMarshaller.MarshalAsync
      /// with Game. It returns void, so the caller gets no handle to learn when, or whether, the
      /// send finished.
      /// </summary>
      public void BonusWin_8_new_xp_booster_timer()
      {
         // The log line is written on the caller's side before the marshal call, so it records
         // that the event was requested, not that the state machine handled it.
         Log.Info("Sending event BonusWin_8_new xp_booster_timer");
         // A fresh ParamEvent<string> is built inside the lambda on every call. The payload is the
         // whole identity of the event, so it must match the name used by the state machine
         // exactly, including case and underscores.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
       }

      /// <summary>
      /// Calling this with no argument is the same as passing true. For example,
      /// BonusWin_8_new_xp_booster_timer_Sync() logs and then marshals, exactly like
      /// BonusWin_8_new_xp_booster_timer_Sync(true).
      /// </summary>
      public void BonusWin_8_new_xp_booster_timer_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_8_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
         }
         else
         {
            // The direct path neither logs nor goes through ContextMarshaller, so any exception
            // from SendEvent surfaces straight in the caller.
            _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
         }
       }

      /// <summary>
      /// Targets the same state machine as the xp_booster_timer pair but carries the payload
      /// contest_booster_multiplier. Methods on one field differ only in the string they send.
      /// </summary>
      public void BonusWin_8_new_contest_booster_multiplier()
      {
         Log.Info("Sending event BonusWin_8_new contest_booster_multiplier");
         // Payload and log text are separate literals. Renaming the event means editing the log
         // string, the payload and the method name together, or the log will describe a different
         // event from the one sent.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
       }

      /// <summary>
      /// Marshalled twin of the method above: same field, same payload, with the flag choosing
      /// between ContextMarshaller.Marshal and a direct send.
      /// </summary>
      public void BonusWin_8_new_contest_booster_multiplier_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_8_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
         }
         else
         {
            // Unmarshalled branch; it mirrors the send in the marshalled branch with no wrapper
            // around it.
            _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
         }
       }

      /// <summary>
      /// Sends mega_wheel to _bonusWin_8_new through MarshalAsync. Calling it twice queues two
      /// separate events; nothing here removes duplicates.
      /// </summary>
      public void BonusWin_8_new_mega_wheel()
      {
         Log.Info("Sending event BonusWin_8_new mega_wheel");
         // Each call allocates a new lambda and a new ParamEvent; nothing is cached between calls.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
       }

      /// <summary>
      /// Default true means callers must opt in to the direct send by passing false explicitly.
      /// </summary>
      public void BonusWin_8_new_mega_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_8_new mega_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
         }
         else
         {
            // Runs SendEvent synchronously on the current context, so the transition, if any, has
            // been attempted by the time this returns.
            _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
         }
       }

      /// <summary>
      /// Same shape as the other _bonusWin_8_new senders; only the coins payload and the matching
      /// log text differ.
      /// </summary>
      public void BonusWin_8_new_coins()
      {
         Log.Info("Sending event BonusWin_8_new coins");
         // Game is passed to ContextMarshaller on every call rather than stored here, so the
         // marshaller uses whatever Game refers to at the moment of the call.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
       }

      /// <summary>
      /// Pairs with the method above; choose this form when the caller needs
      /// ContextMarshaller.Marshal instead of MarshalAsync, or no marshalling at all.
      /// </summary>
      public void BonusWin_8_new_coins_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_8_new coins");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
         }
         else
         {
            // No logging on this path, matching every other direct branch in the class.
            _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
         }
       }

      /// <summary>
      /// Switches target to _bonusWin_8_newXPDuration, a separate state machine from
      /// _bonusWin_8_new. Events sent to one never reach the other.
      /// </summary>
      public void BonusWin_8_newXPDuration_hours()
      {
         Log.Info("Sending event BonusWin_8_newXPDuration hours");
         // The log text uses the field name without its underscore prefix and drops the underscore
         // before the event name: "BonusWin_8_newXPDuration hours".
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
       }

      /// <summary>
      /// Sends hours to _bonusWin_8_newXPDuration; with marshal false it goes straight through
      /// without logging.
      /// </summary>
      public void BonusWin_8_newXPDuration_hours_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_8_newXPDuration hours");
            // Like every lambda here, this reads the field at run time, so
            // _bonusWin_8_newXPDuration must refer to a live object when the marshaller runs it,
            // not only when this method is entered.
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
         }
         else
         {
            // Direct send of hours to the duration state machine from the calling context.
            _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
         }
       }

      /// <summary>
      /// The minutes counterpart of the hours sender; both target _bonusWin_8_newXPDuration and
      /// differ only in payload.
      /// </summary>
      public void BonusWin_8_newXPDuration_minutes()
      {
         Log.Info("Sending event BonusWin_8_newXPDuration minutes");
         // Sends minutes through MarshalAsync with Game, with the log written first on the
         // caller's side.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
       }

      /// <summary>
      /// Minutes pair for _bonusWin_8_newXPDuration; without an argument it marshals through
      /// ContextMarshaller.Marshal.
      /// </summary>
      public void BonusWin_8_newXPDuration_minutes_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_8_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
         }
         else
         {
            // Unmarshalled minutes send; the caller is responsible for being in the right context.
            _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
         }
       }

      /// <summary>
      /// Starts the _bonusWin_7_new group, which uses the same event vocabulary as the
      /// _bonusWin_8_new senders: jackpot, xp_booster, xp_booster_multiplier, bonus_wheel,
      /// epic_wheel, contest_booster, xp_booster_timer, contest_booster_multiplier, mega_wheel and
      /// coins.
      /// </summary>
      public void BonusWin_7_new_jackpot()
      {
         Log.Info("Sending event BonusWin_7_new jackpot");
         // Sends the jackpot event; the log line and the payload both spell it jackpot.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
       }

      /// <summary>
      /// With marshal true this logs and uses ContextMarshaller.Marshal; with false it sends
      /// jackpot directly and does not log.
      /// </summary>
      public void BonusWin_7_new_jackpot_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new jackpot");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
         }
       }

      /// <summary>
      /// Sends xp_booster, which is a different string from xp_booster_multiplier and
      /// xp_booster_timer. Matching is on the full payload, so these remain three separate events.
      /// </summary>
      public void BonusWin_7_new_xp_booster()
      {
         Log.Info("Sending event BonusWin_7_new xp_booster");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
       }

      /// <summary>
      /// Both branches build their own ParamEvent, so the event object is never shared between
      /// calls.
      /// </summary>
      public void BonusWin_7_new_xp_booster_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new xp_booster");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
         }
       }

      /// <summary>
      /// The multiplier event for the xp booster; the contest booster has its own
      /// contest_booster_multiplier payload further down.
      /// </summary>
      public void BonusWin_7_new_xp_booster_multiplier()
      {
         Log.Info("Sending event BonusWin_7_new xp_booster_multiplier");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
       }

      public void BonusWin_7_new_xp_booster_multiplier_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new xp_booster_multiplier");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
         }
       }

      /// <summary>
      /// Sends bonus_wheel; the epic_wheel and mega_wheel senders follow the same pattern with
      /// their own payloads.
      /// </summary>
      public void BonusWin_7_new_bonus_wheel()
      {
         Log.Info("Sending event BonusWin_7_new bonus_wheel");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
       }

      public void BonusWin_7_new_bonus_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new bonus_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
         }
       }

      /// <summary>
      /// The epic_wheel sender through MarshalAsync, with logging first.
      /// </summary>
      public void BonusWin_7_new_epic_wheel()
      {
         Log.Info("Sending event BonusWin_7_new epic_wheel");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
       }

      public void BonusWin_7_new_epic_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new epic_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
         }
       }

      /// <summary>
      /// The contest_booster sender for _bonusWin_7_new; it sends the same payload as the
      /// _bonusWin_8_new contest booster, but to a different state machine.
      /// </summary>
      public void BonusWin_7_new_contest_booster()
      {
         Log.Info("Sending event BonusWin_7_new contest_booster");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
       }

      public void BonusWin_7_new_contest_booster_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new contest_booster");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
         }
       }

      /// <summary>
      /// Sends xp_booster_timer to _bonusWin_7_new, with logging, through MarshalAsync.
      /// </summary>
      public void BonusWin_7_new_xp_booster_timer()
      {
         Log.Info("Sending event BonusWin_7_new xp_booster_timer");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
       }

      public void BonusWin_7_new_xp_booster_timer_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
         }
       }

      /// <summary>
      /// Sends contest_booster_multiplier to _bonusWin_7_new, with logging, through MarshalAsync.
      /// </summary>
      public void BonusWin_7_new_contest_booster_multiplier()
      {
         Log.Info("Sending event BonusWin_7_new contest_booster_multiplier");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
       }

      public void BonusWin_7_new_contest_booster_multiplier_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
         }
       }

      /// <summary>
      /// Sends mega_wheel to _bonusWin_7_new; duplicate calls produce duplicate events.
      /// </summary>
      public void BonusWin_7_new_mega_wheel()
      {
         Log.Info("Sending event BonusWin_7_new mega_wheel");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
       }

      public void BonusWin_7_new_mega_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new mega_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
         }
       }

      /// <summary>
      /// Sends coins to _bonusWin_7_new through MarshalAsync.
      /// </summary>
      public void BonusWin_7_new_coins()
      {
         Log.Info("Sending event BonusWin_7_new coins");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
       }

      public void BonusWin_7_new_coins_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_new coins");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
         }
         else
         {
            _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
         }
       }

      /// <summary>
      /// Targets _bonusWin_7_newXPDuration, whose senders use only the hours and minutes payloads.
      /// </summary>
      public void BonusWin_7_newXPDuration_hours()
      {
         Log.Info("Sending event BonusWin_7_newXPDuration hours");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
       }

      /// <summary>
      /// Hours pair for _bonusWin_7_newXPDuration, with the same flag behaviour as the other _Sync
      /// methods.
      /// </summary>
      public void BonusWin_7_newXPDuration_hours_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
         }
         else
         {
            _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
         }
       }

      /// <summary>
      /// Sends minutes to _bonusWin_7_newXPDuration through MarshalAsync.
      /// </summary>
      public void BonusWin_7_newXPDuration_minutes()
      {
         Log.Info("Sending event BonusWin_7_newXPDuration minutes");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
       }

      /// <summary>
      /// Minutes pair for _bonusWin_7_newXPDuration; pass false only when already in the intended
      /// context.
      /// </summary>
      public void BonusWin_7_newXPDuration_minutes_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_7_newXPDuration minutes");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
         }
         else
         {
            _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
         }
       }

      /// <summary>
      /// Starts the _bonusWin_6_new group, built the same way as the _bonusWin_7_new group, with
      /// every payload string matching.
      /// </summary>
      public void BonusWin_6_new_jackpot()
      {
         Log.Info("Sending event BonusWin_6_new jackpot");
         // The payload is jackpot, sent to _bonusWin_6_new rather than to the other two _new
         // fields.
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
       }

      public void BonusWin_6_new_jackpot_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new jackpot");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
         }
       }

      /// <summary>
      /// Sends xp_booster to _bonusWin_6_new through MarshalAsync.
      /// </summary>
      public void BonusWin_6_new_xp_booster()
      {
         Log.Info("Sending event BonusWin_6_new xp_booster");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
       }

      public void BonusWin_6_new_xp_booster_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new xp_booster");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
         }
       }

      public void BonusWin_6_new_xp_booster_multiplier()
      {
         Log.Info("Sending event BonusWin_6_new xp_booster_multiplier");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
       }

      public void BonusWin_6_new_xp_booster_multiplier_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new xp_booster_multiplier");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
         }
       }

      /// <summary>
      /// Sends bonus_wheel to _bonusWin_6_new, with the log written before the marshal call.
      /// </summary>
      public void BonusWin_6_new_bonus_wheel()
      {
         Log.Info("Sending event BonusWin_6_new bonus_wheel");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
       }

      public void BonusWin_6_new_bonus_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new bonus_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
         }
       }

      public void BonusWin_6_new_epic_wheel()
      {
         Log.Info("Sending event BonusWin_6_new epic_wheel");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
       }

      public void BonusWin_6_new_epic_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new epic_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
         }
       }

      /// <summary>
      /// Sends contest_booster to _bonusWin_6_new through MarshalAsync.
      /// </summary>
      public void BonusWin_6_new_contest_booster()
      {
         Log.Info("Sending event BonusWin_6_new contest_booster");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
       }

      public void BonusWin_6_new_contest_booster_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new contest_booster");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
         }
       }

      public void BonusWin_6_new_xp_booster_timer()
      {
         Log.Info("Sending event BonusWin_6_new xp_booster_timer");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
       }

      public void BonusWin_6_new_xp_booster_timer_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new xp_booster_timer");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
         }
       }

      /// <summary>
      /// Sends contest_booster_multiplier to _bonusWin_6_new; the string must match exactly.
      /// </summary>
      public void BonusWin_6_new_contest_booster_multiplier()
      {
         Log.Info("Sending event BonusWin_6_new contest_booster_multiplier");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
       }

      public void BonusWin_6_new_contest_booster_multiplier_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new contest_booster_multiplier");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
         }
       }

      public void BonusWin_6_new_mega_wheel()
      {
         Log.Info("Sending event BonusWin_6_new mega_wheel");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
       }

      public void BonusWin_6_new_mega_wheel_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new mega_wheel");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
         }
       }

      /// <summary>
      /// Sends coins to _bonusWin_6_new through MarshalAsync.
      /// </summary>
      public void BonusWin_6_new_coins()
      {
         Log.Info("Sending event BonusWin_6_new coins");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
       }

      public void BonusWin_6_new_coins_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_new coins");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins")));
         }
         else
         {
            _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
         }
       }

      /// <summary>
      /// Sends hours to _bonusWin_6_newXPDuration through MarshalAsync, with the log written first.
      /// </summary>
      public void BonusWin_6_newXPDuration_hours()
      {
         Log.Info("Sending event BonusWin_6_newXPDuration hours");
         ContextMarshaller.MarshalAsync(Game, () =>  _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
       }

      /// <summary>
      /// Hours pair for _bonusWin_6_newXPDuration; with no argument it logs and marshals, and with
      /// false it sends directly without a log.
      /// </summary>
      public void BonusWin_6_newXPDuration_hours_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event BonusWin_6_newXPDuration hours");
            ContextMarshaller.Marshal(Game, () =>  _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
         }
         else
         {
            // Direct send of hours to _bonusWin_6_newXPDuration in the caller's context.
            _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
         }
       }
   }
}
