/*
 * Keeps a list of locked triggers, where adding and removing keep each trigger at most once.
 * LockedTriggers returns the live list, so callers see every later change and can also change the
 * list directly.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class PersonalOfferLockConfiguration : IPersonalOfferLockConfiguration
    {
        private readonly List<Trigger> _lockedTriggers = new List<Trigger>(); 

        public List<Trigger> LockedTriggers
        {
            get { return _lockedTriggers; }
        }

        public void LockForTriggers(params Trigger[] triggers)
        {
            foreach (Trigger lockedTrigger in triggers)
            {
                // The Contains guard keeps out duplicates, so one UnlockForTriggers call is
                // enough, because List.Remove deletes only the first match.
                if (!_lockedTriggers.Contains(lockedTrigger))
                {
                    _lockedTriggers.Add(lockedTrigger);
                }
            }
        }

        public void UnlockForTriggers(params Trigger[] triggers)
        {
            foreach (Trigger lockedTrigger in triggers)
            {
                if (_lockedTriggers.Contains(lockedTrigger))
                {
                    _lockedTriggers.Remove(lockedTrigger);
                }
            }
        }
    }
}
