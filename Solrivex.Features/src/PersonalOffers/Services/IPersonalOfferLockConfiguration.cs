/*
 * Exposes the triggers that personal offers are locked for, and adds or removes triggers in
 * batches.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.PersonalOffers.Services
{
   public interface IPersonalOfferLockConfiguration
   {
      List<Trigger> LockedTriggers { get; }
      void LockForTriggers(params Trigger[] trigger);
      void UnlockForTriggers(params Trigger[] trigger);
   }
}
