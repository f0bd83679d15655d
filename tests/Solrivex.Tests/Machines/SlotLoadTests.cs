using System;
using System.Reflection;
using System.Threading.Tasks;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.Machines
{
    /// <summary>
    /// How a machine's load reports its outcome through SlotLoaded, which the game launcher awaits.
    /// </summary>
    public class SlotLoadTests
    {
        /// <summary>
        /// Resource loading fails with an exception that none of the load's own catches names: the
        /// load ends with SlotLoaded faulted by it, so the launcher's await ends.
        /// </summary>
        [Fact]
        public async Task A_load_failing_with_an_unlisted_exception_faults_SlotLoaded()
        {
            var game = ExtendedSlotGamesTests.Build(GameIdEnum.WizardOfOz);
            game.SlotServiceContainer.AddService<IResponseProvider<ISlotMachineInfo>>(c => new StandIns().Of<IResponseProvider<ISlotMachineInfo>>());
            game.SlotServiceContainer.AddService<IGameResourcesProvider>(c => throw new InvalidOperationException("no slot archive"));

            typeof(BaseSlotGame).GetMethod("InitSlot", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, null);
            await Task.WhenAny(game.SlotLoaded, Task.Delay(5000));

            Assert.True(game.SlotLoaded.IsFaulted);
            Assert.IsType<InvalidOperationException>(game.SlotLoaded.Exception.InnerException);
        }
    }
}
