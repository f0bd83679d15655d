/*
 * A CounterStore that passes the fixed names "Login" and "LoginNumber" to its base and has no
 * behavior of its own.
 */
using Solrivex.Common.Services;

namespace Solrivex.Common {
    public class LoginCounerStore : CounterStore {
        public LoginCounerStore(ISettingsManager settingsManager)
            : base(settingsManager, "Login", "LoginNumber") {
        }
    }
}
