using System;
using Autofac;
using Pulse;
using SlotTestEngine;
using SlotTestEngine.services;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Tests.Common;
using Xunit;

namespace Solrivex.Tests.SlotSimulator
{
    /// <summary>
    /// The container the simulator's game runs on.
    /// </summary>
    public class SlotOnlyBootstrapperTests : IDisposable
    {
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly ExitRecorder _exit = new ExitRecorder();

        public void Dispose() => _device.Dispose();

        [Fact]
        public void One_predefined_service_answers_the_slots_calls_and_the_game_operation()
        {
            using (var bootstrapper = NewBootstrapper(2))
            {
                bootstrapper.Initialize(null);

                var slots = bootstrapper.Scope.Resolve<ISlotsApiService>();
                Assert.IsType<PredefinedSlotApiService>(slots);
                Assert.Same(slots, bootstrapper.Scope.Resolve<IPredefinedSlotApiService>());
                Assert.Same(slots, bootstrapper.Scope.Resolve<IPredefinedTechnicalData>());
                Assert.Same(_exit, bootstrapper.Scope.Resolve<ITestExitManager>());
            }
        }

        [Fact]
        public void Game_9_is_answered_by_the_collapsing_variant()
        {
            using (var bootstrapper = NewBootstrapper(9))
            {
                bootstrapper.Initialize(null);

                Assert.IsType<PredefinedCollapsingSlotApiService>(bootstrapper.Scope.Resolve<ISlotsApiService>());
            }
        }

        SlotOnlyBootstrapper NewBootstrapper(int gameId) =>
            new SlotOnlyBootstrapper(_device, _device.Local(), new LaunchOptionsStore(), _exit, gameId, new AdvertisingManager(), "com.solrivex.simulator");
    }
}
