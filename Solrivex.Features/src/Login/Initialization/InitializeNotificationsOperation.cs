/*
 * Registers for notifications at login only when the app settings have notifications turned on;
 * otherwise it completes without doing anything.
 */
using System.Threading.Tasks;
using Solrivex.Common.Notifications;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class InitializeNotificationsOperation : AsyncOperationBase
	{
		private readonly INotificationsService _notificationService;
		private readonly IAppSettings _appSettings;

		public InitializeNotificationsOperation(IOperationContext context, INotificationsService notificationService, IAppSettings appSettings) : base(context)
		{
			_notificationService = notificationService;
			_appSettings = appSettings;
		}

		protected override async Task InternalExecute()
		{
			// The setting is read each time the operation runs, not when the operation is
			// constructed.
			if (_appSettings.Notifications)
			{
				await _notificationService.Register().ConfigureAwait(false);
			}
		}
	}
}
