/*
 * Turns named transitions on the pumpkin scene's state machines into method calls. Each method
 * wraps one fixed event name in a new ParamEvent<string> and sends it to one state machine held in
 * a field such as _pumpkin_3, _pumpkin_3ghostTimerStates or _pumpkin_3ghostLightStates. Most
 * events get a pair of methods. The plain method logs and hands the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync method, by default, logs and uses
 * Marshal instead; with marshal set to false it calls SendEvent inline and writes no log. The
 * event fields and Game are shared state of the partial class, and none of these methods depends
 * on another having run first.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews 
{
	// Views
	using Solrivex.Shared.Constants;

	// StateMachine
	using Pulse.Events;

	public partial class HalloweenHlMapmap_1ViewBase: Pulse.Scene.Node
	{
		/// <summary>
		/// Sends timer_off to the fourth ghost timer machine. The marshal flag picks the route.
		/// True, the default, logs and wraps the send in a lambda for
		/// Pulse.ContextMarshaller.Marshal with Game. False calls SendEvent right here on the
		/// caller's thread.
		/// </summary>
		public void pumpkin_4ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			// Callers that already run where the state machine may be touched can pass false to
			// skip the marshaller. Every other caller keeps the default.
			if(marshal)
			{
				// Written before the marshaller is asked to run the lambda, so this entry records
				// that the event was requested, not that the transition took place.
				Log.Info("Sending event pumpkin_4ghostTimerStates timer_off", null);
				// The lambda captures this instance, so _pumpkin_4ghostTimerStates is read when
				// the marshaller runs the lambda, not when the lambda is created.
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					// Every method here sends the same ParamEvent<string> type, so this string is
					// the only thing that tells the events apart. Editing it changes which event
					// the machine receives.
					_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
				});
			}
			else
			{
				// This branch writes no log entry. Example:
				// pumpkin_4ghostTimerStates_timer_off_Sync(false) skips the log and the marshaller
				// and reaches only this line.
				_pumpkin_4ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Fire-and-forget form with no flag and no inline path. The caller cannot choose to bypass
		/// the marshaller, and whatever MarshalAsync returns is ignored.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_4ghostLightStates light_hide", null);
			// Same Game argument as the _Sync variant, but goes through MarshalAsync. The log line
			// above is written on the calling thread before this call.
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			});
		}

		/// <summary>
		/// Counterpart of pumpkin_4ghostLightStates_light_hide that uses Marshal rather than
		/// MarshalAsync, and can bypass the marshaller altogether.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_4ghostLightStates light_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
				});
			}
			else
			{
				// Unmarshalled path with no log and no Game. SendEvent has already been called on
				// the light machine by the time this method returns.
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// light_hide, light_show and light_off are the three events this class sends to each ghost
		/// light machine, and each one has its own plain and _Sync method.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_4ghostLightStates light_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			});
		}

		/// <summary>
		/// Example: pumpkin_4ghostLightStates_light_show_Sync() takes the default true, logs
		/// "Sending event pumpkin_4ghostLightStates light_show" and passes the send to Marshal.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_4ghostLightStates light_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
				});
			}
			else
			{
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		/// <summary>
		/// Sends light_off through MarshalAsync. It goes to the same _pumpkin_4ghostLightStates
		/// field as light_hide and light_show; only the string differs.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_4ghostLightStates light_off", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			});
		}

		/// <summary>
		/// With marshal false the light_off event skips both the log and the marshaller, so a
		/// caller on the wrong thread gets no marshalling from this method.
		/// </summary>
		public void pumpkin_4ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_4ghostLightStates light_off", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
				});
			}
			else
			{
				_pumpkin_4ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// First of the seven events sent to the _pumpkin_3 machine: miniGame_active,
		/// active_static, pumpkin_miniGame, miniGame_pumpkin, active, miniGame and dis.
		/// </summary>
		public void pumpkin_3_miniGame_active()
		{
			Log.Info("Sending event pumpkin_3 miniGame_active", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				// A fresh ParamEvent is built inside the lambda on each call, so no event object
				// is shared between sends or between the plain and _Sync forms.
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			});
		}

		/// <summary>
		/// Sync form of miniGame_active for _pumpkin_3. With the default flag, the log and the
		/// Marshal call happen in that order before the method returns.
		/// </summary>
		public void pumpkin_3_miniGame_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 miniGame_active", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// active_static and active are separate event names. This code sends exactly one of them
		/// per call and never both.
		/// </summary>
		public void pumpkin_3_active_static()
		{
			Log.Info("Sending event pumpkin_3 active_static", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			});
		}

		/// <summary>
		/// Passing false sends active_static straight to _pumpkin_3 with no log entry.
		/// </summary>
		public void pumpkin_3_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 active_static", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// pumpkin_miniGame and miniGame_pumpkin differ only in word order. Calling the wrong one
		/// of this pair sends the other event string.
		/// </summary>
		public void pumpkin_3_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_3 pumpkin_miniGame", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			});
		}

		/// <summary>
		/// Sync form of pumpkin_miniGame. The log text names the field prefix pumpkin_3 and the
		/// event, which is how log entries can be matched back to this method.
		/// </summary>
		public void pumpkin_3_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 pumpkin_miniGame", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Sends miniGame_pumpkin to _pumpkin_3 through MarshalAsync. The string is the
		/// reverse-order partner of the one in pumpkin_3_pumpkin_miniGame.
		/// </summary>
		public void pumpkin_3_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			});
		}

		/// <summary>
		/// Only the marshalled branch logs. Example: pumpkin_3_miniGame_pumpkin_Sync(true) logs,
		/// then marshals; with false it goes straight to SendEvent.
		/// </summary>
		public void pumpkin_3_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 miniGame_pumpkin", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Plain active event for _pumpkin_3, distinct from active_static and miniGame_active.
		/// </summary>
		public void pumpkin_3_active()
		{
			Log.Info("Sending event pumpkin_3 active", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
			});
		}

		/// <summary>
		/// Sync form of active. The flag only changes how SendEvent is reached; the event name and
		/// target machine are the same on both branches.
		/// </summary>
		public void pumpkin_3_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 active", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Sends the bare miniGame event, which is a different string from miniGame_active and from
		/// pumpkin_miniGame.
		/// </summary>
		public void pumpkin_3_miniGame()
		{
			Log.Info("Sending event pumpkin_3 miniGame", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			});
		}

		public void pumpkin_3_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 miniGame", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Sends the literal string dis. The same text is used in the log entry and the event.
		/// </summary>
		public void pumpkin_3_dis()
		{
			Log.Info("Sending event pumpkin_3 dis", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		/// <summary>
		/// Last of the _pumpkin_3 pairs. With marshal false, dis reaches the machine inline and
		/// leaves no log entry from here.
		/// </summary>
		public void pumpkin_3_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3 dis", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_pumpkin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Timer group for pumpkin 3. timer_on, timer_anim and timer_off go only to
		/// _pumpkin_3ghostTimerStates, a field separate from _pumpkin_3 and from the light machine.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			});
		}

		/// <summary>
		/// Sync form of timer_on. The default true routes through Marshal with Game; false sends
		/// inline.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostTimerStates timer_on", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
				});
			}
			else
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// timer_anim is the middle event of the timer group. It is sent the same way as timer_on
		/// and timer_off, with only the string changed.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			});
		}

		public void pumpkin_3ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostTimerStates timer_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
				});
			}
			else
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// Sends timer_off through MarshalAsync. It mirrors
		/// pumpkin_4ghostTimerStates_timer_off_Sync but targets the pumpkin 3 timer field.
		/// </summary>
		public void pumpkin_3ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			});
		}

		public void pumpkin_3ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostTimerStates timer_off", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
				});
			}
			else
			{
				_pumpkin_3ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Light group for pumpkin 3. It sends to _pumpkin_3ghostLightStates, never to the timer
		/// field or to _pumpkin_3.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			});
		}

		public void pumpkin_3ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostLightStates light_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
				});
			}
			else
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// light_show via MarshalAsync. The log entry is written on the calling thread before the
		/// send is handed over.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			});
		}

		public void pumpkin_3ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostLightStates light_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
				});
			}
			else
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		public void pumpkin_3ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			});
		}

		/// <summary>
		/// Sync light_off for pumpkin 3. This is the last pumpkin 3 method before the same pattern
		/// repeats for pumpkin 2.
		/// </summary>
		public void pumpkin_3ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_3ghostLightStates light_off", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
				});
			}
			else
			{
				_pumpkin_3ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// The pumpkin_2 block repeats the pumpkin_3 block against _pumpkin_2 and its ghost timer
		/// and light fields. Event names are the same, and log texts differ only in the prefix.
		/// </summary>
		public void pumpkin_2_miniGame_active()
		{
			Log.Info("Sending event pumpkin_2 miniGame_active", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			});
		}

		/// <summary>
		/// Sync miniGame_active for _pumpkin_2. With marshal false it behaves like the pumpkin 3
		/// version: no log, and SendEvent is called inline.
		/// </summary>
		public void pumpkin_2_miniGame_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame_active", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Sends active_static to _pumpkin_2 through MarshalAsync.
		/// </summary>
		public void pumpkin_2_active_static()
		{
			Log.Info("Sending event pumpkin_2 active_static", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			});
		}

		public void pumpkin_2_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 active_static", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// pumpkin_miniGame for _pumpkin_2. Its partner miniGame_pumpkin follows and sends the
		/// reverse-order string.
		/// </summary>
		public void pumpkin_2_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_2 pumpkin_miniGame", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			});
		}

		public void pumpkin_2_pumpkin_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 pumpkin_miniGame", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			}
		}

		/// <summary>
		/// Sends miniGame_pumpkin to _pumpkin_2 through MarshalAsync.
		/// </summary>
		public void pumpkin_2_miniGame_pumpkin()
		{
			Log.Info("Sending event pumpkin_2 miniGame_pumpkin", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			});
		}

		public void pumpkin_2_miniGame_pumpkin_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame_pumpkin", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame_pumpkin"));
			}
		}

		/// <summary>
		/// Plain active event for _pumpkin_2.
		/// </summary>
		public void pumpkin_2_active()
		{
			Log.Info("Sending event pumpkin_2 active", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			});
		}

		public void pumpkin_2_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 active", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// Bare miniGame event for _pumpkin_2, distinct from miniGame_active.
		/// </summary>
		public void pumpkin_2_miniGame()
		{
			Log.Info("Sending event pumpkin_2 miniGame", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			});
		}

		public void pumpkin_2_miniGame_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 miniGame", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("miniGame"));
			}
		}

		/// <summary>
		/// Sends dis to _pumpkin_2. Nothing here checks the machine's current state before sending.
		/// </summary>
		public void pumpkin_2_dis()
		{
			Log.Info("Sending event pumpkin_2 dis", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		public void pumpkin_2_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2 dis", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_pumpkin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Timer group for pumpkin 2, sent to _pumpkin_2ghostTimerStates.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_on()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_on", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			});
		}

		public void pumpkin_2ghostTimerStates_timer_on_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_on", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
				});
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
			}
		}

		/// <summary>
		/// timer_anim for pumpkin 2 through MarshalAsync.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_anim()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			});
		}

		public void pumpkin_2ghostTimerStates_timer_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
				});
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
			}
		}

		/// <summary>
		/// timer_off for pumpkin 2 through MarshalAsync.
		/// </summary>
		public void pumpkin_2ghostTimerStates_timer_off()
		{
			Log.Info("Sending event pumpkin_2ghostTimerStates timer_off", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			});
		}

		public void pumpkin_2ghostTimerStates_timer_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostTimerStates timer_off", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
				});
			}
			else
			{
				_pumpkin_2ghostTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
			}
		}

		/// <summary>
		/// Light group for pumpkin 2, sent to _pumpkin_2ghostLightStates.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_hide()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			});
		}

		public void pumpkin_2ghostLightStates_light_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
				});
			}
			else
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_hide"));
			}
		}

		/// <summary>
		/// light_show for pumpkin 2 through MarshalAsync.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_show()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			});
		}

		public void pumpkin_2ghostLightStates_light_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_show", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
				});
			}
			else
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_show"));
			}
		}

		public void pumpkin_2ghostLightStates_light_off()
		{
			Log.Info("Sending event pumpkin_2ghostLightStates light_off", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			});
		}

		/// <summary>
		/// Sync light_off for pumpkin 2. Passing false sends inline with no log entry.
		/// </summary>
		public void pumpkin_2ghostLightStates_light_off_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_2ghostLightStates light_off", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
				});
			}
			else
			{
				_pumpkin_2ghostLightStates.StateMachine.SendEvent(new ParamEvent<string>("light_off"));
			}
		}

		/// <summary>
		/// The pumpkin_1 methods start the same pattern against _pumpkin_1, beginning with
		/// miniGame_active.
		/// </summary>
		public void pumpkin_1_miniGame_active()
		{
			Log.Info("Sending event pumpkin_1 miniGame_active", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			});
		}

		/// <summary>
		/// Sync miniGame_active for _pumpkin_1. True logs and uses Marshal; false calls SendEvent
		/// directly.
		/// </summary>
		public void pumpkin_1_miniGame_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 miniGame_active", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
				});
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("miniGame_active"));
			}
		}

		/// <summary>
		/// Sends active_static to _pumpkin_1 through MarshalAsync.
		/// </summary>
		public void pumpkin_1_active_static()
		{
			Log.Info("Sending event pumpkin_1 active_static", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			});
		}

		public void pumpkin_1_active_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event pumpkin_1 active_static", null);
				Pulse.ContextMarshaller.Marshal(Game, () =>
				{
					_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				});
			}
			else
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Plain form of pumpkin_miniGame for _pumpkin_1. Like the other plain methods, it logs on
		/// the calling thread and ignores whatever MarshalAsync returns.
		/// </summary>
		public void pumpkin_1_pumpkin_miniGame()
		{
			Log.Info("Sending event pumpkin_1 pumpkin_miniGame", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () =>
			{
				_pumpkin_1.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_miniGame"));
			});
		}
	}
}
