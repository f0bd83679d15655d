/*
 * Adds pause processors, runs their validation tasks, then runs post-event tasks.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	/// <summary>
	/// Because T is contravariant, a strategy for ISpinPauseProcessor also fits where one for a
	/// derived processor type is expected.
	/// </summary>
	public interface ISpinPauseTaskResolutionStrategy<in T>
		where T : ISpinPauseProcessor
	{
		Task AddAndExecuteValidationTask(T processSpinPause, bool willBlockSlotUi, bool willExitSlot);

		Task AddAndExecuteValidationTask(params T[] processSpinPauseTasks);

		Task ExecutePostEventTasks();
	}
}
