/*
 * Startup step that initializes the machine controller synchronously inside InternalExecute.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Login.Initialization
{
    public class InitMachineDownloaderOperation : AsyncOperationBase
    {
        private readonly IMachineController _machineController;

        public InitMachineDownloaderOperation(IOperationContext context, IMachineController machineController) : base(context)
        {
            _machineController = machineController;
        }

        protected override Task InternalExecute()
        {
            _machineController.Initialize();
            // FromResult returns a task that has already completed, so whoever awaits this
            // operation continues as soon as Initialize returns.
            return Task.FromResult(VoidType.Value);
        }
    }
}
