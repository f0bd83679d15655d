/*
 * Tooltip value set whose Description strings, such as "farm_cash" for Cash, differ from member
 * names.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FarmHl.ClientEvents
{
	public enum InfoTooltipValue
	{
		[Description("timer")] Timer,
		[Description("farm_cash")] Cash,
		[Description("crop_sign")] CropSign,
		[Description("grand_prize")] GrandPrize
	}
}
