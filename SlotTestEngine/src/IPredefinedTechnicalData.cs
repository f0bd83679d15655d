/*
 * Extends ISlotsApiService with data that tracks the current spin index, balance and responses
 * keyed by int. It adds hooks for ads, purchase results, payment, a settings-driven spin number
 * and reverting the spin file. Init returns a Task for asynchronous setup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Pulse;
using SlotTestEngine.services;
using Pulse.Scene;

namespace SlotTestEngine
{
    public interface IPredefinedTechnicalData : ISlotsApiService
    {
        Task Init();
        /// <summary>
        /// Settable, so the ServiceContainer can be assigned after an implementation is
        /// constructed.
        /// </summary>
        ServiceContainer TestContext { get; set; }

        Dictionary<int, object> CurrentResponseDictionary { get; }

        int CurrentSpinIndex { get; }

        double CurrentBalance { get; }

        /// <summary>
        /// Shows solrivex popup.
        /// </summary>
        /// <returns>The solrivex popup.</returns>
        Task ShowSolrivexPopup();

        /// <summary>
        /// Shows the ads.
        /// </summary>
        void ShowAds();

        /// <summary>
        /// Inits the ads on balance.
        /// </summary>
        void InitAdsOnBalance();

        ButtonNode BalanceButton { get; }

        void OnPurchaseCompleted(bool success);

        double CurrentTotalBet();

        void Payment();

        void UpdateSettingsSpinNumber();

        void SetSettingsSpinNumber(int spinNumber);

        bool SettingsSpinNumberReRun();

        void RevertSpinFile();

        ShowAdsOrPaymentEnum ShowAdsOrPaymentEnumValue { get; set; }

        void SetupSettingManager(ISettingsManager settingsManager);
    }
}
