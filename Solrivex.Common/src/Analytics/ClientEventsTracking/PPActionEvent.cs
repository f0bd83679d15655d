/*
 * A "ppAction" payment page event that starts with no additional text. It writes the action enum's
 * description as the value on top of the payment page fields.
 */
using System.Linq;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class PPActionEvent : PPBaseEvent<PPActionEvent>
    {
        private readonly PPActionValue _value;

        public PPActionEvent(PPActionValue value, string initiator, int ppId, string ppOptionType)
            : base("ppAction", initiator, ppId, ppOptionType, null)
        {
            _value = value;
        }

        public PPActionEvent WithErrorMessage(string message)
        {
            // Replaces rather than appends, so this and WithPictureUrl overwrite each other and
            // the later call wins.
            Additional = message;
            return this;
        }

        public PPActionEvent WithPictureUrl(PaymentPageDTO paymentPage)
        {
            // With an empty image list, the additional text is left as it was.
            var img = paymentPage.ImageList.FirstOrDefault();
            if (img != null)
                Additional = img.BackgroundImage;
            return this;
        }

        protected override PPActionEvent Self
        {
            get { return this; }
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
        }
    }
}
