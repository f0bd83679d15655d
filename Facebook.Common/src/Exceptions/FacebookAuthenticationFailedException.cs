namespace Facebook.Common.Exceptions
{
	/// <summary>
	/// A failed login that carries the SDK's own error text, which the login operation checks for
	/// the case it reports as a device-settings problem.
	/// </summary>
	public class FacebookAuthenticationFailedException : FacebookException
	{
		public FacebookAuthenticationFailedException(string message, string nativeError) : base(message)
		{
			NativeError = nativeError;
		}

		public string NativeError { get; }
	}
}
