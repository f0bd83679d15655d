/*
 * Shows the OK/cancel purchase-success popup for a finished purchase and passes the purchase to
 * the controller when the popup is created. When the transaction includes a turbo wins booster
 * item, it also runs a child turbo win update and then sets the holder's tooltip flag.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.TurboWins;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class PurchaseSuccessfulOperation : OkCancelPopupOperation<PurchaseSuccessfulController, PurchaseSuccessfulView>
    {
        private readonly FinishedPurchaseDTO _finishedPurchase;
        private readonly IOperationContext _context;
        private readonly TurboWinHolder _turboWinHolder;

        public PurchaseSuccessfulOperation(FinishedPurchaseDTO finishedPurchase, IOperationContext context, IControllerFactory controllerFactory, TurboWinHolder turboWinHolder) : base(context, controllerFactory)
        {
            _finishedPurchase = finishedPurchase;
            _context = context;
            _turboWinHolder = turboWinHolder;
        }

        /// <summary>
        /// As async void, popup creation does not wait for the turbo win update; the flag is set
        /// only after that child operation ends.
        /// </summary>
        protected override async void OnCreated()
        {
            Controller.Setup(_finishedPurchase);
            // Comparing with true treats a null item list as having no booster.
            if (_finishedPurchase.PurchaseTransaction.ExtraPurchaseItems?.Any(x => x.Type == "turbo_wins_booster_config") == true)
            {
                await _context.StartChildOperation<UpdateTurboWinOperation>().ConfigureAwait(false);
                _turboWinHolder.TooltipIsNotShown = true;
            }
        }
    }
}
