/*
 * Handles the space key and returns a bool result to the caller.
 */
namespace Solrivex.Common.View
{
	public interface ISpaceHandler
	{
		bool HandleSpaceKey();
	}
}
