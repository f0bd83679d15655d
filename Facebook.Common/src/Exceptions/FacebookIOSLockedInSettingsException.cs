/*
 * Derives from Exception directly, so IFacebookErrorHandler, which takes FacebookException, cannot
 * receive it.
 */
using System;

namespace Facebook.Common.Exceptions
{
	public class FacebookIOSLockedInSettingsException : Exception
	{
		public FacebookIOSLockedInSettingsException(string message) : base(message) { }
	}
}
