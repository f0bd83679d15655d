/*
 * Two ranking modes tagged with Description strings "vipPoints" and "level".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	public enum TopPlayersMode
	{
		[Description("vipPoints")]
		VipPoints,
		[Description("level")]
		Level
	}
}
