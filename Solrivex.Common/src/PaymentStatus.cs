using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
  /// <summary>
  /// Description strings are the tracked status labels.
  /// </summary>
  public enum PaymentStatus
  {
	[Description("failed")] Failed,
	[Description("in_progress")] InProgress,
	[Description("canceled")] Canceled,
	/// <summary>
	/// Purchase was successful
	/// </summary>
	[Description("completed")] Completed,
	[Description("probably_completed")] ProbablyCompleted, //we didn't get answer, but likely the request success
	[Description("rejected")] Rejected // rejected by server
  }
}
