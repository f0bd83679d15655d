/*
 * Points the client at the stage table's first entry, then starts loading global properties.
 */
using System.Threading.Tasks;
using Solrivex.Common.GlobalProperties;
using Solrivex.Common.Logging;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Lobby.Services;
using Solrivex.Network.Api;
using Solrivex.Shared.Constants;
using Pulse;
using Pulse.Content;

namespace Solrivex.Lobby
{
    public class InitDevOperation : AsyncOperationBase
    {
        private readonly IGlobalPropertiesService _globalPropertiesService;
        private const int ProdStage = 0;

        public InitDevOperation(IOperationContext context, IGlobalPropertiesService globalPropertiesService) : base(context)
        {
            _globalPropertiesService = globalPropertiesService;
        }

        protected override async Task InternalExecute()
        {
            // Entry 0 of both the stage table and the Firebase settings is used. The network stage
            // address, Firebase notification config and Facebook app id and namespace are set
            // before global properties start loading.
            NetworkConfig.SetStage(Constants.Stages[ProdStage].StageAddress);
            Constants.FirebaseNotificationConfig.UpdateConfig(Constants.FirebaseSettings[ProdStage]);
            Constants.FbConstants.AppId = Constants.Stages[ProdStage].FacebookAppId;
            Constants.FbConstants.AppNamespace = Constants.Stages[ProdStage].FacebookAppNamespace;

            // Only starts the global properties service's initialization.
            _globalPropertiesService.StartInitialization().ConfigureAwait(false);
        }
    }
}
