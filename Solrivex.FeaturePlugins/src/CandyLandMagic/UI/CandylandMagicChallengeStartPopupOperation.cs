/*
 * Shows the popup that opens a challenge and reports its display and close as client events. The
 * operation holds the challenge DTO passed at construction. In OnInitialize the controller reads
 * the DTO's map index, start and multiplier, shows the multiplier through NumberFormatter with 2
 * as the precision, and wires the OK button to OnCloseBtnClicked, which completes the operation.
 * Animation and fogging are flagged as manual.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.Network.Api.CandyLandMagic.Dto;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicChallengeStartPopupOperation : PopupOperation<
            CandylandMagicChallengeStartPopupController,
            CandylandMagicChallengeStartPopupView,
            VoidType>
    {
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public CashInVegasChipChallengeDTO Challenge { get; }
        
        public CandylandMagicChallengeStartPopupOperation(CashInVegasChipChallengeDTO challenge,
            IOperationContext context, IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
            Challenge = challenge;
        }

        public override bool HandleBackKey()
        {
            // Returns true without completing, so the back key does not close this popup and only
            // the OK button ends it.
            return true;
        }
    }
    
    public class CandylandMagicChallengeStartPopupController :
        OperationControllerBase<CandylandMagicChallengeStartPopupOperation, CandylandMagicChallengeStartPopupView>
    {
        #region Private fields

        private readonly ICandylandMagicClientEvents _clientEvents;

        #endregion

        #region Constructor

        public CandylandMagicChallengeStartPopupController(CandylandMagicChallengeStartPopupView view,
            CandylandMagicChallengeStartPopupOperation operation,  ICandylandMagicClientEvents clientEvents) : 
            base(view, operation)
        {
            _clientEvents = clientEvents;
        }

        #endregion

        #region Protected methods

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A null map index or challenge start is sent as 0; the same pair of values goes with
            // the Closed event.
            _clientEvents.StartChallengePopup(CandylandMagicStartChallengePopupEventValue.Displayed, Operation.Challenge.MapIndex ?? 0, Operation.Challenge.ChallengeStart ?? 0);

            // A null multiplier is shown as 0.
            double multiplier = Operation.Challenge.ChallengeMultiplier ?? 0;
            View.MultiplierText.Text = NumberFormatter.Format(multiplier, 2);
            
            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OnCloseBtnClicked);
            View.Modes_show();
        }

        public void OnCloseBtnClicked()
        {
            // A click after completion returns here, so a second Closed event is not sent and
            // Complete is not called again.
            if (Operation.IsCompleted) return;
            _clientEvents.StartChallengePopup(CandylandMagicStartChallengePopupEventValue.Closed, Operation.Challenge.MapIndex ?? 0, Operation.Challenge.ChallengeStart ?? 0);
            Operation.Complete(VoidType.Value);
        }
        
        #endregion
    }

    public class CandylandMagicChallengeStartPopupView : CandylandMagicPopupsStartChallengeViewBase
    {
        public CandylandMagicChallengeStartPopupView(Node root) : base(root)
        {
        }
    }
}
