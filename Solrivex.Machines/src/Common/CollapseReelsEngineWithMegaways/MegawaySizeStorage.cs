/*
 * Keeps the latest per-reel line counts for the Megaways reels. Each assignment to LinesCount
 * pushes them to the reels at once through the position updater's ApplySizes. The updater is
 * looked up from the container on first use rather than at construction. This lets the storage
 * exist before the updater, which fetches the storage in its own constructor.
 */
using System.Collections.Generic;
using Pulse;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;

namespace Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways
{
    internal class MegawaySizeStorage
    {
        Pulse.ServiceContainer _container;


        List<int> _linesCount;

        /// <summary>
        /// The getter returns the stored list itself. Changing that list in place applies nothing
        /// until LinesCount is assigned again.
        /// </summary>
        public List<int> LinesCount { get {
                            
                return _linesCount; } set {
                _linesCount = value;
                // The setter pushes the sizes on every assignment, including a null one;
                // ApplySizes then does nothing for null or empty lists.
                PositionUpdater.ApplySizes();
            } }

        MegawaysPositionUpdaterComponentWithCollapse _positionUpdater;

        /// <summary>
        /// Resolved from the container on first access and kept for later calls.
        /// </summary>
        MegawaysPositionUpdaterComponentWithCollapse PositionUpdater { get {
                if (_positionUpdater == null)
                {
                    _positionUpdater = _container.GetService<MegawaysPositionUpdaterComponentWithCollapse>();
                }
                return _positionUpdater;
                } }

        public MegawaySizeStorage(Pulse.ServiceContainer container)
        {
            _container = container;
        }
    }
}
