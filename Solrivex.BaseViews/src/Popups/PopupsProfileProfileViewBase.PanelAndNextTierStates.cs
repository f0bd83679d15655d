/*
 * Turns named UI state changes on the profile popup into string events for the state machines of
 * its child elements: the edit button, the VIP icon, the FB activity element, several panels and
 * the tier displays. Every method builds a new Pulse.Events.ParamEvent<string> around one fixed
 * event name and passes it to SendEvent on one element's StateMachine. Methods without a suffix
 * always write a log line and hand the send to Pulse.ContextMarshaller.MarshalAsync, with Game as
 * the first argument. The _Sync forms take a marshal flag. True logs and routes through
 * Pulse.ContextMarshaller.Marshal, and false calls SendEvent directly with no log line. The
 * element fields and Game are only read here, never assigned.
 */
using MetroLog;

using Pulse.Scene;


namespace Solrivex.BaseViews.Popups
{
  public partial class PopupsProfileProfileViewBase : Node
  {

		#region Methods

		/// <summary>
		/// Sends "hide" to the edit button's state machine. With marshal left at its default of
		/// true, the send is logged and wrapped in a lambda that is passed to
		/// Pulse.ContextMarshaller.Marshal together with Game. With false, the event goes straight
		/// to SendEvent on the calling thread before this method returns, and both the marshaller
		/// and the log line are skipped. Every other _Sync method below follows this same
		/// two-branch shape; only the target field and the event string change.
		/// </summary>
		public void EditBtn_hide_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				// Log.Info receives null as its second argument, so no exception is attached to
				// the entry. The message is "Sending event ", then the element name, a space and
				// the event string, exactly as sent.
				Log.Info( "Sending event EditBtn hide", null );
				// The lambda reads the _editBtn field when the marshaller runs it, not when this
				// method is called. If the field is reassigned in between, the new element
				// receives the event. The ParamEvent is also created only at that point.
				Pulse.ContextMarshaller.Marshal( Game, () => _editBtn.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "hide" ) ) );
			}
			else
			{
				// There is no Log.Info on this branch, so a caller that turns marshalling off
				// leaves no trace of the event in the log.
				_editBtn.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "hide" ) );
			}
		}

		/// <summary>
		/// This form takes no flag, so it always logs and always goes through MarshalAsync rather
		/// than Marshal. The log entry is written before the send is handed over, so the log line
		/// alone does not show that SendEvent has already run.
		/// </summary>
		public void EditBtn_up()
		{
      Log.Info( "Sending event EditBtn up", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _editBtn.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "up" ) ) );
		}

		/// <summary>
		/// Sends the same "up" string as EditBtn_up. The two differ only in which marshaller call
		/// is used and in whether the direct, unlogged path is offered.
		/// </summary>
		public void EditBtn_up_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event EditBtn up", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _editBtn.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "up" ) ) );
			}
			else
			{
				// Direct path: the event reaches _editBtn's state machine on the caller's thread
				// with no marshalling at all.
				_editBtn.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "up" ) );
			}
		}

		/// <summary>
		/// Sends "on" to _vipIconStates through MarshalAsync. It pairs with VipIconStates_off,
		/// which targets the same machine and differs only in the literal, "on" versus "off".
		/// </summary>
		public void VipIconStates_on()
		{
      Log.Info( "Sending event VipIconStates on", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _vipIconStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) ) );
		}

		/// <summary>
		/// Synchronous counterpart of VipIconStates_on. The marshal flag selects between Marshal
		/// with logging and a direct, unlogged SendEvent.
		/// </summary>
		public void VipIconStates_on_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event VipIconStates on", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _vipIconStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) ) );
			}
			else
			{
				_vipIconStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) );
			}
		}

		/// <summary>
		/// Sends "off" to the same _vipIconStates machine that VipIconStates_on uses, always logged
		/// and always via MarshalAsync.
		/// </summary>
		public void VipIconStates_off()
		{
      Log.Info( "Sending event VipIconStates off", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _vipIconStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "off" ) ) );
		}

		public void VipIconStates_off_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event VipIconStates off", null );
				// The only difference from the asynchronous VipIconStates_off is the call to
				// Marshal instead of MarshalAsync; the logged message is identical, so the log
				// does not show which path was taken.
				Pulse.ContextMarshaller.Marshal( Game, () => _vipIconStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "off" ) ) );
			}
			else
			{
				_vipIconStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "off" ) );
			}
		}

		/// <summary>
		/// Sends "hide" to _fBActivity. The same "hide" string is also sent to _editBtn by
		/// EditBtn_hide_Sync, and the target field alone decides which machine receives it.
		/// </summary>
		public void FBActivity_hide()
		{
      Log.Info( "Sending event FBActivity hide", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _fBActivity.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "hide" ) ) );
		}

		public void FBActivity_hide_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event FBActivity hide", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _fBActivity.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "hide" ) ) );
			}
			else
			{
				_fBActivity.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "hide" ) );
			}
		}

		/// <summary>
		/// Sends "connect" to _fBActivity, always logged and routed through MarshalAsync with Game.
		/// </summary>
		public void FBActivity_connect()
		{
      Log.Info( "Sending event FBActivity connect", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _fBActivity.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "connect" ) ) );
		}

		/// <summary>
		/// Synchronous form of FBActivity_connect. Passing false skips both the marshaller and the
		/// log line.
		/// </summary>
		public void FBActivity_connect_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event FBActivity connect", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _fBActivity.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "connect" ) ) );
			}
			else
			{
				_fBActivity.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "connect" ) );
			}
		}

		/// <summary>
		/// The method name is the element name, an underscore and the event string. The event
		/// string here is itself "PanelCelebrateFriends_connect", which produces the doubled name.
		/// Traced: the call logs "Sending event PanelCelebrateFriends
		/// PanelCelebrateFriends_connect" and sends that longer string, not "connect", to
		/// _panelCelebrateFriends.
		/// </summary>
		public void PanelCelebrateFriends_PanelCelebrateFriends_connect()
		{
      Log.Info( "Sending event PanelCelebrateFriends PanelCelebrateFriends_connect", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "PanelCelebrateFriends_connect" ) ) );
		}

		public void PanelCelebrateFriends_PanelCelebrateFriends_connect_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelCelebrateFriends PanelCelebrateFriends_connect", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "PanelCelebrateFriends_connect" ) ) );
			}
			else
			{
				// Unlogged direct send of the full "PanelCelebrateFriends_connect" string.
				_panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "PanelCelebrateFriends_connect" ) );
			}
		}

		/// <summary>
		/// Sends "dis" to _panelCelebrateFriends. Six different strings target this one machine:
		/// "PanelCelebrateFriends_connect", "dis", "default", "dis_ribbon", "connect_ribbon" and
		/// "default_ribbon". Each method hard-codes exactly one of them.
		/// </summary>
		public void PanelCelebrateFriends_dis()
		{
      Log.Info( "Sending event PanelCelebrateFriends dis", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "dis" ) ) );
		}

		public void PanelCelebrateFriends_dis_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelCelebrateFriends dis", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "dis" ) ) );
			}
			else
			{
				_panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "dis" ) );
			}
		}

		/// <summary>
		/// Sends "default" to _panelCelebrateFriends. The same literal also goes to
		/// _panelFavoriteGames, _panelLastPlayedGame and _panelVipClub from their own _default
		/// methods, so calling one of them affects only its own element.
		/// </summary>
		public void PanelCelebrateFriends_default()
		{
      Log.Info( "Sending event PanelCelebrateFriends default", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
		}

		public void PanelCelebrateFriends_default_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelCelebrateFriends default", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
			}
			else
			{
				_panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) );
			}
		}

		/// <summary>
		/// Sends "dis_ribbon" as a single string. It is not split into "dis" plus a ribbon flag, so
		/// the receiving machine gets it as one distinct event name.
		/// </summary>
		public void PanelCelebrateFriends_dis_ribbon()
		{
      Log.Info( "Sending event PanelCelebrateFriends dis_ribbon", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "dis_ribbon" ) ) );
		}

		public void PanelCelebrateFriends_dis_ribbon_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelCelebrateFriends dis_ribbon", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "dis_ribbon" ) ) );
			}
			else
			{
				_panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "dis_ribbon" ) );
			}
		}

		/// <summary>
		/// Sends "connect_ribbon" to _panelCelebrateFriends through MarshalAsync. This is a
		/// separate literal from "PanelCelebrateFriends_connect".
		/// </summary>
		public void PanelCelebrateFriends_connect_ribbon()
		{
      Log.Info( "Sending event PanelCelebrateFriends connect_ribbon", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "connect_ribbon" ) ) );
		}

		public void PanelCelebrateFriends_connect_ribbon_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelCelebrateFriends connect_ribbon", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "connect_ribbon" ) ) );
			}
			else
			{
				_panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "connect_ribbon" ) );
			}
		}

		/// <summary>
		/// Sends "default_ribbon" to _panelCelebrateFriends. It pairs with the plain "default" sent
		/// by PanelCelebrateFriends_default.
		/// </summary>
		public void PanelCelebrateFriends_default_ribbon()
		{
      Log.Info( "Sending event PanelCelebrateFriends default_ribbon", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default_ribbon" ) ) );
		}

		/// <summary>
		/// The marshal flag defaults to true, so a call with no argument logs and goes through
		/// Marshal.
		/// </summary>
		public void PanelCelebrateFriends_default_ribbon_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelCelebrateFriends default_ribbon", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default_ribbon" ) ) );
			}
			else
			{
				_panelCelebrateFriends.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default_ribbon" ) );
			}
		}

		/// <summary>
		/// Sends "1_games" to _panelFavoriteGames. The number is part of the literal string and
		/// comes from no parameter or count, so a different number needs its own method with its
		/// own literal. The 2_games and 3_games methods work the same way.
		/// </summary>
		public void PanelFavoriteGames_1_games()
		{
      Log.Info( "Sending event PanelFavoriteGames 1_games", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "1_games" ) ) );
		}

		public void PanelFavoriteGames_1_games_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelFavoriteGames 1_games", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "1_games" ) ) );
			}
			else
			{
				_panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "1_games" ) );
			}
		}

		/// <summary>
		/// Sends "3_games". The methods here are ordered 1, 3, 2, and each still sends only the
		/// literal written in its own body.
		/// </summary>
		public void PanelFavoriteGames_3_games()
		{
      Log.Info( "Sending event PanelFavoriteGames 3_games", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "3_games" ) ) );
		}

		public void PanelFavoriteGames_3_games_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelFavoriteGames 3_games", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "3_games" ) ) );
			}
			else
			{
				_panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "3_games" ) );
			}
		}

		/// <summary>
		/// Sends "2_games" to _panelFavoriteGames, logged and routed through MarshalAsync with
		/// Game.
		/// </summary>
		public void PanelFavoriteGames_2_games()
		{
      Log.Info( "Sending event PanelFavoriteGames 2_games", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "2_games" ) ) );
		}

		public void PanelFavoriteGames_2_games_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelFavoriteGames 2_games", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "2_games" ) ) );
			}
			else
			{
				_panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "2_games" ) );
			}
		}

		/// <summary>
		/// Sends "default" to _panelFavoriteGames. The _panelFavoriteGames field, not the string,
		/// separates it from the other default methods.
		/// </summary>
		public void PanelFavoriteGames_default()
		{
      Log.Info( "Sending event PanelFavoriteGames default", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
		}

		/// <summary>
		/// With marshal true the call goes through Marshal; with false it sends directly with no
		/// log line.
		/// </summary>
		public void PanelFavoriteGames_default_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelFavoriteGames default", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
			}
			else
			{
				_panelFavoriteGames.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) );
			}
		}

		/// <summary>
		/// Sends "lastPlayed" to _panelLastPlayedGame. The literal uses mixed case exactly as
		/// written, so the string passed to SendEvent is "lastPlayed".
		/// </summary>
		public void PanelLastPlayedGame_lastPlayed()
		{
      Log.Info( "Sending event PanelLastPlayedGame lastPlayed", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelLastPlayedGame.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "lastPlayed" ) ) );
		}

		public void PanelLastPlayedGame_lastPlayed_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelLastPlayedGame lastPlayed", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelLastPlayedGame.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "lastPlayed" ) ) );
			}
			else
			{
				_panelLastPlayedGame.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "lastPlayed" ) );
			}
		}

		/// <summary>
		/// Sends "default" to _panelLastPlayedGame through MarshalAsync, logged first.
		/// </summary>
		public void PanelLastPlayedGame_default()
		{
      Log.Info( "Sending event PanelLastPlayedGame default", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelLastPlayedGame.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
		}

		public void PanelLastPlayedGame_default_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelLastPlayedGame default", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelLastPlayedGame.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
			}
			else
			{
				_panelLastPlayedGame.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) );
			}
		}

		/// <summary>
		/// Sends "promotion" to _panelVipClub. This machine receives three strings from this class:
		/// "promotion", "wof" and "default".
		/// </summary>
		public void PanelVipClub_promotion()
		{
      Log.Info( "Sending event PanelVipClub promotion", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "promotion" ) ) );
		}

		public void PanelVipClub_promotion_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelVipClub promotion", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "promotion" ) ) );
			}
			else
			{
				_panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "promotion" ) );
			}
		}

		/// <summary>
		/// Sends "wof" to _panelVipClub. The literal is sent exactly as written.
		/// </summary>
		public void PanelVipClub_wof()
		{
      Log.Info( "Sending event PanelVipClub wof", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "wof" ) ) );
		}

		public void PanelVipClub_wof_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelVipClub wof", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "wof" ) ) );
			}
			else
			{
				_panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "wof" ) );
			}
		}

		/// <summary>
		/// Sends "default" to _panelVipClub, always logged and always via MarshalAsync.
		/// </summary>
		public void PanelVipClub_default()
		{
      Log.Info( "Sending event PanelVipClub default", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
		}

		public void PanelVipClub_default_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event PanelVipClub default", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) ) );
			}
			else
			{
				_panelVipClub.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "default" ) );
			}
		}

		/// <summary>
		/// Sends "on" to _wofTierVIPtierStates. This is the same "on" literal used for
		/// _vipIconStates and _nextTierVIPtierStates; only the target field differs.
		/// </summary>
		public void wofTierVIPtierStates_on()
		{
      Log.Info( "Sending event wofTierVIPtierStates on", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _wofTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) ) );
		}

		public void wofTierVIPtierStates_on_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event wofTierVIPtierStates on", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _wofTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) ) );
			}
			else
			{
				_wofTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) );
			}
		}

		/// <summary>
		/// Sends "off" to _wofTierVIPtierStates. It pairs with wofTierVIPtierStates_on.
		/// </summary>
		public void wofTierVIPtierStates_off()
		{
      Log.Info( "Sending event wofTierVIPtierStates off", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _wofTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "off" ) ) );
		}

		/// <summary>
		/// Synchronous form of wofTierVIPtierStates_off with the same two branches: logged through
		/// Marshal, or a direct send with no log line.
		/// </summary>
		public void wofTierVIPtierStates_off_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event wofTierVIPtierStates off", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _wofTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "off" ) ) );
			}
			else
			{
				_wofTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "off" ) );
			}
		}

		/// <summary>
		/// Each nextTier method sends one fixed "tier_N" string to _nextTier. The tier is not
		/// computed from any argument, so the caller chooses a tier by choosing which method to
		/// call. Traced: nextTier_tier_7() logs "Sending event nextTier tier_7" and passes a
		/// ParamEvent holding "tier_7" to MarshalAsync's lambda.
		/// </summary>
		public void nextTier_tier_7()
		{
      Log.Info( "Sending event nextTier tier_7", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_7" ) ) );
		}

		public void nextTier_tier_7_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_7", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_7" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_7" ) );
			}
		}

		/// <summary>
		/// Sends "tier_6" to _nextTier. The methods appear in the order 7, 6, 5, 4, 3, 2, 1, 8, 0,
		/// which has no effect on behaviour because each one is independent.
		/// </summary>
		public void nextTier_tier_6()
		{
      Log.Info( "Sending event nextTier tier_6", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_6" ) ) );
		}

		public void nextTier_tier_6_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_6", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_6" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_6" ) );
			}
		}

		/// <summary>
		/// Sends "tier_5", logged and routed through MarshalAsync with Game.
		/// </summary>
		public void nextTier_tier_5()
		{
      Log.Info( "Sending event nextTier tier_5", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_5" ) ) );
		}

		public void nextTier_tier_5_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_5", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_5" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_5" ) );
			}
		}

		/// <summary>
		/// Sends "tier_4" to _nextTier.
		/// </summary>
		public void nextTier_tier_4()
		{
      Log.Info( "Sending event nextTier tier_4", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_4" ) ) );
		}

		public void nextTier_tier_4_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_4", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_4" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_4" ) );
			}
		}

		/// <summary>
		/// Sends "tier_3". Traced on the direct path: nextTier_tier_3_Sync(false) writes no log
		/// line and calls _nextTier.StateMachine.SendEvent with "tier_3" right away.
		/// </summary>
		public void nextTier_tier_3()
		{
      Log.Info( "Sending event nextTier tier_3", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_3" ) ) );
		}

		public void nextTier_tier_3_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_3", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_3" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_3" ) );
			}
		}

		/// <summary>
		/// Sends "tier_2" to _nextTier through MarshalAsync.
		/// </summary>
		public void nextTier_tier_2()
		{
      Log.Info( "Sending event nextTier tier_2", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_2" ) ) );
		}

		public void nextTier_tier_2_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_2", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_2" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_2" ) );
			}
		}

		/// <summary>
		/// Sends "tier_1" to _nextTier.
		/// </summary>
		public void nextTier_tier_1()
		{
      Log.Info( "Sending event nextTier tier_1", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_1" ) ) );
		}

		public void nextTier_tier_1_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_1", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_1" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_1" ) );
			}
		}

		/// <summary>
		/// Sends "tier_8". It is the highest tier name used in this class and appears after tier_1
		/// in the listing.
		/// </summary>
		public void nextTier_tier_8()
		{
      Log.Info( "Sending event nextTier tier_8", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_8" ) ) );
		}

		public void nextTier_tier_8_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_8", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_8" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_8" ) );
			}
		}

		/// <summary>
		/// Sends "tier_0", the lowest tier string used here, to _nextTier.
		/// </summary>
		public void nextTier_tier_0()
		{
      Log.Info( "Sending event nextTier tier_0", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_0" ) ) );
		}

		/// <summary>
		/// A call with no argument uses marshal true, so it logs and goes through Marshal. Passing
		/// false sends directly with no log line.
		/// </summary>
		public void nextTier_tier_0_Sync( bool marshal = true )
		{
			if ( marshal )
			{
				Log.Info( "Sending event nextTier tier_0", null );
				Pulse.ContextMarshaller.Marshal( Game, () => _nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_0" ) ) );
			}
			else
			{
				_nextTier.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "tier_0" ) );
			}
		}

		/// <summary>
		/// Sends "on" to _nextTierVIPtierStates, always logged and always through MarshalAsync with
		/// Game.
		/// </summary>
		public void nextTierVIPtierStates_on()
		{
      Log.Info( "Sending event nextTierVIPtierStates on", null );
      Pulse.ContextMarshaller.MarshalAsync( Game, () => _nextTierVIPtierStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "on" ) ) );
		}
		#endregion
	}
}
