/*
 * Extension helpers for the VIP feature. Two of them start VIP flows through the flow coordinator.
 * The others turn tier ranges and promotions into indexes, display text and numbers.
 * GetTierUpValue builds on GetParameters to read one promotion parameter as an integer.
 */
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.Services
{
    public static class VipExtensions
    {
        public static System.Threading.Tasks.Task ExecuteVipCongrats(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("vip_congrat", new FlowActionDescription("vip", "congrat")));
        }
        
        public static System.Threading.Tasks.Task ExecuteVipMain(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("vip", new FlowActionDescription("vip", "welcome_or_main")));
        }
        
        /// <summary>
        /// Order is one-based, so Order 4 gives index 3. A missing Order gives -1.
        /// </summary>
        public static int TierIndex(this UserTierPointsRangeDTO tierPoints)
        {
            return tierPoints.Order.GetValueOrDefault() - 1;
        }

        /// <summary>
        /// Prefixes "X" to the value as formatted by NumberFormatter.Format with 2 as its second
        /// argument.
        /// </summary>
        public static string FormatXMultiplier(this double tierMultiplier)
        {
            return "X" + NumberFormatter.Format(tierMultiplier, 2);
        }
        
        /// <summary>
        /// Turns a multiplier into a percentage gain. 1.25 gives 25 and 1 gives 0, and multipliers
        /// below 1 give negative values.
        /// </summary>
        public static double GetPercentIncrement(this double multiplier)
        {
            return (multiplier - 1) * 100;
        }

        /// <summary>
        /// Always returns a new dictionary, which is empty when Params is null. Keys are written
        /// with the indexer, so a duplicate key overwrites the earlier value instead of throwing.
        /// </summary>
        public static IDictionary<string, string> GetParameters(this VipPromotionDTO promotion)
        {
            if (promotion.Params == null)
            {
                return new Dictionary<string, string>();
            }
                
            Dictionary<string, string> pars = new Dictionary<string, string>();
            foreach (var param in promotion.Params)
            {
                pars[param.Key] = param.Value;
            }

            return pars;
        }
        
        /// <summary>
        /// Returns 0 when tierUpCount is absent or is not an integer. For example, "2" gives 2 and
        /// "two" gives 0.
        /// </summary>
        public static int GetTierUpValue(this VipPromotionDTO promotion)
        {
            IDictionary<string, string> pars = promotion.GetParameters();

            if (pars.ContainsKey("tierUpCount"))
            {
                string strVal = pars["tierUpCount"];

                if (int.TryParse(strVal, out var tierUpValue))
                {
                    return tierUpValue;
                }
            }
                
            return 0;
        }
    }
}
