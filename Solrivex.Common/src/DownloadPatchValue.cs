/*
 * Completed or failed result of downloading a patch, with Description tags.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
	public enum DownloadPatchValue
	{
		[Description("completed")] Completed,
		[Description("failed")] Failed
	}
}
