/*
 * Lets callers choose a SpinCheat mode, custom configs, a custom command or explicit reel layouts,
 * then show the cheat panel, spin, apply or reset the cheat, and read back a SlotCheat network
 * DTO. Dependencies are injected from a service container.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;

namespace Solrivex.Machines.Slots.Cheat {
    /// <summary>
    /// None is the first member, so it is the enum's default value.
    /// </summary>
    public enum SpinCheat {
        None,
        Bonus,
        FreeSpins,
        Config,
        SecondConfig,
        ThirdConfig,
        Scatter,
        RandomFreeSpins,
    }

    public interface ISlotCheatComponent {
        List<string> ActiveCustomCheatConfigs { get; set; }
        bool RepeatableCustomConfig { get; set; }

        void SetCheatType(SpinCheat cheatType);

        void ShowCheatPanel();
        void DoSpin();
        void ApplyCheat();
        SlotCheat GetSlotCheat();
        void SetCheatReels(List<List<int>> reels);
        void SetCustomCheatConfig(string customConfig);
        void SetCustomCheatCommand(string command);

        void ResetCheat();
        void InitDependencies(ServiceContainer container);
    }
}
