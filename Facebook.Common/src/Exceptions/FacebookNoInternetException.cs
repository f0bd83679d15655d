/*
 * FacebookException subtype built from a message string or by wrapping another exception.
 */
using System;

namespace Facebook.Common.Exceptions
{
	public class FacebookNoInternetException : FacebookException
	{
		public FacebookNoInternetException(string statusCode) : base(statusCode) { }
		public FacebookNoInternetException(Exception ex) : base(ex) { }
	}
}
