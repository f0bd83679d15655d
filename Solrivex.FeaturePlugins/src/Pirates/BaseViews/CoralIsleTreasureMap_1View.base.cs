using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public partial class RedBeardTreasuremap_1ViewBase : Node
	{
		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_5_6".
		/// </summary>
		public void mapScript_mapScript_step_5_6_Sync(bool marshal = true) {
			// Only this method sends "mapScript_step_5_6". The other mapScript steps also have a
			// queued form, but this event can only be sent through this method.
			if (marshal) {
				// The log line is written only on the marshalled path. A direct send with marshal
				// set to false leaves no log entry, so traces will miss those calls.
				Log.Info("Sending event mapScript mapScript_step_5_6");
				// Marshal runs the send on the game context and waits for it. When this returns,
				// the state machine has already received the event. Any step that relies on the
				// new animation state can safely follow this call.
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6")); });
			}
			else {
				// With marshal false, the event goes straight to the state machine on the caller's
				// thread. Use this only when the caller is already running on the game context.
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_5_6"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_2_3".
		/// </summary>
		public void mapScript_mapScript_step_2_3() {
			// The log line is written at queue time, before the event is delivered. A logged send
			// does not mean the state machine has received it yet.
			Log.Info("Sending event mapScript mapScript_step_2_3");
			// MarshalAsync queues the send on the game context and returns without waiting. Two
			// queued calls reach the state machine in the order the context runs them, not
			// necessarily in the order their log lines appear relative to other work.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_2_3".
		/// </summary>
		public void mapScript_mapScript_step_2_3_Sync(bool marshal = true) {
			// Same as the other _Sync methods: the log is written only when marshalling.
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_2_3");
				// The event name string must match the name in the "mapScript" state machine
				// exactly. Here it appears three times: in the log, the marshalled send and the
				// direct send. A rename has to change all three.
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3")); });
			}
			else {
				// Here the send happens on the current thread and nothing is logged.
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_3"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_island".
		/// </summary>
		public void mapScript_mapScript_step_island() {
			Log.Info("Sending event mapScript mapScript_step_island");
			// The queued form of "mapScript_step_island". The caller does not wait for the event
			// to be handled.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_island".
		/// </summary>
		public void mapScript_mapScript_step_island_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_island");
				// This waits on the game context until the state machine has taken
				// "mapScript_step_island".
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island")); });
			}
			else {
				// This sends directly, with no marshalling and no log.
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_island"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_7".
		/// </summary>
		public void mapScript_mapScript_step_static_7() {
			Log.Info("Sending event mapScript mapScript_step_static_7");
			// The event is queued. The "static" step events go to the same _mapScript state
			// machine as the animated steps.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_7".
		/// </summary>
		public void mapScript_mapScript_step_static_7_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_7");
				// This is the waited form of "mapScript_step_static_7".
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_7"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_6".
		/// </summary>
		public void mapScript_mapScript_step_static_6() {
			Log.Info("Sending event mapScript mapScript_step_static_6");
			// The event is queued. The caller continues before "mapScript_step_static_6" is
			// handled.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_6".
		/// </summary>
		public void mapScript_mapScript_step_static_6_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_6");
				// This waits until "mapScript_step_static_6" has been sent on the game context.
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_6"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_5".
		/// </summary>
		public void mapScript_mapScript_step_static_5() {
			Log.Info("Sending event mapScript mapScript_step_static_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_5".
		/// </summary>
		public void mapScript_mapScript_step_static_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_5");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_5"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_4".
		/// </summary>
		public void mapScript_mapScript_step_static_4() {
			Log.Info("Sending event mapScript mapScript_step_static_4");
			// The event is queued. Its name must stay in step with the state machine's
			// "mapScript_step_static_4" event.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_4".
		/// </summary>
		public void mapScript_mapScript_step_static_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_4"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_3".
		/// </summary>
		public void mapScript_mapScript_step_static_3() {
			Log.Info("Sending event mapScript mapScript_step_static_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_3".
		/// </summary>
		public void mapScript_mapScript_step_static_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_2".
		/// </summary>
		public void mapScript_mapScript_step_static_2() {
			Log.Info("Sending event mapScript mapScript_step_static_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_2".
		/// </summary>
		public void mapScript_mapScript_step_static_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_1".
		/// </summary>
		public void mapScript_mapScript_step_static_1() {
			Log.Info("Sending event mapScript mapScript_step_static_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_1".
		/// </summary>
		public void mapScript_mapScript_step_static_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_1"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_3_4".
		/// </summary>
		public void mapScript_mapScript_step_3_4() {
			Log.Info("Sending event mapScript mapScript_step_3_4");
			// The event is queued. If the order matters against a waited call, use the _Sync form
			// for both.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_3_4".
		/// </summary>
		public void mapScript_mapScript_step_3_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_3_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_4"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_6_7".
		/// </summary>
		public void mapScript_mapScript_step_6_7() {
			Log.Info("Sending event mapScript mapScript_step_6_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_6_7".
		/// </summary>
		public void mapScript_mapScript_step_6_7_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_6_7");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_6_7"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_7_8".
		/// </summary>
		public void mapScript_mapScript_step_7_8() {
			Log.Info("Sending event mapScript mapScript_step_7_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_7_8".
		/// </summary>
		public void mapScript_mapScript_step_7_8_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_7_8");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_7_8"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_2_chest".
		/// </summary>
		public void mapScript_mapScript_step_2_chest() {
			Log.Info("Sending event mapScript mapScript_step_2_chest");
			// The "chest" step events go to _mapScript like the numbered steps, not to a separate
			// state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_chest")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_2_chest".
		/// </summary>
		public void mapScript_mapScript_step_2_chest_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_2_chest");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_chest")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_2_chest"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_4_5".
		/// </summary>
		public void mapScript_mapScript_step_4_5() {
			Log.Info("Sending event mapScript mapScript_step_4_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_4_5".
		/// </summary>
		public void mapScript_mapScript_step_4_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_4_5");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_5"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_3_wheel".
		/// </summary>
		public void mapScript_mapScript_step_3_wheel() {
			Log.Info("Sending event mapScript mapScript_step_3_wheel");
			// The "wheel" step is sent to _mapScript. The wheel's own animations are driven
			// separately through _wheelStates.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_3_wheel".
		/// </summary>
		public void mapScript_mapScript_step_3_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_3_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_3_wheel"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_island".
		/// </summary>
		public void mapScript_mapScript_step_static_island() {
			Log.Info("Sending event mapScript mapScript_step_static_island");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_island".
		/// </summary>
		public void mapScript_mapScript_step_static_island_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_island");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_island"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_end".
		/// </summary>
		public void mapScript_mapScript_end() {
			Log.Info("Sending event mapScript mapScript_end");
			// "mapScript_end" is queued like the others. The caller is not told when the map
			// script has handled it.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_end".
		/// </summary>
		public void mapScript_mapScript_end_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_end");
				// This waits on the game context until "mapScript_end" has been sent.
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_end"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_4_chest".
		/// </summary>
		public void mapScript_mapScript_step_4_chest() {
			Log.Info("Sending event mapScript mapScript_step_4_chest");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_chest")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_4_chest".
		/// </summary>
		public void mapScript_mapScript_step_4_chest_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_4_chest");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_chest")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_4_chest"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_2_chest".
		/// </summary>
		public void mapScript_mapScript_step_static_2_chest() {
			Log.Info("Sending event mapScript mapScript_step_static_2_chest");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2_chest")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_2_chest".
		/// </summary>
		public void mapScript_mapScript_step_static_2_chest_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_2_chest");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2_chest")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_2_chest"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_0_1".
		/// </summary>
		public void mapScript_mapScript_step_0_1() {
			Log.Info("Sending event mapScript mapScript_step_0_1");
			// "mapScript_step_0_1" is queued. Only the event name tells it apart from the other
			// step sends.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_0_1".
		/// </summary>
		public void mapScript_mapScript_step_0_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_0_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_0_1"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_3_wheel".
		/// </summary>
		public void mapScript_mapScript_step_static_3_wheel() {
			Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_3_wheel".
		/// </summary>
		public void mapScript_mapScript_step_static_3_wheel_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_3_wheel");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_3_wheel"));
			}
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_0".
		/// </summary>
		public void mapScript_mapScript_step_static_0() {
			Log.Info("Sending event mapScript mapScript_step_static_0");
			// "mapScript_step_static_0" is queued on the game context.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0")); });
		}

		/// <summary>
		/// Send an event to the "mapScript" state machine named "mapScript_step_static_0".
		/// </summary>
		public void mapScript_mapScript_step_static_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event mapScript mapScript_step_static_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0")); });
			}
			else {
				_mapScript.StateMachine.SendEvent(new ParamEvent<string>("mapScript_step_static_0"));
			}
		}

		/// <summary>
		/// Send an event to the "tooltipPrize" state machine named "tooltipPrize_hide".
		/// </summary>
		public void tooltipPrize_tooltipPrize_hide() {
			Log.Info("Sending event tooltipPrize tooltipPrize_hide");
			// Events from here on go to _tooltipPrize, not to _mapScript. The names carry the
			// "tooltipPrize" prefix of that state machine.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide")); });
		}

		/// <summary>
		/// Send an event to the "tooltipPrize" state machine named "tooltipPrize_hide".
		/// </summary>
		public void tooltipPrize_tooltipPrize_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipPrize tooltipPrize_hide");
				// This waits until the hide event has been sent on the game context.
				Pulse.ContextMarshaller.Marshal(Game, () => { _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide")); });
			}
			else {
				_tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_hide"));
			}
		}

		/// <summary>
		/// Send an event to the "tooltipPrize" state machine named "tooltipPrize_show".
		/// </summary>
		public void tooltipPrize_tooltipPrize_show() {
			Log.Info("Sending event tooltipPrize tooltipPrize_show");
			// The show event is queued. A later queued hide is sent after it, but a direct send
			// from another thread is not ordered against it.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show")); });
		}

		/// <summary>
		/// Send an event to the "tooltipPrize" state machine named "tooltipPrize_show".
		/// </summary>
		public void tooltipPrize_tooltipPrize_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipPrize tooltipPrize_show");
				Pulse.ContextMarshaller.Marshal(Game, () => { _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show")); });
			}
			else {
				_tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_show"));
			}
		}

		/// <summary>
		/// Send an event to the "tooltipPrize" state machine named "tooltipPrize_empty".
		/// </summary>
		public void tooltipPrize_tooltipPrize_empty() {
			Log.Info("Sending event tooltipPrize tooltipPrize_empty");
			// "tooltipPrize_empty" is queued to the same prize tooltip state machine as show and
			// hide.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty")); });
		}

		/// <summary>
		/// Send an event to the "tooltipPrize" state machine named "tooltipPrize_empty".
		/// </summary>
		public void tooltipPrize_tooltipPrize_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipPrize tooltipPrize_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => { _tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty")); });
			}
			else {
				_tooltipPrize.StateMachine.SendEvent(new ParamEvent<string>("tooltipPrize_empty"));
			}
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_hide".
		/// </summary>
		public void wheelStates_wheel_hide() {
			Log.Info("Sending event wheelStates wheel_hide");
			// Wheel events go to _wheelStates. Their names use the "wheel" prefix, not the state
			// machine name "wheelStates".
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide")); });
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_hide".
		/// </summary>
		public void wheelStates_wheel_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event wheelStates wheel_hide");
				// This waits until "wheel_hide" has been sent on the game context.
				Pulse.ContextMarshaller.Marshal(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide")); });
			}
			else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide"));
			}
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_anim".
		/// </summary>
		public void wheelStates_wheel_anim() {
			Log.Info("Sending event wheelStates wheel_anim");
			// "wheel_anim" is queued. The caller does not wait for the animation event to be
			// handled.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim")); });
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_anim".
		/// </summary>
		public void wheelStates_wheel_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event wheelStates wheel_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim")); });
			}
			else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_anim"));
			}
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_hide_anim".
		/// </summary>
		public void wheelStates_wheel_hide_anim() {
			Log.Info("Sending event wheelStates wheel_hide_anim");
			// "wheel_hide_anim" is a separate event from "wheel_hide". The two strings are not
			// interchangeable.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim")); });
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_hide_anim".
		/// </summary>
		public void wheelStates_wheel_hide_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event wheelStates wheel_hide_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim")); });
			}
			else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_hide_anim"));
			}
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_default".
		/// </summary>
		public void wheelStates_wheel_default() {
			Log.Info("Sending event wheelStates wheel_default");
			// "wheel_default" is queued on the game context.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")); });
		}

		/// <summary>
		/// Send an event to the "wheelStates" state machine named "wheel_default".
		/// </summary>
		public void wheelStates_wheel_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event wheelStates wheel_default");
				Pulse.ContextMarshaller.Marshal(Game, () => { _wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default")); });
			}
			else {
				_wheelStates.StateMachine.SendEvent(new ParamEvent<string>("wheel_default"));
			}
		}

		/// <summary>
		/// Send an event to the "tooltipsWheel" state machine named "tooltipsWheel_top_show".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_top_show() {
			Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
			// Wheel tooltip events go to _tooltipsWheel. Top and bottom tooltips share this one
			// state machine, and the event name decides which one is meant.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show")); });
		}

		/// <summary>
		/// Send an event to the "tooltipsWheel" state machine named "tooltipsWheel_top_show".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_top_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipsWheel tooltipsWheel_top_show");
				Pulse.ContextMarshaller.Marshal(Game, () => { _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show")); });
			}
			else {
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_show"));
			}
		}

		/// <summary>
		/// Send an event to the "tooltipsWheel" state machine named "tooltipsWheel_top_hide".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_top_hide() {
			Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
			// "tooltipsWheel_top_hide" is queued.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide")); });
		}

		/// <summary>
		/// Send an event to the "tooltipsWheel" state machine named "tooltipsWheel_top_hide".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_top_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipsWheel tooltipsWheel_top_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => { _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide")); });
			}
			else {
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_top_hide"));
			}
		}

		/// <summary>
		/// Send an event to the "tooltipsWheel" state machine named "tooltipsWheel_bottom_hide".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_hide() {
			Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
			// "tooltipsWheel_bottom_hide" is queued. Of the bottom tooltip's events, only the hide
			// has a method here.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide")); });
		}

		/// <summary>
		/// Send an event to the "tooltipsWheel" state machine named "tooltipsWheel_bottom_hide".
		/// </summary>
		public void tooltipsWheel_tooltipsWheel_bottom_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltipsWheel tooltipsWheel_bottom_hide");
				// This waits until the bottom tooltip hide event has been sent on the game
				// context.
				Pulse.ContextMarshaller.Marshal(Game, () => { _tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide")); });
			}
			else {
				// This sends directly on the caller's thread, with no log entry.
				_tooltipsWheel.StateMachine.SendEvent(new ParamEvent<string>("tooltipsWheel_bottom_hide"));
			}
		}
	}
}
