/*
 * Forwards named string events to the state machines of four members: _playerPosition,
 * _currentPlayer, _changePlaceAnimation and _content. Every event shown has a Sync method, and
 * most also have a plain method. The plain method logs the event and hands the send to
 * ContextMarshaller.MarshalAsync along with Game. The Sync method takes a marshal flag that
 * chooses between ContextMarshaller.Marshal with Game and a direct SendEvent call. This code only
 * reads the four members and Game, so they must hold usable objects before any method here runs,
 * and each string must name an event the target machine handles.
 */
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Json;


using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Contests
{
    public partial class PanelsContestsContestsViewBase
    {
		#region playerPosition ( 7:7:0 )

		/// <summary>
		/// Sends second_minimize to playerPosition's machine. Because marshal defaults to true, a
		/// bare call goes through ContextMarshaller.Marshal. Passing false makes the send happen at
		/// once on the caller's thread.
		/// </summary>
		public void playerPosition_second_minimize_Sync( bool marshal = true )
		{
            // The flag is the only branch in each Sync method. True routes the send through
            // ContextMarshaller with Game, and false bypasses ContextMarshaller entirely.
            if (marshal)
            {
                // Logging happens only in the marshalled branch, so a send made with marshal false
                // leaves no log line. When renaming an event, keep this literal in step with the
                // ParamEvent string below.
                Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "second_minimize"));
				// The lambda captures this, so _playerPosition is read when the delegate runs, not
				// when Marshal is called. If the field is reassigned in between, the new object
				// receives the event.
				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "second_minimize" )));
            }
            else
            {
				// On the direct path, SendEvent is called before this method returns, with no
				// ContextMarshaller involvement and no log entry.
				_playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "second_minimize" ));
            }
		}

		/// <summary>
		/// The plain form has no flag. It always logs and always hands the send to MarshalAsync, so
		/// the caller cannot pick the direct path here.
		/// </summary>
		public void playerPosition_second_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "second_maximize"));
			// A fresh ParamEvent<string> is built each time the lambda runs, so repeated calls
			// never share one event instance.
			ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "second_maximize" )));
		}
		
		/// <summary>
		/// Same shape as the second_minimize Sync method. With marshal false, second_maximize
		/// reaches the state machine before this method returns.
		/// </summary>
		public void playerPosition_second_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "second_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "second_maximize" )));
            }
            else
            {
				// This direct send reads _playerPosition immediately, so the field must already be
				// set when the method is called with false.
				_playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "second_maximize" ));
            }
		}

		/// <summary>
		/// Async form for first_maximize. It logs unconditionally, then defers the send through
		/// MarshalAsync with Game.
		/// </summary>
		public void playerPosition_first_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "first_maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "first_maximize" )));
		}
		
		/// <summary>
		/// The Sync counterpart of first_maximize. Choose marshal false only from code that may
		/// call SendEvent directly, since no ContextMarshaller call is made then.
		/// </summary>
		public void playerPosition_first_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "first_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "first_maximize" )));
            }
            else
            {
				_playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "first_maximize" ));
            }
		}

		/// <summary>
		/// Names ending in _static, such as minimize_static, are separate event strings from their
		/// plain counterparts. This code passes the string through unchanged and does not relate
		/// the two.
		/// </summary>
		public void playerPosition_minimize_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "minimize_static"));
			ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "minimize_static" )));
		}
		
		/// <summary>
		/// With marshal true, this writes the same log text as the async method above, so the log
		/// alone does not show which of the two sent the event.
		/// </summary>
		public void playerPosition_minimize_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "minimize_static"));
				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "minimize_static" )));
            }
            else
            {
				_playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "minimize_static" ));
            }
		}

		/// <summary>
		/// The bare name first is sent as given, with no prefix or suffix added. The playerPosition
		/// machine has to accept exactly that string.
		/// </summary>
		public void playerPosition_first()
		{
			Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "first"));
			ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "first" )));
		}
		
		/// <summary>
		/// Every Sync method here returns void, so nothing tells the caller whether the state
		/// machine accepted the event or ignored it.
		/// </summary>
		public void playerPosition_first_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "first"));
				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "first" )));
            }
            else
            {
				_playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "first" ));
            }
		}

		/// <summary>
		/// Async form for third. The event carries no data beyond its string, and the ParamEvent is
		/// built only when MarshalAsync's lambda runs.
		/// </summary>
		public void playerPosition_third()
		{
			Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "third"));
			ContextMarshaller.MarshalAsync(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "third" )));
		}
		
		/// <summary>
		/// Direct and marshalled paths send an identical event. The only differences are the log
		/// line and whether ContextMarshaller sits in between.
		/// </summary>
		public void playerPosition_third_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "playerPosition", "third"));
				Pulse.ContextMarshaller.Marshal(Game, () => _playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "third" )));
            }
            else
            {
				_playerPosition.StateMachine.SendEvent(new ParamEvent<string>( "third" ));
            }
		}


		#endregion // playerPosition


		#region currentPlayer ( 7:25:0 )

		/// <summary>
		/// Methods in this group target _currentPlayer's state machine, and every event string
		/// begins with player_panel_. Each method name is the member name joined to that string,
		/// for example currentPlayer plus player_panel_minimize_static.
		/// </summary>
		public void currentPlayer_player_panel_minimize_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_minimize_static"));
			ContextMarshaller.MarshalAsync(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_minimize_static" )));
		}
		
		/// <summary>
		/// Marshalled send of player_panel_minimize_static when marshal is true, or a direct call
		/// when false. The default of true keeps existing callers on the marshalled path.
		/// </summary>
		public void currentPlayer_player_panel_minimize_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_minimize_static"));
				// Game is passed to Marshal alongside the lambda, just as in the async form, so
				// both marshalled paths hand ContextMarshaller the same object.
				Pulse.ContextMarshaller.Marshal(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_minimize_static" )));
            }
            else
            {
				_currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_minimize_static" ));
            }
		}

		/// <summary>
		/// player_panel_maximize, async form. Nothing here checks the machine's current state, so
		/// whether the event has any effect is decided by the state machine alone.
		/// </summary>
		public void currentPlayer_player_panel_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_maximize" )));
		}
		
		/// <summary>
		/// Sync counterpart of player_panel_maximize. It follows the same flag rules as the
		/// playerPosition Sync methods.
		/// </summary>
		public void currentPlayer_player_panel_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_maximize" )));
            }
            else
            {
				_currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_maximize" ));
            }
		}

		/// <summary>
		/// player_panel_minimize differs from player_panel_minimize_static only by its string. The
		/// two are distinct events as far as this code is concerned.
		/// </summary>
		public void currentPlayer_player_panel_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_minimize" )));
		}
		
		/// <summary>
		/// When marshal is false, the event is sent on the current thread and the log stays silent,
		/// as in every other Sync method.
		/// </summary>
		public void currentPlayer_player_panel_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_minimize" )));
            }
            else
            {
				_currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_minimize" ));
            }
		}

		/// <summary>
		/// Sends player_panel_default through MarshalAsync. Calling this several times in a row
		/// queues one event per call, because nothing collapses duplicates.
		/// </summary>
		public void currentPlayer_player_panel_default()
		{
			Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_default"));
			ContextMarshaller.MarshalAsync(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_default" )));
		}
		
		/// <summary>
		/// Sync counterpart of player_panel_default. The lambda reads _currentPlayer only when it
		/// executes, not at the moment Marshal receives it.
		/// </summary>
		public void currentPlayer_player_panel_default_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "currentPlayer", "player_panel_default"));
				Pulse.ContextMarshaller.Marshal(Game, () => _currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_default" )));
            }
            else
            {
				_currentPlayer.StateMachine.SendEvent(new ParamEvent<string>( "player_panel_default" ));
            }
		}


		#endregion // currentPlayer


		#region ChangePlaceAnimation ( 7:30:0 )

		/// <summary>
		/// This group targets _changePlaceAnimation. Its log uses the literal ChangePlaceAnimation,
		/// so the logged member name comes from the string, not from the field.
		/// </summary>
		public void ChangePlaceAnimation_anim()
		{
			Log.Info(string.Format("Sending event {0} {1}", "ChangePlaceAnimation", "anim"));
			ContextMarshaller.MarshalAsync(Game, () => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>( "anim" )));
		}
		
		/// <summary>
		/// Sync form of anim. With marshal true it logs and calls Marshal, and with false it sends
		/// straight to the animation's machine.
		/// </summary>
		public void ChangePlaceAnimation_anim_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "ChangePlaceAnimation", "anim"));
				Pulse.ContextMarshaller.Marshal(Game, () => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>( "anim" )));
            }
            else
            {
				_changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>( "anim" ));
            }
		}

		/// <summary>
		/// The empty event's async form logs and defers exactly like anim above. Only the event
		/// string differs.
		/// </summary>
		public void ChangePlaceAnimation_empty()
		{
			Log.Info(string.Format("Sending event {0} {1}", "ChangePlaceAnimation", "empty"));
			ContextMarshaller.MarshalAsync(Game, () => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>( "empty" )));
		}
		
		/// <summary>
		/// Sync form of the empty event, using the same flag rules as the other Sync methods in
		/// this class.
		/// </summary>
		public void ChangePlaceAnimation_empty_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "ChangePlaceAnimation", "empty"));
				Pulse.ContextMarshaller.Marshal(Game, () => _changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>( "empty" )));
            }
            else
            {
				_changePlaceAnimation.StateMachine.SendEvent(new ParamEvent<string>( "empty" ));
            }
		}


		#endregion // ChangePlaceAnimation


		#region content ( 7:35:0 )

		/// <summary>
		/// The content group is the largest, and every event goes to _content.StateMachine. Its
		/// names combine join, team_contest, multiplier, minimize, maximize and static, and each
		/// combination is a separate event string.
		/// </summary>
		public void content_join_maximize()
		{
			// Formatting example: the arguments content and join_maximize produce the log text
			// "Sending event content join_maximize".
			Log.Info(string.Format("Sending event {0} {1}", "content", "join_maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join_maximize" )));
		}
		
		/// <summary>
		/// Sync form of join_maximize. The marshalled branch writes the same log text as the async
		/// method above.
		/// </summary>
		public void content_join_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "join_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join_maximize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "join_maximize" ));
            }
		}
            
		/// <summary>
		/// multiplier_minimize_no_booster_static is sent as one opaque string. This code does not
		/// interpret any of its parts.
		/// </summary>
		public void content_multiplier_minimize_no_booster_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "multiplier_minimize_no_booster_static"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier_minimize_no_booster_static" )));
		}
		
		/// <summary>
		/// Sync counterpart of multiplier_minimize_no_booster_static. Its direct path skips the log
		/// like every other Sync method.
		/// </summary>
		public void content_multiplier_minimize_no_booster_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "multiplier_minimize_no_booster_static"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier_minimize_no_booster_static" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier_minimize_no_booster_static" ));
            }
		}

		/// <summary>
		/// Sends join. It differs from join_maximize and join_minimize only by its string.
		/// </summary>
		public void content_join()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "join"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join" )));
		}
		
		/// <summary>
		/// Sync form of join. The marshal flag behaves as in every other Sync method of this class.
		/// </summary>
		public void content_join_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "join"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "join" ));
            }
		}

		/// <summary>
		/// Sends minimize to _content. The playerPosition and currentPlayer groups use their own,
		/// differently named minimize events.
		/// </summary>
		public void content_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "minimize" )));
		}
		
		public void content_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "minimize" ));
            }
		}

		/// <summary>
		/// Async form of multiplier_minimize_no_booster. The _static variant above is a different
		/// event name.
		/// </summary>
		public void content_multiplier_minimize_no_booster()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "multiplier_minimize_no_booster"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier_minimize_no_booster" )));
		}
		
		public void content_multiplier_minimize_no_booster_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "multiplier_minimize_no_booster"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier_minimize_no_booster" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier_minimize_no_booster" ));
            }
		}

		/// <summary>
		/// Sends team_contest_minimize. Team-contest events share the team_contest_ prefix but are
		/// otherwise independent strings.
		/// </summary>
		public void content_team_contest_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_minimize" )));
		}
		
		public void content_team_contest_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_minimize" ));
            }
		}
            
		/// <summary>
		/// Sends default_content_static_minimize. Here static comes before minimize, while
		/// team_contest_static_minimize further down uses the same order in its own name.
		/// </summary>
		public void content_default_content_static_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "default_content_static_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "default_content_static_minimize" )));
		}
		
		public void content_default_content_static_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "default_content_static_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "default_content_static_minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "default_content_static_minimize" ));
            }
		}

		/// <summary>
		/// Sends team_contest_maximize through MarshalAsync with Game.
		/// </summary>
		public void content_team_contest_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_maximize" )));
		}
		
		public void content_team_contest_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_maximize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_maximize" ));
            }
		}

		/// <summary>
		/// Sends join_minimize_static, the static counterpart of join_minimize further down.
		/// </summary>
		public void content_join_minimize_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "join_minimize_static"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join_minimize_static" )));
		}
		
		public void content_join_minimize_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "join_minimize_static"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join_minimize_static" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "join_minimize_static" ));
            }
		}
            
		/// <summary>
		/// Sends team_contest_static, which is separate from both team_contest_static_minimize and
		/// team_contest_minimize.
		/// </summary>
		public void content_team_contest_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_static"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_static" )));
		}
		
		public void content_team_contest_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_static"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_static" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_static" ));
            }
		}

		/// <summary>
		/// Sends team_contest_static_minimize. Renaming it means changing the method name, both log
		/// literals and the ParamEvent strings together.
		/// </summary>
		public void content_team_contest_static_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_static_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_static_minimize" )));
		}
		
		public void content_team_contest_static_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_static_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_static_minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_static_minimize" ));
            }
		}

		/// <summary>
		/// Sends team_contest_join_maximize. The join, team_contest and maximize parts exist only
		/// inside the string.
		/// </summary>
		public void content_team_contest_join_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_join_maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join_maximize" )));
		}
		
		public void content_team_contest_join_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_join_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join_maximize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join_maximize" ));
            }
		}
            
		/// <summary>
		/// The doubled content in this name comes from joining the member name content with an
		/// event string that itself starts with content_. For example, content plus
		/// content_multiplier_minimize gives this method name.
		/// </summary>
		public void content_content_multiplier_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "content_multiplier_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_minimize" )));
		}
		
		/// <summary>
		/// Sync form of content_multiplier_minimize. Its log prints content twice for the same
		/// reason the method name does.
		/// </summary>
		public void content_content_multiplier_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "content_multiplier_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_minimize" ));
            }
		}

		/// <summary>
		/// Sends the plain maximize event to _content via MarshalAsync.
		/// </summary>
		public void content_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "maximize" )));
		}
		
		public void content_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "maximize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "maximize" ));
            }
		}

		/// <summary>
		/// Sends multiplier on its own. The other multiplier events in this group are longer,
		/// distinct strings.
		/// </summary>
		public void content_multiplier()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "multiplier"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier" )));
		}
		
		public void content_multiplier_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "multiplier"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "multiplier" ));
            }
		}

		/// <summary>
		/// Sends team_contest_join, the base name of the team_contest_join_maximize and _minimize
		/// pair.
		/// </summary>
		public void content_team_contest_join()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_join"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join" )));
		}
		
		public void content_team_contest_join_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_join"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join" ));
            }
		}

		/// <summary>
		/// Sends join_minimize. Compare join_minimize_static above, which is a separate event.
		/// </summary>
		public void content_join_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "join_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join_minimize" )));
		}
		
		public void content_join_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "join_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "join_minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "join_minimize" ));
            }
		}

		/// <summary>
		/// Sends content_multiplier_maximize. Like the minimize form above, its method name repeats
		/// content.
		/// </summary>
		public void content_content_multiplier_maximize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "content_multiplier_maximize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_maximize" )));
		}
		
		public void content_content_multiplier_maximize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "content_multiplier_maximize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_maximize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_maximize" ));
            }
		}

		/// <summary>
		/// Sends team_contest_join_minimize through MarshalAsync with Game.
		/// </summary>
		public void content_team_contest_join_minimize()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_join_minimize"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join_minimize" )));
		}
		
		public void content_team_contest_join_minimize_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "team_contest_join_minimize"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join_minimize" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "team_contest_join_minimize" ));
            }
		}
            
		/// <summary>
		/// Sends content_multiplier_minimize_static, which is distinct from
		/// multiplier_minimize_no_booster_static even though both end in minimize and static.
		/// </summary>
		public void content_content_multiplier_minimize_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "content_multiplier_minimize_static"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_minimize_static" )));
		}
		
		public void content_content_multiplier_minimize_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "content_multiplier_minimize_static"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_minimize_static" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "content_multiplier_minimize_static" ));
            }
		}
            
		/// <summary>
		/// Sends default_content_static. It pairs with default_content_static_minimize above but is
		/// sent independently.
		/// </summary>
		public void content_default_content_static()
		{
			Log.Info(string.Format("Sending event {0} {1}", "content", "default_content_static"));
			ContextMarshaller.MarshalAsync(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "default_content_static" )));
		}
		
		/// <summary>
		/// This is the last Sync method. Like the rest, with marshal false it returns only after
		/// _content.StateMachine.SendEvent has run.
		/// </summary>
		public void content_default_content_static_Sync( bool marshal = true )
		{
            if (marshal)
            {
                Log.Info(string.Format("Sending event {0} {1}", "content", "default_content_static"));
				Pulse.ContextMarshaller.Marshal(Game, () => _content.StateMachine.SendEvent(new ParamEvent<string>( "default_content_static" )));
            }
            else
            {
				_content.StateMachine.SendEvent(new ParamEvent<string>( "default_content_static" ));
            }
		}


		#endregion // content


    }
}
