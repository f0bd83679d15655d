using Solrivex.BaseViews;

namespace Solrivex.Features.GWheels.UI
{
	/// <summary>
	/// Free wheel view for this feature, made by the view factory and hung under WheelHolder_free;
	/// all behaviour comes from the base class.
	/// </summary>
	public class GWheelsFreeWheelView : BonusWheelFreeWheelViewBase
	{
		public GWheelsFreeWheelView(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
