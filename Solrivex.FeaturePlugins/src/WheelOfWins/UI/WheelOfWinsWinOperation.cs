/*
 * The win popup operation carries the reward DTO and the paid flag for its controller. The back
 * key closes it without the share or coin animation. Sharing goes through the injected sharing
 * manager.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsWinOperation : PopupOperation<WheelOfWinsWinController, WheelOfWinsWinView,
        VoidType>
    {
        protected readonly ISharingManager SharingManager;
        /// <summary>
        /// BonusInfo and IsPaid are set only in the constructor, and the controller reads them.
        /// </summary>
        public WheelOfWinsRewardDTO BonusInfo { get; private set; }
        public bool IsPaid { get; private set; }
        
        public WheelOfWinsWinOperation(WheelOfWinsRewardDTO bonusInfo, bool isPaid, IOperationContext context, IControllerFactory controllerFactory, ISharingManager sharingManager) : base(
            context, controllerFactory)
        {
            SharingManager = sharingManager;
            BonusInfo = bonusInfo;
            IsPaid = isPaid;
        }

        public override bool HandleBackKey()
        {
            // Back after completion, before the view exists, or while events are blocked is
            // swallowed without closing.
            if (IsCompleted || View == null || View.BlockEvents)
                return true;
            // Completing here skips the coin effect, the delay and sharing, which run only on the
            // button path.
            Complete(VoidType.Value);
            // The gift refresh is started but not awaited, so the key handler returns at once.
            Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Passes the gift token and the amount to the sharing manager's prize-share call.
        /// </summary>
        public virtual async Task Share(double sum, string giftToken)
        {
            await SharingManager.ShareWheelOfWinsPrize(giftToken, sum).ConfigureAwait(false);
        }
    }
}
