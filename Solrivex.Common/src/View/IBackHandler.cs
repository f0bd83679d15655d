/*
 * Handles the back key and returns a bool result to the caller.
 */
namespace Solrivex.Common.View
{
	public interface IBackHandler
	{
		bool HandleBackKey();
	}
}
