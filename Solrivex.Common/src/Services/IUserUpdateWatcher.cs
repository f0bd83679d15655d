/*
 * Adds and removes IUserSafeUpdateListener instances that answer user changes.
 */
namespace Solrivex.Common.Services
{
	public interface IUserUpdateWatcher
    {
		void RegisterListener(IUserSafeUpdateListener listener);

		void UnregisterListener(IUserSafeUpdateListener listener);
	}
}
