using Solrivex.BaseViews;

namespace Solrivex.Features.GWheels.UI
{
	/// <summary>
	/// Epic wheel view for this feature, made by the view factory and hung under WheelHolder_epic;
	/// all behaviour comes from the base class.
	/// </summary>
	public class GWheelsEpicWheelView : BonusWheelEpicWheelViewBase
	{
		public GWheelsEpicWheelView(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
