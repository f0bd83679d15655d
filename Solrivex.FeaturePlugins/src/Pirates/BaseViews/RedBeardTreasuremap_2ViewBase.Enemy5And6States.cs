using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Text;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
	public partial class RedBeardTreasuremap_2ViewBase : Node {

		        /// <summary>
        /// Sends event "enemyController_getDamage" to the state machine "enemyController_5" asynchronously.
        /// </summary>
		public void enemyController_5_enemyController_getDamage() {
			// The log line is written before the event is handed to the marshaller. A logged event
			// therefore shows only that it was requested, not that the state machine handled it.
			Log.Info( "Sending event enemyController_5 enemyController_getDamage" );
			// The lambda reads the field _enemyController_5 when it runs, not when it is queued.
			// If the field is reassigned in between, the event goes to the newer controller.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_getDamage" ) ) );
		}
        /// <summary>
        /// Sends event "enemyController_getDamage" to the state machine "enemyController_5" synchronously.
        /// </summary>
		public void enemyController_5_enemyController_getDamage_Sync(bool marshal = true) {
			// The marshal flag decides two things together: whether the event is routed through
			// Game's context, and whether it is logged. Passing false skips both, so the send runs
			// on the calling thread and leaves no log line.
			if (marshal) {
				Log.Info( "Sending event enemyController_5 enemyController_getDamage" );
				// Marshal is the blocking counterpart of MarshalAsync, per this method's summary.
				// Calling it from inside a handler already running on Game's context may behave
				// differently from the async form, so prefer marshal = false there.
				ContextMarshaller.Marshal( Game, () => _enemyController_5.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_getDamage" ) ) );
			} else {
				// This unmarshalled path is for callers already on the game's context. It sends
				// the event directly on whatever thread the caller is on, with nothing written to
				// the log.
				_enemyController_5.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_getDamage" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyController_idle" to the state machine "enemyController_5" asynchronously.
        /// </summary>
		public void enemyController_5_enemyController_idle() {
			Log.Info( "Sending event enemyController_5 enemyController_idle" );
			// Every async method follows the same shape: log first, then hand the send to Game's
			// context. Keep the logged text and the event string in step when renaming.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_idle" ) ) );
		}
        /// <summary>
        /// Sends event "enemyController_idle" to the state machine "enemyController_5" synchronously.
        /// </summary>
		public void enemyController_5_enemyController_idle_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5 enemyController_idle" );
				// The marshalled sync path logs the same message as the async method. The two are
				// not told apart in the log.
				ContextMarshaller.Marshal( Game, () => _enemyController_5.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_idle" ) ) );
			} else {
				_enemyController_5.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_idle" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_2_damage_0" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_damage_0" );
			// The enemyStates_N prefix in these event names is part of the name the state machine
			// defines. It is not derived from the _5 in the field name, which is why machine 5
			// receives enemyStates_0, _1 and _2 events.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_0" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_2_damage_0" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_damage_0" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_0" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_0" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_2_damage_1" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_damage_1" );
			// Each damage_0, damage_1 and damage_2 is its own string event. Nothing here checks or
			// enforces their order, so any sequencing between damage levels is left to the caller
			// and the state machine.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_1" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_2_damage_1" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_damage_1" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_1" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_1" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_2_damage_2" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_2() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_damage_2" );
			// New events should be added as an async and sync pair using identical strings, to
			// match the pattern kept throughout this class.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_2" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_2_damage_2" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_damage_2" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_2" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_damage_2" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_2_hide" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_hide" );
			// The hide event for each index is independent of that index's damage events. Sending
			// it does not reset or send anything else from this class.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_hide" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_2_hide" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_2_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_2_hide" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_hide" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_2_hide" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_1_damage_0" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_damage_0" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_0" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_1_damage_0" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_damage_0" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_0" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_0" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_1_damage_1" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_1() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_damage_1" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_1" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_1_damage_1" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_damage_1" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_1" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_1" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_1_damage_2" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_2() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_damage_2" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_2" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_1_damage_2" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_damage_2" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_2" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_damage_2" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_1_hide" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_hide() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_hide" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_hide" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_1_hide" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_1_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_1_hide" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_hide" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_1_hide" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_destoyed" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_destoyed" );
			// The event string must match the event name defined in the state machine character
			// for character, including the spelling "destoyed". Correcting the spelling only on
			// this side would mean no matching event.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_destoyed" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_destoyed" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_destoyed_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_destoyed" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_destoyed" ) ) );
			} else {
				// This uses the same string as the marshalled branch. Both branches must change
				// together, or the two call paths would send different events.
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_destoyed" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_base" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_base() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_base" );
			// enemyStates_base carries no index, unlike the numbered events. It is one event name
			// shared across the whole enemyStates machine.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_base" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_base" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_base_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_base" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_base" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_base" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_0_damage_0" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_0() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_damage_0" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_0" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_0_damage_0" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_damage_0" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_0" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_0" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_0_damage_1" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_1() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_damage_1" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_1" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_0_damage_1" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_damage_1" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_1" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_1" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_0_damage_2" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_2() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_damage_2" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_2" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_0_damage_2" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_damage_2" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_2" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_damage_2" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_0_hide" to the state machine "enemyController_5enemyStates" asynchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_hide() {
			Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_hide" );
			// Calling this hide method twice sends the event twice. Any de-duplication would have
			// to live in the state machine.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_hide" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_0_hide" to the state machine "enemyController_5enemyStates" synchronously.
        /// </summary>
		public void enemyController_5enemyStates_enemyStates_0_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5enemyStates enemyStates_0_hide" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_hide" ) ) );
			} else {
				_enemyController_5enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_0_hide" ) );
			}
		}

        /// <summary>
        /// Sends event "shipGlowController_hide_anim" to the state machine "enemyController_5shipGlowController" asynchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim() {
			Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_hide_anim" );
			// The glow controller is a separate state machine from enemyController_5enemyStates.
			// Damage events sent to one do not reach the other.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_hide_anim" ) ) );
		}
        /// <summary>
        /// Sends event "shipGlowController_hide_anim" to the state machine "enemyController_5shipGlowController" synchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_hide_anim" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_hide_anim" ) ) );
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_hide_anim" ) );
			}
		}

        /// <summary>
        /// Sends event "shipGlowController_show_anim" to the state machine "enemyController_5shipGlowController" asynchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_anim() {
			Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_show_anim" );
			// shipGlowController_show_anim and shipGlowController_show are distinct event names.
			// Each one triggers only the transitions defined for it.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_show_anim" ) ) );
		}
        /// <summary>
        /// Sends event "shipGlowController_show_anim" to the state machine "enemyController_5shipGlowController" synchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_show_anim" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_show_anim" ) ) );
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_show_anim" ) );
			}
		}

        /// <summary>
        /// Sends event "shipGlowController_show" to the state machine "enemyController_5shipGlowController" asynchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show() {
			Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_show" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_show" ) ) );
		}
        /// <summary>
        /// Sends event "shipGlowController_show" to the state machine "enemyController_5shipGlowController" synchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_show" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_show" ) ) );
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_show" ) );
			}
		}

        /// <summary>
        /// Sends event "shipGlowController_empty" to the state machine "enemyController_5shipGlowController" asynchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_empty() {
			Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_empty" );
			// shipGlowController_empty is sent like any other event. What it does depends on the
			// transitions the glow state machine defines for that name.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_empty" ) ) );
		}
        /// <summary>
        /// Sends event "shipGlowController_empty" to the state machine "enemyController_5shipGlowController" synchronously.
        /// </summary>
		public void enemyController_5shipGlowController_shipGlowController_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_5shipGlowController shipGlowController_empty" );
				ContextMarshaller.Marshal( Game, () => _enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_empty" ) ) );
			} else {
				_enemyController_5shipGlowController.StateMachine.SendEvent( new ParamEvent<string>( "shipGlowController_empty" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyController_shot_front" to the state machine "enemyController_6" asynchronously.
        /// </summary>
		public void enemyController_6_enemyController_shot_front() {
			Log.Info( "Sending event enemyController_6 enemyController_shot_front" );
			// Only enemyController_6 has a shot_front method in this class. Sending this event
			// name to enemyController_5 reaches that machine only if its definition also accepts
			// it.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_shot_front" ) ) );
		}
        /// <summary>
        /// Sends event "enemyController_shot_front" to the state machine "enemyController_6" synchronously.
        /// </summary>
		public void enemyController_6_enemyController_shot_front_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6 enemyController_shot_front" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_shot_front" ) ) );
			} else {
				_enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_shot_front" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyController_getDamage" to the state machine "enemyController_6" asynchronously.
        /// </summary>
		public void enemyController_6_enemyController_getDamage() {
			Log.Info( "Sending event enemyController_6 enemyController_getDamage" );
			// The same event name, enemyController_getDamage, is used for controllers 5 and 6.
			// Which ship reacts depends only on the target field, here _enemyController_6.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_getDamage" ) ) );
		}
        /// <summary>
        /// Sends event "enemyController_getDamage" to the state machine "enemyController_6" synchronously.
        /// </summary>
		public void enemyController_6_enemyController_getDamage_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6 enemyController_getDamage" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_getDamage" ) ) );
			} else {
				_enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_getDamage" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyController_idle" to the state machine "enemyController_6" asynchronously.
        /// </summary>
		public void enemyController_6_enemyController_idle() {
			Log.Info( "Sending event enemyController_6 enemyController_idle" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_idle" ) ) );
		}
        /// <summary>
        /// Sends event "enemyController_idle" to the state machine "enemyController_6" synchronously.
        /// </summary>
		public void enemyController_6_enemyController_idle_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6 enemyController_idle" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_idle" ) ) );
			} else {
				_enemyController_6.StateMachine.SendEvent( new ParamEvent<string>( "enemyController_idle" ) );
			}
		}

        /// <summary>
        /// Sends event "islandPanel_hide" to the state machine "islandWinPanel" asynchronously.
        /// </summary>
		public void islandWinPanel_islandPanel_hide() {
			Log.Info( "Sending event islandWinPanel islandPanel_hide" );
			// The island win panel machine is targeted by name through _islandWinPanel,
			// independently of the enemy controllers. These sends don't touch any enemy state.
			ContextMarshaller.MarshalAsync( Game, () => _islandWinPanel.StateMachine.SendEvent( new ParamEvent<string>( "islandPanel_hide" ) ) );
		}
        /// <summary>
        /// Sends event "islandPanel_hide" to the state machine "islandWinPanel" synchronously.
        /// </summary>
		public void islandWinPanel_islandPanel_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event islandWinPanel islandPanel_hide" );
				ContextMarshaller.Marshal( Game, () => _islandWinPanel.StateMachine.SendEvent( new ParamEvent<string>( "islandPanel_hide" ) ) );
			} else {
				_islandWinPanel.StateMachine.SendEvent( new ParamEvent<string>( "islandPanel_hide" ) );
			}
		}

        /// <summary>
        /// Sends event "islandPanel_default" to the state machine "islandWinPanel" asynchronously.
        /// </summary>
		public void islandWinPanel_islandPanel_default() {
			Log.Info( "Sending event islandWinPanel islandPanel_default" );
			// islandPanel_default is a plain event like the others. Sending it has no effect
			// beyond the panel machine's own transitions.
			ContextMarshaller.MarshalAsync( Game, () => _islandWinPanel.StateMachine.SendEvent( new ParamEvent<string>( "islandPanel_default" ) ) );
		}
        /// <summary>
        /// Sends event "islandPanel_default" to the state machine "islandWinPanel" synchronously.
        /// </summary>
		public void islandWinPanel_islandPanel_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event islandWinPanel islandPanel_default" );
				ContextMarshaller.Marshal( Game, () => _islandWinPanel.StateMachine.SendEvent( new ParamEvent<string>( "islandPanel_default" ) ) );
			} else {
				_islandWinPanel.StateMachine.SendEvent( new ParamEvent<string>( "islandPanel_default" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_3_damage_2" to the state machine "enemyController_6enemyStates" asynchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_2() {
			Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_damage_2" );
			// These methods are declared in the order damage_2, damage_1, damage_0. Declaration
			// order has no effect on behaviour; only the order of calls at runtime matters.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_2" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_3_damage_2" to the state machine "enemyController_6enemyStates" synchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_damage_2" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_2" ) ) );
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_2" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_3_damage_1" to the state machine "enemyController_6enemyStates" asynchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_1() {
			Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_damage_1" );
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_1" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_3_damage_1" to the state machine "enemyController_6enemyStates" synchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_damage_1" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_1" ) ) );
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_1" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_3_damage_0" to the state machine "enemyController_6enemyStates" asynchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_0() {
			Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_damage_0" );
			// Every call builds a new ParamEvent<string>, so event instances are never reused
			// between sends.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_0" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_3_damage_0" to the state machine "enemyController_6enemyStates" synchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_damage_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_damage_0" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_0" ) ) );
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_damage_0" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_3_hide" to the state machine "enemyController_6enemyStates" asynchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_hide() {
			Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_hide" );
			// The hide event for enemyController_6enemyStates uses index 3. The indices belong to
			// each state machine's own event names and are not shared across ships.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_hide" ) ) );
		}
        /// <summary>
        /// Sends event "enemyStates_3_hide" to the state machine "enemyController_6enemyStates" synchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_hide" );
				ContextMarshaller.Marshal( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_hide" ) ) );
			} else {
				_enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_hide" ) );
			}
		}

        /// <summary>
        /// Sends event "enemyStates_3_default" to the state machine "enemyController_6enemyStates" asynchronously.
        /// </summary>
		public void enemyController_6enemyStates_enemyStates_3_default() {
			Log.Info( "Sending event enemyController_6enemyStates enemyStates_3_default" );
			// This sends the event through MarshalAsync, the same non-waiting path as the other
			// asynchronous methods in this class.
			ContextMarshaller.MarshalAsync( Game, () => _enemyController_6enemyStates.StateMachine.SendEvent( new ParamEvent<string>( "enemyStates_3_default" ) ) );
		}
	}
}
