/*
 * Two-state value whose Description tags are the strings on and off.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum SerttingsEventValue
	{
		[Description("on")] On,
		[Description("off")] Off
	}
}
