/*
 * Temporary toast showing the challenge "coming soon" state for a fixed delay of 4000, ignoring
 * the config. CanBeDisplaced returns true only for another toast of this type. The challenge close
 * button and the challenge button both close it. Unlike the ending toast, it attaches no tap
 * handler.
 */
using Solrivex.Features.Toasts;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Features.Challenges.UI
{
	public class ChallengeNotAwailableToast : TemporaryToast, IDisplaceSupport
	{
		protected override int GetDelay(ToastConfig config)
		{
			return 4000;
		}

		protected override void ShowToast(ToastsView view)
		{
			view.ToastChallenge_coming_soon();
		}

		protected override void HideToast(ToastsView view)
		{
			view.ToastChallenge_hide();
		}

		public bool CanBeDisplaced(IDisplaceSupport toast)
		{
			return toast is ChallengeNotAwailableToast;
		}

		protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
		{
			yield return view.ChallengeCloseBtn;
			yield return view.ChallengeBtn;
		}
	}
}
