/*
 * Forwards named string events to three state machines owned by the view: 22 position events
 * (challenge_static_1 to 7, challenge_show_1 to 7, challenge_hide_1 to 7, challenge_empty) go to
 * _challengePositionStates, eight chip events go to _challengeChipAnimStates and two timer events
 * go to _challengeTimerStates. Each event gets a pair of methods. The plain one logs, then hands a
 * delegate that does the send to Pulse.ContextMarshaller.MarshalAsync with Game. The _Sync one
 * logs and uses Marshal instead, or, when marshal is false, calls SendEvent itself without
 * logging. The three fields are the only shared state, and they are read when each send runs, so
 * they must be set by then.
 */
using Pulse.Events;
using Pulse.Scene;
using Solrivex;


namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_2ViewBase : Node
	{
		/// <summary>
		/// The anonymous method captures this rather than the state machine, so
		/// _challengePositionStates is read only when the marshalled delegate executes; if the
		/// field is replaced before then, the event reaches the new object.
		/// </summary>
		public void challengePositionStates_challenge_static_7() 	
		{
			// Logging happens on the calling thread before the delegate is handed to the
			// marshaller, so this entry records that the send was requested, not that the state
			// machine processed it.
			Log.Info("Sending event challengePositionStates challenge_static_7", null);
			// This MarshalAsync call is the only difference from the marshalled branch of the
			// _Sync method below, which passes the same Game and an identical delegate to Marshal.
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				// A new ParamEvent<string> is built for every send, so no event object is shared
				// between calls; the string is its only payload and is what tells this event apart
				// from the other 31 in this file.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
			});
		}

		/// <summary>
		/// Because marshal defaults to true, calling this with no argument logs and sends through
		/// Marshal, matching the plain method except for Marshal replacing MarshalAsync.
		/// </summary>
		public void challengePositionStates_challenge_static_7_Sync(bool marshal = true) 	
		{
			// Only this branch writes a log entry; sends made with marshal false leave no trace in
			// the log, so a sequence of events rebuilt from the log can be incomplete.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_7", null);
				// delegate{...} has no parameter list, which C# allows to convert to any delegate
				// type without out parameters, so the same body fits whatever delegate type
				// Marshal and MarshalAsync take.
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
				});
			}
			else
			{
				// Here ContextMarshaller is bypassed, so an exception thrown by SendEvent, or by a
				// null _challengePositionStates or StateMachine, reaches the caller of this method
				// directly.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
			}
		}

		/// <summary>
		/// Renaming an event means editing every literal by hand: challenge_static_6 occurs five
		/// times across this pair, in two log texts and three SendEvent calls, and missing one
		/// makes the log disagree with what was sent.
		/// </summary>
		public void challengePositionStates_challenge_static_6() 	
		{
			Log.Info("Sending event challengePositionStates challenge_static_6", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
			});
		}

		/// <summary>
		/// The SendEvent line is written twice in every _Sync method, inside the delegate and again
		/// in the else branch, so changing how an event is built means editing both copies plus the
		/// plain method's.
		/// </summary>
		public void challengePositionStates_challenge_static_6_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_6", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
			}
		}

		/// <summary>
		/// Each method's target field follows its event group: every challenge_static,
		/// challenge_show, challenge_hide and challenge_empty method sends to
		/// _challengePositionStates, so a pair copied to add an event to another group needs its
		/// field changed too.
		/// </summary>
		public void challengePositionStates_challenge_static_5() 	
		{
			Log.Info("Sending event challengePositionStates challenge_static_5", null);
			// Game is passed to every marshal call in this file, so all three state machines are
			// reached through the same context argument.
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
			});
		}

		public void challengePositionStates_challenge_static_5_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_5", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
			}
		}

		/// <summary>
		/// Method names are the field name without its leading underscore, an underscore, then the
		/// event string: challengePositionStates_challenge_static_4 sends challenge_static_4 to
		/// _challengePositionStates, and its partner adds _Sync.
		/// </summary>
		public void challengePositionStates_challenge_static_4() 	
		{
			Log.Info("Sending event challengePositionStates challenge_static_4", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
			});
		}

		public void challengePositionStates_challenge_static_4_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_4", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
				});
			}
			else
			{
				// This direct send needs no Game context, but it still requires
				// _challengePositionStates and its StateMachine to be non-null at the moment of
				// the call.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
			}
		}

		public void challengePositionStates_challenge_static_3() 	
		{
			Log.Info("Sending event challengePositionStates challenge_static_3", null);
			// In the plain method a null field does not throw here: the field is dereferenced
			// inside the delegate, so the NullReferenceException surfaces wherever MarshalAsync
			// runs that delegate.
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
			});
		}

		public void challengePositionStates_challenge_static_3_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_3", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
			}
		}

		public void challengePositionStates_challenge_static_2() 	
		{
			// The log text is a fixed prefix, the field name without its underscore, then the
			// event string, giving "Sending event challengePositionStates challenge_static_2" for
			// this method.
			Log.Info("Sending event challengePositionStates challenge_static_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
			});
		}

		public void challengePositionStates_challenge_static_2_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_2", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
			}
		}

		/// <summary>
		/// challenge_static_1 ends the static run, which the file lists from 7 down to 1; the hide
		/// run also counts down and the show run counts up, an order with no effect at run time.
		/// </summary>
		public void challengePositionStates_challenge_static_1() 	
		{
			Log.Info("Sending event challengePositionStates challenge_static_1", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
			});
		}

		public void challengePositionStates_challenge_static_1_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_1", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
			}
		}

		/// <summary>
		/// Callers choose the slot by method name, since nothing maps a number to an event; to show
		/// slot 3, call challengePositionStates_challenge_show_3 or
		/// challengePositionStates_challenge_show_3_Sync.
		/// </summary>
		public void challengePositionStates_challenge_show_1() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_1", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
			});
		}

		public void challengePositionStates_challenge_show_1_Sync(bool marshal = true) 	
		{
			// Game is used only by the two marshal calls, so it matters only when marshal is true;
			// the else branch touches nothing but the state machine field.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_1", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
			}
		}

		public void challengePositionStates_challenge_show_2() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
			});
		}

		public void challengePositionStates_challenge_show_2_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_2", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
			}
		}

		/// <summary>
		/// Each method sends exactly one event and no other, such as challenge_hide_3 or a static
		/// event; any sequence of position events has to come from several calls made by the
		/// caller.
		/// </summary>
		public void challengePositionStates_challenge_show_3() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_3", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
			});
		}

		public void challengePositionStates_challenge_show_3_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_3", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
			}
		}

		public void challengePositionStates_challenge_show_4() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_4", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
			});
		}

		public void challengePositionStates_challenge_show_4_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_4", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
			}
		}

		public void challengePositionStates_challenge_show_5() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_5", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
			});
		}

		public void challengePositionStates_challenge_show_5_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_5", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
			}
		}

		public void challengePositionStates_challenge_show_6() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_6", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
			});
		}

		public void challengePositionStates_challenge_show_6_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_6", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
			}
		}

		/// <summary>
		/// challenge_show_7 closes the show run; the hide methods that follow mirror it slot for
		/// slot, from challenge_hide_7 down to challenge_hide_1.
		/// </summary>
		public void challengePositionStates_challenge_show_7() 	
		{
			Log.Info("Sending event challengePositionStates challenge_show_7", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
			});
		}

		public void challengePositionStates_challenge_show_7_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_7", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
			}
		}

		public void challengePositionStates_challenge_hide_7() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_7", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
			});
		}

		public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_7", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
			}
		}

		/// <summary>
		/// challenge_hide_6 differs from challenge_show_6 and challenge_static_6 only by the string
		/// sent; all three reach _challengePositionStates through identical code.
		/// </summary>
		public void challengePositionStates_challenge_hide_6() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_6", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
			});
		}

		public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_6", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
			}
		}

		public void challengePositionStates_challenge_hide_5() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_5", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
			});
		}

		public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_5", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
			}
		}

		public void challengePositionStates_challenge_hide_4() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_4", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
			});
		}

		/// <summary>
		/// The plain and _Sync methods of one event keep no state of their own, so calling both
		/// sends the event to the machine twice.
		/// </summary>
		public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_4", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
			}
		}

		public void challengePositionStates_challenge_hide_3() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_3", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
			});
		}

		public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_3", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
			}
		}

		public void challengePositionStates_challenge_hide_2() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_2", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
			});
		}

		public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_2", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
			}
		}

		public void challengePositionStates_challenge_hide_1() 	
		{
			Log.Info("Sending event challengePositionStates challenge_hide_1", null);
			// Like every plain method, this one returns as soon as MarshalAsync returns; nothing
			// here waits on or reads any result of the delegate.
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
			});
		}

		public void challengePositionStates_challenge_hide_1_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_1", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
			}
		}

		/// <summary>
		/// challenge_empty is the only position event without a slot number, yet it goes to the
		/// same _challengePositionStates machine as the 21 numbered ones.
		/// </summary>
		public void challengePositionStates_challenge_empty() 	
		{
			Log.Info("Sending event challengePositionStates challenge_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
			});
		}

		public void challengePositionStates_challenge_empty_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
				});
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
			}
		}

		/// <summary>
		/// From here the target is _challengeChipAnimStates, and the log text changes with it, so
		/// this method logs "Sending event challengeChipAnimStates dis".
		/// </summary>
		public void challengeChipAnimStates_dis() 	
		{
			Log.Info("Sending event challengeChipAnimStates dis", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				// dis and up are sent as the bare strings shown, without the chip_ prefix that the
				// other six events of this machine carry.
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}

		/// <summary>
		/// With marshal true, the send runs inside Marshal. With false, it runs immediately on the
		/// caller's thread.
		/// </summary>
		public void challengeChipAnimStates_dis_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates dis", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Same pattern as the dis event.
		/// </summary>
		public void challengeChipAnimStates_up() 	
		{
			Log.Info("Sending event challengeChipAnimStates up", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		public void challengeChipAnimStates_up_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates up", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void challengeChipAnimStates_chip_show_anim() 	
		{
			Log.Info("Sending event challengeChipAnimStates chip_show_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
			});
		}

		/// <summary>
		/// chip_show_anim and chip_hide_anim are different strings from challenge_show_n and
		/// challenge_hide_n and go to another field, so the shared show and hide wording does not
		/// link them.
		/// </summary>
		public void challengeChipAnimStates_chip_show_anim_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_show_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
			}
		}

		/// <summary>
		/// Chip methods read _challengeChipAnimStates, not _challengePositionStates, so a chip
		/// event and a position event meant for the same moment go to two separate machines and
		/// need two calls.
		/// </summary>
		public void challengeChipAnimStates_chip_win_anim() 	
		{
			Log.Info("Sending event challengeChipAnimStates chip_win_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
			});
		}

		public void challengeChipAnimStates_chip_win_anim_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_win_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
			}
		}

		public void challengeChipAnimStates_chip_idle() 	
		{
			Log.Info("Sending event challengeChipAnimStates chip_idle", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
			});
		}

		/// <summary>
		/// chip_idle_Sync(false) is the only way to send chip_idle without a log entry; both
		/// marshalled paths log first.
		/// </summary>
		public void challengeChipAnimStates_chip_idle_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_idle", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
			}
		}

		public void challengeChipAnimStates_chip_hide_anim() 	
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide_anim", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
			});
		}

		public void challengeChipAnimStates_chip_hide_anim_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide_anim", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
			}
		}

		/// <summary>
		/// chip_static carries no slot number, unlike the seven challenge_static events, and goes
		/// to the chip machine rather than the position machine.
		/// </summary>
		public void challengeChipAnimStates_chip_static() 	
		{
			Log.Info("Sending event challengeChipAnimStates chip_static", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
			});
		}

		public void challengeChipAnimStates_chip_static_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_static", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
			}
		}

		/// <summary>
		/// chip_hide_anim and chip_hide are separate strings with separate methods; sending one
		/// does not send the other.
		/// </summary>
		public void challengeChipAnimStates_chip_hide() 	
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
			});
		}

		public void challengeChipAnimStates_chip_hide_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
				});
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
			}
		}

		/// <summary>
		/// The last two pairs target _challengeTimerStates; last_day_timer is sent unchanged as its
		/// string, and nothing here reads a date or time before sending it.
		/// </summary>
		public void challengeTimerStates_last_day_timer() 	
		{
			Log.Info("Sending event challengeTimerStates last_day_timer", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			});
		}

		/// <summary>
		/// The timer pair takes the same marshal flag as the others, so passing false skips both
		/// the log entry and ContextMarshaller for last_day_timer.
		/// </summary>
		public void challengeTimerStates_last_day_timer_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeTimerStates last_day_timer", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
				});
			}
			else
			{
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}

		/// <summary>
		/// hide_timer goes to the same _challengeTimerStates as last_day_timer; its _Sync variant,
		/// like every method here, returns void, so callers cannot tell from the call whether the
		/// event changed any state.
		/// </summary>
		public void challengeTimerStates_hide_timer() 	
		{
			Log.Info("Sending event challengeTimerStates hide_timer", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, delegate{
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			});
		}

		public void challengeTimerStates_hide_timer_Sync(bool marshal = true) 	
		{
			if (marshal)
			{
				Log.Info("Sending event challengeTimerStates hide_timer", null);
				Pulse.ContextMarshaller.Marshal(Game, delegate{
					_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
				});
			}
			else
			{
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
		}

	}
}
