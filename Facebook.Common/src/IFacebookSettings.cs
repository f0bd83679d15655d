/*
 * Read-only app id, requested permissions and timeout; FacebookSettings implements it.
 */
using System;

namespace Facebook.Common
{
	public interface IFacebookSettings
	{
		string ApplicationId { get; }
		string[] Permissions { get; }
		TimeSpan Timeout { get; }
	}
}
