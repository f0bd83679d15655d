/*
 * Drives the purchase-success popup. Setup stores the finished purchase, and OnInitialize passes
 * it to the view and hooks the close and collect buttons. OnStartAsync waits for the treasure-box
 * tutorial attempt. Close completes the operation with Cancel, and collect resumes balance updates
 * and completes it with Ok. OnStop resumes balance updates again and unhooks both buttons, so the
 * close path also restarts them.
 */
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class PurchaseSuccessfulController : OperationControllerBase<PurchaseSuccessfulOperation, PurchaseSuccessfulView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ITreasureBox _treasureBox;
        /// <summary>
        /// Only set by Setup, so Setup has to run before OnInitialize or the view is set up with
        /// null.
        /// </summary>
        private FinishedPurchaseDTO _finishedPurchase;

        public PurchaseSuccessfulController(PurchaseSuccessfulView view, PurchaseSuccessfulOperation operation,
            IBalanceUpdater balanceUpdater, ITreasureBox treasureBox) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _treasureBox = treasureBox;
        }

        protected override void OnInitialize()
        {
            View.CloseBtnClicked += ViewClosed;
            View.CollectBtnClicked += CollectClicked;
            View.Setup(_finishedPurchase);
        }

        protected override async Task OnStartAsync()
        {
            await _treasureBox.TryDisplayTreasureTutorial().ConfigureAwait(false);
        }
        
        private void ViewClosed()
        {
            Operation.Complete(OkCancelResult.Cancel);
        }
        
        private void CollectClicked()
        {
            // Balance updates are resumed before Ok is reported, so they are running again by the
            // time the operation's result is seen.
            _balanceUpdater.ResumeUpdate(true);
            Operation.Complete(OkCancelResult.Ok);
        }

        protected override void OnStop()
        {
            // Repeats the resume from CollectClicked, so the close path, which completes with
            // Cancel and never resumes, still restarts balance updates.
            _balanceUpdater.ResumeUpdate(true);
            View.CloseBtnClicked -= ViewClosed;
            View.CollectBtnClicked -= CollectClicked;
        }

        public void Setup(FinishedPurchaseDTO finishedPurchase)
        {
            _finishedPurchase = finishedPurchase;
        }
    }
}
