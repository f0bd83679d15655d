/*
 * Purchase stages and outcomes, from missing store authentication through started, finished,
 * canceled and fail.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
	public enum PurchaseValue
	{
		[Description("notAuthenticatedToStore")] NotAuthenticatedToStore,
		[Description("started")] Started,
		[Description("finished")] Finished,
		[Description("canceled")] Canceled,
		[Description("fail")] Fail
	}
}
