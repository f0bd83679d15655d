/*
 * Callbacks a listener receives when a relogin starts and completes.
 */
namespace Solrivex.Features.Common
{
	public interface IReloginListener
	{
		void OnReloginStarted();
		void OnReloginCompleted();
	}
}
