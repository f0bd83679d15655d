/*
 * Controller for the link reward popup: it shows the sharing bonus it was given before
 * initialization and, on the collect button, starts the coin balance update and completes the
 * operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.LinkReward.UI
{
    public class LinkRewardController : OperationControllerBase<LinkRewardPopupOperation, LinkRewardPopup>
    {
        private readonly IBalanceUpdater _balanceUpdater;

        public LinkRewardController( LinkRewardPopup view, LinkRewardPopupOperation operation, IBalanceUpdater balanceUpdater ) 
            : base( view, operation )
        {
            _balanceUpdater = balanceUpdater;
        }

        private   Network.Api.Bonus.Dto.SharingBonusReward      _sharingBonus;

        /// <summary>
        /// Unsubscribes first so repeated taps cannot complete the operation twice; the 800 ms wait
        /// delays closing after the coin update has started.
        /// </summary>
        private async void CollectClicked()
        {
            View.CollectBtnClicked -= CollectClicked;

            _balanceUpdater.ResumeUpdateWithCoin( View.CollectPosition, default( CoinType ) );

            await Task.Delay( 800 ).ConfigureAwait( false );
            Operation.Complete( VoidType.Value );
        }

        public void SetSharingBonus( Network.Api.Bonus.Dto.SharingBonusReward sharingBonus )
        {
            _sharingBonus = sharingBonus;
        }

        /// <summary>
        /// SetSharingBonus must have run first, because the bonus is handed to the view here.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.SetBonus( _sharingBonus );
            View.CollectBtnClicked += CollectClicked;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CollectBtnClicked -= CollectClicked;
        }
    }
}
