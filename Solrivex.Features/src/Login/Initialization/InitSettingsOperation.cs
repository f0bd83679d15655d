/*
 * Synchronous operation step whose whole work is calling Init on the application settings.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class InitSettingsOperation : SyncOperationBase
	{
		private readonly IAppSettings _settings;

		public InitSettingsOperation(IOperationContext context, IAppSettings settings)
			: base(context)
		{
			_settings = settings;
		}

		protected override void InternalExecute()
		{
			_settings.Init();
		}
	}
}
