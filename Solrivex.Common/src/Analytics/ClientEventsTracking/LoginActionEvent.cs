/*
 * Records a "login"/"loginAction" event. The initiator and action enums are written through
 * GetDescription as initiator and value, and the error text goes into AdditionalParams, which is
 * an empty string when no message is given because of the default parameter.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class LoginActionEvent : BaseClientEvent
    {
        private readonly LoginInitiator _initiator;
        private readonly LoginActionValue _actionValue;
        private readonly string _errorMsg;

        public LoginActionEvent(LoginInitiator initiator, LoginActionValue actionValue, string errorMsg = "")
            : base("login", "loginAction")
        {
            _initiator = initiator;
            _actionValue = actionValue;
            _errorMsg = errorMsg;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventInitiator = _initiator.GetDescription();
            model.EventValue = _actionValue.GetDescription();
            model.AdditionalParams = _errorMsg;
        }
    }
}
