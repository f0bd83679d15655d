/*
 * Maps the challenge-type strings from the server onto the ChiliChallengeType enum by matching
 * each member's description. It also turns that enum into the lowercase names that UI nodes
 * receive. The remaining helpers read a type's prize from a challenge list and divide round
 * progress by round goal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.Features.ChiliChase.Services
{
    public static class ChiliChaseExtensions
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChiliChaseExtensions");

        /// <summary>
        /// Scans the members in order and returns the first one whose description equals the
        /// string. Unknown or null input is logged and falls back to Hot, so callers never see an
        /// error.
        /// </summary>
        public static ChiliChallengeType ChallengeTypeToEnum(string challengeType)
        {
            var types = Enum.GetValues(typeof(ChiliChallengeType)).Cast<ChiliChallengeType>().ToArray();

            foreach (var type in types)
            {
                if (type.GetDescription() == challengeType)
                {
                    return type;
                }
            }
            Log.Error("!!! Unknown Chili chase challenge type: "+challengeType);
            return ChiliChallengeType.Hot;
        }

        public static string ChallengeTypeEnumToUiConstant(ChiliChallengeType type)
        {
            return type.ToString().ToLowerInvariant();
        }

        public static string ChallengeTypeToUiConstant(this string challengeType)
        {
            return ChallengeTypeEnumToUiConstant(ChallengeTypeToEnum(challengeType));
        }

        /// <summary>
        /// Returns 0 for a null list, for no matching challenge, or for a null prize. Matching uses
        /// the enum description, the same key ChallengeTypeToEnum reads.
        /// </summary>
        public static double GetPrize(this List<CampaignsChallengeDTO> config, ChiliChallengeType type)
        {
            if (config == null)
            {
                return 0;
            }
            var challenge = config.FirstOrDefault(c => c.ChallengeType == type.GetDescription());
            if (challenge != null)
            {
                return challenge.ChallengePrize ?? 0;
            }
            return 0;
        }

        public static double GetProgressPercent(this ChallengeCampaignProgressDTO state)
        {
            // A missing goal, or a goal of zero or below, gives 0 instead of dividing by it. A
            // missing progress value counts as 0.
            return (state.RoundGoal ?? 0) > 0 ? (state.RoundProgress ?? 0) / (state.RoundGoal ?? 0) : 0;
        }
    }
}
