/*
 * Start, finish and failure stages of a machine download, each with a Description tag.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum MachineDownloadActionValue
	{
		[Description("started")] Started,
		[Description("finished")] Finished,
		[Description("fail")] Fail
	}
}
