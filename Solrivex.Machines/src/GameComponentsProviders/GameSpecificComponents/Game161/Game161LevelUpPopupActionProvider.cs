using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    /// <summary>
    /// Level-up popup that fetches unlock configuration only outside a started multi-spin group.
    /// </summary>
    public class Game161LevelUpPopupActionProvider : LevelUpPopupActionProvider
    {
        public Game161LevelUpPopupActionProvider(ServiceContainer container) : base(container)
        { }

        protected override async System.Threading.Tasks.Task<LevelUpState> TryGetUnlockMachineConfiguration()
        {
            try
            {
                // While spins are started, the previously stored configuration is returned instead
                // of fetching a new one. Without a group a new configuration is fetched.
                if (!((_gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalMultiSpinGroup)?.SpinsStarted ?? false))
                    _levelUpConfigurationStorage = await _unlockMachinesHandler.GetUnlockMachineConfiguration();
                return _levelUpConfigurationStorage;
            }
            catch (System.Exception e)
            {
                // Any failure is logged when analytics exists and yields null, so callers must
                // handle a null state.
                if (_analyticsService != null)
                {
                    _analyticsService.LogException(e);
                }
                return null;
            }
        }
    }
}
