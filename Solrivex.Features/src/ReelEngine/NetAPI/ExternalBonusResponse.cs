/*
 * Bonus reply model that implements both IExternalBonusResponse and IBonusResponse. It carries the
 * same round, result and free-spin properties as BonusResponse, plus the updated user and a
 * minigame server response.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace ReelEngine.NetAPI
{
    public class ExternalBonusResponse : IExternalBonusResponse, IBonusResponse
    {
        public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; set; }

        public string type { get; set; }

        public IBonusResult result { get; set; }

        public IBonusRound nextRound { get; set; }

        public IBonusRound currentRound { get; set; }

        public FreeSpinReBuyInfo FreeSpinReBuyInfo { get; set; }

        public FreeSpinsInfo FreeSpinsInfo { get; set; }

        public List<IBonusRound> previousRounds { get; set; }

        public bool BonusFinished { get; set; }

        public bool BonusStarted { get; set; }

        public string BonusType { get; set; }

        public IBonusUserParlayInfo UserParlayInfo { get; set; }

        /// <summary>
        /// User data carried back with the bonus reply.
        /// </summary>
        public UserDTO UpdatedUser { get; set; }

        /// <summary>
        /// Holds the PlayMinigameBonusResponse for this reply, next to the interface fields.
        /// </summary>
        public PlayMinigameBonusResponse ServerResponse { get; set; }

        public IBonusResponse BonusInfo { get; set; }

        public IBonusResponse ScatterInfo { get; set; }
    }

}
