/*
 * An "inappAction" event in the in-app family that writes the action enum's description as the
 * value on top of the in-app fields. The two-argument constructor uses an empty picture URL.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class InappActionEvent : BaseInappEvent<InappActionEvent>
    {
        private readonly InAppActionValue _value;

        public InappActionEvent(InAppActionValue value, int? inappId, string pictureUrl)
            : base("inappAction", inappId, pictureUrl)
        {
            _value = value;
        }

        public InappActionEvent(InAppActionValue value, int? inappId)
            : this(value, inappId, string.Empty)
        {
        }

        protected override InappActionEvent Self
        {
            get { return this; }
        }

        public InappActionEvent WithErrorMessage(string msg)
        {
            // Appends after a single space, so an empty picture URL and "timeout" give " timeout".
            _additional = _additional + " " + msg;
            return this;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            base.FillEventModel(ref model);

            model.EventValue = _value.GetDescription();
        }
    }
}
