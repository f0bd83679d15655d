/*
 * Holds the current booster info shared across the feature and tells subscribers when it is
 * replaced. Reads and writes of the info go through one lock. The change event is raised after the
 * lock is released. Whether the feature is enabled is read from client properties, and it defaults
 * to true when the property is absent.
 */
#nullable enable
using System;
using Solrivex.Common.Services;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.DoubleXP
{
    public class XpBoosterInfoHolder
    {
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Guards only the _xpBoosterInfo reference. It is not held while subscribers run.
        /// </summary>
        private readonly object _lock = new object();
        private XpBoosterInfo? _xpBoosterInfo;
        /// <summary>
        /// The event starts with a no-op subscriber, so Invoke always has a target.
        /// </summary>
        public event Action BoosterInfoChanged = () => { };

        /// <summary>
        /// Read from client properties on each access, with true when the property is not set.
        /// </summary>
        public Boolean XpBoosterEnabled => _clientProperties.Get("features.experienceBoosters.enabled", true);

        public XpBoosterInfoHolder(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        public XpBoosterInfo? XpBoosterInfo
        {
            get
            {
                lock (_lock)
                {
                    return _xpBoosterInfo;
                }
            }
        }

        public void UpdateBoosterInfo(XpBoosterInfo boosterInfo)
        {
            lock (_lock)
            {
                _xpBoosterInfo = boosterInfo;
            }
            
            // Raised after the lock is released, so handlers that read XpBoosterInfo do not run
            // while the lock is held. The event carries no data, so handlers must read the
            // property.
            BoosterInfoChanged.Invoke();
        }

    }
}
