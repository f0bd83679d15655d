/*
 * Stubs the VIP manager for the test engine with no working behaviour. Every call throws
 * NotImplementedException: tier properties, tier reward and welcome checks, points bookkeeping,
 * benefit and promotion lookups, initialization and refresh. Any test path that touches VIP tiers
 * therefore fails on first access instead of getting default values.
 */
using Solrivex.Features.Vip.Services;
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Common.Services;

namespace SlotTestEngine
{
   public class TestVipManager : IVipManager
   {
       /// <summary>
       /// Even reading this property throws, so code that only inspects the tier index still fails.
       /// </summary>
       public int RealTearIndex
       {
           get
           {
               throw new NotImplementedException();
           }
          
       }

       public UserTierPointsRange NextTierPoints
       {
           get
           {
               throw new NotImplementedException();
           }
        
       }

       public UserTierPointsRange CurTierPoints
       {
           get
           {
               throw new NotImplementedException();
           }

       }

       public bool NeedTierReward()
       {
           throw new NotImplementedException();
       }

       public void MarkTierRewarded()
       {
           throw new NotImplementedException();
       }

       /// <summary>
       /// The call throws before the force flag is read.
       /// </summary>
       public Task<VipBenefits> GetBenefits(bool force = false)
       {
           throw new NotImplementedException();
       }

       public double GetLastShownPoints()
       {
           throw new NotImplementedException();
       }

       public void UpdateLastShowPoints()
       {
           throw new NotImplementedException();
       }

       public void RememberLastTier()
       {
           throw new NotImplementedException();
       }

       public bool NeedTierWelcome()
       {
           throw new NotImplementedException();
       }

       public void Initialize(UserTierInfoResponse tierInfo)
       {
           throw new NotImplementedException();
       }

       public VipPromotion GetPromotion(PromotionType type)
       {
           throw new NotImplementedException();
       }

       public DateTime UpdateTime
       {
           get { throw new NotImplementedException(); }
       }

       public Task RefreshTierInfo()
       {
           throw new NotImplementedException();
       }
   }
}
