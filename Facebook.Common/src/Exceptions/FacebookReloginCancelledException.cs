/*
 * FacebookException subtype that always wraps an inner exception and reuses its message.
 */
using System;

namespace Facebook.Common.Exceptions
{
	public class FacebookReloginCancelledException : FacebookException
	{
		public FacebookReloginCancelledException(Exception innerException) : base(innerException) { }
	}
}
