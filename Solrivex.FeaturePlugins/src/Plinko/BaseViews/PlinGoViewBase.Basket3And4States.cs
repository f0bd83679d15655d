/*
 * Forwards named string events to the state machines of scene elements held in fields of this
 * partial node. It covers the lights and colour machines of the basket_5 group, and the main,
 * prize-controller, lights and colour machines of basket_4 and basket_3. Most events come as a
 * pair of methods. The plain one logs and always hands the send to ContextMarshaller.MarshalAsync
 * with Game. The _Sync one uses its flag to choose between ContextMarshaller.Marshal with Game and
 * a direct SendEvent on the calling thread. Each call builds a fresh ParamEvent<string> whose
 * payload is the event name, and no method here keeps or changes state of its own.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Video;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
	/// <summary>
	/// Represents the root element of the PlinGo feature content.
	/// </summary>
	public partial class PlinGoViewBase : Node
	{
		/// <summary>
		/// With marshal true, this logs and passes the send to the basket_5 lights machine through
		/// ContextMarshaller.Marshal with Game. With marshal false, it calls SendEvent directly
		/// from the current thread and writes no log line, so the caller must already be somewhere
		/// it may touch that state machine.
		/// </summary>
		public void basket_5basketLights_lights_blink_multiply_Sync(bool marshal = true)
		{
			// The flag defaults to true, so a call with no argument takes the marshalled, logged
			// path; passing false is the only way to reach the unlogged direct send below.
			if (marshal)
			{
				// The log text is "Sending event", then the target field name without its leading
				// underscore, then the event name; here that gives "Sending event
				// basket_5basketLights lights_blink_multiply".
				Log.Info("Sending event basket_5basketLights lights_blink_multiply");
				// The lambda reads the _basket_5basketLights field when it runs, not when it is
				// built, so the instance reached is whatever the field holds at that moment.
				ContextMarshaller.Marshal(Game, () => _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
			}
			else
			{
				// The event string must match a name the target state machine knows, and the
				// compiler cannot check it, so renaming an event means editing both branches and
				// the log text together.
				_basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));

			}
		}

		/// <summary>
		/// This logs, then hands the send to ContextMarshaller.MarshalAsync with Game. The method
		/// returns nothing and inspects no result, so the caller gets no signal about whether the
		/// state machine accepted lights_anim.
		/// </summary>
		public void basket_5basketLights_lights_anim()
		{
			// The log line is written on the caller's thread before the hand-off, so log order
			// follows call order even if the marshalled send runs later.
			Log.Info("Sending event basket_5basketLights lights_anim");
			ContextMarshaller.MarshalAsync(Game, () => _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
		}

		/// <summary>
		/// This has the same shape as the lights_blink_multiply _Sync method above, applied to
		/// lights_anim: it is marshalled and logged by default, and direct and silent when marshal
		/// is false.
		/// </summary>
		public void basket_5basketLights_lights_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_5basketLights lights_anim");
				ContextMarshaller.Marshal(Game, () => _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
			}
			else
			{
				_basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));

			}
		}

		/// <summary>
		/// This queues lights_off for the basket_5 lights machine; the event carries only the
		/// string "lights_off" as its payload and no other data.
		/// </summary>
		public void basket_5basketLights_lights_off()
		{
			Log.Info("Sending event basket_5basketLights lights_off");
			ContextMarshaller.MarshalAsync(Game, () => _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
		}

		/// <summary>
		/// The direct branch below sends lights_off synchronously on the current thread; a caller
		/// already inside the Game context can use marshal false to skip the marshaller entirely.
		/// </summary>
		public void basket_5basketLights_lights_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_5basketLights lights_off");
				ContextMarshaller.Marshal(Game, () => _basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
			}
			else
			{
				_basket_5basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));

			}
		}

		/// <summary>
		/// The basket_5 colour machine receives events named basket_0, basket_1 and basket_2, each
		/// with its own method pair, so picking a colour state means calling the method whose
		/// suffix is the wanted event name.
		/// </summary>
		public void basket_5basketLightsbasketColor_basket_2()
		{
			Log.Info("Sending event basket_5basketLightsbasketColor basket_2");
			ContextMarshaller.MarshalAsync(Game, () => _basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
		}

		/// <summary>
		/// For example, basket_5basketLightsbasketColor_basket_2_Sync(false) runs
		/// _basket_5basketLightsbasketColor.StateMachine.SendEvent(new
		/// ParamEvent&lt;string&gt;("basket_2")) immediately and returns with nothing logged.
		/// </summary>
		public void basket_5basketLightsbasketColor_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_5basketLightsbasketColor basket_2");
				ContextMarshaller.Marshal(Game, () => _basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
			}
			else
			{
				_basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));

			}
		}

		/// <summary>
		/// This queues basket_1 to the basket_5 colour machine; the string is identical to the one
		/// basket_4_basket_1 sends, but it goes to a different field's state machine.
		/// </summary>
		public void basket_5basketLightsbasketColor_basket_1()
		{
			Log.Info("Sending event basket_5basketLightsbasketColor basket_1");
			ContextMarshaller.MarshalAsync(Game, () => _basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
		}

		public void basket_5basketLightsbasketColor_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_5basketLightsbasketColor basket_1");
				ContextMarshaller.Marshal(Game, () => _basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
			}
			else
			{
				_basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));

			}
		}

		/// <summary>
		/// This queues basket_0 for the basket_5 colour machine, and like its siblings it gives the
		/// caller no completion signal.
		/// </summary>
		public void basket_5basketLightsbasketColor_basket_0()
		{
			Log.Info("Sending event basket_5basketLightsbasketColor basket_0");
			ContextMarshaller.MarshalAsync(Game, () => _basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
		}

		public void basket_5basketLightsbasketColor_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_5basketLightsbasketColor basket_0");
				ContextMarshaller.Marshal(Game, () => _basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
			}
			else
			{
				_basket_5basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));

			}
		}

		/// <summary>
		/// _basket_4 receives the names basket_0, basket_1 and basket_2, the same strings the
		/// colour machines get. Which machine reacts depends only on the field each method reads,
		/// so basket_4_basket_1 and basket_4basketLightsbasketColor_basket_1 deliver the same text
		/// to different receivers.
		/// </summary>
		public void basket_4_basket_1()
		{
			Log.Info("Sending event basket_4 basket_1");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
		}

		/// <summary>
		/// A traced call: basket_4_basket_1_Sync() logs "Sending event basket_4 basket_1" and
		/// routes the send through Marshal, while basket_4_basket_1_Sync(false) skips the log and
		/// calls _basket_4.StateMachine.SendEvent with a new ParamEvent&lt;string&gt;("basket_1")
		/// before returning.
		/// </summary>
		public void basket_4_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4 basket_1");
				ContextMarshaller.Marshal(Game, () => _basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
			}
			else
			{
				_basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));

			}
		}

		/// <summary>
		/// This queues basket_2 to the basket_4 machine through MarshalAsync; when several such
		/// calls are made in a row, the order in which they reach the machine rests on how
		/// MarshalAsync schedules them.
		/// </summary>
		public void basket_4_basket_2()
		{
			Log.Info("Sending event basket_4 basket_2");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
		}

		public void basket_4_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4 basket_2");
				ContextMarshaller.Marshal(Game, () => _basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
			}
			else
			{
				_basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));

			}
		}

		/// <summary>
		/// basket_0 completes the three basket_N events the basket_4 machine receives from this
		/// file.
		/// </summary>
		public void basket_4_basket_0()
		{
			Log.Info("Sending event basket_4 basket_0");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
		}

		public void basket_4_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4 basket_0");
				ContextMarshaller.Marshal(Game, () => _basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
			}
			else
			{
				_basket_4.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));

			}
		}

		/// <summary>
		/// The basket_4 prize-controller machine takes three events: basketPrizeController_show,
		/// basketPrizeController_show_static and basketPrizeController_default. Unlike the colour
		/// events, the basketPrizeController_ prefix is part of the event string itself, so the
		/// method name carries it twice.
		/// </summary>
		public void basket_4basketPrizeController_basketPrizeController_show()
		{
			Log.Info("Sending event basket_4basketPrizeController basketPrizeController_show");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show")));
		}

		/// <summary>
		/// The marshalled branch uses ContextMarshaller.Marshal rather than MarshalAsync; that call
		/// is the only difference from the plain method above when the flag is left at true.
		/// </summary>
		public void basket_4basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketPrizeController basketPrizeController_show");
				ContextMarshaller.Marshal(Game, () => _basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show")));
			}
			else
			{
				_basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));

			}
		}

		/// <summary>
		/// basketPrizeController_show_static is a separate event string from
		/// basketPrizeController_show; sending one never sends the other from this code.
		/// </summary>
		public void basket_4basketPrizeController_basketPrizeController_show_static()
		{
			Log.Info("Sending event basket_4basketPrizeController basketPrizeController_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static")));
		}

		public void basket_4basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketPrizeController basketPrizeController_show_static");
				ContextMarshaller.Marshal(Game, () => _basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static")));
			}
			else
			{
				_basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));

			}
		}

		/// <summary>
		/// This queues basketPrizeController_default for the basket_4 prize controller; no argument
		/// or value travels with it beyond the name.
		/// </summary>
		public void basket_4basketPrizeController_basketPrizeController_default()
		{
			Log.Info("Sending event basket_4basketPrizeController basketPrizeController_default");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default")));
		}

		public void basket_4basketPrizeController_basketPrizeController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketPrizeController basketPrizeController_default");
				ContextMarshaller.Marshal(Game, () => _basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default")));
			}
			else
			{
				_basket_4basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));

			}
		}

		/// <summary>
		/// The basket_4 lights machine is driven here by five events, each with a method pair:
		/// lights_blink, lights_on, lights_blink_multiply, lights_anim and lights_off.
		/// </summary>
		public void basket_4basketLights_lights_blink()
		{
			Log.Info("Sending event basket_4basketLights lights_blink");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink")));
		}

		/// <summary>
		/// Passing marshal false calls SendEvent at once from the current thread, which bypasses
		/// both the marshaller and the log.
		/// </summary>
		public void basket_4basketLights_lights_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLights lights_blink");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink")));
			}
			else
			{
				_basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));

			}
		}

		/// <summary>
		/// lights_on goes through MarshalAsync like every other non-_Sync method, so it cannot be
		/// made to run inline.
		/// </summary>
		public void basket_4basketLights_lights_on()
		{
			Log.Info("Sending event basket_4basketLights lights_on");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on")));
		}

		public void basket_4basketLights_lights_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLights lights_on");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on")));
			}
			else
			{
				_basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));

			}
		}

		public void basket_4basketLights_lights_blink_multiply()
		{
			Log.Info("Sending event basket_4basketLights lights_blink_multiply");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
		}

		/// <summary>
		/// The branches differ only in routing and logging; the event object built in each is the
		/// same ParamEvent&lt;string&gt;("lights_blink_multiply").
		/// </summary>
		public void basket_4basketLights_lights_blink_multiply_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLights lights_blink_multiply");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
			}
			else
			{
				_basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));

			}
		}

		public void basket_4basketLights_lights_anim()
		{
			Log.Info("Sending event basket_4basketLights lights_anim");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
		}

		public void basket_4basketLights_lights_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLights lights_anim");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
			}
			else
			{
				_basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));

			}
		}

		/// <summary>
		/// This queues lights_off for the basket_4 lights machine; the _Sync variant below offers
		/// the inline path.
		/// </summary>
		public void basket_4basketLights_lights_off()
		{
			Log.Info("Sending event basket_4basketLights lights_off");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
		}

		public void basket_4basketLights_lights_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLights lights_off");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
			}
			else
			{
				_basket_4basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));

			}
		}

		/// <summary>
		/// The basket_4 colour machine takes basket_2, basket_1 and basket_0, mirroring the
		/// basket_5 colour methods except for the field read and the name in the log text.
		/// </summary>
		public void basket_4basketLightsbasketColor_basket_2()
		{
			Log.Info("Sending event basket_4basketLightsbasketColor basket_2");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
		}

		public void basket_4basketLightsbasketColor_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLightsbasketColor basket_2");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
			}
			else
			{
				_basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));

			}
		}

		public void basket_4basketLightsbasketColor_basket_1()
		{
			Log.Info("Sending event basket_4basketLightsbasketColor basket_1");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
		}

		public void basket_4basketLightsbasketColor_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLightsbasketColor basket_1");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
			}
			else
			{
				_basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));

			}
		}

		/// <summary>
		/// basket_0 for the basket_4 colour machine; the log line "Sending event
		/// basket_4basketLightsbasketColor basket_0" is written before the hand-off.
		/// </summary>
		public void basket_4basketLightsbasketColor_basket_0()
		{
			Log.Info("Sending event basket_4basketLightsbasketColor basket_0");
			ContextMarshaller.MarshalAsync(Game, () => _basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
		}

		public void basket_4basketLightsbasketColor_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_4basketLightsbasketColor basket_0");
				ContextMarshaller.Marshal(Game, () => _basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
			}
			else
			{
				_basket_4basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));

			}
		}

		/// <summary>
		/// The basket_3 methods mirror the basket_4 ones event for event, differing only in the
		/// field they read and the target name in their log text.
		/// </summary>
		public void basket_3_basket_1()
		{
			Log.Info("Sending event basket_3 basket_1");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
		}

		/// <summary>
		/// With no argument, this logs "Sending event basket_3 basket_1" and then calls Marshal;
		/// with false, only the bare SendEvent on _basket_3 runs.
		/// </summary>
		public void basket_3_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3 basket_1");
				ContextMarshaller.Marshal(Game, () => _basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
			}
			else
			{
				_basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));

			}
		}

		public void basket_3_basket_2()
		{
			Log.Info("Sending event basket_3 basket_2");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
		}

		public void basket_3_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3 basket_2");
				ContextMarshaller.Marshal(Game, () => _basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
			}
			else
			{
				_basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));

			}
		}

		/// <summary>
		/// This queues basket_0 to the basket_3 machine, using the same string the basket_3 colour
		/// machine also receives.
		/// </summary>
		public void basket_3_basket_0()
		{
			Log.Info("Sending event basket_3 basket_0");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
		}

		public void basket_3_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3 basket_0");
				ContextMarshaller.Marshal(Game, () => _basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_0")));
			}
			else
			{
				_basket_3.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));

			}
		}

		/// <summary>
		/// The basket_3 prize-controller methods send the same three basketPrizeController_ event
		/// strings as the basket_4 ones, but to _basket_3basketPrizeController.
		/// </summary>
		public void basket_3basketPrizeController_basketPrizeController_show()
		{
			Log.Info("Sending event basket_3basketPrizeController basketPrizeController_show");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show")));
		}

		public void basket_3basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketPrizeController basketPrizeController_show");
				ContextMarshaller.Marshal(Game, () => _basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show")));
			}
			else
			{
				_basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));

			}
		}

		public void basket_3basketPrizeController_basketPrizeController_show_static()
		{
			Log.Info("Sending event basket_3basketPrizeController basketPrizeController_show_static");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static")));
		}

		/// <summary>
		/// When marshal is true, the send runs inside ContextMarshaller.Marshal with Game; when
		/// false, it runs inline, so callers on other threads should keep the default.
		/// </summary>
		public void basket_3basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketPrizeController basketPrizeController_show_static");
				ContextMarshaller.Marshal(Game, () => _basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static")));
			}
			else
			{
				_basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));

			}
		}

		public void basket_3basketPrizeController_basketPrizeController_default()
		{
			Log.Info("Sending event basket_3basketPrizeController basketPrizeController_default");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default")));
		}

		public void basket_3basketPrizeController_basketPrizeController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketPrizeController basketPrizeController_default");
				ContextMarshaller.Marshal(Game, () => _basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default")));
			}
			else
			{
				_basket_3basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));

			}
		}

		/// <summary>
		/// The basket_3 lights machine gets the same five lights events as basket_4, each built as
		/// a new ParamEvent&lt;string&gt; on every call.
		/// </summary>
		public void basket_3basketLights_lights_blink()
		{
			Log.Info("Sending event basket_3basketLights lights_blink");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink")));
		}

		public void basket_3basketLights_lights_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketLights lights_blink");
				ContextMarshaller.Marshal(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink")));
			}
			else
			{
				_basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));

			}
		}

		public void basket_3basketLights_lights_on()
		{
			Log.Info("Sending event basket_3basketLights lights_on");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on")));
		}

		public void basket_3basketLights_lights_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketLights lights_on");
				ContextMarshaller.Marshal(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on")));
			}
			else
			{
				_basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));

			}
		}

		public void basket_3basketLights_lights_blink_multiply()
		{
			Log.Info("Sending event basket_3basketLights lights_blink_multiply");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
		}

		/// <summary>
		/// The marshal flag is only read once per call, so a single call always takes exactly one
		/// branch and sends the event once.
		/// </summary>
		public void basket_3basketLights_lights_blink_multiply_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketLights lights_blink_multiply");
				ContextMarshaller.Marshal(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply")));
			}
			else
			{
				_basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));

			}
		}

		public void basket_3basketLights_lights_anim()
		{
			Log.Info("Sending event basket_3basketLights lights_anim");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
		}

		public void basket_3basketLights_lights_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketLights lights_anim");
				ContextMarshaller.Marshal(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim")));
			}
			else
			{
				_basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));

			}
		}

		/// <summary>
		/// This queues lights_off for the basket_3 lights machine and returns immediately after
		/// handing the lambda to MarshalAsync.
		/// </summary>
		public void basket_3basketLights_lights_off()
		{
			Log.Info("Sending event basket_3basketLights lights_off");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
		}

		public void basket_3basketLights_lights_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketLights lights_off");
				ContextMarshaller.Marshal(Game, () => _basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off")));
			}
			else
			{
				_basket_3basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));

			}
		}

		/// <summary>
		/// The basket_3 colour methods repeat the basket_2 and basket_1 events sent to the other
		/// colour machines, each reading _basket_3basketLightsbasketColor.
		/// </summary>
		public void basket_3basketLightsbasketColor_basket_2()
		{
			Log.Info("Sending event basket_3basketLightsbasketColor basket_2");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
		}

		public void basket_3basketLightsbasketColor_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_3basketLightsbasketColor basket_2");
				ContextMarshaller.Marshal(Game, () => _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2")));
			}
			else
			{
				_basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));

			}
		}

		/// <summary>
		/// The last method queues basket_1 to the basket_3 colour machine through MarshalAsync
		/// only; it takes no flag, so it cannot bypass the marshaller or the log line.
		/// </summary>
		public void basket_3basketLightsbasketColor_basket_1()
		{
			Log.Info("Sending event basket_3basketLightsbasketColor basket_1");
			ContextMarshaller.MarshalAsync(Game, () => _basket_3basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1")));
		}
	}
}
