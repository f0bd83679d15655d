/*
 * Success or failure of a machine delete, tagged with Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum MachineDeleteActionValue
	{
		[Description("success")] Success,
		[Description("fail")] Fail
	}
}
