/*
 * Extends the popup loader keyed by payment page data to build the shop view and its sub-views.
 * DownloadAndCreateShopView is the only async member; the rest build views synchronously from the
 * same PaymentPageDTO.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public interface IPaymentPageResourceLoader : IPopupResourceLoader<PaymentPageDTO, ShopView>
    {
        Task<ShopView> DownloadAndCreateShopView(PaymentPageDTO popupInfo);
        ShopBundleItemsView CreateBundleItemsView(PaymentPageDTO popupInfo);
        ShopContinuesPurchaseView CreateContinuesPurchaseView(PaymentPageDTO popupInfo);
        ShopMgapView CreateMgapView(PaymentPageDTO popupInfo);
        ShopSaleView CreateSaleView(PaymentPageDTO popupInfo);
        ShopTurboWinView CreateTurboWinView(PaymentPageDTO popupInfo);
        /// <summary>
        /// Bundle, tooltip and single-tooltip item views are picked by extra purchase item name,
        /// while the booster page item takes the whole DTO.
        /// </summary>
        Node CreateBundleItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName);
        Node CreateTooltipItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName);
        Node CreateSingleTooltipItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName);
        Node CreateBoosterPageItemView(PaymentPageDTO popupInfo, ExtraPurchaseItemDTO extraPurchaseItem);
    }
}
