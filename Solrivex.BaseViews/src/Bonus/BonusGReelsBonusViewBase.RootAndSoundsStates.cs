/*
 * Forwards named trigger events to the state machines of this bonus view's child components: the
 * root, sounds, reel states, button states, the spin, collect and close buttons, the multiplier
 * particles controller, total win, win controller, reels 4 and 3, and the first item of reel 3.
 * Every trigger wraps its event name in a new ParamEvent<string> and passes it to that component's
 * StateMachine.SendEvent. The plain variant logs the request and hands the send to
 * ContextMarshaller.MarshalAsync with Game as the context. Each _Sync variant shown uses
 * ContextMarshaller.Marshal by default, or with marshal set to false calls SendEvent directly with
 * no logging.
 */
using Pulse;
using Pulse.Audio;
using Pulse.Platform;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using Solrivex.Common;

namespace Solrivex.BaseViews.Bonus
{
	public partial class BonusGReelsBonusViewBase : Node
	{
		#region Trigger Methods

        /// <summary>
        /// Writes the log line on the calling thread before the marshaller gets the delegate, so
        /// the log shows when "spin" was requested, not when the root machine handled it.
        /// </summary>
        public void Root_spin()
        {
        	Log.Info("Sending event Root spin");
        	// The lambda captures this rather than the current _root object, so the field is read
        	// when the delegate runs; if _root is reassigned in between, the new machine gets the
        	// event.
        	ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(
        			new ParamEvent<string>("spin")));
        }
		
