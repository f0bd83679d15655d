/*
 * FacebookException that adds a Title beside the message, set once when constructed.
 */
namespace Facebook.Common.Exceptions
{
	public class FacebookUserMessageException : FacebookException
	{
		public FacebookUserMessageException(string message, string title) : base(message) {
			Title = title;
		}

		public string Title { get; private set; }
	}
}
