/*
 * Forwards fixed event names to the state machines of per-basket scene objects for baskets 10 down
 * to 7 of the Plinko view. Each target gets one method per event string: a basket, its prize
 * controller, its lights or its light colour. Most come in pairs. The plain method logs and hands
 * the send to ContextMarshaller.MarshalAsync with Game. The _Sync method by default logs and hands
 * the same send to ContextMarshaller.Marshal, or, with marshal set to false, sends at once within
 * the call and logs nothing. No method keeps state of its own; the only thing read is the target
 * field, and inside a delegate it is read when the delegate runs.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
	public partial class PlinGoViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Sends basket_0 to the colour state machine of basket 10. With the default marshal =
		/// true, a call with no arguments takes the marshalled path; passing false sends inline,
		/// which skips both the marshaller and the log line.
		/// </summary>
		public void basket_10basketLightsbasketColor_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// The log line is written before Marshal is called, so it appears even if the
				// delegate later throws or is never run. Its text matches the queued variants'
				// text, so the log alone cannot tell which form was used.
				Log.Info("Sending event basket_10basketLightsbasketColor basket_0", null);
				// Game is passed as the context argument. The field
				// _basket_10basketLightsbasketColor is read inside the delegate, not captured by
				// value, so if the field is reassigned before the delegate runs, the new object
				// receives the event.
				ContextMarshaller.Marshal(Game, delegate
				{
					// A new ParamEvent<string> is built on each run. The string is the only thing
					// that names the event, so a spelling change here sends a different event
					// without any compile error.
					_basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
				});
			}
			else
			{
				// Inline path: the event is sent before this method returns and nothing is logged,
				// so sends made with marshal = false leave no trace in the log.
				_basket_10basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			}
		}

		/// <summary>
		/// Queued form for basket 9: it logs, then passes the send to MarshalAsync rather than
		/// Marshal. This pair and basket_9_basket_1_Sync set the pattern that each later target
		/// repeats, changing only the field and the event string.
		/// </summary>
		public void basket_9_basket_1()
		{
			Log.Info("Sending event basket_9 basket_1", null);
			// Any result of MarshalAsync is discarded, so the caller gets no signal of when, or
			// whether, the event reached the state machine.
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				// _basket_9 is the basket's own state machine, separate from
				// _basket_9basketLightsbasketColor, which accepts the same basket_0/1/2 strings.
				// Each call affects only the one field it names.
				_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			});
		}

		/// <summary>
		/// Sends the same event as basket_9_basket_1, but through Marshal, or inline when marshal
		/// is false. Keep the event string and the log text the same in both methods so the two
		/// forms stay interchangeable.
		/// </summary>
		public void basket_9_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9 basket_1", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
				});
			}
			else
			{
				// This branch repeats the delegate's send word for word. Editing one copy without
				// the other would make marshal = true and marshal = false send different events.
				_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			}
		}

		/// <summary>
		/// basket_2 is the second of the three basket events; apart from the string, the method is
		/// identical to basket_9_basket_1.
		/// </summary>
		public void basket_9_basket_2()
		{
			Log.Info("Sending event basket_9 basket_2", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			});
		}

		/// <summary>
		/// As in every _Sync method here, the log call is inside the marshal branch only.
		/// </summary>
		public void basket_9_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9 basket_2", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
				});
			}
			else
			{
				_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			}
		}

		/// <summary>
		/// basket_0 completes the set of three basket events for basket 9. The methods are declared
		/// in the order 1, 2, 0, which has no effect on behaviour.
		/// </summary>
		public void basket_9_basket_0()
		{
			Log.Info("Sending event basket_9 basket_0", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			});
		}

		public void basket_9_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9 basket_0", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
				});
			}
			else
			{
				_basket_9.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			}
		}

		/// <summary>
		/// Prize controller events for basket 9 (show, show_static and default) go to
		/// _basket_9basketPrizeController, again as a queued method and a _Sync method each. These
		/// strings carry the basketPrizeController_ prefix, while the basket and light events are
		/// sent without a target prefix.
		/// </summary>
		public void basket_9basketPrizeController_basketPrizeController_show()
		{
			Log.Info("Sending event basket_9basketPrizeController basketPrizeController_show", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
			});
		}

		/// <summary>
		/// Marshalled by default. With marshal false, the show event reaches the prize controller
		/// within this call, before any event still waiting in MarshalAsync, so mixing the two
		/// forms can change the order the state machine sees.
		/// </summary>
		public void basket_9basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketPrizeController basketPrizeController_show", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
				});
			}
			else
			{
				_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
			}
		}

		/// <summary>
		/// Differs from the show method only in the event string. What show_static does compared
		/// with show is decided by the prize controller's state machine, not by anything in this
		/// method.
		/// </summary>
		public void basket_9basketPrizeController_basketPrizeController_show_static()
		{
			Log.Info("Sending event basket_9basketPrizeController basketPrizeController_show_static", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
			});
		}

		public void basket_9basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketPrizeController basketPrizeController_show_static", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
				});
			}
			else
			{
				_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
			}
		}

		/// <summary>
		/// Sends basketPrizeController_default. Like the others, it sends one event and does not
		/// check the controller's current state first.
		/// </summary>
		public void basket_9basketPrizeController_basketPrizeController_default()
		{
			Log.Info("Sending event basket_9basketPrizeController basketPrizeController_default", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
			});
		}

		public void basket_9basketPrizeController_basketPrizeController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketPrizeController basketPrizeController_default", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
				});
			}
			else
			{
				_basket_9basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
			}
		}

		/// <summary>
		/// Five light events for basket 9 go to _basket_9basketLights: lights_blink, lights_on,
		/// lights_blink_multiply, lights_anim and lights_off. Each method sends exactly one, so a
		/// sequence such as on followed by blink needs two calls.
		/// </summary>
		public void basket_9basketLights_lights_blink()
		{
			Log.Info("Sending event basket_9basketLights lights_blink", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
			});
		}

		/// <summary>
		/// With marshal true the log comes before Marshal; with false the send is inline and
		/// unlogged, the same as every other _Sync method in this file.
		/// </summary>
		public void basket_9basketLights_lights_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLights lights_blink", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
				});
			}
			else
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
			}
		}

		/// <summary>
		/// Queued lights_on for basket 9. Two queued calls, for example lights_on then lights_off,
		/// reach the state machine in whatever order MarshalAsync runs their delegates.
		/// </summary>
		public void basket_9basketLights_lights_on()
		{
			Log.Info("Sending event basket_9basketLights lights_on", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
			});
		}

		public void basket_9basketLights_lights_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLights lights_on", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
				});
			}
			else
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
			}
		}

		/// <summary>
		/// lights_blink_multiply is a separate event string from lights_blink; the two are told
		/// apart only by the state machine that receives them.
		/// </summary>
		public void basket_9basketLights_lights_blink_multiply()
		{
			Log.Info("Sending event basket_9basketLights lights_blink_multiply", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
			});
		}

		public void basket_9basketLights_lights_blink_multiply_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLights lights_blink_multiply", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
				});
			}
			else
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
			}
		}

		/// <summary>
		/// lights_anim follows the same log-then-MarshalAsync shape and differs only in the string
		/// sent.
		/// </summary>
		public void basket_9basketLights_lights_anim()
		{
			Log.Info("Sending event basket_9basketLights lights_anim", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
			});
		}

		public void basket_9basketLights_lights_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLights lights_anim", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
				});
			}
			else
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
			}
		}

		/// <summary>
		/// lights_off is sent like any other light event; nothing here resets the colour or prize
		/// controller state machines as well.
		/// </summary>
		public void basket_9basketLights_lights_off()
		{
			Log.Info("Sending event basket_9basketLights lights_off", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
			});
		}

		public void basket_9basketLights_lights_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLights lights_off", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
				});
			}
			else
			{
				_basket_9basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
			}
		}

		/// <summary>
		/// Colour events for basket 9 reuse the basket_0/1/2 strings but target
		/// _basket_9basketLightsbasketColor. Changing both the basket and its light colour takes
		/// one call to each field.
		/// </summary>
		public void basket_9basketLightsbasketColor_basket_2()
		{
			Log.Info("Sending event basket_9basketLightsbasketColor basket_2", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			});
		}

		/// <summary>
		/// The marshalled and inline branches must send the same string; otherwise the marshal flag
		/// would change which colour is chosen.
		/// </summary>
		public void basket_9basketLightsbasketColor_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLightsbasketColor basket_2", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
				});
			}
			else
			{
				_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			}
		}

		public void basket_9basketLightsbasketColor_basket_1()
		{
			Log.Info("Sending event basket_9basketLightsbasketColor basket_1", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			});
		}

		public void basket_9basketLightsbasketColor_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLightsbasketColor basket_1", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
				});
			}
			else
			{
				_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			}
		}

		/// <summary>
		/// basket_0 completes the colour set for basket 9; these are declared in the order 2, 1, 0.
		/// </summary>
		public void basket_9basketLightsbasketColor_basket_0()
		{
			Log.Info("Sending event basket_9basketLightsbasketColor basket_0", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			});
		}

		public void basket_9basketLightsbasketColor_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_9basketLightsbasketColor basket_0", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
				});
			}
			else
			{
				_basket_9basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			}
		}

		/// <summary>
		/// Basket 8 repeats basket 9's full set: three basket events, three prize controller
		/// events, five light events and three colour events, each as a queued method and a _Sync
		/// method. Only the field and the log text change.
		/// </summary>
		public void basket_8_basket_1()
		{
			Log.Info("Sending event basket_8 basket_1", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			});
		}

		/// <summary>
		/// As with basket 9, the argument-free call marshals, and the inline branch sends without
		/// logging.
		/// </summary>
		public void basket_8_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8 basket_1", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
				});
			}
			else
			{
				_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			}
		}

		public void basket_8_basket_2()
		{
			Log.Info("Sending event basket_8 basket_2", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			});
		}

		public void basket_8_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8 basket_2", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
				});
			}
			else
			{
				_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			}
		}

		public void basket_8_basket_0()
		{
			Log.Info("Sending event basket_8 basket_0", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			});
		}

		public void basket_8_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8 basket_0", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
				});
			}
			else
			{
				_basket_8.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			}
		}

		/// <summary>
		/// Prize controller show for basket 8. The target is _basket_8basketPrizeController, so
		/// copying a basket 9 method without renaming the field would drive the wrong basket.
		/// </summary>
		public void basket_8basketPrizeController_basketPrizeController_show()
		{
			Log.Info("Sending event basket_8basketPrizeController basketPrizeController_show", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
			});
		}

		public void basket_8basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketPrizeController basketPrizeController_show", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
				});
			}
			else
			{
				_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
			}
		}

		/// <summary>
		/// show_static for basket 8, otherwise identical to the basket 9 version.
		/// </summary>
		public void basket_8basketPrizeController_basketPrizeController_show_static()
		{
			Log.Info("Sending event basket_8basketPrizeController basketPrizeController_show_static", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
			});
		}

		public void basket_8basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketPrizeController basketPrizeController_show_static", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
				});
			}
			else
			{
				_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show_static"));
			}
		}

		/// <summary>
		/// default for basket 8; like the others, it sends one event and does not look at the
		/// controller's current state.
		/// </summary>
		public void basket_8basketPrizeController_basketPrizeController_default()
		{
			Log.Info("Sending event basket_8basketPrizeController basketPrizeController_default", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
			});
		}

		public void basket_8basketPrizeController_basketPrizeController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketPrizeController basketPrizeController_default", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
				});
			}
			else
			{
				_basket_8basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_default"));
			}
		}

		/// <summary>
		/// Light events for basket 8 follow, in the same order and with the same strings as basket
		/// 9's.
		/// </summary>
		public void basket_8basketLights_lights_blink()
		{
			Log.Info("Sending event basket_8basketLights lights_blink", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
			});
		}

		public void basket_8basketLights_lights_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLights lights_blink", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
				});
			}
			else
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink"));
			}
		}

		public void basket_8basketLights_lights_on()
		{
			Log.Info("Sending event basket_8basketLights lights_on", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
			});
		}

		public void basket_8basketLights_lights_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLights lights_on", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
				});
			}
			else
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_on"));
			}
		}

		public void basket_8basketLights_lights_blink_multiply()
		{
			Log.Info("Sending event basket_8basketLights lights_blink_multiply", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
			});
		}

		/// <summary>
		/// The string lights_blink_multiply appears twice below; both copies must match.
		/// </summary>
		public void basket_8basketLights_lights_blink_multiply_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLights lights_blink_multiply", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
				});
			}
			else
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_blink_multiply"));
			}
		}

		public void basket_8basketLights_lights_anim()
		{
			Log.Info("Sending event basket_8basketLights lights_anim", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
			});
		}

		public void basket_8basketLights_lights_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLights lights_anim", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
				});
			}
			else
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_anim"));
			}
		}

		/// <summary>
		/// lights_off for basket 8 touches only _basket_8basketLights.
		/// </summary>
		public void basket_8basketLights_lights_off()
		{
			Log.Info("Sending event basket_8basketLights lights_off", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
			});
		}

		public void basket_8basketLights_lights_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLights lights_off", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
				});
			}
			else
			{
				_basket_8basketLights.StateMachine.SendEvent(new ParamEvent<string>("lights_off"));
			}
		}

		/// <summary>
		/// Colour events for basket 8, sent to _basket_8basketLightsbasketColor, which is a
		/// different object from _basket_8 even though the strings are the same.
		/// </summary>
		public void basket_8basketLightsbasketColor_basket_2()
		{
			Log.Info("Sending event basket_8basketLightsbasketColor basket_2", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			});
		}

		public void basket_8basketLightsbasketColor_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLightsbasketColor basket_2", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
				});
			}
			else
			{
				_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			}
		}

		public void basket_8basketLightsbasketColor_basket_1()
		{
			Log.Info("Sending event basket_8basketLightsbasketColor basket_1", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			});
		}

		public void basket_8basketLightsbasketColor_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLightsbasketColor basket_1", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
				});
			}
			else
			{
				_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			}
		}

		public void basket_8basketLightsbasketColor_basket_0()
		{
			Log.Info("Sending event basket_8basketLightsbasketColor basket_0", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			});
		}

		/// <summary>
		/// The marshal flag changes only how the event is delivered and whether it is logged, never
		/// which event is sent.
		/// </summary>
		public void basket_8basketLightsbasketColor_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_8basketLightsbasketColor basket_0", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
				});
			}
			else
			{
				_basket_8basketLightsbasketColor.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			}
		}

		/// <summary>
		/// Basket 7 follows the same pattern. This group covers its three basket events and the
		/// prize controller show event.
		/// </summary>
		public void basket_7_basket_1()
		{
			Log.Info("Sending event basket_7 basket_1", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			});
		}

		/// <summary>
		/// The log text names the target and the event separated by a space, matching the field and
		/// string the delegate uses.
		/// </summary>
		public void basket_7_basket_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_7 basket_1", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
				});
			}
			else
			{
				_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_1"));
			}
		}

		public void basket_7_basket_2()
		{
			Log.Info("Sending event basket_7 basket_2", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			});
		}

		public void basket_7_basket_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_7 basket_2", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
				});
			}
			else
			{
				_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_2"));
			}
		}

		public void basket_7_basket_0()
		{
			Log.Info("Sending event basket_7 basket_0", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			});
		}

		public void basket_7_basket_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_7 basket_0", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
				});
			}
			else
			{
				_basket_7.StateMachine.SendEvent(new ParamEvent<string>("basket_0"));
			}
		}

		/// <summary>
		/// show for basket 7's prize controller, queued through MarshalAsync after the log line.
		/// </summary>
		public void basket_7basketPrizeController_basketPrizeController_show()
		{
			Log.Info("Sending event basket_7basketPrizeController basketPrizeController_show", null);
			ContextMarshaller.MarshalAsync(Game, delegate
			{
				_basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
			});
		}

		/// <summary>
		/// Marshalled by default; with marshal false the show event is sent inline and nothing is
		/// logged.
		/// </summary>
		public void basket_7basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event basket_7basketPrizeController basketPrizeController_show", null);
				ContextMarshaller.Marshal(Game, delegate
				{
					_basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
				});
			}
			else
			{
				// Same send as inside the delegate above; keep the two copies identical.
				_basket_7basketPrizeController.StateMachine.SendEvent(new ParamEvent<string>("basketPrizeController_show"));
			}
		}
	}
}
