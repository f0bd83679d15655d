/*
 * Handles a pause after a spin and supplies a follow-up task factory.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
	public interface ISpinPauseProcessor
	{
		bool IsUiBlocking { get; }
		bool IsInterrupting { get; }

		Task<bool> ProcessSpinPause();
		/// <summary>
		/// Returns a Func&lt;Task&gt; rather than a started Task, so the caller decides when the
		/// follow-up runs.
		/// </summary>
		Func<Task> GetPostProcessSpinPauseTask(bool willBlockSlotUi, bool willExitSlot);
	}
}
