/*
 * Registers and unregisters spin pause processors and lists them.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Services
{
	public interface ISpinPauseProcessorRegistry
	{
		/// <summary>
		/// Returns a List, a mutable collection, rather than a read-only view.
		/// </summary>
		List<ISpinPauseProcessor> GetSpinPauseProcessors();

		void RegisterSpinPauseProcessor(ISpinPauseProcessor spinPauseProcessor);

		void UnregisterSpinPauseProcessor(ISpinPauseProcessor spinPauseProcessor);
	}
}
