using System;
using System.Threading.Tasks;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using Solrivex.Common.Services;
using Solrivex.Machines;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Tests.Lobby;
using Solrivex.Tests.Reels;
using Xunit;

namespace Solrivex.Tests.Machines
{
    /// <summary>
    /// The level-up step that the Animation state runs after a spin: the unlock handler may disable
    /// the HUD for its popup before it fails.
    /// </summary>
    public class LevelUpPopupActionProviderTests
    {
        [Fact]
        public async Task An_unlock_that_fails_after_its_popup_began_gives_the_hud_back()
        {
            var container = new ServiceContainer();
            container.AddService<ISpinParams>(c => new SpinOutcomeRoutingTests.Params());
            var machine = new GameStateMachine<ISpinResponse>(container, null, new SpinOutcomeRoutingTests.NoFrames(), null, null);
            machine.CurrentResponse = new SpinResponse();
            var standIns = new StandIns();
            standIns.Answers["get_GameStateMachine"] = machine;
            var hud = new Hud();
            container.AddService<ISlotGame>(c => standIns.Of<ISlotGame>());
            container.AddService<IGameStateMachineProvider>(c => standIns.Of<IGameStateMachineProvider>());
            container.AddService<IReelSoundModelProvider>(c => standIns.Of<IReelSoundModelProvider>());
            container.AddService<IBetUpdaterProvider>(c => standIns.Of<IBetUpdaterProvider>());
            container.AddService<IHudCoordinator>(c => hud);
            container.AddService<IUnlockMachinesHandler>(c => new FailingUnlock());

            try
            {
                await new Probe(container).UnlockAfterSpin();

                // The HUD starts enabled, so true here means any Disable done for the popup was
                // undone after the failure.
                Assert.True(hud.IsEnabled);
            }
            finally
            {
                // The machine is disposed whether or not the await throws.
                machine.Dispose();
            }
        }

        private class Probe : LevelUpPopupActionProvider
        {
            public Probe(ServiceContainer container) : base(container)
            {
            }

            public Task<LevelUpResult> UnlockAfterSpin() => TryUnlockMachineAndUpdateBet();
        }

        /// <summary>
        /// Shows its popup (keeping the sounds) and then fails, as a failed unlock request does.
        /// </summary>
        private class FailingUnlock : IUnlockMachinesHandler
        {
            public Task<LevelUpState> GetUnlockMachineConfiguration() => Task.FromResult<LevelUpState>(null);

            public async Task<LevelUpResult> TryUnlockMachine(LevelUpState levelUpConfiguration, Action<bool> beforePopupAction, bool isHigherBetsAvailable)
            {
                // The callback runs before the failure, so whatever the provider does to the HUD
                // for the popup has already happened when the exception surfaces.
                beforePopupAction(true);
                // Task.Yield makes the failure asynchronous: the exception reaches the provider
                // through the awaited task rather than as a synchronous throw from the call.
                await Task.Yield();
                throw new InvalidOperationException("unlock failed");
            }
        }

        private class Hud : IHudCoordinator
        {
            /// <summary>
            /// Only IsEnabled holds state. Enable and Disable set it and IsAvailable mirrors it,
            /// while the events keep no handlers and EnableHud and DisableHud do nothing.
            /// </summary>
            public bool IsEnabled { get; private set; } = true;
            public bool IsAvailable => IsEnabled;
            public bool CanChangeBet => true;
            public event Action Available { add { } remove { } }
            public event Action Unavailable { add { } remove { } }
            public event Action HudEnable { add { } remove { } }
            public event Action HudDisable { add { } remove { } }
            public event Action Enabled { add { } remove { } }
            public event Action Disabled { add { } remove { } }
            public void Enable() => IsEnabled = true;
            public void Disable() => IsEnabled = false;
            public void EnableHud() { }
            public void DisableHud() { }
        }
    }
}
