/*
 * Declares the shop payment page view: button events, scene and text nodes for tier states,
 * boosters and info tooltips, and calls that switch scene states. Each info button has a pair of
 * state switches, and every _Sync call takes a marshal flag that defaults to true. The view also
 * shows the coins page from the payment page and turbo win responses, and updates the gift button
 * by state.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public interface IPaymentPageView
    {
        Node SceneRoot { get; }

        event Action CoinsBtnClicked;
        event Action CloseBtnClicked;
        event Action LCBtnClicked;
        event Action BoostersBtnClicked;

        event Action ExtraSpinsInfoBtnClicked;

        event Action ContestBoosterInfoBtnClicked;

        event Action XPBlastInfoBtnClicked;

        event Action MGAPBtnClicked;
        
        /// <summary>
        /// Carries a GiftShopBtnStates value, unlike the other button events, which carry no data.
        /// </summary>
        event Action<GiftShopBtnStates> ShopGiftBtnClicked;

        event Action NoBtnClicked;

        Node TierStates { get; }

        void sceneHolderStates_show_Sync(bool marshal = true);
        void sceneHolderStates_hide_Sync(bool marshal = true);
        void Modes_boosters_Sync(bool marshal = true);

        Node ContestBoosters_0 { get; }

        /// <summary>
        /// Two text nodes share the CountAndMultiplierXPBlast name, with suffixes 0 and 1, beside
        /// the separate MultiplierXPBlast.
        /// </summary>
        BitmapTextNode CountAndMultiplierXPBlast_0 { get; }

        Node XPBlast_0 { get; }

        Node ExtraSpins_0 { get; }

        BitmapTextNode CountAndMultiplierXPBlast_1 { get; }

        BitmapTextNode MultiplierXPBlast { get; }

        CheckBoxNode ExtraSpinsInfoBtn { get; }
        void ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(bool marshal = true);
        void ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(bool marshal = true);

        CheckBoxNode ContestBoosterInfoBtn { get; }

        CheckBoxNode XPBlastInfoBtn { get; }

        void XPBlastInfoBtn_XPBlastInfo_Sync(bool marshal = true);
        void XPBlastInfoBtn_XPBlastDefault_Sync(bool marshal = true);

        BitmapTextNode PPBonusText { get; }

        ButtonNode PPBonusBtn { get; }

        PaymentPageHelper Helper { get; set; }

        /// <summary>
        /// Takes any IDisposable and returns the same type T, so the call can sit inside an
        /// expression.
        /// </summary>
        T AddOwnerhip<T>(T obj) where T : IDisposable;

        void ContestBoosterInfoBtn_ContestBoosterInfo_Sync(bool marshal = true);
        void ContestBoosterInfoBtn_ContestBoosterDefault_Sync(bool marshal = true);

        void DisplayCoinsPage(PaymentPageResponse paymentPage, TurboWinsBoosterResponse turboWinInfo);
        /// <summary>
        /// Carries an int with each click.
        /// </summary>
        event Action<int> BuyCoinsClicked;
        bool HandleBackKey();
        void HideLCBButton();
        void ShopGiftBtnStateUpdate(GiftShopBtnStates state);
        void SetupShopGift(DailyUserRewardInfoDTO info);

        Node LcTooltip { get; }
        void lcTooltip_show();
        void lcTooltip_hide();

        /// <summary>
        /// Takes the whole bundle item list plus an index into it to choose which bundle's tooltip
        /// to show.
        /// </summary>
        void ShowTooltip(PaymentPageDTO popupInfo, System.Collections.Generic.List<ExtraPurchaseItemDTO> bundleItems, int bundleIndex);

        /// <summary>
        /// Tooltips are hidden per group: bundle, turbo win and MGAP, each by its own call.
        /// </summary>
        void HideBundleTooltips();
        void HideTurboWinTooltips();
        void HideMgapTooltips();
    }
}
