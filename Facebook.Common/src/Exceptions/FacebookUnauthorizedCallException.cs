/*
 * FacebookException subtype whose only data is the message text.
 */
namespace Facebook.Common.Exceptions
{
	public class FacebookUnauthorizedCallException : FacebookException
	{
		public FacebookUnauthorizedCallException (string message) : base(message) { }
	}
}
