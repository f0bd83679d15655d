/*
 * Temporary toast for the challenge "time running out" state, shown for a fixed delay of 4000
 * whatever the config says. While it is visible, taps on the challenges button go to the supplied
 * handler, and that subscription is removed on hide. CanBeDisplaced returns true only for another
 * ChallengeEndingToast. Both the challenge close button and the challenge button count as close
 * buttons.
 */
using Solrivex.Features.Toasts;
using Pulse;
using Pulse.Scene;
using System;
using System.Collections.Generic;

namespace Solrivex.Features.Challenges.UI
{
	public class ChallengeEndingToast : TemporaryToast, IDisplaceSupport
	{
		private readonly Action _tapHandler;

		public ChallengeEndingToast(Action tapHandler)
		{
			this._tapHandler = tapHandler;
		}

		protected override int GetDelay(ToastConfig config)
		{
			return 4000;
		}

		protected override void ShowToast(ToastsView view)
		{
			view.ChallengesBtnClicked += this._tapHandler;
			view.ToastChallenge_time_running_out();
		}

		protected override void HideToast(ToastsView view)
		{
			view.ChallengesBtnClicked -= this._tapHandler;
			view.ToastChallenge_hide();
		}

		public bool CanBeDisplaced(IDisplaceSupport toast)
		{
			return toast is ChallengeEndingToast;
		}

		protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
		{
			yield return view.ChallengeCloseBtn;
			yield return view.ChallengeBtn;
		}
	}
}
