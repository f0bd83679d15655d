using System.Collections.Concurrent;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
	public partial class BonusWheelEpicWheelViewBase : Pulse.Scene.Node {
		/// <summary>
		/// Sends the <c>hide</c> event to the <c>Modes</c> state machine asynchronously.
		/// </summary>
		public void Modes_hide() {
			// The log line is written when the event is queued, not when it is handled, so a
			// logged hide may not have reached the state machine yet.
			Log.Info("Sending event Modes hide");
			// MarshalAsync only queues the send and returns at once. A caller that needs the hide
			// transition applied before its next step should use Modes_hide_Sync instead.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Sends the <c>hide</c> event to the <c>Modes</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide");
				// Game.Marshal runs the send on the game thread and waits for it, so the caller
				// continues only after the Modes state machine has handled hide. Calling this with
				// marshal left true from inside game-thread code nests one marshalled call inside
				// another.
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				// With marshal set to false, the event goes straight to the state machine on the
				// calling thread and nothing is logged, so log traces will not show direct sends.
				// Use this branch only when the caller is already on the game thread.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Sends the <c>show</c> event to the <c>Modes</c> state machine asynchronously.
		/// </summary>
		public void Modes_show() {
			Log.Info("Sending event Modes show");
			// Show and hide queued back to back on the game thread are taken in the order they
			// were queued, so the later call decides the final Modes state.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Sends the <c>show</c> event to the <c>Modes</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void Modes_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} else {
				// This direct send skips the log line that the marshalled branch writes before its
				// send.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Sends the <c>win</c> event to the <c>lamps</c> state machine asynchronously.
		/// </summary>
		public void lamps_win() {
			Log.Info("Sending event lamps win");
			// The event name is matched as a plain string by the lamps state machine. Changing the
			// text here without changing the machine's event breaks the transition without a
			// compile error.
			Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("win")));
		}

		/// <summary>
		/// Sends the <c>win</c> event to the <c>lamps</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void lamps_win_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event lamps win");
				Game.Marshal(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("win")));
			} else {
				// This direct send does not go through the game thread, so it is only correct when
				// the caller already runs there.
				_lamps.StateMachine.SendEvent(new ParamEvent<string>("win"));
			}
		}

		/// <summary>
		/// Sends the <c>spin</c> event to the <c>lamps</c> state machine asynchronously.
		/// </summary>
		public void lamps_spin() {
			Log.Info("Sending event lamps spin");
			// The lamps machine and the PriceStates machine both take an event named spin. Each
			// call sends it to one machine only, so both must be called when both should react.
			Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin")));
		}

		/// <summary>
		/// Sends the <c>spin</c> event to the <c>lamps</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void lamps_spin_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event lamps spin");
				Game.Marshal(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("spin")));
			} else {
				_lamps.StateMachine.SendEvent(new ParamEvent<string>("spin"));
			}
		}

		/// <summary>
		/// Sends the <c>dis</c> event to the <c>lamps</c> state machine asynchronously.
		/// </summary>
		public void lamps_dis() {
			Log.Info("Sending event lamps dis");
			// The dis event is also sent to spinBtn under the same name. The two sends are
			// separate, and each machine handles the event on its own terms.
			Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Sends the <c>dis</c> event to the <c>lamps</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void lamps_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event lamps dis");
				Game.Marshal(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_lamps.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends the <c>default</c> event to the <c>lamps</c> state machine asynchronously.
		/// </summary>
		public void lamps_default() {
			Log.Info("Sending event lamps default");
			// The default event is only a name sent to the lamps state machine. Which state it
			// leads to depends on that machine, not on this method.
			Game.MarshalAsync(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// Sends the <c>default</c> event to the <c>lamps</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void lamps_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event lamps default");
				Game.Marshal(() => _lamps.StateMachine.SendEvent(new ParamEvent<string>("default")));
			} else {
				_lamps.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// Sends the <c>dis</c> event to the <c>spinBtn</c> state machine asynchronously.
		/// </summary>
		public void spinBtn_dis() {
			Log.Info("Sending event spinBtn dis");
			// Each call builds a new ParamEvent, so repeated calls send separate events instead of
			// reusing one instance.
			Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Sends the <c>dis</c> event to the <c>spinBtn</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void spinBtn_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event spinBtn dis");
				Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				// This send skips both the log line and the game thread, as in every marshal=false
				// branch in this class.
				_spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends the <c>up</c> event to the <c>spinBtn</c> state machine asynchronously.
		/// </summary>
		public void spinBtn_up() {
			Log.Info("Sending event spinBtn up");
			// The up event, like every other event here, is sent with no extra payload beyond its
			// name.
			Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Sends the <c>up</c> event to the <c>spinBtn</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void spinBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event spinBtn up");
				Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends the <c>click_sound_play</c> event to the <c>spinBtn</c> state machine asynchronously.
		/// </summary>
		public void spinBtn_click_sound_play() {
			Log.Info("Sending event spinBtn click_sound_play");
			// Sound playback is driven by the spinBtn state machine through this event, so the
			// sound cue follows the queue order of the events sent to spinBtn.
			Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// Sends the <c>click_sound_play</c> event to the <c>spinBtn</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void spinBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event spinBtn click_sound_play");
				// With the default marshal=true, the caller blocks until spinBtn has handled
				// click_sound_play.
				Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Sends the <c>click_sound_default</c> event to the <c>spinBtn</c> state machine asynchronously.
		/// </summary>
		public void spinBtn_click_sound_default() {
			Log.Info("Sending event spinBtn click_sound_default");
			// click_sound_play and click_sound_default are separate event names. Sending one does
			// not send the other.
			Game.MarshalAsync(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		/// <summary>
		/// Sends the <c>click_sound_default</c> event to the <c>spinBtn</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void spinBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event spinBtn click_sound_default");
				Game.Marshal(() => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_spinBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Sends the <c>spin_to_spins</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_spin_to_spins() {
			Log.Info("Sending event PriceStates spin_to_spins");
			// Every PriceStates event is sent to the same _priceStates state machine. Their
			// relative order matters only as far as that machine's transitions require it, and
			// queued sends keep the order in which they were queued.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins")));
		}

		/// <summary>
		/// Sends the <c>spin_to_spins</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_spin_to_spins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates spin_to_spins");
				// The synchronous path waits for the PriceStates transition, which is useful when
				// the next step depends on the price display already having changed.
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
			}
		}

		/// <summary>
		/// Sends the <c>price_to_spin</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_price_to_spin() {
			Log.Info("Sending event PriceStates price_to_spin");
			// price_to_spin and price_to_spins are different event strings. Mixing them up sends
			// an event the machine may not expect in its current state.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin")));
		}

		/// <summary>
		/// Sends the <c>price_to_spin</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_price_to_spin_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates price_to_spin");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
			}
		}

		/// <summary>
		/// Sends the <c>free_spins</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_free_spins() {
			Log.Info("Sending event PriceStates free_spins");
			// free_spins and free_spin are separate event names that differ only by the final s.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
		}

		/// <summary>
		/// Sends the <c>free_spins</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_free_spins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates free_spins");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
			}
		}

		/// <summary>
		/// Sends the <c>price</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_price() {
			Log.Info("Sending event PriceStates price");
			// The price event is sent by name only and carries no amount.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price")));
		}

		/// <summary>
		/// Sends the <c>price</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_price_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates price");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("price"));
			}
		}

		/// <summary>
		/// Sends the <c>spins_anim</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_spins_anim() {
			Log.Info("Sending event PriceStates spins_anim");
			// spins_anim and spin_anim are separate events sent to the same machine.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim")));
		}

		/// <summary>
		/// Sends the <c>spins_anim</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_spins_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates spins_anim");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_anim"));
			}
		}

		/// <summary>
		/// Sends the <c>spins_to_new_spins</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_spins_to_new_spins() {
			Log.Info("Sending event PriceStates spins_to_new_spins");
			// Like every async method here, this one logs before queueing and returns without
			// waiting for the transition.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins")));
		}

		/// <summary>
		/// Sends the <c>spins_to_new_spins</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_spins_to_new_spins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates spins_to_new_spins");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
			}
		}

		/// <summary>
		/// Sends the <c>price_to_spins</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_price_to_spins() {
			Log.Info("Sending event PriceStates price_to_spins");
			// This method queues price_to_spins, which is distinct from price_to_spin.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins")));
		}

		/// <summary>
		/// Sends the <c>price_to_spins</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_price_to_spins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates price_to_spins");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
			}
		}

		/// <summary>
		/// Sends the <c>spin_anim</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_spin_anim() {
			Log.Info("Sending event PriceStates spin_anim");
			// spin_anim only queues the event. Use the _Sync variant if the caller must wait until
			// it has been handled.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim")));
		}

		/// <summary>
		/// Sends the <c>spin_anim</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_spin_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates spin_anim");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin_anim"));
			}
		}

		/// <summary>
		/// Sends the <c>spin</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_spin() {
			Log.Info("Sending event PriceStates spin");
			// This spin goes to PriceStates. The lamps spin event is sent separately by
			// lamps_spin.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin")));
		}

		/// <summary>
		/// Sends the <c>spin</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_spin_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates spin");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("spin"));
			}
		}

		/// <summary>
		/// Sends the <c>spins</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_spins() {
			Log.Info("Sending event PriceStates spins");
			// spins is a separate event name from spin and free_spins.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins")));
		}

		/// <summary>
		/// Sends the <c>spins</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_spins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates spins");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("spins"));
			}
		}

		/// <summary>
		/// Sends the <c>free_spin</c> event to the <c>PriceStates</c> state machine asynchronously.
		/// </summary>
		public void PriceStates_free_spin() {
			Log.Info("Sending event PriceStates free_spin");
			// free_spin is a separate event name from free_spins.
			Game.MarshalAsync(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin")));
		}

		/// <summary>
		/// Sends the <c>free_spin</c> event to the <c>PriceStates</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void PriceStates_free_spin_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event PriceStates free_spin");
				Game.Marshal(() => _priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin")));
			} else {
				_priceStates.StateMachine.SendEvent(new ParamEvent<string>("free_spin"));
			}
		}

		/// <summary>
		/// Sends the <c>win</c> event to the <c>sectorWin</c> state machine asynchronously.
		/// </summary>
		public void sectorWin_win() {
			Log.Info("Sending event sectorWin win");
			// The win and no_win events both go to _sectorWin. When both are queued, the last one
			// handled decides the machine's state.
			Game.MarshalAsync(() => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win")));
		}

		/// <summary>
		/// Sends the <c>win</c> event to the <c>sectorWin</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void sectorWin_win_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event sectorWin win");
				Game.Marshal(() => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win")));
			} else {
				_sectorWin.StateMachine.SendEvent(new ParamEvent<string>("win"));
			}
		}

		/// <summary>
		/// Sends the <c>no_win</c> event to the <c>sectorWin</c> state machine asynchronously.
		/// </summary>
		public void sectorWin_no_win() {
			Log.Info("Sending event sectorWin no_win");
			// no_win is sent to sectorWin only. It does not reset lamps, which keeps whatever
			// state its own events last set.
			Game.MarshalAsync(() => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win")));
		}

		/// <summary>
		/// Sends the <c>no_win</c> event to the <c>sectorWin</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void sectorWin_no_win_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event sectorWin no_win");
				Game.Marshal(() => _sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win")));
			} else {
				_sectorWin.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_12</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_12() {
			Log.Info("Sending event fakeSectorValue sector_12");
			// The fakeSectorValue methods are not declared in numeric order. Each simply sends its
			// own literal sector name, so the number in the method name must stay matched to the
			// string.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
		}

		/// <summary>
		/// Sends the <c>sector_12</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_12_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_12");
				// With marshal left true, the caller waits on the game thread until sector_12 has
				// been handled.
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_10</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_10() {
			Log.Info("Sending event fakeSectorValue sector_10");
			// Each sector event is independent. Sending one sector does not clear an earlier one
			// except through the machine's own transitions.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
		}

		/// <summary>
		/// Sends the <c>sector_10</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_10_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_10");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_11</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_11() {
			Log.Info("Sending event fakeSectorValue sector_11");
			// The sector number is fixed in the string. A different sector needs its own method,
			// because no method takes the number as a parameter.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
		}

		/// <summary>
		/// Sends the <c>sector_11</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_11_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_11");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_13</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_13() {
			Log.Info("Sending event fakeSectorValue sector_13");
			// Queued sector events are handled in the order they were queued, so the last one
			// queued sets the value the machine ends up in.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
		}

		/// <summary>
		/// Sends the <c>sector_13</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_13_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_13");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_14</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_14() {
			Log.Info("Sending event fakeSectorValue sector_14");
			// This call queues sector_14 and returns without waiting for it to be handled.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
		}

		/// <summary>
		/// Sends the <c>sector_14</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_14_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_14");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_15</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_15() {
			Log.Info("Sending event fakeSectorValue sector_15");
			// This call queues sector_15 and returns without waiting for it to be handled.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
		}

		/// <summary>
		/// Sends the <c>sector_15</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_15_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_15");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_9</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_9() {
			Log.Info("Sending event fakeSectorValue sector_9");
			// This call queues sector_9 and returns without waiting for it to be handled.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
		}

		/// <summary>
		/// Sends the <c>sector_9</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_9_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_9");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_8</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_8() {
			Log.Info("Sending event fakeSectorValue sector_8");
			// This call queues sector_8 and returns without waiting for it to be handled.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
		}

		/// <summary>
		/// Sends the <c>sector_8</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_8_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_8");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_7</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_7() {
			Log.Info("Sending event fakeSectorValue sector_7");
			// This call queues sector_7 and returns without waiting for it to be handled.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
		}

		/// <summary>
		/// Sends the <c>sector_7</c> event to the <c>fakeSectorValue</c> state machine.
		/// </summary>
		/// <param name="marshal">If <c>false</c>, sends the event synchronously instead
		/// of pushing it back to the game thread.</param>
		public void fakeSectorValue_sector_7_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event fakeSectorValue sector_7");
				Game.Marshal(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7")));
			} else {
				_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
			}
		}

		/// <summary>
		/// Sends the <c>sector_6</c> event to the <c>fakeSectorValue</c> state machine asynchronously.
		/// </summary>
		public void fakeSectorValue_sector_6() {
			Log.Info("Sending event fakeSectorValue sector_6");
			// sector_6 is only available here through the queued path, which returns without
			// waiting for the event to be handled.
			Game.MarshalAsync(() => _fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_6")));
		}
	}
}
