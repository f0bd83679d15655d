/*
 * Keeps one bet value for the whole game in the client data repository under SLOT_BET_STORAGE_KEY.
 * It stores bet times lines and reads the value back only when the features.slotBetStorage.enabled
 * client property is true.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common
{
    public class SlotBetStorageProvider : GameComponentProvider
    {
        public const string SLOT_BET_STORAGE_KEY = "SlotBetStorageKeyForEntireGame";
        private readonly CommonClientDataRepositoryProvider _clientDataRepositoryProvider;
        private readonly IClientProperties         _clientProperties;

        public SlotBetStorageProvider(ServiceContainer container) : base(container)
        {
            _clientDataRepositoryProvider = container.GetService<CommonClientDataRepositoryProvider>();
            _clientProperties = container.GetService<IClientProperties>();
        }

        public double GetSavedBet()
        {
            double result = 0;
            var enabled = _clientProperties.Get("features.slotBetStorage.enabled", false);
            if (enabled)
            {
                var saveBetValue = _clientDataRepositoryProvider.ReadItem(SLOT_BET_STORAGE_KEY);
                // TryParse leaves 0 for a missing or unparsable value, so callers get 0 both when
                // the feature is off and when nothing valid was saved.
                double.TryParse(saveBetValue, out result);
            }

            return result;
        }

        public void SaveBet(double bet, double lines)
        {
            // Saving ignores the feature flag, so a bet saved while the flag is off is returned
            // once it is on. Example: bet 0.5 with 20 lines stores 10.
            _clientDataRepositoryProvider.CreateItem(SLOT_BET_STORAGE_KEY, (bet * lines).ToString(), true);
        }
    }
}
