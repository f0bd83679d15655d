/*
 * Lets a preloader advance one step or grow its step count.
 */
namespace Solrivex.Common.Services
{
	public interface IPreloaderUpdater
	{
		void Step();
		void AddSteps(int steps);
	}
}
