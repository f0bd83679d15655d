/*
 * A startup step that calls the resource manager's Initialize synchronously and returns an already
 * completed task, so any exception from Initialize is thrown straight out of InternalExecute.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.DownloadableResources
{
	public class InitDownloadableResourcesOperation : AsyncOperationBase
	{
		private readonly IDownloadableResourceManager _resourceManager;

		public InitDownloadableResourcesOperation(IOperationContext context,IDownloadableResourceManager resourceManager) : base(context)
		{
			_resourceManager = resourceManager;
		}

		protected override Task InternalExecute()
		{
			_resourceManager.Initialize();
			return Task.FromResult(true);
		}
	}
}
