/*
 * Startup step whose operation is the machine info download: CreateOperation starts
 * DownloadMachineInfoOperation on the root context from the context holder and returns that task.
 */
using Solrivex.Features.Common;
using Solrivex.Features.MachineDownloader;

namespace Solrivex.Features.Login.Initialization
{
    public class InitMachineDownloaderOperation : StartOperationBase
    {
        public InitMachineDownloaderOperation(IContextHolder contextHolder) : base(contextHolder)
        { }

        protected override System.Threading.Tasks.Task<Common.Operations.SolrivexOperationBase> CreateOperation()
        {
            return
              _contextHolder.RootContext.StartOperation<DownloadMachineInfoOperation>();
        }
    }
}
