/*
 * Decides whether a treasure place counts as visible by requiring every registered named predicate
 * to pass. One predicate, stored under "main" at construction, checks that the treasure exists, is
 * shown and is initialized, and that its world-space bounds overlap the display's game coordinate
 * rectangle. Callers can add, replace or remove predicates by name. Every read and write of the
 * predicate map happens under one lock, so registration and evaluation never interleave.
 */
namespace Solrivex.Features.Challenges.TreasureBox
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Scene;

    public class TreasurePlaceVisibilityChecker : ITreasurePlaceVisibilityChecker
    {
        private readonly IDisplayConfiguration _displayConfiguration;

        /// <summary>
        /// Keyed by name, so registering again under an existing name replaces that predicate
        /// instead of adding a second one, and unregistering "main" drops the on-screen test
        /// entirely.
        /// </summary>
        private readonly Dictionary<string, Predicate<ITreasurePlace>> _conditions
                = new Dictionary<string, Predicate<ITreasurePlace>>();
        private readonly object _syncLock = new object();


        public TreasurePlaceVisibilityChecker(IDisplayConfiguration displayConfiguration)
        {
            _displayConfiguration = displayConfiguration;
            _conditions["main"] = MainVisibilityCheck;
        }

        /// <summary>
        /// Bounds are the treasure's bounding rect shifted by the place's world position: position
        /// X 100 with rect X -20 and Width 40 gives 80..120. The comparisons are strict, so a box
        /// that exactly touches a screen edge still counts as visible.
        /// </summary>
        private bool MainVisibilityCheck(ITreasurePlace treasurePlace)
        {
            if (treasurePlace.Treasure == null
                || treasurePlace.Treasure.ReallyHidden()
                || !treasurePlace.Treasure.ReallyInitialized())
            {
                return false;
            }

            var xmin = treasurePlace.WorldPosition.X + treasurePlace.Treasure.BoundingRect.X;
            var xMax = xmin + treasurePlace.Treasure.BoundingRect.Width;

            var ymin = treasurePlace.WorldPosition.Y + treasurePlace.Treasure.BoundingRect.Y;
            var yMax = ymin + treasurePlace.Treasure.BoundingRect.Height;

            if (xMax < _displayConfiguration.GameCoordinateSystem.X
                || xmin > _displayConfiguration.GameCoordinateSystem.X + _displayConfiguration.GameCoordinateSystem.Width
                || yMax < _displayConfiguration.GameCoordinateSystem.Y
                || ymin > _displayConfiguration.GameCoordinateSystem.Y + _displayConfiguration.GameCoordinateSystem.Height)
            {
                return false;
            }

            return true;
        }

        public bool IsVisible(ITreasurePlace treasurePlace)
        {
            lock (_syncLock)
            {
                // All stops at the first predicate that returns false, and an empty map yields
                // true. Every predicate runs while the lock is held.
                return _conditions.Keys.All(key => _conditions[key].Invoke(treasurePlace));
            }
        }

        public void RegisterCondition(string name, Predicate<ITreasurePlace> predicate)
        {
            lock (_syncLock)
            {
                _conditions[name] = predicate;
            }
        }

        public void UnregisterCondition(string name)
        {
            lock (_syncLock)
            {
                _conditions.Remove(name);
            }
        }
    }
}
