/*
 * Production ISlotCheatComponent that keeps only the spin cheat type; every reel, config and
 * command setter does nothing. GetSlotCheat sends just the three type flags, with reels, config
 * and command null. ShowCheatPanel performs a plain spin instead of opening a panel. DoSpin uses
 * the same state checks and analytics event as CheatComponent.
 */
using System.Collections.Generic;
using System.Linq;

using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Slots.Dto;

using Pulse;

using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Cheat
{
    public class ProdCheatComponent : ISlotCheatComponent
    {
        private SpinCheat _cheatType;
        private ServiceContainer _container;
        private SlotAnalytics _slotAnalytics;

        /// <summary>
        /// Dependencies are taken here, so InitDependencies has nothing to do.
        /// </summary>
        public ProdCheatComponent(ServiceContainer container)
        {
            _container = container;
            _slotAnalytics = container.GetService<SlotAnalytics>();
        }

        public void ApplyCheat()
        {
        }

        public void DoSpin()
        {
            var spinController = _container.GetService<SpinViewController>();
            var stateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // First throws if no state is active.
            var currentState = stateMachine.RootState.GetActiveStates().First();
            if (spinController != null)
            {
                // A spin starts only without a fake response and in the idle, regular-spin or
                // free-spin state; only a spin that starts is tracked.
                if (!stateMachine.CurrentResponse.IsFakeResponse && (currentState == stateMachine.Idle || currentState == stateMachine.RegularSpins ||
                                                                     currentState == stateMachine.FreeSpins))
                {
                    if (spinController.DoSpin())
                    {
                        _slotAnalytics.Track("SwipeSpin", 1);
                    }
                }
            }
        }

        public SlotCheat GetSlotCheat()
        {
            return new SlotCheat
            {
                Bonus = _cheatType == SpinCheat.Bonus,
                FreeSpins = _cheatType == SpinCheat.FreeSpins,
                Scatter = _cheatType == SpinCheat.Scatter,
                ReelsPositions = null,
                CustomConfig = null,
                Command = null
            };
        }

        public void InitDependencies(ServiceContainer container)
        {
        }

        public void SetRepeatableCustomConfig(bool isRepeat)
        {
        }

        /// <summary>
        /// Stored, but nothing in this class reads it.
        /// </summary>
        public bool RepeatableCustomConfig { get; set; }

        public List<string> ActiveCustomCheatConfigs
        {
            // Returns a new empty list on each read, so changes made to it are lost.
            get => new List<string>();
            set { }
        }

        public void SetCustomCheatConfig(string customConfig)
        {
        }

        public void SetCustomCheatCommand(string command)
        {
        }

        public void ResetCheat()
        {
        }

        public void SetCheatReels(List<List<int>> reels)
        {
        }

        public void SetCheatType(SpinCheat cheatType)
        {
            _cheatType = cheatType;
        }

        public void ShowCheatPanel()
        {
            DoSpin();
        }
    }
}
