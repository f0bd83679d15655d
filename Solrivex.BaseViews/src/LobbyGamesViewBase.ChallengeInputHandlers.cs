/*
 * Forwards pointer and tip callbacks to the state machines of two lobby nodes, _challengesBtn and
 * _challenge_tip, by sending each a ParamEvent carrying a fixed event name. Each handler sends its
 * event at once on the calling thread and keeps no state, so what happens next is decided by the
 * target state machine's transitions for that name. Several handlers share the same event name,
 * which leaves the receiving state machine unable to tell which callback fired.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
	public partial class LobbyGamesViewBase : Node
	{
        //Events
		void ChallengesBtn_OnHover()
		{
			// Sends "upmult", a different string from the "upmilt" sent by the two handlers below,
			// so the state machine treats these as separate events.
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("upmult"));
		}
        
		/// <summary>
		/// This handler and the next both send "uppromo".
		/// </summary>
		void ChallengesBtn_OnHover_upDefPromo()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
		}
        
		void ChallengesBtn_OnHover_upPromo()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
		}
        
		void ChallengesBtn_OnHover_upMilt()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("upmilt"));
		}
        
		void ChallengesBtn_OnHoverPromoMilt()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("upmilt"));
		}
        
		/// <summary>
		/// This handler and the next both send "dis" when the pointer leaves.
		/// </summary>
		void ChallengesBtn_OnHoverExit_dis()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}
        
		void ChallengesBtn_OnHoverExitPromoMilt()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}
        
		/// <summary>
		/// This handler and the next both send "up".
		/// </summary>
		void ChallengesBtn_OnHoverExit_up()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
        
		void ChallengesBtn_OnHoverExit_up2()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
        
		/// <summary>
		/// Press sends "click_sound_play", and the matching mouse-up handlers send
		/// "click_sound_default". The Free variants send the same pair.
		/// </summary>
		void ChallengesBtn_OnMouseDown()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
        
		void ChallengesBtn_OnMouseDownFree()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
        
		void ChallengesBtn_OnMouseUp()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
        
		void ChallengesBtn_OnMouseUpFree()
		{
			_challengesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
        
		/// <summary>
		/// The tip handlers come in pairs, a plain one and an IncNow one, and each pair sends one
		/// shared event name to _challenge_tip.
		/// </summary>
		void ChallengeTip_OnShowTipParam()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("show_tip"));
		}
        
		void ChallengeTip_OnShowTipParamIncNow()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("show_tip"));
		}
        
		void ChallengeTip_OnShowTipUnavailbleParam()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hideUnavailable_tip"));
		}
        
		void ChallengeTip_OnShowTipUnavailbleParamIncNow()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hideUnavailable_tip"));
		}
        
		void ChallengeTip_OnHideTipUnavailbleParam()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("showUnavailable_tip"));
		}
        
		void ChallengeTip_OnHideTipUnavailbleParamIncNow()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("showUnavailable_tip"));
		}
        
		void ChallengeTip_OnHideTipParam()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
		}
        
		void ChallengeTip_OnHideTipParamIncNow()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
		}
        
		/// <summary>
		/// "hidden" is its own event name, separate from the "hide_tip" sent above.
		/// </summary>
		void ChallengeTip_OnHideParam()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hidden"));
		}
        
		void ChallengeTip_OnHideParamIncNow()
		{
			_challenge_tip.StateMachine.SendEvent(new ParamEvent<string>("hidden"));
		}
	}
}