        /// <summary>
        /// The marshal flag defaults to true, so Root_spin_Sync() with no argument goes through
        /// ContextMarshaller.Marshal; only an explicit false takes the direct path.
        /// </summary>
        public void Root_spin_Sync(bool marshal = true)
        {
        	// The two branches differ in more than marshalling: only the true branch writes a log
        	// line, so sends made with marshal false leave no "Sending event" entry.
        	if (marshal)
        	{
        		Log.Info("Sending event Root spin");
        		ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(
        				new ParamEvent<string>("spin")));
        	}
        	else 
        	{
        		// Calls SendEvent on the caller's own thread with no context switch, so the root
        		// machine reacts within this call before the method returns.
        		_root.StateMachine.SendEvent(
        				new ParamEvent<string>("spin"));
        	}
        }
		
        /// <summary>
        /// Sends "stop" to the root machine; "spin" and "stop" are separate event names, and which
        /// state each one reaches depends on the root machine's own transitions.
        /// </summary>
        public void Root_stop()
        {
        	Log.Info("Sending event Root stop");
        	ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(
        			new ParamEvent<string>("stop")));
        }
		
        /// <summary>
        /// Same pattern as Root_spin_Sync, sending "stop". For example, Root_stop_Sync(false) goes
        /// straight to _root.StateMachine.SendEvent(new ParamEvent&lt;string&gt;("stop")) with
        /// nothing logged.
        /// </summary>
        public void Root_stop_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event Root stop");
        		ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(
        				new ParamEvent<string>("stop")));
        	}
        	else 
        	{
        		// A new ParamEvent is built for every call, so repeated stops never share an event
        		// object.
        		_root.StateMachine.SendEvent(
        				new ParamEvent<string>("stop"));
        	}
        }

        /// <summary>
        /// Targets _sounds, not _root; the reel spin sound is driven by its own machine, so a root
        /// "spin" does not start it unless something else calls this.
        /// </summary>
        public void sounds_reel_spin_play()
        {
        	Log.Info("Sending event sounds reel_spin_play");
        	ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_spin_play")));
        }
		
        /// <summary>
        /// Default true marshals through Game; passing false skips both the marshaller and the log.
        /// </summary>
        public void sounds_reel_spin_play_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event sounds reel_spin_play");
        		ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin_play")));
        	}
        	else 
        	{
        		// Direct send to the sounds machine on the current thread.
        		_sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin_play"));
        	}
        }
		
        /// <summary>
        /// Pairs with sounds_reel_spin_play by event name; this code does not check that a play was
        /// sent first, so the sounds machine gets "reel_spin_stop" in any state.
        /// </summary>
        public void sounds_reel_spin_stop()
        {
        	Log.Info("Sending event sounds reel_spin_stop");
        	ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_spin_stop")));
        }
		
        /// <summary>
        /// Mirrors sounds_reel_spin_play_Sync with the "reel_spin_stop" event name.
        /// </summary>
        public void sounds_reel_spin_stop_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event sounds reel_spin_stop");
        		ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin_stop")));
        	}
        	else 
        	{
        		_sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin_stop"));
        	}
        }
		
        /// <summary>
        /// "reel_sound_play" is a different event name from "reel_spin_play", though both go to the
        /// same _sounds machine.
        /// </summary>
        public void sounds_reel_sound_play()
        {
        	Log.Info("Sending event sounds reel_sound_play");
        	ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_sound_play")));
        }
		
        /// <summary>
        /// Synchronous counterpart of sounds_reel_sound_play; its log text matches the async
        /// variant, so the two can't be told apart in the log.
        /// </summary>
        public void sounds_reel_sound_play_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event sounds reel_sound_play");
        		ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_sound_play")));
        	}
        	else 
        	{
        		_sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_sound_play"));
        	}
        }
		
        /// <summary>
        /// Sends "reel_sound_stop" to _sounds the same way the other sound triggers do.
        /// </summary>
        public void sounds_reel_sound_stop()
        {
        	Log.Info("Sending event sounds reel_sound_stop");
        	ContextMarshaller.MarshalAsync(Game, () => _sounds.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_sound_stop")));
        }
		
        /// <summary>
        /// With marshal false the event goes out unlogged on the caller's thread.
        /// </summary>
        public void sounds_reel_sound_stop_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event sounds reel_sound_stop");
        		ContextMarshaller.Marshal(Game, () => _sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_sound_stop")));
        	}
        	else 
        	{
        		_sounds.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_sound_stop"));
        	}
        }

        /// <summary>
        /// Uses the same "spin" event name as Root_spin but sends it to _reelsStates, a different
        /// machine; the two "spin" triggers are independent and neither calls the other.
        /// </summary>
        public void ReelsStates_spin()
        {
        	Log.Info("Sending event ReelsStates spin");
        	ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(
        			new ParamEvent<string>("spin")));
        }
		
        /// <summary>
        /// A caller that must drive both the root and the reel-state machines has to call both
        /// triggers; the log lines differ only in the component name.
        /// </summary>
        public void ReelsStates_spin_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event ReelsStates spin");
        		ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("spin")));
        	}
        	else 
        	{
        		_reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("spin"));
        	}
        }
		
        /// <summary>
        /// Sends "result" to the reel-state machine; nothing here carries the result data itself,
        /// because the event holds only its name string.
        /// </summary>
        public void ReelsStates_result()
        {
        	Log.Info("Sending event ReelsStates result");
        	ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(
        			new ParamEvent<string>("result")));
        }
		
        /// <summary>
        /// Same shape as the other _Sync triggers, with event name "result".
        /// </summary>
        public void ReelsStates_result_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event ReelsStates result");
        		ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("result")));
        	}
        	else 
        	{
        		_reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("result"));
        	}
        }
		
        /// <summary>
        /// Sends "show" to _reelsStates through the asynchronous marshaller.
        /// </summary>
        public void ReelsStates_show()
        {
        	Log.Info("Sending event ReelsStates show");
        	ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(
        			new ParamEvent<string>("show")));
        }
		
        /// <summary>
        /// Marshal true uses the blocking-style Marshal call rather than MarshalAsync; false sends
        /// directly.
        /// </summary>
        public void ReelsStates_show_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event ReelsStates show");
        		ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("show")));
        	}
        	else 
        	{
        		_reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("show"));
        	}
        }
		
        /// <summary>
        /// Sends "reset" to the reel-state machine; any state it clears is owned by that machine,
        /// not by this class.
        /// </summary>
        public void ReelsStates_reset()
        {
        	Log.Info("Sending event ReelsStates reset");
        	ContextMarshaller.MarshalAsync(Game, () => _reelsStates.StateMachine.SendEvent(
        			new ParamEvent<string>("reset")));
        }
		
        /// <summary>
        /// Synchronous "reset"; for example, ReelsStates_reset_Sync() logs "Sending event
        /// ReelsStates reset" and then marshals the send.
        /// </summary>
        public void ReelsStates_reset_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event ReelsStates reset");
        		ContextMarshaller.Marshal(Game, () => _reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("reset")));
        	}
        	else 
        	{
        		_reelsStates.StateMachine.SendEvent(
        				new ParamEvent<string>("reset"));
        	}
        }

        /// <summary>
        /// The event name itself carries the "ButtonStates_" prefix, so the component name appears
        /// twice in the method name; the machine must define "ButtonStates_collect", not "collect".
        /// </summary>
        public void ButtonStates_ButtonStates_collect()
        {
        	Log.Info("Sending event ButtonStates ButtonStates_collect");
        	ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(
        			new ParamEvent<string>("ButtonStates_collect")));
        }
		
        /// <summary>
        /// Synchronous counterpart; the log text repeats the prefixed event name exactly as it is
        /// sent.
        /// </summary>
        public void ButtonStates_ButtonStates_collect_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event ButtonStates ButtonStates_collect");
        		ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(
        				new ParamEvent<string>("ButtonStates_collect")));
        	}
        	else 
        	{
        		_buttonStates.StateMachine.SendEvent(
        				new ParamEvent<string>("ButtonStates_collect"));
        	}
        }
		
        /// <summary>
        /// Sends the prefixed "ButtonStates_spin", which is a distinct string from the "spin" sent
        /// to the root and reel-state machines.
        /// </summary>
        public void ButtonStates_ButtonStates_spin()
        {
        	Log.Info("Sending event ButtonStates ButtonStates_spin");
        	ContextMarshaller.MarshalAsync(Game, () => _buttonStates.StateMachine.SendEvent(
        			new ParamEvent<string>("ButtonStates_spin")));
        }
		
        /// <summary>
        /// With marshal false, _buttonStates is driven immediately and nothing is logged.
        /// </summary>
        public void ButtonStates_ButtonStates_spin_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event ButtonStates ButtonStates_spin");
        		ContextMarshaller.Marshal(Game, () => _buttonStates.StateMachine.SendEvent(
        				new ParamEvent<string>("ButtonStates_spin")));
        	}
        	else 
        	{
        		_buttonStates.StateMachine.SendEvent(
        				new ParamEvent<string>("ButtonStates_spin"));
        	}
        }

        /// <summary>
        /// "click_sound_play" is also sent to _collectBtn and _closeBtn; each button has its own
        /// machine, so triggering one button's sound does not affect the others.
        /// </summary>
        public void SpinBtn_click_sound_play()
        {
        	Log.Info("Sending event SpinBtn click_sound_play");
        	ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(
        			new ParamEvent<string>("click_sound_play")));
        }
		
        /// <summary>
        /// Synchronous variant for the spin button's click sound.
        /// </summary>
        public void SpinBtn_click_sound_play_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event SpinBtn click_sound_play");
        		ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_play")));
        	}
        	else 
        	{
        		_spinBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_play"));
        	}
        }
		
        /// <summary>
        /// Sends "click_sound_default" to the spin button's machine; what "default" means is
        /// defined by that machine's transitions.
        /// </summary>
        public void SpinBtn_click_sound_default()
        {
        	Log.Info("Sending event SpinBtn click_sound_default");
        	ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(
        			new ParamEvent<string>("click_sound_default")));
        }
		
        /// <summary>
        /// Same marshal switch as the other _Sync methods.
        /// </summary>
        public void SpinBtn_click_sound_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event SpinBtn click_sound_default");
        		ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_default")));
        	}
        	else 
        	{
        		_spinBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_default"));
        	}
        }

        /// <summary>
        /// Same event name as SpinBtn_click_sound_play, but the lambda reads _collectBtn, so only
        /// the collect button's machine receives it.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
        	Log.Info("Sending event CollectBtn click_sound_play");
        	ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(
        			new ParamEvent<string>("click_sound_play")));
        }
		
        /// <summary>
        /// Synchronous click-sound trigger for the collect button.
        /// </summary>
        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event CollectBtn click_sound_play");
        		ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_play")));
        	}
        	else 
        	{
        		_collectBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_play"));
        	}
        }
		
        /// <summary>
        /// Sends "click_sound_default" to _collectBtn asynchronously.
        /// </summary>
        public void CollectBtn_click_sound_default()
        {
        	Log.Info("Sending event CollectBtn click_sound_default");
        	ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(
        			new ParamEvent<string>("click_sound_default")));
        }
		
        /// <summary>
        /// With marshal false, SendEvent runs on the calling thread before this method returns.
        /// </summary>
        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event CollectBtn click_sound_default");
        		ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_default")));
        	}
        	else 
        	{
        		_collectBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_default"));
        	}
        }

        /// <summary>
        /// The event names for this controller carry the "multiplierController_" prefix even though
        /// the field is _multiplierParticlesController; the strings must match what that machine
        /// defines.
        /// </summary>
        public void multiplierParticlesController_multiplierController_regular()
        {
        	Log.Info("Sending event multiplierParticlesController multiplierController_regular");
        	ContextMarshaller.MarshalAsync(Game, () => _multiplierParticlesController.StateMachine.SendEvent(
        			new ParamEvent<string>("multiplierController_regular")));
        }
		
        /// <summary>
        /// Synchronous form; the log text names the field-based component and then the prefixed
        /// event.
        /// </summary>
        public void multiplierParticlesController_multiplierController_regular_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event multiplierParticlesController multiplierController_regular");
        		ContextMarshaller.Marshal(Game, () => _multiplierParticlesController.StateMachine.SendEvent(
        				new ParamEvent<string>("multiplierController_regular")));
        	}
        	else 
        	{
        		_multiplierParticlesController.StateMachine.SendEvent(
        				new ParamEvent<string>("multiplierController_regular"));
        	}
        }
		
        /// <summary>
        /// Sends "multiplierController_double"; it and "_regular" and "_default" are three separate
        /// events on one machine, and this class does not keep track of which one was sent last.
        /// </summary>
        public void multiplierParticlesController_multiplierController_double()
        {
        	Log.Info("Sending event multiplierParticlesController multiplierController_double");
        	ContextMarshaller.MarshalAsync(Game, () => _multiplierParticlesController.StateMachine.SendEvent(
        			new ParamEvent<string>("multiplierController_double")));
        }
		
        /// <summary>
        /// Same marshal switch, event "multiplierController_double".
        /// </summary>
        public void multiplierParticlesController_multiplierController_double_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event multiplierParticlesController multiplierController_double");
        		ContextMarshaller.Marshal(Game, () => _multiplierParticlesController.StateMachine.SendEvent(
        				new ParamEvent<string>("multiplierController_double")));
        	}
        	else 
        	{
        		_multiplierParticlesController.StateMachine.SendEvent(
        				new ParamEvent<string>("multiplierController_double"));
        	}
        }
		
        /// <summary>
        /// Sends the "multiplierController_default" event through the asynchronous path.
        /// </summary>
        public void multiplierParticlesController_multiplierController_default()
        {
        	Log.Info("Sending event multiplierParticlesController multiplierController_default");
        	ContextMarshaller.MarshalAsync(Game, () => _multiplierParticlesController.StateMachine.SendEvent(
        			new ParamEvent<string>("multiplierController_default")));
        }
		
        /// <summary>
        /// Unlogged direct send when marshal is false.
        /// </summary>
        public void multiplierParticlesController_multiplierController_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event multiplierParticlesController multiplierController_default");
        		ContextMarshaller.Marshal(Game, () => _multiplierParticlesController.StateMachine.SendEvent(
        				new ParamEvent<string>("multiplierController_default")));
        	}
        	else 
        	{
        		_multiplierParticlesController.StateMachine.SendEvent(
        				new ParamEvent<string>("multiplierController_default"));
        	}
        }

        /// <summary>
        /// The close button uses the same click-sound event names as the spin and collect buttons,
        /// sent to its own _closeBtn machine.
        /// </summary>
        public void closeBtn_click_sound_play()
        {
        	Log.Info("Sending event closeBtn click_sound_play");
        	ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
        			new ParamEvent<string>("click_sound_play")));
        }
		
        /// <summary>
        /// Synchronous variant for the close button's click sound.
        /// </summary>
        public void closeBtn_click_sound_play_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event closeBtn click_sound_play");
        		ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_play")));
        	}
        	else 
        	{
        		_closeBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_play"));
        	}
        }
		
        /// <summary>
        /// Sends "click_sound_default" to _closeBtn.
        /// </summary>
        public void closeBtn_click_sound_default()
        {
        	Log.Info("Sending event closeBtn click_sound_default");
        	ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(
        			new ParamEvent<string>("click_sound_default")));
        }
		
        /// <summary>
        /// Marshal defaults to true; false bypasses ContextMarshaller entirely.
        /// </summary>
        public void closeBtn_click_sound_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event closeBtn click_sound_default");
        		ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_default")));
        	}
        	else 
        	{
        		_closeBtn.StateMachine.SendEvent(
        				new ParamEvent<string>("click_sound_default"));
        	}
        }

        /// <summary>
        /// "no_win_up" and "win_up" are both sent to _totalWin; the caller chooses which one, since
        /// this method makes no check on any win amount.
        /// </summary>
        public void TotalWin_no_win_up()
        {
        	Log.Info("Sending event TotalWin no_win_up");
        	ContextMarshaller.MarshalAsync(Game, () => _totalWin.StateMachine.SendEvent(
        			new ParamEvent<string>("no_win_up")));
        }
		
        /// <summary>
        /// For example, TotalWin_no_win_up_Sync(false) calls _totalWin.StateMachine.SendEvent(new
        /// ParamEvent&lt;string&gt;("no_win_up")) at once.
        /// </summary>
        public void TotalWin_no_win_up_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event TotalWin no_win_up");
        		ContextMarshaller.Marshal(Game, () => _totalWin.StateMachine.SendEvent(
        				new ParamEvent<string>("no_win_up")));
        	}
        	else 
        	{
        		_totalWin.StateMachine.SendEvent(
        				new ParamEvent<string>("no_win_up"));
        	}
        }
		
        /// <summary>
        /// Sends "win_up" to the total-win machine asynchronously.
        /// </summary>
        public void TotalWin_win_up()
        {
        	Log.Info("Sending event TotalWin win_up");
        	ContextMarshaller.MarshalAsync(Game, () => _totalWin.StateMachine.SendEvent(
        			new ParamEvent<string>("win_up")));
        }
		
        /// <summary>
        /// Synchronous form of TotalWin_win_up.
        /// </summary>
        public void TotalWin_win_up_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event TotalWin win_up");
        		ContextMarshaller.Marshal(Game, () => _totalWin.StateMachine.SendEvent(
        				new ParamEvent<string>("win_up")));
        	}
        	else 
        	{
        		_totalWin.StateMachine.SendEvent(
        				new ParamEvent<string>("win_up"));
        	}
        }
		
        /// <summary>
        /// The event name is the literal string "default", sent like any other event name; it is
        /// not a C# default value.
        /// </summary>
        public void TotalWin_default()
        {
        	Log.Info("Sending event TotalWin default");
        	ContextMarshaller.MarshalAsync(Game, () => _totalWin.StateMachine.SendEvent(
        			new ParamEvent<string>("default")));
        }
		
        /// <summary>
        /// Same switch, with the "default" event.
        /// </summary>
        public void TotalWin_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event TotalWin default");
        		ContextMarshaller.Marshal(Game, () => _totalWin.StateMachine.SendEvent(
        				new ParamEvent<string>("default")));
        	}
        	else 
        	{
        		_totalWin.StateMachine.SendEvent(
        				new ParamEvent<string>("default"));
        	}
        }

        /// <summary>
        /// "two_booster", "one_booster" and "regular" are separate events on the win controller;
        /// the caller picks one, because nothing here counts boosters.
        /// </summary>
        public void winController_two_booster()
        {
        	Log.Info("Sending event winController two_booster");
        	ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(
        			new ParamEvent<string>("two_booster")));
        }
		
        /// <summary>
        /// Synchronous form of the two-booster trigger.
        /// </summary>
        public void winController_two_booster_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event winController two_booster");
        		ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(
        				new ParamEvent<string>("two_booster")));
        	}
        	else 
        	{
        		_winController.StateMachine.SendEvent(
        				new ParamEvent<string>("two_booster"));
        	}
        }
		
        /// <summary>
        /// Sends "one_booster" to _winController through MarshalAsync.
        /// </summary>
        public void winController_one_booster()
        {
        	Log.Info("Sending event winController one_booster");
        	ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(
        			new ParamEvent<string>("one_booster")));
        }
		
        /// <summary>
        /// Direct, unlogged send when marshal is false.
        /// </summary>
        public void winController_one_booster_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event winController one_booster");
        		ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(
        				new ParamEvent<string>("one_booster")));
        	}
        	else 
        	{
        		_winController.StateMachine.SendEvent(
        				new ParamEvent<string>("one_booster"));
        	}
        }
		
        /// <summary>
        /// Sends "regular" to _winController; this is a different machine from the multiplier
        /// controller, whose regular event is "multiplierController_regular".
        /// </summary>
        public void winController_regular()
        {
        	Log.Info("Sending event winController regular");
        	ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(
        			new ParamEvent<string>("regular")));
        }
		
        /// <summary>
        /// Synchronous form of the regular trigger.
        /// </summary>
        public void winController_regular_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event winController regular");
        		ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(
        				new ParamEvent<string>("regular")));
        	}
        	else 
        	{
        		_winController.StateMachine.SendEvent(
        				new ParamEvent<string>("regular"));
        	}
        }

        /// <summary>
        /// Each reel has its own field and machine, so Reel_4_reel_spin affects only _reel_4;
        /// spinning several reels takes one call per reel.
        /// </summary>
        public void Reel_4_reel_spin()
        {
        	Log.Info("Sending event Reel_4 reel_spin");
        	ContextMarshaller.MarshalAsync(Game, () => _reel_4.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_spin")));
        }
		
        /// <summary>
        /// Synchronous spin for reel 4.
        /// </summary>
        public void Reel_4_reel_spin_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event Reel_4 reel_spin");
        		ContextMarshaller.Marshal(Game, () => _reel_4.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin")));
        	}
        	else 
        	{
        		_reel_4.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin"));
        	}
        }
		
        /// <summary>
        /// Sends "reel_stop" to reel 4; the reel-state and sound machines are not told, so callers
        /// that need them must send their events separately.
        /// </summary>
        public void Reel_4_reel_stop()
        {
        	Log.Info("Sending event Reel_4 reel_stop");
        	ContextMarshaller.MarshalAsync(Game, () => _reel_4.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_stop")));
        }
		
        /// <summary>
        /// Same marshal switch for reel 4's stop.
        /// </summary>
        public void Reel_4_reel_stop_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event Reel_4 reel_stop");
        		ContextMarshaller.Marshal(Game, () => _reel_4.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_stop")));
        	}
        	else 
        	{
        		_reel_4.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_stop"));
        	}
        }

        /// <summary>
        /// Same "reel_spin" event name as reel 4, sent to the separate _reel_3 machine.
        /// </summary>
        public void Reel_3_reel_spin()
        {
        	Log.Info("Sending event Reel_3 reel_spin");
        	ContextMarshaller.MarshalAsync(Game, () => _reel_3.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_spin")));
        }
		
        /// <summary>
        /// Synchronous spin for reel 3.
        /// </summary>
        public void Reel_3_reel_spin_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event Reel_3 reel_spin");
        		ContextMarshaller.Marshal(Game, () => _reel_3.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin")));
        	}
        	else 
        	{
        		_reel_3.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_spin"));
        	}
        }
		
        /// <summary>
        /// Sends "reel_stop" to reel 3 asynchronously.
        /// </summary>
        public void Reel_3_reel_stop()
        {
        	Log.Info("Sending event Reel_3 reel_stop");
        	ContextMarshaller.MarshalAsync(Game, () => _reel_3.StateMachine.SendEvent(
        			new ParamEvent<string>("reel_stop")));
        }
		
        /// <summary>
        /// With marshal false, reel 3's machine handles "reel_stop" within this call.
        /// </summary>
        public void Reel_3_reel_stop_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event Reel_3 reel_stop");
        		ContextMarshaller.Marshal(Game, () => _reel_3.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_stop")));
        	}
        	else 
        	{
        		_reel_3.StateMachine.SendEvent(
        				new ParamEvent<string>("reel_stop"));
        	}
        }

        /// <summary>
        /// Sends "text2" to _reel_3ItemStates_0, the item-state machine whose name ends in 0,
        /// through the same logged MarshalAsync path as the other plain triggers.
        /// </summary>
        public void Reel_3ItemStates_0_text2()
        {
        	Log.Info("Sending event Reel_3ItemStates_0 text2");
        	ContextMarshaller.MarshalAsync(Game, () => _reel_3ItemStates_0.StateMachine.SendEvent(
        			new ParamEvent<string>("text2")));
        }

		#endregion
	}
}
