/*
 * Lists the labels a machine icon can carry, from New and Hot to OpenToday.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
	public enum MachineLabel
	{
		New,
		Hot,
		Featured,
		ComingSoon,
		Maintenance,
		Subscription,
		UpdateRequired,
		VIPHighLimit,
		VIPExclusive,
		VIPFreeSpins,
		WoFIcon,
		EarlyAccess,
		OneTimeEntry,
		OpenToday
	}
}
