/*
 * IStore that does nothing: each open call returns at once, and IsLoggedIn returns a completed
 * true whatever forceCheck is.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public class StoreStub : IStore
    {
        public void OpenApp(IDictionary<string, string> pars)
        {
        }

        public void OpenRateUs()
        {
        }

        public void OpenMe()
        {
        }

        public Task<bool> IsLoggedIn(bool forceCheck)
        {
            return Task.FromResult(true);
        }

        public void OpenAdvancedRateUs()
        {
        }
    }
}
