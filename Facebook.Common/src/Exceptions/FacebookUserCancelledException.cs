/*
 * FacebookException subtype; InviteBatching catches it to stop sending and keep earlier results.
 */
namespace Facebook.Common.Exceptions
{
	public class FacebookUserCancelledException : FacebookException
	{
		public FacebookUserCancelledException (string message) : base(message) { }
	}
}
