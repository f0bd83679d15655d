/*
 * Keeps a list of spin-pause processors, locked on the list itself so that threads can register,
 * unregister and read it concurrently.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Common.Services
{
    public class SpinPauseProcessorRegistry : ISpinPauseProcessorRegistry
    {
        #region Private Fields

        private readonly List<ISpinPauseProcessor> _spinPauseProcessors = new List<ISpinPauseProcessor>();

        #endregion

        #region Public Methods

        public List<ISpinPauseProcessor> GetSpinPauseProcessors()
        {
            lock (_spinPauseProcessors)
            {
                // Returns a copy, so callers can iterate while the list changes.
                return _spinPauseProcessors.ToList();
            }
        }

        public void RegisterSpinPauseProcessor(ISpinPauseProcessor spinPauseProcessor)
        {
            lock (_spinPauseProcessors)
            {
                // Duplicates are kept. A processor added twice is listed twice.
                _spinPauseProcessors.Add(spinPauseProcessor);
            }
        }

        public void UnregisterSpinPauseProcessor(ISpinPauseProcessor spinPauseProcessor)
        {
            lock (_spinPauseProcessors)
            {
                // Removes the first match only and does nothing if the processor is absent.
                _spinPauseProcessors.Remove(spinPauseProcessor);
            }
        }

        #endregion
    }
}
