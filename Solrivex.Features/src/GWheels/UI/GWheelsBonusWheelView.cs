using Solrivex.BaseViews;

namespace Solrivex.Features.GWheels.UI
{
	/// <summary>
	/// Bonus wheel view for this feature, made by the view factory and hung under WheelHolder_bonus;
	/// all behaviour comes from the base class.
	/// </summary>
	public class GWheelsBonusWheelView : BonusWheelBonusWheelViewBase
	{
		public GWheelsBonusWheelView(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
