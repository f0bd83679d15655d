/*
 * MachineManager variant that passes all its dependencies straight to the base. It reports the
 * machine whose Id is "8" as precompiled whatever the base check says.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Game.Dto;
using Pulse;

namespace SlotTestEngine
{
    class TestMachineManager : MachineManager
    {
        public TestMachineManager(
            Game game, 
            ILocalFileSystem localFileSystem, 
            ICoordinateSystemInfoProvider coordinateSystemInfoProvider, 
            IMachineDownloader machineDownloader, 
            IResourceManager resourceManager, 
            IAnalyticsService analytics,
            IPatchInfo patchInfo) : 
            base(
                game, 
                localFileSystem, 
                coordinateSystemInfoProvider, 
                machineDownloader, 
                analytics, 
                resourceManager,
                patchInfo)
        {
        }

        public override bool IsPrecompiled(Machine machineInfo)
        {
            bool isR7 = machineInfo.Id == "8";
            // The || short-circuits, so for Id "8" the base check is never called.
            return isR7 || base.IsPrecompiled(machineInfo);
        }
    }
}
