/*
 * Choices for campaign display: always, never, or only when free.
 */
using Pulse.Scene;

namespace Solrivex.Features.MegaBonus.Actions
{
   public enum DisplayInCampaignValue
   {
      Always,
      Never,
      OnlyFree,
   }
}
