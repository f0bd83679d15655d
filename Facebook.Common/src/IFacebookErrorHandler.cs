/*
 * Handles a FacebookException asynchronously and reports a boolean outcome.
 */
using Facebook.Common.Exceptions;
using System.Threading.Tasks;

namespace Facebook.Common
{
	public interface IFacebookErrorHandler
	{
		Task<bool> HandleExceptionAsync(FacebookException exception);
	}
}
