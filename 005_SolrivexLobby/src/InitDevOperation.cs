using System.Threading.Tasks;
using Solrivex.Common.EventDispatch;
using Solrivex.Common.GlobalProperties;
using Solrivex.Common.Localization;
using Solrivex.Common.Localization.Services;
using Solrivex.Common.Localization.Services.LocalizationServices;
using Solrivex.Common.Logging;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Setup;
using Solrivex.Common.Util;
using Solrivex.Dev.Services;
using Solrivex.Dev.Services.GlobalProperties;
using Solrivex.Lobby.CarouselScene;
using Solrivex.Lobby.Services;
using Solrivex.Lobby.Services.BootstrapServices;
using Solrivex.Network.Api;
using Solrivex.Pulse;
using Solrivex.Shared.Constants;
using Solrivex.Shared.Services;
using Solrivex.Shared.Startup.Services;
using Solrivex.Shared.Startup.Util;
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
            // The production entry is always used here, so the network stage, push notification
            // settings and Facebook app id and namespace all come from the same stage index and
            // stay consistent with each other.
            NetworkConfig.SetStage(Constants.Stages[ProdStage].StageAddress);
            Constants.FirebaseNotificationConfig.UpdateConfig(Constants.FirebaseSettings[ProdStage]);
            Constants.FbConstants.AppId = Constants.Stages[ProdStage].FacebookAppId;
            Constants.FbConstants.AppNamespace = Constants.Stages[ProdStage].FacebookAppNamespace;

            // The initialization task is not awaited, so this operation completes before global
            // properties finish loading, and any exception from that task is not observed here.
            _globalPropertiesService.StartInitialization().ConfigureAwait(false);
        }
    }
}
