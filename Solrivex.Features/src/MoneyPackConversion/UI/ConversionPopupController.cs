/*
 * Controller of the conversion popup: it receives the money and coin sums from its operation,
 * fills the view on initialize and starts the count animation on start. The OK button completes
 * the operation. OnStop resumes balance updates with true each time the popup stops.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.MoneyPackConversion.UI
{
    public class ConversionPopupController : OperationControllerBase<ConversionPopupOperation, ConversionPopup>
    {
        private readonly IBalanceUpdater _balanceUpdater;

        private double _coins;

        private double _money;

        public ConversionPopupController(ConversionPopup view, ConversionPopupOperation operation,
            IBalanceUpdater balanceUpdater) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
        }

        public void SetupSums(double money, double coins)
        {
            _money = money;
            _coins = coins;
        }

        /// <summary>
        /// View.Init reads _money and _coins, so SetupSums must have run before this.
        /// </summary>
        protected override void OnInitialize()
        {
            View.Init(_money, _coins);
            SetupEventHandler(act => View.btnOkClicked += act, act => View.btnOkClicked -= act, OkBtnClicked);
        }

        /// <summary>
        /// With AnimateCoinsWin set, balance updates resume with a coin from the OK button and the
        /// 800 ms wait runs before completion; otherwise updates resume with false and the
        /// operation completes at once.
        /// </summary>
        private async Task OkBtnClicked()
        {
            if (Operation.AnimateCoinsWin)
            {
                _balanceUpdater.ResumeUpdateWithCoin(View.OkPosition);
                await Pulse.GameTimer.Wait(800).ConfigureAwait(false);
            }
            else
            {
                _balanceUpdater.ResumeUpdate(false);
            }
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStart()
        {
            View.StartAnimation(_money, _coins);
        }

        protected override void OnStop()
        {
            _balanceUpdater.ResumeUpdate(true);
        }
    }
}
