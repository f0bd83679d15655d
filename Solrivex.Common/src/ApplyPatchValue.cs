/*
 * Completed or failed result of applying a patch, with Description tags.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common
{
  public enum ApplyPatchValue
  {
	[Description("completed")] Completed,
	[Description("failed")] Failed
  }
}
