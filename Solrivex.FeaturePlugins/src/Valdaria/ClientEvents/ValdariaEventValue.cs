using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Valdaria.ClientEvents
{
	/// <summary>
	/// One value set shared by every Valdaria popup call.
	/// </summary>
	public enum ValdariaEventValue
	{
		[Description("show")] Show,
		[Description("close")] Close,
		[Description("tutorial")] Tutorial,
		[Description("click")] Click,
		[Description("draw")] Draw,
		[Description("auto_draw")] AutoDraw,
		[Description("buy_draws")] BuyDraws
	}
}
