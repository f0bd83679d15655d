/*
 * A temporary toast that shows and hides the empty-inbox situation; its displacement check returns
 * true only for another InboxEmptyToast.
 */
using Solrivex.Features.Toasts;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
namespace Solrivex.Features.Inapps.Toasts
{
	public class InboxEmptyToast : TemporaryToast, IDisplaceSupport
	{
		protected override void ShowToast(ToastsView view)
		{
			view.ToastSituations2_empty_inbox();
		}

		protected override void HideToast(ToastsView view)
		{
			view.ToastSituations2_hide();
		}
		
		public bool CanBeDisplaced(IDisplaceSupport toast) => toast is InboxEmptyToast;
	}
}
