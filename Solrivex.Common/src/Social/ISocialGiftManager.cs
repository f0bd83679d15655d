/*
 * Checks for gifts asynchronously and can be suspended through a settable flag.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.Social
{
	public interface ISocialGiftManager
	{
		bool Suspended { get; set; }
		Task CheckForGifts(IOperationContext context = null);
	}
}
