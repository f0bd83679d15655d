/*
 * AppsFlyerEvent named login whose initiator value is the description text of the given
 * LoginInitiator.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
    public class LoginEvent : AppsFlyerEvent
    {
        public LoginEvent(LoginInitiator initiator) : base("login")
        {
            _values.Add("initiator", EnumEx.GetDescription(initiator));
        }
    }
}
