/*
 * Temporary toast for joining a jackpot: showing it plays the view's jackpot playing state, hiding
 * it returns that state to default, and both the click-detect and close jackpot buttons close it.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Features
{
    public class JackpotJoinedToast : TemporaryToast 
    {
		protected override void ShowToast(ToastsView view)
		{
            view.jackpotToasts_playing();
        }

		protected override void HideToast(ToastsView view)
		{
            view.jackpotToasts_default();
        }

		protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
		{
		    yield return view.ClickDetectBtn;
		    yield return view.CloseJackpotBtn;
		}
    }
}
