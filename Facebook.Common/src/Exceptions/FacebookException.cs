/*
 * Base exception for this library; the wrapping constructor keeps the inner exception and its
 * message.
 */
using System;

namespace Facebook.Common.Exceptions
{
	public class FacebookException : Exception
	{
		public FacebookException() { }
		public FacebookException(string message) : base(message) { }
		public FacebookException(Exception ex) : base(ex.Message, ex) { }

	}
}
