/*
 * Reads the feature flag from the client properties and, in Refresh, replaces State with the
 * server's highest-win data fetched with the current session token. Callers refresh first and then
 * read State. A refresh while the flag is off keeps whatever State already held.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Highestwin;
using Solrivex.Network.Services;

namespace Solrivex.Features.HighestWin.Services
{
    /// <summary>
    /// Holds the player's highest win as the server last reported it; nothing is fetched while the
    /// feature is off.
    /// </summary>
    public class HighestWinManager : IHighestWinManager
    {
        private readonly IClientProperties _clientProperties;
        private readonly HighestwinApiService _highestwinApiService;
        private readonly ISessionHolder _sessionHolder;

        public HighestWinManager(IClientProperties clientProperties, HighestwinApiService highestwinApiService, ISessionHolder sessionHolder)
        {
            _clientProperties = clientProperties;
            _highestwinApiService = highestwinApiService;
            _sessionHolder = sessionHolder;
        }

        public bool Enabled => _clientProperties.Get(Properties.HighestWin.Enabled, false);

        /// <summary>
        /// Null until the first refresh made while the feature is enabled; the setter is public, so
        /// others can replace it too.
        /// </summary>
        public HighestWinDataDTO State { get; set; }

        public async Task Refresh()
        {
            if (!Enabled)
            {
                return;
            }

            State = await _highestwinApiService.GetHighestWin(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
        }
    }
}
