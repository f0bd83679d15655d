/*
 * Shows the new-challenge toast for a fixed 4000 delay, attaching the supplied tap handler to the
 * view's challenges button when shown and detaching it on hide.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Challenges.UI
{
	public class ChallengeStartedToast : TemporaryToast, IDisplaceSupport
	{
		private readonly Action _tapHandler;

		public ChallengeStartedToast(Action tapHandler)
		{
			_tapHandler = tapHandler;
		}

		protected override int GetDelay(ToastConfig config)
		{
			return 4000;
		}

		protected override void ShowToast(ToastsView view)
		{
			// Pairing this += with the -= in HideToast keeps one subscription per show; without
			// the removal, repeated shows would stack the handler.
			view.ChallengesBtnClicked += _tapHandler;
			view.ToastChallenge_new_challenge();
		}

		protected override void HideToast(ToastsView view)
		{
			view.ChallengesBtnClicked -= _tapHandler;
			view.ToastChallenge_hide();
		}

		public bool CanBeDisplaced(IDisplaceSupport toast)
		{
			// Only another ChallengeStartedToast may displace this one; any other toast, or null,
			// gives false.
			return toast is ChallengeStartedToast;
		}

		protected override IEnumerable<Pulse.Scene.ButtonNode> GetCloseButtons(ToastsView view)
		{
			yield return view.ChallengeCloseBtn;
			yield return view.ChallengeBtn;
		}
	}
}
