/*
 * Registers relogin listeners and exposes relogin start and completion notifications.
 */
namespace Solrivex.Features.Common
{
	public interface IReloginNotificationService
	{
		void RegisterListener(IReloginListener listener);
		void UnregisterListener(IReloginListener listener);

		void OnReloginStarted();
		void OnReloginCompleted();
	}
}
