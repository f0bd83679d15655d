/*
 * Joins ads provision and back-key handling, adding a prepared-video flag.
 */
using Solrivex.Common.View;

namespace Solrivex.Common.Services
{
	public interface IVideoAdsProvider : IAdsProvider, IBackHandler
	{
		bool HavePreparedVideo { get; }
	}
}
