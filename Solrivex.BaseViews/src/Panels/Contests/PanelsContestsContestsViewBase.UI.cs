/*
 * Sends named string events to the state machines of the view's player-related child elements,
 * with one public method per target and event name. Each method builds a new ParamEvent<string>
 * whose payload is the event name and passes it to the target field's StateMachine.SendEvent.
 * Methods without a suffix always log and then hand the send to Game.MarshalAsync. The _Sync
 * variants take a marshal flag: true logs and goes through Game.Marshal, while false sends
 * directly on the calling thread without logging. This part declares no fields of its own and only
 * reads the _player_ fields of the class.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
	public partial class PanelsContestsContestsViewBase : Node
	{
		/// <summary>
		/// With marshal left at its default of true, this logs and passes a lambda to Game.Marshal.
		/// Passing false skips both the log and the marshalling and calls SendEvent right away. For
		/// example, player_0_regular_Sync(false) reaches the else branch and runs
		/// _player_0.StateMachine.SendEvent(new ParamEvent&lt;string&gt;("regular")) with no log
		/// line.
		/// </summary>
		public void player_0_regular_Sync(bool marshal = true)
		{
			// One flag decides two things together: whether the send is routed through
			// Game.Marshal and whether it is logged. A call with false therefore leaves no trace
			// in the log.
			if (marshal)
			{
				Log.Info("Sending event player_0 regular");
				// The lambda captures this, not the current value of _player_0, so the field is
				// read only when Marshal runs the lambda. If the field is reassigned in between,
				// the new object's state machine receives the event.
				Game.Marshal(() => _player_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				// If _player_0 or its StateMachine is null, the NullReferenceException is thrown
				// here, straight to the caller. In the marshalled branch it would instead be
				// raised inside the lambda, wherever Marshal runs it.
				_player_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}

		/// <summary>
		/// This always logs and then passes the send to Game.MarshalAsync. The method returns void
		/// and keeps nothing MarshalAsync gives back, so the caller has no handle for learning when
		/// the show event reaches _player_0TutorialBoosterPlayer.
		/// </summary>
		public void player_0TutorialBoosterPlayer_show()
		{
			// The log line is written before the send is handed over, so it records that the event
			// was requested, not that the state machine handled it.
			Log.Info("Sending event player_0TutorialBoosterPlayer show");
			Game.MarshalAsync(() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// This has the same target and event as player_0TutorialBoosterPlayer_show. It differs
		/// only in using Game.Marshal rather than MarshalAsync when marshal is true, and in
		/// allowing a direct, unlogged send when marshal is false.
		/// </summary>
		public void player_0TutorialBoosterPlayer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0TutorialBoosterPlayer show");
				Game.Marshal(() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				// The event name is a string literal that also appears in the log text above.
				// Renaming the event means changing every copy in this method and its async twin,
				// or the log will name an event that is no longer sent.
				_player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// The "hide" name is also sent by other methods, but each one reaches only the state
		/// machine of its own field. This one affects only _player_0TutorialBoosterPlayer.
		/// </summary>
		public void player_0TutorialBoosterPlayer_hide()
		{
			Log.Info("Sending event player_0TutorialBoosterPlayer hide");
			Game.MarshalAsync(() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// The default argument means a plain call player_0TutorialBoosterPlayer_hide_Sync() takes
		/// the marshalled, logged path. Only an explicit false bypasses Game.Marshal.
		/// </summary>
		public void player_0TutorialBoosterPlayer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0TutorialBoosterPlayer hide");
				Game.Marshal(() => _player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_player_0TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// This pair and the hide pair below drive _player_0ActiveBooster with the same two event
		/// names as the tutorial booster methods above, but on a different field. A show sent here
		/// does not reach the tutorial booster.
		/// </summary>
		public void player_0ActiveBooster_show()
		{
			Log.Info("Sending event player_0ActiveBooster show");
			Game.MarshalAsync(() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// Nothing here checks whether the booster is already shown. Repeated calls each build and
		/// send a new event, and any effect of a duplicate is left to SendEvent.
		/// </summary>
		public void player_0ActiveBooster_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0ActiveBooster show");
				Game.Marshal(() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void player_0ActiveBooster_hide()
		{
			Log.Info("Sending event player_0ActiveBooster hide");
			Game.MarshalAsync(() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// If the direct path throws, the exception propagates to this caller unchanged, since this
		/// method does not catch anything.
		/// </summary>
		public void player_0ActiveBooster_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0ActiveBooster hide");
				Game.Marshal(() => _player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_player_0ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// This method and the nineteen after it all target _player_0PlaceIndicatorStates, covering
		/// ten event names, each in an async and a _Sync form. None of them read the machine's
		/// current state, so whether an event causes a transition is decided entirely inside
		/// SendEvent.
		/// </summary>
		public void player_0PlaceIndicatorStates_second_minimized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates second_minimized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
		}

		/// <summary>
		/// Choosing the _Sync form with marshal true versus the async form changes only which Game
		/// method receives the lambda. The log text and the event object are identical in both.
		/// </summary>
		public void player_0PlaceIndicatorStates_second_minimized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates second_minimized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
			}
		}

		public void player_0PlaceIndicatorStates_first_minimized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates first_minimized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
		}

		public void player_0PlaceIndicatorStates_first_minimized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates first_minimized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
			}
		}

		/// <summary>
		/// The payload is the exact text "player_multiplier". Because events are matched by string
		/// rather than by a typed constant, a typo here still compiles and is sent unchanged.
		/// </summary>
		public void player_0PlaceIndicatorStates_player_multiplier()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates player_multiplier");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
		}

		public void player_0PlaceIndicatorStates_player_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates player_multiplier");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
			}
		}

		/// <summary>
		/// The event name "player" is a prefix of "player_multiplier" and "player_minimized", but
		/// each method sends its full literal. Only an exact copy of this text produces this event.
		/// </summary>
		public void player_0PlaceIndicatorStates_player()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates player");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
		}

		public void player_0PlaceIndicatorStates_player_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates player");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player"));
			}
		}

		/// <summary>
		/// The first_, second_ and third_ methods come in _minimized and _maximized pairs. Each
		/// sends a single name, so any combination of states has to come from the caller making
		/// several calls.
		/// </summary>
		public void player_0PlaceIndicatorStates_first_maximized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates first_maximized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
		}

		public void player_0PlaceIndicatorStates_first_maximized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates first_maximized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_maximized"));
			}
		}

		public void player_0PlaceIndicatorStates_third_maximized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates third_maximized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
		}

		public void player_0PlaceIndicatorStates_third_maximized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates third_maximized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_maximized"));
			}
		}

		/// <summary>
		/// Each call allocates one ParamEvent&lt;string&gt;. Calls made in quick succession produce
		/// separate event objects, and none of them is reused.
		/// </summary>
		public void player_0PlaceIndicatorStates_third_minimized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates third_minimized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
		}

		public void player_0PlaceIndicatorStates_third_minimized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates third_minimized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("third_minimized"));
			}
		}

		public void player_0PlaceIndicatorStates_player_minimized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates player_minimized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
		}

		public void player_0PlaceIndicatorStates_player_minimized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates player_minimized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_minimized"));
			}
		}

		public void player_0PlaceIndicatorStates_second_maximized()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates second_maximized");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
		}

		public void player_0PlaceIndicatorStates_second_maximized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates second_maximized");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_maximized"));
			}
		}

		/// <summary>
		/// This hide goes to the place indicator machine only. It leaves _player_0ActiveBooster and
		/// _player_0TutorialBoosterPlayer untouched; those have their own hide methods.
		/// </summary>
		public void player_0PlaceIndicatorStates_hide()
		{
			Log.Info("Sending event player_0PlaceIndicatorStates hide");
			Game.MarshalAsync(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void player_0PlaceIndicatorStates_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0PlaceIndicatorStates hide");
				Game.Marshal(() => _player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_player_0PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The text state methods send their events to _player_0textStates, a field separate from
		/// the place indicator. Changing the indicator does not change the text state, so callers
		/// that need both must call both.
		/// </summary>
		public void player_0textStates_no_top()
		{
			Log.Info("Sending event player_0textStates no_top");
			Game.MarshalAsync(() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
		}

		/// <summary>
		/// When marshal is false, the send happens before this method returns, on whatever thread
		/// called it, and nothing is logged.
		/// </summary>
		public void player_0textStates_no_top_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0textStates no_top");
				Game.Marshal(() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top")));
			}
			else
			{
				_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_top"));
			}
		}

		public void player_0textStates_no_percent()
		{
			Log.Info("Sending event player_0textStates no_percent");
			Game.MarshalAsync(() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
		}

		public void player_0textStates_no_percent_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0textStates no_percent");
				Game.Marshal(() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent")));
			}
			else
			{
				_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("no_percent"));
			}
		}

		/// <summary>
		/// The event name "default_multiplier" is passed through as written, underscores included.
		/// The log text uses the same literal, so a search for the name finds both the sender and
		/// its log line.
		/// </summary>
		public void player_0textStates_default_multiplier()
		{
			Log.Info("Sending event player_0textStates default_multiplier");
			Game.MarshalAsync(() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
		}

		public void player_0textStates_default_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_0textStates default_multiplier");
				Game.Marshal(() => _player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier")));
			}
			else
			{
				_player_0textStates.StateMachine.SendEvent(new ParamEvent<string>("default_multiplier"));
			}
		}

		/// <summary>
		/// From here on, the methods target _player_1 and its child fields, mirroring the _player_0
		/// methods. The player index in the name decides which set of fields the lambda reads, and
		/// the methods share no code.
		/// </summary>
		public void player_1_hide()
		{
			Log.Info("Sending event player_1 hide");
			Game.MarshalAsync(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void player_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1 hide");
				Game.Marshal(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_player_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The team_0 and team_1 methods send different names to the same _player_1 machine.
		/// Calling both sends two events in call order on the direct path; on the marshalled paths
		/// the order is left to Game.
		/// </summary>
		public void player_1_team_0()
		{
			Log.Info("Sending event player_1 team_0");
			Game.MarshalAsync(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0")));
		}

		/// <summary>
		/// Traced with marshal false: the else branch runs _player_1.StateMachine.SendEvent(new
		/// ParamEvent&lt;string&gt;("team_0")), and Log.Info is never reached.
		/// </summary>
		public void player_1_team_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1 team_0");
				Game.Marshal(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0")));
			}
			else
			{
				_player_1.StateMachine.SendEvent(new ParamEvent<string>("team_0"));
			}
		}

		public void player_1_regular_multiplier()
		{
			Log.Info("Sending event player_1 regular_multiplier");
			Game.MarshalAsync(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier")));
		}

		/// <summary>
		/// The default of true means this logs "Sending event player_1 regular_multiplier" before
		/// calling Game.Marshal. The log line is written even if the later send throws.
		/// </summary>
		public void player_1_regular_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1 regular_multiplier");
				Game.Marshal(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier")));
			}
			else
			{
				_player_1.StateMachine.SendEvent(new ParamEvent<string>("regular_multiplier"));
			}
		}

		public void player_1_team_1()
		{
			Log.Info("Sending event player_1 team_1");
			Game.MarshalAsync(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1")));
		}

		public void player_1_team_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1 team_1");
				Game.Marshal(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1")));
			}
			else
			{
				_player_1.StateMachine.SendEvent(new ParamEvent<string>("team_1"));
			}
		}

		/// <summary>
		/// "regular" is also sent to _player_0 by player_0_regular_Sync. The two methods read
		/// different fields, so each affects only its own player's machine.
		/// </summary>
		public void player_1_regular()
		{
			Log.Info("Sending event player_1 regular");
			Game.MarshalAsync(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}

		public void player_1_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1 regular");
				Game.Marshal(() => _player_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_player_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}

		/// <summary>
		/// This mirrors player_0TutorialBoosterPlayer_show but reads
		/// _player_1TutorialBoosterPlayer. Copying a fix between the player_0 and player_1 versions
		/// has to be done by hand in each method.
		/// </summary>
		public void player_1TutorialBoosterPlayer_show()
		{
			Log.Info("Sending event player_1TutorialBoosterPlayer show");
			Game.MarshalAsync(() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void player_1TutorialBoosterPlayer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1TutorialBoosterPlayer show");
				Game.Marshal(() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void player_1TutorialBoosterPlayer_hide()
		{
			Log.Info("Sending event player_1TutorialBoosterPlayer hide");
			Game.MarshalAsync(() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void player_1TutorialBoosterPlayer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1TutorialBoosterPlayer hide");
				Game.Marshal(() => _player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_player_1TutorialBoosterPlayer.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The _player_1ActiveBooster show and hide methods follow the same rule: without a suffix
		/// they always use MarshalAsync, and _Sync uses Game.Marshal only when marshal is true.
		/// </summary>
		public void player_1ActiveBooster_show()
		{
			Log.Info("Sending event player_1ActiveBooster show");
			Game.MarshalAsync(() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void player_1ActiveBooster_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1ActiveBooster show");
				Game.Marshal(() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void player_1ActiveBooster_hide()
		{
			Log.Info("Sending event player_1ActiveBooster hide");
			Game.MarshalAsync(() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void player_1ActiveBooster_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1ActiveBooster hide");
				Game.Marshal(() => _player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_player_1ActiveBooster.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The _player_1PlaceIndicatorStates group repeats the _player_0 event names against the
		/// player_1 field. A new indicator event must be added to both groups to keep the two
		/// players in step.
		/// </summary>
		public void player_1PlaceIndicatorStates_second_minimized()
		{
			Log.Info("Sending event player_1PlaceIndicatorStates second_minimized");
			Game.MarshalAsync(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
		}

		public void player_1PlaceIndicatorStates_second_minimized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1PlaceIndicatorStates second_minimized");
				Game.Marshal(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized")));
			}
			else
			{
				_player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("second_minimized"));
			}
		}

		public void player_1PlaceIndicatorStates_first_minimized()
		{
			Log.Info("Sending event player_1PlaceIndicatorStates first_minimized");
			Game.MarshalAsync(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
		}

		public void player_1PlaceIndicatorStates_first_minimized_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1PlaceIndicatorStates first_minimized");
				Game.Marshal(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized")));
			}
			else
			{
				_player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("first_minimized"));
			}
		}

		/// <summary>
		/// Since the lambda reads _player_1PlaceIndicatorStates only when it runs, a null field at
		/// call time is not detected here. Any failure happens later, inside the marshalled call.
		/// </summary>
		public void player_1PlaceIndicatorStates_player_multiplier()
		{
			Log.Info("Sending event player_1PlaceIndicatorStates player_multiplier");
			Game.MarshalAsync(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
		}

		public void player_1PlaceIndicatorStates_player_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event player_1PlaceIndicatorStates player_multiplier");
				Game.Marshal(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier")));
			}
			else
			{
				_player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player_multiplier"));
			}
		}

		/// <summary>
		/// This sends "player" to _player_1PlaceIndicatorStates through Game.MarshalAsync after
		/// logging, following the same pattern as the other methods without a suffix.
		/// </summary>
		public void player_1PlaceIndicatorStates_player()
		{
			Log.Info("Sending event player_1PlaceIndicatorStates player");
			Game.MarshalAsync(() => _player_1PlaceIndicatorStates.StateMachine.SendEvent(new ParamEvent<string>("player")));
		}
	}
}
