/*
 * Drives the challenge-start popup. On initialize it reports a Displayed event, fills in the
 * multiplier text and wires the OK button. Closing reports Closed and completes the operation a
 * single time. The back key in the operation uses the same close path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicChallengeStartPopupController : OperationControllerBase<XmasMagicChallengeStartPopupOperation,
        XmasMagicChallengeStartPopupView>
    {
        readonly IXmasMagicClientEvents _clientEvents;

        public XmasMagicChallengeStartPopupController(
            XmasMagicChallengeStartPopupView view,
            XmasMagicChallengeStartPopupOperation operation,
            IXmasMagicClientEvents clientEvents
            )
            : base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // If the challenge has no map index or start value, GetValueOrDefault reports it as 0.
            _clientEvents.StartChallengePopup(
                XmasMagicStartChallengePopupEventValue.Displayed, 
                Operation.Challenge.MapIndex.GetValueOrDefault(),
                Operation.Challenge.ChallengeStart.GetValueOrDefault());

            var m = Operation.Challenge.ChallengeMultiplier.GetValueOrDefault();
            View.MultiplierText.Text = NumberFormatter.Format(m, 2);

            SetupActionEventHandler(
                a => View.okBtnClicked += a,
                a => View.okBtnClicked -= a,
                OnCloseBtnClicked
            );

            View.Modes_show();
        }

        public void OnCloseBtnClicked()
        {
            // The OK button and the back key both call this method. Once the operation has
            // finished, this guard stops a second Closed event and a second Complete.
            if (Operation.IsCompleted)
                return;

            _clientEvents.StartChallengePopup(
                XmasMagicStartChallengePopupEventValue.Closed,
                Operation.Challenge.MapIndex.GetValueOrDefault(),
                Operation.Challenge.ChallengeStart.GetValueOrDefault());

            Operation.Complete(VoidType.Value);
        }
    }
}
