/*
 * Decides between the piggy bank popup and a personal offer popup when both are set up for the
 * same server trigger. A trigger counts as shared when it is in the comma-separated
 * piggyBank.popupTriggers property and also among the action types in the current personal offers'
 * trigger parameters. For a shared trigger, the piggy bank wins if its filling reaches the
 * configured threshold and the offer wins otherwise, so only one of the two may show. A trigger
 * that is not shared allows both.
 */
using MetroLog;
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PiggyBank.Services
{
    public class PiggyBankTriggerChecker : IPiggyBankTriggerChecker
    {
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PiggyBankTriggerChecker>();
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IClientProperties _clientProperties;
        private readonly IPersonalOffersManager _personalOffersManager;

        public PiggyBankTriggerChecker(IPiggyBankManager piggyBankManager, IClientProperties clientProperties, IPersonalOffersManager personalOffersManager)
        {
            _piggyBankManager = piggyBankManager;
            _clientProperties = clientProperties;
            _personalOffersManager = personalOffersManager;
        }

        public bool CanShowPiggyBankPopup(string serverTrigger)
        {
            if (PoAndPiggyBankSameTrigger(serverTrigger))
                return IsPiggyBankFilledEnough();
            return true;
        }

        public bool CanShowPersonalOfferPopup(string serverTrigger)
        {
            if (PoAndPiggyBankSameTrigger(serverTrigger))
                return !IsPiggyBankFilledEnough();
            return true;
        }

        private bool IsPiggyBankFilledEnough()
        {
            // The threshold is in percent while RealPercent is multiplied by 100 here. With a
            // threshold of 50 and a RealPercent of 0.42, the filling is 42, so the piggy bank
            // popup is refused and the offer is allowed. The default threshold of 0 lets any
            // non-negative filling pass.
            double piggyBankPopupThreshold = _clientProperties.Get<double>("piggyBank.thresholds.popupPercent", 0);
            Log.Info($"piggyBankPopupThreshold = {piggyBankPopupThreshold}");
            double piggyBankFillingPercent = _piggyBankManager.RealPercent * 100;
            Log.Info($"piggyBankFillingPercent = {piggyBankFillingPercent}");
            return piggyBankFillingPercent >= piggyBankPopupThreshold;
        }

        private bool PoAndPiggyBankSameTrigger(string serverTrigger)
        {
            Log.Info($"PoAndPiggyBankSameTrigger: serverTrigger = {serverTrigger}");
            var personalOfferHasTrigger = PersonalOfferHasTrigger(serverTrigger);
            var piggyHasTrigger = PiggyBankHasTrigger(serverTrigger);
            return personalOfferHasTrigger && piggyHasTrigger;
        }

        private bool PiggyBankHasTrigger(string serverTrigger)
        {
            var piggyBankTriggers = _clientProperties.Get("piggyBank.popupTriggers", string.Empty);
            Log.Info($"PiggyBankHasTrigger: piggyBank.popupTriggers = {piggyBankTriggers}");
            if (string.IsNullOrEmpty(piggyBankTriggers))
                return false;
            // Entries are trimmed and then compared exactly, so "OnStart, LevelUp" matches OnStart
            // and LevelUp but not onstart.
            return piggyBankTriggers.Split(',').Select(p=>p.Trim()).Contains(serverTrigger);
        }

        private bool PersonalOfferHasTrigger(string serverTrigger)
        {
            var offers = _personalOffersManager.PersonalOffersResponse?.PersonalOffers;
            // Without a personal offers response, no trigger is shared, so both popups are
            // allowed.
            if (offers == null)
                return false;

            var triggers = offers.SelectMany(p => p.TriggerExtraParams).Select(p=>p.ActionType).ToList();
            Log.Info($"PersonalOfferHasTrigger: personal offers = {string.Join(",", triggers)}");
            return triggers.Contains(serverTrigger);
        }
    }
}
