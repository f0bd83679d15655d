/*
 * FacebookException subtype that carries nothing but a message string.
 */
namespace Facebook.Common.Exceptions
{
	public class FacebookNoPermissionException : FacebookException
	{
		public FacebookNoPermissionException (string message): base(message) {}
	}
}
