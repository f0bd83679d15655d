/*
 * Keeps the list of triggers for which compensations are locked. Locking skips triggers that are
 * already present and unlocking skips ones that are absent, so through these methods each trigger
 * appears at most once. LockedTriggers exposes the live list rather than a copy.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.Compensations.Services
{
    public class CompensationLockConfiguration : ICompensationLockConfiguration
    {
        private readonly List<Trigger> _lockedTriggers = new List<Trigger>();

        public List<Trigger> LockedTriggers => _lockedTriggers;

        public void LockForTriggers(params Trigger[] triggers)
        {
            foreach (var trigger in triggers)
            {
                if (!_lockedTriggers.Contains(trigger))
                {
                    _lockedTriggers.Add(trigger);
                }
            }
        }

        public void UnlockForTriggers(params Trigger[] triggers)
        {
            foreach (var trigger in triggers)
            {
                if (_lockedTriggers.Contains(trigger))
                {
                    _lockedTriggers.Remove (trigger);
                }
            }
        }
    }
}
