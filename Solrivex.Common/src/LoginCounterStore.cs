/*
 * Counter store keeping per-user login counts in the "Login" store's "LoginNumber" section.
 */
using Solrivex.Common.Services;

namespace Solrivex.Common
{
    public class LoginCounterStore : CounterStore, ILoginCounterStore
    {
        public LoginCounterStore(ISettingsManager settingsManager) : base(settingsManager, "Login", "LoginNumber") { }
    }
}
