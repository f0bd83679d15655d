using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;

namespace Solrivex.Machines
{
    /// <summary>
    /// Level-up handling inside a machine: fetches what the new level unlocks, then shows the
    /// unlock and moves to an unlocked machine when the player picks one.
    /// </summary>
    public interface IUnlockMachinesHandler
    {
        Task<LevelUpState> GetUnlockMachineConfiguration();

        Task<LevelUpResult> TryUnlockMachine(LevelUpState levelUpConfiguration, Action<bool> beforePopupAction,
            bool isHigherBetsAvailable);
    }
}
