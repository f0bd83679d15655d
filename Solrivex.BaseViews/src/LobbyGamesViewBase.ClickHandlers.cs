/*
 * Relays lobby button clicks to public events and sends state-machine events to the challenge tip
 * node. The hide_tip and hidden events can go through ContextMarshaller on Game's context, or be
 * sent straight to the tip when the caller passes marshal as false. Each click handler logs the
 * click, then raises the matching event if anything has subscribed. Dispose detaches those
 * handlers from every button field that is set, then hands off to the base Node disposal.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
	public partial class LobbyGamesViewBase : Node
	{
		/// <summary>
		/// One static logger, named after the class, shared by every instance and by all the
		/// logging in this part.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyGamesViewBase");

		/// <summary>
		/// With marshal true (the default), the send is logged and passed to
		/// ContextMarshaller.Marshal with Game. With false, the event goes straight to the tip's
		/// state machine on the calling thread, and nothing is logged.
		/// </summary>
		public void challenge_tip_hide_tip_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event challenge_tip hide_tip");
				ContextMarshaller.Marshal(Game, () => _challenge_tip.StateMachine.SendEvent(new ParamEvent<String>("hide_tip")));
			} else {
				_challenge_tip.StateMachine.SendEvent(new ParamEvent<String>("hide_tip"));
			}
		}

		/// <summary>
		/// Unlike the _Sync variant, this always marshals, uses MarshalAsync rather than Marshal,
		/// and has no direct path.
		/// </summary>
		public void challenge_tip_hidden()
		{
			Log.Info("Sending event challenge_tip hidden");
			ContextMarshaller.MarshalAsync(Game, () => _challenge_tip.StateMachine.SendEvent(new ParamEvent<String>("hidden")));
		}

		public void challenge_tip_hidden_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info("Sending event challenge_tip hidden");
				ContextMarshaller.Marshal(Game, () => _challenge_tip.StateMachine.SendEvent(new ParamEvent<String>("hidden")));
			} else {
				_challenge_tip.StateMachine.SendEvent(new ParamEvent<String>("hidden"));
			}
		}

		/// <summary>
		/// Each handler is virtual so a subclass can override it. The null-conditional invoke turns
		/// a click with no subscribers into a logged no-op.
		/// </summary>
		protected virtual void OnClosePopupBtnClicked()
		{
			Log.Info("ClosePopupBtnClicked");
			ClosePopupBtnClicked?.Invoke();
		}

		protected virtual void OnCollcetBtnClicked()
		{
			Log.Info("CollcetBtnClicked");
			CollcetBtnClicked?.Invoke();
		}

		protected virtual void OnPlayBtnClicked()
		{
			Log.Info("PlayBtnClicked");
			PlayBtnClicked?.Invoke();
		}

		protected virtual void OnTermsBtnClicked()
		{
			Log.Info("TermsBtnClicked");
			TermsBtnClicked?.Invoke();
		}

		protected virtual void OnPrivacyBtnClicked()
		{
			Log.Info("PrivacyBtnClicked");
			PrivacyBtnClicked?.Invoke();
		}

		protected virtual void OnHighRollerRoomBtnClicked()
		{
			Log.Info("HighRollerRoomBtnClicked");
			HighRollerRoomBtnClicked?.Invoke();
		}

		protected virtual void OnContestsBtnClicked()
		{
			Log.Info("ContestsBtnClicked");
			ContestsBtnClicked?.Invoke();
		}

		protected virtual void OnGWheelsBtnClicked()
		{
			Log.Info("GWheelsBtnClicked");
			GWheelsBtnClicked?.Invoke();
		}

		protected virtual void OnProfileBtnClicked()
		{
			Log.Info("ProfileBtnClicked");
			ProfileBtnClicked?.Invoke();
		}

		protected virtual void OnTimeBonusBtnClicked()
		{
			Log.Info("TimeBonusBtnClicked");
			TimeBonusBtnClicked?.Invoke();
		}

		protected virtual void OnScrollingRightBtnClicked()
		{
			Log.Info("ScrollingRightBtnClicked");
			ScrollingRightBtnClicked?.Invoke();
		}

		protected virtual void OnScrollingLeftBtnClicked()
		{
			Log.Info("ScrollingLeftBtnClicked");
			ScrollingLeftBtnClicked?.Invoke();
		}

		protected virtual void OnChallengesBtnClicked()
		{
			Log.Info("ChallengesBtnClicked");
			ChallengesBtnClicked?.Invoke();
		}

		/// <summary>
		/// Fields that are still null are skipped, so no null dereference happens here for a button
		/// that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closePopupBtn != null) _closePopupBtn.Clicked -=  OnClosePopupBtnClicked;
			if (_collcetBtn != null) _collcetBtn.Clicked -=  OnCollcetBtnClicked;
			if (_playBtn != null) _playBtn.Clicked -=  OnPlayBtnClicked;
			if (_termsBtn != null) _termsBtn.Clicked -=  OnTermsBtnClicked;
			if (_privacyBtn != null) _privacyBtn.Clicked -=  OnPrivacyBtnClicked;
			if (_highRollerRoomBtn != null) _highRollerRoomBtn.Clicked -=  OnHighRollerRoomBtnClicked;
			if (_contestsBtn != null) _contestsBtn.Clicked -=  OnContestsBtnClicked;
			if (_gWheelsBtn != null) _gWheelsBtn.Clicked -=  OnGWheelsBtnClicked;
			if (_profileBtn != null) _profileBtn.Clicked -=  OnProfileBtnClicked;
			if (_timeBonusBtn != null) _timeBonusBtn.Clicked -=  OnTimeBonusBtnClicked;
			if (_scrollingRightBtn != null) _scrollingRightBtn.Clicked -=  OnScrollingRightBtnClicked;
			if (_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -=  OnScrollingLeftBtnClicked;
			if (_challengesBtn != null) _challengesBtn.Clicked -=  OnChallengesBtnClicked;
			// Base disposal runs only after every click handler has been detached.
			base.Dispose(disposing);
		}

	}
}
