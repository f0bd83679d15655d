/*
 * Wraps a scene root node as a mega wheel view, adding no behaviour.
 */
using Solrivex.BaseViews;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.GWheels.UI
{
	public class GWheelsMegaWheelView : BonusWheelMegaWheelViewBase
	{
		public GWheelsMegaWheelView(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
