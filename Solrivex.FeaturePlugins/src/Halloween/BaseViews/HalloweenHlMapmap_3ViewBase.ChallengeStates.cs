/*
 * Turns named calls into string events for three state machines the view holds: one for challenge
 * position, one for chip animation and one for the timer. Each event has a pair of methods. The
 * plain one logs the event name and hands a delegate that calls SendEvent to
 * ContextMarshaller.MarshalAsync, together with Game. The _Sync one, by default, logs and hands
 * the same delegate to ContextMarshaller.Marshal; when marshal is false, it calls SendEvent
 * directly on the calling thread and writes no log line. The state machine fields and Game come
 * from the rest of the class and are used with no null check.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_3ViewBase : Node
	{
		/// <summary>
		/// This method never calls SendEvent itself. It only builds a lambda and passes it to
		/// MarshalAsync, so the event reaches the position machine only when the marshaller invokes
		/// that lambda. The lambda reads _challengePositionStates through this when it runs, not
		/// when it is created. If the field is replaced between the call and the invocation, the
		/// new machine gets the event.
		/// </summary>
		public void challengePositionStates_challenge_static_7()
		{
			// The log line is written before the hand-off. It records that the event was
			// requested, not that the state machine received or acted on it.
			Log.Info("Sending event challengePositionStates challenge_static_7");
			// The ParamEvent is built inside the lambda, so every invocation of the delegate
			// creates its own event object. Nothing here checks the string against the events the
			// state machine knows, so a mistyped literal still compiles and is still sent.
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
		}
		/// <summary>
		/// The marshal flag chooses the delivery route. It defaults to true, so calling with no
		/// argument takes the logged Marshal route, not the direct one.
		/// </summary>
		public void challengePositionStates_challenge_static_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_7");
				// The synchronous partner uses Marshal, not MarshalAsync. Which thread runs the
				// lambda, and whether this call waits for it, are decided inside
				// ContextMarshaller, not here.
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7")));
			}
			else
			{
				// On the direct route, SendEvent runs on the caller's thread before this method
				// returns, and no log line is written, so events sent this way leave no trace in
				// the log. Whatever context Marshal would have run the lambda in is bypassed.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_7"));
			}
		}

		/// <summary>
		/// This pair has the same shape as the static_7 pair; only the event string differs. The
		/// name appears as a literal in every log message and every ParamEvent of the pair, so
		/// renaming an event means editing all of those literals.
		/// </summary>
		public void challengePositionStates_challenge_static_6()
		{
			Log.Info("Sending event challengePositionStates challenge_static_6");
			// Two plain calls in a row each queue their own delegate. The order in which the
			// position machine sees them depends on how MarshalAsync schedules delegates, since
			// nothing here waits between them.
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
		}
		public void challengePositionStates_challenge_static_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_6");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
			}
		}

		/// <summary>
		/// The numbers in the static, show and hide events are written into the strings, not
		/// computed from a parameter. Supporting another number means adding a new pair of methods
		/// by hand.
		/// </summary>
		public void challengePositionStates_challenge_static_5()
		{
			Log.Info("Sending event challengePositionStates challenge_static_5");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
		}
		public void challengePositionStates_challenge_static_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_5");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
			}
			else
			{
				// Two _Sync(false) calls made one after another on the same thread reach the
				// machine in call order, because each SendEvent finishes inside its own call.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
			}
		}

		public void challengePositionStates_challenge_static_4()
		{
			Log.Info("Sending event challengePositionStates challenge_static_4");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
		}
		public void challengePositionStates_challenge_static_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_4");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
			}
		}

		/// <summary>
		/// The position machine gets twenty-two distinct events from this file: static 1 to 7, show
		/// 1 to 7, hide 1 to 7, and challenge_empty.
		/// </summary>
		public void challengePositionStates_challenge_static_3()
		{
			Log.Info("Sending event challengePositionStates challenge_static_3");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
		}
		public void challengePositionStates_challenge_static_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_3");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
			}
			else
			{
				// Example: challengePositionStates_challenge_static_3_Sync(false) sends
				// ParamEvent<string>("challenge_static_3") at once and logs nothing.
				// challengePositionStates_challenge_static_3_Sync() first logs "Sending event
				// challengePositionStates challenge_static_3", then goes through Marshal.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
			}
		}

		public void challengePositionStates_challenge_static_2()
		{
			Log.Info("Sending event challengePositionStates challenge_static_2");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
		}
		public void challengePositionStates_challenge_static_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_2");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
			}
		}

		/// <summary>
		/// challenge_static_1 is the last of the static events. The show group that follows uses
		/// the same numbers from 1 to 7, with its own event strings.
		/// </summary>
		public void challengePositionStates_challenge_static_1()
		{
			Log.Info("Sending event challengePositionStates challenge_static_1");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
		}
		public void challengePositionStates_challenge_static_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_1");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_1"));
			}
		}

		/// <summary>
		/// The show group is written here in rising order, 1 to 7, unlike the static and hide
		/// groups. The order in this file has no effect at run time; each method sends just its own
		/// string.
		/// </summary>
		public void challengePositionStates_challenge_show_1()
		{
			Log.Info("Sending event challengePositionStates challenge_show_1");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
		}
		public void challengePositionStates_challenge_show_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_1");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_1"));
			}
		}

		/// <summary>
		/// Each method sends to exactly one machine. When a position change must go with a chip or
		/// timer change, the caller has to make the separate calls itself.
		/// </summary>
		public void challengePositionStates_challenge_show_2()
		{
			Log.Info("Sending event challengePositionStates challenge_show_2");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
		}
		public void challengePositionStates_challenge_show_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_2");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
			}
		}

		public void challengePositionStates_challenge_show_3()
		{
			Log.Info("Sending event challengePositionStates challenge_show_3");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
		}
		public void challengePositionStates_challenge_show_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_3");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
			}
		}

		/// <summary>
		/// The log text names the machine field before the event name, so log lines for the
		/// position, chip and timer machines can be told apart by their second-word prefix.
		/// </summary>
		public void challengePositionStates_challenge_show_4()
		{
			Log.Info("Sending event challengePositionStates challenge_show_4");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
		}
		public void challengePositionStates_challenge_show_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_4");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
			}
		}

		/// <summary>
		/// challenge_show_5 goes through the same lambda construction. The machine field and Game
		/// are both read when that code runs, not stored when the pair is defined.
		/// </summary>
		public void challengePositionStates_challenge_show_5()
		{
			Log.Info("Sending event challengePositionStates challenge_show_5");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
		}
		public void challengePositionStates_challenge_show_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_5");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
			}
		}

		public void challengePositionStates_challenge_show_6()
		{
			Log.Info("Sending event challengePositionStates challenge_show_6");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
		}
		public void challengePositionStates_challenge_show_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_6");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
			}
		}

		/// <summary>
		/// challenge_show_7 closes the show group; the hide group that follows runs from 7 down to
		/// 1.
		/// </summary>
		public void challengePositionStates_challenge_show_7()
		{
			Log.Info("Sending event challengePositionStates challenge_show_7");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
		}
		public void challengePositionStates_challenge_show_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_7");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_7"));
			}
		}

		/// <summary>
		/// The hide events reuse the numbers of the show events in their strings. Matching a show
		/// to its hide is left to the state machine and the callers; nothing in this file links the
		/// two.
		/// </summary>
		public void challengePositionStates_challenge_hide_7()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_7");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
		}
		public void challengePositionStates_challenge_hide_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_7");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_7"));
			}
		}

		public void challengePositionStates_challenge_hide_6()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_6");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
		}
		public void challengePositionStates_challenge_hide_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_6");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_6"));
			}
		}

		/// <summary>
		/// The hide_5 pair keeps the default of marshal equal to true, the same as every other
		/// _Sync method here. Only an explicit false skips the marshaller.
		/// </summary>
		public void challengePositionStates_challenge_hide_5()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_5");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
		}
		public void challengePositionStates_challenge_hide_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_5");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_5"));
			}
		}

		public void challengePositionStates_challenge_hide_4()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_4");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
		}
		public void challengePositionStates_challenge_hide_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_4");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_4"));
			}
		}

		/// <summary>
		/// If _challengePositionStates is null, the direct route throws at the call site. The
		/// marshalled routes throw only when the lambda runs, and where that exception then
		/// surfaces is up to ContextMarshaller.
		/// </summary>
		public void challengePositionStates_challenge_hide_3()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_3");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
		}
		public void challengePositionStates_challenge_hide_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_3");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_3"));
			}
		}

		public void challengePositionStates_challenge_hide_2()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_2");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
		}
		public void challengePositionStates_challenge_hide_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_2");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_2"));
			}
		}

		/// <summary>
		/// challenge_hide_1 is the last numbered position event. Sending it does not send
		/// challenge_empty as well; each event needs its own call.
		/// </summary>
		public void challengePositionStates_challenge_hide_1()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_1");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
		}
		public void challengePositionStates_challenge_hide_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_1");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_1"));
			}
		}

		/// <summary>
		/// challenge_empty is the only position event without a number. It is a single fixed string
		/// and is not derived from any group.
		/// </summary>
		public void challengePositionStates_challenge_empty()
		{
			Log.Info("Sending event challengePositionStates challenge_empty");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
		}
		/// <summary>
		/// The challenge_empty_Sync method follows the same rule as the rest: logging happens only
		/// on the marshalled route.
		/// </summary>
		public void challengePositionStates_challenge_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_empty");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
			}
			else
			{
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
			}
		}

		/// <summary>
		/// The chip animation events go to _challengeChipAnimStates, a separate machine from the
		/// position one. Sending a chip event changes nothing in the position machine.
		/// </summary>
		public void challengeChipAnimStates_dis()
		{
			Log.Info("Sending event challengeChipAnimStates dis");
			// Some chip event strings, such as dis and up, have no chip_ prefix, while later ones
			// do. The exact literal is what gets sent, so it must be copied as written when adding
			// callers or logs.
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void challengeChipAnimStates_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates dis");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The chip machine receives eight events from this file: dis, up, chip_show_anim,
		/// chip_win_anim, chip_idle, chip_hide_anim, chip_static and chip_hide.
		/// </summary>
		public void challengeChipAnimStates_up()
		{
			Log.Info("Sending event challengeChipAnimStates up");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void challengeChipAnimStates_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates up");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// chip_show_anim, chip_win_anim and chip_hide_anim are separate strings from chip_idle,
		/// chip_static and chip_hide. Each has its own pair, and no method here sends two of them
		/// in sequence.
		/// </summary>
		public void challengeChipAnimStates_chip_show_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_show_anim");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")));
		}
		public void challengeChipAnimStates_chip_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_show_anim");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_show_anim"));
			}
		}

		/// <summary>
		/// Plain calls return before the event is delivered. Code that reads chip state right after
		/// calling this cannot rely on chip_win_anim having been handled yet.
		/// </summary>
		public void challengeChipAnimStates_chip_win_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_win_anim");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")));
		}
		public void challengeChipAnimStates_chip_win_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_win_anim");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_win_anim"));
			}
		}

		/// <summary>
		/// chip_idle goes through the same three routes as every other event: MarshalAsync,
		/// Marshal, or a direct SendEvent.
		/// </summary>
		public void challengeChipAnimStates_chip_idle()
		{
			Log.Info("Sending event challengeChipAnimStates chip_idle");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")));
		}
		public void challengeChipAnimStates_chip_idle_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_idle");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_idle"));
			}
		}

		/// <summary>
		/// The lambda captures only this; the event string is a literal inside it, so no local
		/// state of the caller is carried into the delegate.
		/// </summary>
		public void challengeChipAnimStates_chip_hide_anim()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")));
		}
		public void challengeChipAnimStates_chip_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide_anim");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide_anim"));
			}
		}

		/// <summary>
		/// chip_static and chip_hide are the last chip events in the file. Their _Sync partners
		/// likewise log only when marshal is true.
		/// </summary>
		public void challengeChipAnimStates_chip_static()
		{
			Log.Info("Sending event challengeChipAnimStates chip_static");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")));
		}
		public void challengeChipAnimStates_chip_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_static");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_static"));
			}
		}

		/// <summary>
		/// Each call to this plain method allocates a new delegate and, when that delegate runs, a
		/// new ParamEvent; nothing is cached between calls.
		/// </summary>
		public void challengeChipAnimStates_chip_hide()
		{
			Log.Info("Sending event challengeChipAnimStates chip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")));
		}
		public void challengeChipAnimStates_chip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeChipAnimStates chip_hide");
				ContextMarshaller.Marshal(Game, () => _challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide")));
			}
			else
			{
				_challengeChipAnimStates.StateMachine.SendEvent(new ParamEvent<string>("chip_hide"));
			}
		}

		/// <summary>
		/// The timer events go to _challengeTimerStates, the third machine. Only two events are
		/// sent to it from this file: last_day_timer and hide_timer.
		/// </summary>
		public void challengeTimerStates_last_day_timer()
		{
			Log.Info("Sending event challengeTimerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}
		/// <summary>
		/// With marshal true, the timer event is logged and passed to Marshal. With false, it is
		/// sent immediately on the calling thread with no log.
		/// </summary>
		public void challengeTimerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeTimerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				// Direct timer sends skip Game entirely, so on this route Game is not read at all;
				// only _challengeTimerStates must be non-null.
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}

		/// <summary>
		/// hide_timer is sent as its own event. Nothing here pairs it with last_day_timer or checks
		/// which of the two was sent last; any such rule lives in the timer machine.
		/// </summary>
		public void challengeTimerStates_hide_timer()
		{
			Log.Info("Sending event challengeTimerStates hide_timer");
			ContextMarshaller.MarshalAsync(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
		}
		/// <summary>
		/// This is the last _Sync method. Its behaviour for each value of marshal matches every
		/// other pair, so code that switches between events can keep the same marshal argument.
		/// </summary>
		public void challengeTimerStates_hide_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengeTimerStates hide_timer");
				ContextMarshaller.Marshal(Game, () => _challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
			}
			else
			{
				// On this final direct route, as on all the others, any exception from SendEvent
				// propagates straight to the caller of hide_timer_Sync(false).
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
			}
		}
	}
}
