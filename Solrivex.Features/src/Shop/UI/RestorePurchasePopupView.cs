/*
 * Switches the restore popup between the premium and standard plan presentations. It sends a scene
 * event on the root node, marshalled onto the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
	public class RestorePurchasePopupView : RestorePurchaseViewBase
	{
		public RestorePurchasePopupView(Node root) : base(root)
		{
		}

		public void SetPremium()
		{
			ContextMarshaller.Marshal(Game, () => { _root.SendEvent("premiumPlan"); });
		}

		public void SetStandard()
		{
			ContextMarshaller.Marshal(Game, () => { _root.SendEvent("standardPlan"); });
		}
    }
}
