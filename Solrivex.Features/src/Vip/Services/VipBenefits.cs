/*
 * Looks up benefit values from a list of per-tier configurations. GetTier maps a point total to a
 * one-based tier number, and GetBenefit reads a named benefit from a tier chosen by a predicate or
 * by a zero-based index. The parameterless overload asks IUserTierInfo for RealTierIndex on every
 * call, so its result follows whatever that source reports at the time.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.Services
{
    public class VipBenefits
    {
        private readonly List<TierBenefitsConfigDTO> _tierConfigs;
        private readonly IUserTierInfo _userTierInfo;


        /// <summary>
        /// Both fields are assigned before the null check, but a null list still throws, so the
        /// constructor never returns an instance without configs.
        /// </summary>
        public VipBenefits(List<TierBenefitsConfigDTO> tierConfigs, IUserTierInfo userTierInfo)
        {
            _tierConfigs = tierConfigs;
            _userTierInfo = userTierInfo;

            if (_tierConfigs == null)
            {
                throw new NullReferenceException("Response should not be empty");
            }
        }

        /// <summary>
        /// Returns the one-based position of the first range where Start &lt;= points &lt; End,
        /// with a missing bound read as 0. For example, with ranges [0,100) and [100,500), 150
        /// gives 2. Points in no range, including points below the first Start, give TierCount (the
        /// last tier), and an empty list gives 0.
        /// </summary>
        public int GetTier(double points)
        {
            for (int i = 0; i < _tierConfigs.Count; i++)
            {
                if (_tierConfigs[i].Start.GetValueOrDefault() <= points && _tierConfigs[i].End.GetValueOrDefault() > points)
                {
                    return i + 1;
                }
            }
            
            return TierCount;
        }
        
        public int TierCount => _tierConfigs.Count;

        /// <summary>
        /// Tiers are checked in list order. If a tier matches the predicate but lacks the key,
        /// later matching tiers are still tried. A found key with a null value returns 0, and no
        /// match at all throws.
        /// </summary>
        public double GetBenefit(VipBenefit benefit, Func<TierBenefitsConfigDTO, int, bool> tierPred)
        {
            for (int i = 0; i < _tierConfigs.Count; i++)
            {
                TierBenefitsConfigDTO tier = _tierConfigs[i];
                if (tierPred(tier, i))
                {
                    foreach (KeyValueActionParam_Double b in tier.Data)
                    {
                        if (b.Key == EnumEx.GetDescription(benefit))
                        {
                            return b.Value ?? 0;
                        }
                    }
                } 
            }
            
            throw new Exception("Can't find benefit " + benefit);
        }
        
        public double GetBenefit(VipBenefit benefit)
        {
            // The lambda reads RealTierIndex again for each tier it checks, and compares it as a
            // zero-based index.
            return GetBenefit(benefit, (tier, i) =>  i == _userTierInfo.RealTierIndex);
        }
        
        public double GetBenefit(VipBenefit benefit, int tierIndex)
        {
            return GetBenefit(benefit, (tier, i) =>  i == tierIndex);
        }
    }
}
