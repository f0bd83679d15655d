/*
 * Implements the ad provider with no ads: HavePreparedVideo is always false, Initialize and
 * PlayAds finish at once with false, and HandleBackKey reports every back press as handled.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.View;

namespace Solrivex.Common.Services
{
    public class AdsProviderStub : IAdsProvider, IBackHandler
    {
        #region Properties

        public event Action AdExpired = () => { };

        public bool HavePreparedVideo => false;

        #endregion

        #region Public methods

        public bool HandleBackKey()
        {
            return true;
        }

        public Task<bool> PlayAds()
        {
            return Task.FromResult(false);
        }

        public Task<bool> Initialize()
        {
            return Task.FromResult(false);
        }

        #endregion
    }
}
