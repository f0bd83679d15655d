/*
 * API exception built from a server error or a message; the timer-end popup controller catches it
 * and treats it as an expired booster.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.FeaturePlugins.TurboWins
{
	internal class FailedToActivateTurboWinException : BaseApiException
	{
		public FailedToActivateTurboWinException(ServerException e) : base(e)
		{
		}

		public FailedToActivateTurboWinException(string message) : base(message)
		{
		}
	}
}
