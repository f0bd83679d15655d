/*
 * Turns plain method calls into named string events for three UI state machines held by this
 * partial class: _topPanelMode, _dealTextStates and _piggyBankBtn. Each send builds a new
 * ParamEvent<String> whose text has to match an event the target state machine knows. Methods
 * without a suffix log the request and hand the send to Pulse.ContextMarshaller.MarshalAsync on
 * Game's context. The _Sync methods use Marshal when marshal is true, or send directly on the
 * calling thread when it is false. Each lambda reads the state-machine field only when it runs, so
 * the send reaches whichever instance the field holds at that moment.
 */
using MetroLog;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Node
    {
        /// <summary>
        /// Sends lobby_screens to _topPanelMode. If the argument is omitted, marshal is true, so
        /// TopPanelMode_lobby_screens_Sync() logs and goes through Marshal, while
        /// TopPanelMode_lobby_screens_Sync(false) skips both and calls SendEvent at once.
        /// </summary>
        public void TopPanelMode_lobby_screens_Sync(Boolean marshal = true)
        {
            // The flag decides both the logging and the threading, so the two always change
            // together and neither can be chosen on its own.
            if (marshal)
            {
                // The log line is written before marshalling, so it records that the event was
                // requested, not that the state machine accepted or handled it.
                Log.Info("Sending event TopPanelMode lobby_screens");
                // The lambda captures this rather than the current state machine. The
                // _topPanelMode field is read when the delegate runs on Game's context, so if the
                // field is reassigned in between, the new instance gets the event.
                Pulse.ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("lobby_screens")));
            }
            else
            {
                // This path writes no log entry and nothing moves the call onto Game's context.
                // The caller is responsible for already being on a thread where the state machine
                // may be touched.
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("lobby_screens"));
            }
        }
        /// <summary>
        /// Fire-and-forget form. It returns void and exposes no task, so the caller cannot observe
        /// when, or whether, the state machine handled game_highRollerRoom.
        /// </summary>
        public void TopPanelMode_game_highRollerRoom()
        {
            Log.Info("Sending event TopPanelMode game_highRollerRoom");
            // A fresh ParamEvent is created inside the lambda on each run, so no event object is
            // shared between calls or between the two entry points.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("game_highRollerRoom")));
        }
        /// <summary>
        /// Sends the same event string as the method above through Marshal or a direct send. The
        /// two literals must stay identical, or the async and sync entry points would drive
        /// different transitions.
        /// </summary>
        public void TopPanelMode_game_highRollerRoom_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TopPanelMode game_highRollerRoom");
                Pulse.ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("game_highRollerRoom")));
            }
            else
            {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("game_highRollerRoom"));
            }
        }
        /// <summary>
        /// Sends lobby to _topPanelMode. This literal is a different string from lobby_screens, so
        /// the state machine receives the two as separate events.
        /// </summary>
        public void TopPanelMode_lobby()
        {
            Log.Info("Sending event TopPanelMode lobby");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("lobby")));
        }
        /// <summary>
        /// Sync counterpart for lobby. Calling it twice sends two events, because nothing here
        /// filters duplicates or checks the current state before sending.
        /// </summary>
        public void TopPanelMode_lobby_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TopPanelMode lobby");
                Pulse.ContextMarshaller.Marshal(Game, () => _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("lobby")));
            }
            else
            {
                _topPanelMode.StateMachine.SendEvent(new ParamEvent<String>("lobby"));
            }
        }
        /// <summary>
        /// The first method aimed at _dealTextStates, which is a separate state machine from
        /// _topPanelMode. Events sent here go only to that machine.
        /// </summary>
        public void dealTextStates_deal_without_timer()
        {
            Log.Info("Sending event dealTextStates deal_without_timer");
            // Like every async sender in this file, it passes Game as the context argument. Game
            // is read when this line runs, not later inside the lambda.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dealTextStates.StateMachine.SendEvent(new ParamEvent<String>("deal_without_timer")));
        }
        /// <summary>
        /// Sync form for deal_without_timer. For example, dealTextStates_deal_without_timer_Sync()
        /// logs and marshals, while dealTextStates_deal_without_timer_Sync(false) sends silently on
        /// the current thread.
        /// </summary>
        public void dealTextStates_deal_without_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dealTextStates deal_without_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _dealTextStates.StateMachine.SendEvent(new ParamEvent<String>("deal_without_timer")));
            }
            else
            {
                _dealTextStates.StateMachine.SendEvent(new ParamEvent<String>("deal_without_timer"));
            }
        }
        /// <summary>
        /// Sends deal_with_timer to the same _dealTextStates machine. The method name joins the
        /// field's display name with the event string, and the log text repeats both, so each log
        /// line maps back to one method.
        /// </summary>
        public void dealTextStates_deal_with_timer()
        {
            Log.Info("Sending event dealTextStates deal_with_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _dealTextStates.StateMachine.SendEvent(new ParamEvent<String>("deal_with_timer")));
        }
        /// <summary>
        /// No null checks run here. If Game or _dealTextStates is missing, the caller sees whatever
        /// Marshal or SendEvent does with it.
        /// </summary>
        public void dealTextStates_deal_with_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dealTextStates deal_with_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _dealTextStates.StateMachine.SendEvent(new ParamEvent<String>("deal_with_timer")));
            }
            else
            {
                _dealTextStates.StateMachine.SendEvent(new ParamEvent<String>("deal_with_timer"));
            }
        }
        /// <summary>
        /// Start of the _piggyBankBtn events, which make up most of this file. Each async sender in
        /// this group has the same three parts and differs only in its event literal.
        /// </summary>
        public void PiggyBankBtn_click_sound_play()
        {
            Log.Info("Sending event PiggyBankBtn click_sound_play");
            // The log text and the event literal are written out separately. Renaming an event
            // means changing the log string, the literal and the method name together, so they
            // stay consistent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }
        /// <summary>
        /// Sync form for click_sound_play. Leave marshal at true unless the caller is already on
        /// Game's context.
        /// </summary>
        public void PiggyBankBtn_click_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends click_sound_default to the same button state machine as click_sound_play. Which of
        /// the two applies is decided by the order the callers send them in.
        /// </summary>
        public void PiggyBankBtn_click_sound_default()
        {
            Log.Info("Sending event PiggyBankBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }
        /// <summary>
        /// Sync form for click_sound_default. Setting marshal to false trades the log entry and the
        /// context switch for an immediate call.
        /// </summary>
        public void PiggyBankBtn_click_sound_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }
        /// <summary>
        /// Sends lock_show to _piggyBankBtn through MarshalAsync. The argument built here is only
        /// the event string, so no other data travels with it.
        /// </summary>
        public void PiggyBankBtn_lock_show()
        {
            Log.Info("Sending event PiggyBankBtn lock_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_show")));
        }
        /// <summary>
        /// Sync form for lock_show. It follows the same two-branch pattern as the other _Sync
        /// methods.
        /// </summary>
        public void PiggyBankBtn_lock_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn lock_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_show")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_show"));
            }
        }
        /// <summary>
        /// lock_hide_anim and the lock_hide method below send separate strings. Choosing between
        /// them is up to the caller, because this class does not sequence or combine them.
        /// </summary>
        public void PiggyBankBtn_lock_hide_anim()
        {
            Log.Info("Sending event PiggyBankBtn lock_hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_hide_anim")));
        }
        /// <summary>
        /// Sync form for lock_hide_anim. With marshal false, the state machine receives the event
        /// before this method returns.
        /// </summary>
        public void PiggyBankBtn_lock_hide_anim_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn lock_hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_hide_anim")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_hide_anim"));
            }
        }
        /// <summary>
        /// Sends lock_hide through MarshalAsync. It is independent of lock_hide_anim, and neither
        /// one triggers the other here.
        /// </summary>
        public void PiggyBankBtn_lock_hide()
        {
            Log.Info("Sending event PiggyBankBtn lock_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_hide")));
        }
        /// <summary>
        /// Sync form for lock_hide. The marshalled branch logs and the direct branch does not.
        /// </summary>
        public void PiggyBankBtn_lock_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn lock_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_hide")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("lock_hide"));
            }
        }
        /// <summary>
        /// Sends tooltip_break_now_hide. It pairs by name with tooltip_break_now_show further down,
        /// but each one is a separate, independent send.
        /// </summary>
        public void PiggyBankBtn_tooltip_break_now_hide()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_break_now_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_break_now_hide")));
        }
        /// <summary>
        /// Sync form for tooltip_break_now_hide. It has the same ownership rule as the others: the
        /// direct branch touches _piggyBankBtn from the calling thread.
        /// </summary>
        public void PiggyBankBtn_tooltip_break_now_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_break_now_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_break_now_hide")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_break_now_hide"));
            }
        }
        /// <summary>
        /// Sends tooltip_tutorial through MarshalAsync to the button state machine.
        /// </summary>
        public void PiggyBankBtn_tooltip_tutorial()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_tutorial");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_tutorial")));
        }
        /// <summary>
        /// Sync form for tooltip_tutorial.
        /// </summary>
        public void PiggyBankBtn_tooltip_tutorial_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_tutorial");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_tutorial")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_tutorial"));
            }
        }
        /// <summary>
        /// Sends tooltip_not_available_show. Its matching hide is a separate method, so show and
        /// hide stay balanced only if the callers keep them balanced.
        /// </summary>
        public void PiggyBankBtn_tooltip_not_available_show()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_not_available_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_not_available_show")));
        }
        /// <summary>
        /// Sync form for tooltip_not_available_show.
        /// </summary>
        public void PiggyBankBtn_tooltip_not_available_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_not_available_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_not_available_show")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_not_available_show"));
            }
        }
        /// <summary>
        /// tooltip_1, tooltip_0 and tooltip_2 are plain string literals. No index is computed from
        /// a number, so another variant needs another pair of methods with its own literal.
        /// </summary>
        public void PiggyBankBtn_tooltip_1()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_1")));
        }
        /// <summary>
        /// Sync form for tooltip_1.
        /// </summary>
        public void PiggyBankBtn_tooltip_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_1")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_1"));
            }
        }
        /// <summary>
        /// Sends tooltip_0 through MarshalAsync. Its position in the file after tooltip_1 has no
        /// effect, because methods run only when called.
        /// </summary>
        public void PiggyBankBtn_tooltip_0()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_0")));
        }
        /// <summary>
        /// Sync form for tooltip_0.
        /// </summary>
        public void PiggyBankBtn_tooltip_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_0")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_0"));
            }
        }
        /// <summary>
        /// Sends tooltip_2 through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_tooltip_2()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_2")));
        }
        /// <summary>
        /// Sync form for tooltip_2.
        /// </summary>
        public void PiggyBankBtn_tooltip_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_2")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_2"));
            }
        }
        /// <summary>
        /// Sends tooltip_not_available_hide, the counterpart of tooltip_not_available_show above.
        /// </summary>
        public void PiggyBankBtn_tooltip_not_available_hide()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_not_available_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_not_available_hide")));
        }
        /// <summary>
        /// Sync form for tooltip_not_available_hide.
        /// </summary>
        public void PiggyBankBtn_tooltip_not_available_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_not_available_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_not_available_hide")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_not_available_hide"));
            }
        }
        /// <summary>
        /// Sends tooltip_break_now_show. When show and hide are both sent through MarshalAsync,
        /// they arrive in call order only as far as the marshaller keeps order.
        /// </summary>
        public void PiggyBankBtn_tooltip_break_now_show()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_break_now_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_break_now_show")));
        }
        /// <summary>
        /// Sync form for tooltip_break_now_show.
        /// </summary>
        public void PiggyBankBtn_tooltip_break_now_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_break_now_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_break_now_show")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_break_now_show"));
            }
        }
        /// <summary>
        /// Sends tooltip_hide. This is its own event string and is not an alias for
        /// tooltip_not_available_hide or tooltip_break_now_hide.
        /// </summary>
        public void PiggyBankBtn_tooltip_hide()
        {
            Log.Info("Sending event PiggyBankBtn tooltip_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_hide")));
        }
        /// <summary>
        /// Sync form for tooltip_hide.
        /// </summary>
        public void PiggyBankBtn_tooltip_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn tooltip_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_hide")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("tooltip_hide"));
            }
        }
        /// <summary>
        /// Sends piggy_promo to _piggyBankBtn through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_piggy_promo()
        {
            Log.Info("Sending event PiggyBankBtn piggy_promo");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_promo")));
        }
        /// <summary>
        /// Sync form for piggy_promo.
        /// </summary>
        public void PiggyBankBtn_piggy_promo_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_promo");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_promo")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_promo"));
            }
        }
        /// <summary>
        /// Sends piggy_dis. The literal is passed exactly as written and is not built from any
        /// other value.
        /// </summary>
        public void PiggyBankBtn_piggy_dis()
        {
            Log.Info("Sending event PiggyBankBtn piggy_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_dis")));
        }
        /// <summary>
        /// Sync form for piggy_dis.
        /// </summary>
        public void PiggyBankBtn_piggy_dis_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_dis")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_dis"));
            }
        }
        /// <summary>
        /// Sends piggy_add_coin. The event carries no amount because the only argument built here
        /// is the string, so anything the state machine acts on beyond that must come from
        /// elsewhere.
        /// </summary>
        public void PiggyBankBtn_piggy_add_coin()
        {
            Log.Info("Sending event PiggyBankBtn piggy_add_coin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_add_coin")));
        }
        /// <summary>
        /// Sync form for piggy_add_coin. One call sends one event, so repeated calls reach the
        /// state machine as repeated events.
        /// </summary>
        public void PiggyBankBtn_piggy_add_coin_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_add_coin");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_add_coin")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_add_coin"));
            }
        }
        /// <summary>
        /// Sends piggy_default through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_piggy_default()
        {
            Log.Info("Sending event PiggyBankBtn piggy_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_default")));
        }
        /// <summary>
        /// Sync form for piggy_default.
        /// </summary>
        public void PiggyBankBtn_piggy_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_default")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_default"));
            }
        }
        /// <summary>
        /// Sends full_show to the button state machine. It pairs by name with full_hide but is sent
        /// independently.
        /// </summary>
        public void PiggyBankBtn_full_show()
        {
            Log.Info("Sending event PiggyBankBtn full_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("full_show")));
        }
        /// <summary>
        /// Sync form for full_show.
        /// </summary>
        public void PiggyBankBtn_full_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn full_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("full_show")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("full_show"));
            }
        }
        /// <summary>
        /// Sends full_hide through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_full_hide()
        {
            Log.Info("Sending event PiggyBankBtn full_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("full_hide")));
        }
        /// <summary>
        /// Sync form for full_hide.
        /// </summary>
        public void PiggyBankBtn_full_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn full_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("full_hide")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("full_hide"));
            }
        }
        /// <summary>
        /// Sends more through MarshalAsync. The short literal is still matched as a complete event
        /// name by the state machine, like every other literal here.
        /// </summary>
        public void PiggyBankBtn_more()
        {
            Log.Info("Sending event PiggyBankBtn more");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("more")));
        }
        /// <summary>
        /// Sync form for more. For example, PiggyBankBtn_more_Sync() logs and calls Marshal, while
        /// PiggyBankBtn_more_Sync(false) calls SendEvent directly with no log.
        /// </summary>
        public void PiggyBankBtn_more_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn more");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("more")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("more"));
            }
        }
        /// <summary>
        /// Sends piggy_rush through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_piggy_rush()
        {
            Log.Info("Sending event PiggyBankBtn piggy_rush");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_rush")));
        }
        /// <summary>
        /// Sync form for piggy_rush.
        /// </summary>
        public void PiggyBankBtn_piggy_rush_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn piggy_rush");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_rush")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("piggy_rush"));
            }
        }
        /// <summary>
        /// Sends rocket through MarshalAsync.
        /// </summary>
        public void PiggyBankBtn_rocket()
        {
            Log.Info("Sending event PiggyBankBtn rocket");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("rocket")));
        }
        /// <summary>
        /// Sync form for rocket.
        /// </summary>
        public void PiggyBankBtn_rocket_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PiggyBankBtn rocket");
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("rocket")));
            }
            else
            {
                _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("rocket"));
            }
        }
        /// <summary>
        /// Sends sale. Like every suffix-free method here, it has no marshal flag, so it always
        /// logs first and always goes through MarshalAsync on Game's context.
        /// </summary>
        public void PiggyBankBtn_sale()
        {
            Log.Info("Sending event PiggyBankBtn sale");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyBankBtn.StateMachine.SendEvent(new ParamEvent<String>("sale")));
        }
    }
}
