/*
 * Sends named string events to the state machines of this view's child nodes: the buy, info and
 * close buttons, a title text, a timer and its timer states, and pack buttons 2 to 4 with their
 * indicators. Most events have two entry points. The plain method logs and hands a lambda to
 * ContextMarshaller.MarshalAsync. The _Sync method logs and goes through ContextMarshaller.Marshal
 * by default, or with marshal set to false sends directly without logging. The methods keep no
 * state of their own, read only the node fields and Game, and this file enforces no order of
 * calls.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public partial class AlbumHlViewBase : Node
    {
		/// <summary>
		/// The method name is the node field without its leading underscore, then the event string.
		/// So buyBtn_stop_sound_Sync targets _buyBtn with "stop_sound". Only this _Sync form exists
		/// here for the buy button, so callers get no MarshalAsync path for this event.
		/// </summary>
		public void buyBtn_stop_sound_Sync(bool marshal=true)
		{
            // marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal with
            // Game. Passing false is the only way to skip the marshaller and the log line.
            if (marshal)
            {
                Log.Info("Sending event buyBtn stop_sound", null);
                // The lambda captures this rather than the node, so _buyBtn is read when the
                // lambda runs. If the field is null or reassigned by then, that later value is
                // what gets used, and any NullReferenceException surfaces wherever the marshaller
                // runs the lambda.
                ContextMarshaller.Marshal(Game, () => { _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
            }
            else
            {
                // This direct branch runs SendEvent on the calling thread with no log entry. A
                // null _buyBtn throws straight back to the caller here.
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
		}
		/// <summary>
		/// This is the asynchronous form: it always logs first and then passes the send to
		/// MarshalAsync instead of Marshal. It takes no flag, so there is no unlogged path.
		/// </summary>
		public void titleTxtRoom_1_titleTxt_completed()
		{
            Log.Info("Sending event titleTxtRoom_1 titleTxt_completed", null);
            // A new ParamEvent<string> is built inside the lambda for each call. Two calls in a
            // row therefore queue two separate event objects carrying the same name.
            ContextMarshaller.MarshalAsync(Game, () => { _titleTxtRoom_1.StateMachine.SendEvent(new ParamEvent<string>("titleTxt_completed")); });
		}
		/// <summary>
		/// Same event as titleTxtRoom_1_titleTxt_completed, but with the choice between Marshal and
		/// a direct send.
		/// </summary>
		public void titleTxtRoom_1_titleTxt_completed_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event titleTxtRoom_1 titleTxt_completed", null);
                ContextMarshaller.Marshal(Game, () => { _titleTxtRoom_1.StateMachine.SendEvent(new ParamEvent<string>("titleTxt_completed")); });
            }
            else
            {
                // The event name is a plain string literal, repeated in the log text and both
                // sends. A misspelling in any one of them still compiles, so the three copies must
                // be kept identical by hand.
                _titleTxtRoom_1.StateMachine.SendEvent(new ParamEvent<string>("titleTxt_completed"));
            }
		}
		/// <summary>
		/// The field here is _titleTxtRoom_1 and the event is "titleTxt_active". The underscore
		/// before the event name is where the split falls, not the one inside the field name.
		/// </summary>
		public void titleTxtRoom_1_titleTxt_active()
		{
            Log.Info("Sending event titleTxtRoom_1 titleTxt_active", null);
            // The log line is written before queuing, so a log entry only shows that the send was
            // requested, not that the state machine handled it.
            ContextMarshaller.MarshalAsync(Game, () => { _titleTxtRoom_1.StateMachine.SendEvent(new ParamEvent<string>("titleTxt_active")); });
		}
		/// <summary>
		/// With marshal set to false, nothing is logged, so log output alone cannot show that this
		/// event was sent.
		/// </summary>
		public void titleTxtRoom_1_titleTxt_active_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event titleTxtRoom_1 titleTxt_active", null);
                ContextMarshaller.Marshal(Game, () => { _titleTxtRoom_1.StateMachine.SendEvent(new ParamEvent<string>("titleTxt_active")); });
            }
            else
            {
                // The direct send only differs from the marshalled branch in where SendEvent runs
                // and in the missing log call.
                _titleTxtRoom_1.StateMachine.SendEvent(new ParamEvent<string>("titleTxt_active"));
            }
		}
		/// <summary>
		/// The method name repeats the word because the field is _timer and the event is
		/// "timer_show": timer + _ + timer_show gives timer_timer_show.
		/// </summary>
		public void timer_timer_show()
		{
            Log.Info("Sending event timer timer_show", null);
            // The event goes to the state machine of _timer itself, not to _timerStates, which
            // receives a different set of events further down.
            ContextMarshaller.MarshalAsync(Game, () => { _timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show")); });
		}
		/// <summary>
		/// This is the counterpart of timer_timer_show. Marshal receives Game in the same way as
		/// MarshalAsync does, so the two paths differ only in the marshaller method called.
		/// </summary>
		public void timer_timer_show_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event timer timer_show", null);
                ContextMarshaller.Marshal(Game, () => { _timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show")); });
            }
            else
            {
                // This is the unlogged direct send of "timer_show" to _timer, on the caller's
                // thread.
                _timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
		}
		/// <summary>
		/// This pairs with timer_timer_show on the same field. Nothing here tracks whether the
		/// timer is currently shown, so hiding twice sends two events.
		/// </summary>
		public void timer_timer_hide()
		{
            Log.Info("Sending event timer timer_hide", null);
            // The send is queued through MarshalAsync after logging, in the same shape as every
            // other plain method in this file.
            ContextMarshaller.MarshalAsync(Game, () => { _timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")); });
		}
		/// <summary>
		/// This is the synchronous-choice variant for "timer_hide" on _timer.
		/// </summary>
		public void timer_timer_hide_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event timer timer_hide", null);
                ContextMarshaller.Marshal(Game, () => { _timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")); });
            }
            else
            {
                // This branch runs only when the caller passes marshal: false.
                _timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
		}
		/// <summary>
		/// These events go to _timerStates, a separate node from _timer. Its three events,
		/// last_day_timer, hide_timer and default_timer, are each sent alone; none of these methods
		/// clears the others.
		/// </summary>
		public void timerStates_last_day_timer()
		{
            Log.Info("Sending event timerStates last_day_timer", null);
            // The string "last_day_timer" is the event's only identity; no parameter lets the
            // caller vary it.
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
		}
		/// <summary>
		/// This is the Marshal-or-direct form of timerStates_last_day_timer.
		/// </summary>
		public void timerStates_last_day_timer_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer", null);
                ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
            }
            else
            {
                // This is a direct send to _timerStates with no log.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
		}
		/// <summary>
		/// Despite the similar name, this is not timer_timer_hide. It targets _timerStates with
		/// "hide_timer", whereas timer_timer_hide targets _timer with "timer_hide".
		/// </summary>
		public void timerStates_hide_timer()
		{
            Log.Info("Sending event timerStates hide_timer", null);
            // The send is queued through MarshalAsync, and the lambda reads _timerStates when it
            // runs.
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); });
		}
		/// <summary>
		/// This is the _Sync form of "hide_timer", with marshal defaulting to true.
		/// </summary>
		public void timerStates_hide_timer_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event timerStates hide_timer", null);
                ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); });
            }
            else
            {
                // This is an unmarshalled and unlogged send.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
		}
		/// <summary>
		/// This sends "default_timer" to _timerStates. It is the third of the three timerStates
		/// events in this file.
		/// </summary>
		public void timerStates_default_timer()
		{
            Log.Info("Sending event timerStates default_timer", null);
            // The plain form always goes through MarshalAsync and always logs.
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); });
		}
		/// <summary>
		/// This is the Marshal-or-direct form of timerStates_default_timer.
		/// </summary>
		public void timerStates_default_timer_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer", null);
                ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); });
            }
            else
            {
                // This branch runs only when marshal is false.
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
		}
		/// <summary>
		/// The info button gets a play_sound and stop_sound pair. Each is a separate event, and
		/// nothing here checks whether a sound is already playing.
		/// </summary>
		public void infoBtn_play_sound()
		{
            Log.Info("Sending event infoBtn play_sound", null);
            // This queues "play_sound" for _infoBtn through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => { _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
		}
		/// <summary>
		/// This is the synchronous-choice form of infoBtn_play_sound.
		/// </summary>
		public void infoBtn_play_sound_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event infoBtn play_sound", null);
                ContextMarshaller.Marshal(Game, () => { _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
            }
            else
            {
                // This is a direct send with no log.
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
		}
		/// <summary>
		/// This sends "stop_sound" to _infoBtn. It is the same event name used for _buyBtn and
		/// _closeBtn, but each method reaches only its own node's state machine.
		/// </summary>
		public void infoBtn_stop_sound()
		{
            Log.Info("Sending event infoBtn stop_sound", null);
            // The send is queued through MarshalAsync after the log call.
            ContextMarshaller.MarshalAsync(Game, () => { _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
		}
		/// <summary>
		/// This is the _Sync form of infoBtn_stop_sound, with marshal defaulting to true.
		/// </summary>
		public void infoBtn_stop_sound_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event infoBtn stop_sound", null);
                ContextMarshaller.Marshal(Game, () => { _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
            }
            else
            {
                // This is a direct send on the caller's thread.
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
		}
		/// <summary>
		/// Queued "play_sound" for the close button.
		/// </summary>
		public void closeBtn_play_sound()
		{
            Log.Info("Sending event closeBtn play_sound", null);
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
		}
		/// <summary>
		/// This is the Marshal-or-direct counterpart of closeBtn_play_sound, sending "play_sound"
		/// to _closeBtn.
		/// </summary>
		public void closeBtn_play_sound_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound", null);
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
            }
            else
            {
                // The direct path skips both the log call and the marshaller.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
		}
		/// <summary>
		/// This sends "stop_sound" to _closeBtn. It pairs with closeBtn_play_sound.
		/// </summary>
		public void closeBtn_stop_sound()
		{
            Log.Info("Sending event closeBtn stop_sound", null);
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
		}
		/// <summary>
		/// This is the _Sync form of closeBtn_stop_sound.
		/// </summary>
		public void closeBtn_stop_sound_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound", null);
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
            }
            else
            {
                // This is an unlogged direct send.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
		}
		/// <summary>
		/// Pack buttons 4, 3 and 2 each expose the same five events: hide_pack, show_pack, shake,
		/// jump and up. Each of these events comes in a plain form and a _Sync form. Only the
		/// target field differs between packs.
		/// </summary>
		public void pack_4_btn_hide_pack()
		{
            Log.Info("Sending event pack_4_btn hide_pack", null);
            // This queues "hide_pack" to _pack_4_btn through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")); });
		}
		/// <summary>
		/// This is the Marshal-or-direct form of pack_4_btn_hide_pack.
		/// </summary>
		public void pack_4_btn_hide_pack_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btn hide_pack", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")); });
            }
            else
            {
                // This is a direct, unlogged send to _pack_4_btn.
                _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack"));
            }
		}
		/// <summary>
		/// This is the opposite event to pack_4_btn_hide_pack, on the same node. No visibility flag
		/// is kept in this class.
		/// </summary>
		public void pack_4_btn_show_pack()
		{
            Log.Info("Sending event pack_4_btn show_pack", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")); });
		}
		/// <summary>
		/// This is the _Sync form of "show_pack" for pack 4.
		/// </summary>
		public void pack_4_btn_show_pack_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btn show_pack", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")); });
            }
            else
            {
                // This runs only when marshal is false.
                _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack"));
            }
		}
		/// <summary>
		/// This sends "shake" to _pack_4_btn. It takes no argument, so any amount or length of
		/// shaking is not controlled from here.
		/// </summary>
		public void pack_4_btn_shake()
		{
            Log.Info("Sending event pack_4_btn shake", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
		}
		/// <summary>
		/// This is the Marshal-or-direct form of the pack 4 shake.
		/// </summary>
		public void pack_4_btn_shake_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btn shake", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
		}
		/// <summary>
		/// This sends "jump" to _pack_4_btn through MarshalAsync.
		/// </summary>
		public void pack_4_btn_jump()
		{
            Log.Info("Sending event pack_4_btn jump", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")); });
		}
		/// <summary>
		/// This is the _Sync form of the pack 4 jump.
		/// </summary>
		public void pack_4_btn_jump_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btn jump", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")); });
            }
            else
            {
                _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("jump"));
            }
		}
		/// <summary>
		/// This sends "up" to _pack_4_btn, the last of the five pack-button events.
		/// </summary>
		public void pack_4_btn_up()
		{
            Log.Info("Sending event pack_4_btn up", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
		}
		/// <summary>
		/// This is the _Sync form of "up" for pack 4.
		/// </summary>
		public void pack_4_btn_up_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btn up", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _pack_4_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
		}
		/// <summary>
		/// The field is _pack_4_btnindicator, a separate node from _pack_4_btn, and the event is
		/// "indicator_show". Showing the indicator does not send anything to the button itself.
		/// </summary>
		public void pack_4_btnindicator_indicator_show()
		{
            Log.Info("Sending event pack_4_btnindicator indicator_show", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")); });
		}
		/// <summary>
		/// This is the Marshal-or-direct form of the pack 4 indicator show.
		/// </summary>
		public void pack_4_btnindicator_indicator_show_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btnindicator indicator_show", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")); });
            }
            else
            {
                _pack_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
		}
		/// <summary>
		/// This sends "indicator_hide" to _pack_4_btnindicator and pairs with the show method
		/// above.
		/// </summary>
		public void pack_4_btnindicator_indicator_hide()
		{
            Log.Info("Sending event pack_4_btnindicator indicator_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
		}
		/// <summary>
		/// This is the _Sync form of the pack 4 indicator hide.
		/// </summary>
		public void pack_4_btnindicator_indicator_hide_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_4_btnindicator indicator_hide", null);
                ContextMarshaller.Marshal(Game, () => { _pack_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
            }
            else
            {
                _pack_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
		}
		/// <summary>
		/// This is the same five-event set as pack 4, here bound to _pack_3_btn. Editing one pack's
		/// methods does not change the others, so they must be kept in step separately.
		/// </summary>
		public void pack_3_btn_hide_pack()
		{
            Log.Info("Sending event pack_3_btn hide_pack", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")); });
		}
		/// <summary>
		/// This is the _Sync form of "hide_pack" for pack 3.
		/// </summary>
		public void pack_3_btn_hide_pack_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btn hide_pack", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")); });
            }
            else
            {
                _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack"));
            }
		}
		/// <summary>
		/// This sends "show_pack" to _pack_3_btn.
		/// </summary>
		public void pack_3_btn_show_pack()
		{
            Log.Info("Sending event pack_3_btn show_pack", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")); });
		}
		public void pack_3_btn_show_pack_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btn show_pack", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")); });
            }
            else
            {
                _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack"));
            }
		}
		/// <summary>
		/// This sends "shake" to _pack_3_btn.
		/// </summary>
		public void pack_3_btn_shake()
		{
            Log.Info("Sending event pack_3_btn shake", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
		}
		public void pack_3_btn_shake_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btn shake", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
		}
		/// <summary>
		/// This sends "jump" to _pack_3_btn.
		/// </summary>
		public void pack_3_btn_jump()
		{
            Log.Info("Sending event pack_3_btn jump", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")); });
		}
		public void pack_3_btn_jump_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btn jump", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")); });
            }
            else
            {
                _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("jump"));
            }
		}
		/// <summary>
		/// This sends "up" to _pack_3_btn.
		/// </summary>
		public void pack_3_btn_up()
		{
            Log.Info("Sending event pack_3_btn up", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
		}
		public void pack_3_btn_up_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btn up", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _pack_3_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
		}
		/// <summary>
		/// This is the indicator node for pack 3, _pack_3_btnindicator, which is independent of
		/// _pack_3_btn.
		/// </summary>
		public void pack_3_btnindicator_indicator_show()
		{
            Log.Info("Sending event pack_3_btnindicator indicator_show", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")); });
		}
		public void pack_3_btnindicator_indicator_show_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btnindicator indicator_show", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")); });
            }
            else
            {
                _pack_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
		}
		/// <summary>
		/// This sends "indicator_hide" to _pack_3_btnindicator.
		/// </summary>
		public void pack_3_btnindicator_indicator_hide()
		{
            Log.Info("Sending event pack_3_btnindicator indicator_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
		}
		public void pack_3_btnindicator_indicator_hide_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_3_btnindicator indicator_hide", null);
                ContextMarshaller.Marshal(Game, () => { _pack_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
            }
            else
            {
                _pack_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
		}
		/// <summary>
		/// This is the pack 2 set: the same events again, now bound to _pack_2_btn.
		/// </summary>
		public void pack_2_btn_hide_pack()
		{
            Log.Info("Sending event pack_2_btn hide_pack", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")); });
		}
		/// <summary>
		/// This is the _Sync form of "hide_pack" for pack 2.
		/// </summary>
		public void pack_2_btn_hide_pack_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btn hide_pack", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")); });
            }
            else
            {
                _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack"));
            }
		}
		/// <summary>
		/// This sends "show_pack" to _pack_2_btn.
		/// </summary>
		public void pack_2_btn_show_pack()
		{
            Log.Info("Sending event pack_2_btn show_pack", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")); });
		}
		public void pack_2_btn_show_pack_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btn show_pack", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")); });
            }
            else
            {
                _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack"));
            }
		}
		/// <summary>
		/// This sends "shake" to _pack_2_btn.
		/// </summary>
		public void pack_2_btn_shake()
		{
            Log.Info("Sending event pack_2_btn shake", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
		}
		public void pack_2_btn_shake_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btn shake", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
		}
		/// <summary>
		/// This sends "jump" to _pack_2_btn.
		/// </summary>
		public void pack_2_btn_jump()
		{
            Log.Info("Sending event pack_2_btn jump", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")); });
		}
		public void pack_2_btn_jump_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btn jump", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")); });
            }
            else
            {
                _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("jump"));
            }
		}
		/// <summary>
		/// This sends "up" to _pack_2_btn.
		/// </summary>
		public void pack_2_btn_up()
		{
            Log.Info("Sending event pack_2_btn up", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
		}
		public void pack_2_btn_up_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btn up", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _pack_2_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
		}
		/// <summary>
		/// This shows the pack 2 indicator by sending "indicator_show" to _pack_2_btnindicator.
		/// </summary>
		public void pack_2_btnindicator_indicator_show()
		{
            Log.Info("Sending event pack_2_btnindicator indicator_show", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")); });
		}
		public void pack_2_btnindicator_indicator_show_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btnindicator indicator_show", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")); });
            }
            else
            {
                _pack_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
		}
		/// <summary>
		/// This sends "indicator_hide" to _pack_2_btnindicator.
		/// </summary>
		public void pack_2_btnindicator_indicator_hide()
		{
            Log.Info("Sending event pack_2_btnindicator indicator_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => { _pack_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
		}
		/// <summary>
		/// This is the last _Sync method in the file. Like the others, passing marshal: false sends
		/// straight to _pack_2_btnindicator with no log.
		/// </summary>
		public void pack_2_btnindicator_indicator_hide_Sync(bool marshal=true)
		{
            if (marshal)
            {
                Log.Info("Sending event pack_2_btnindicator indicator_hide", null);
                ContextMarshaller.Marshal(Game, () => { _pack_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")); });
            }
            else
            {
                // This is a direct send on the caller's thread. A null _pack_2_btnindicator throws
                // here to the caller rather than inside the marshaller.
                _pack_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
		}
    }
}
