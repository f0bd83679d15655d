/*
 * Response read by PlinkoApiService.Drop. It holds a ball count, bucket indexes, a progress block
 * and an UpdatedUserDTO. Any missing key leaves its field null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class PlinkoDropBallDTO
    {
        [JsonProperty("ballsCount")]
        public int? BallsCount;

        /// <summary>
        /// The elements are nullable, so a JSON null inside the array reads without error.
        /// </summary>
        [JsonProperty("bucketIndexes")]
        public List<int?> BucketIndexes;

        [JsonProperty("progress")]
        public PlinkoProgressStateDTO Progress;

        [JsonProperty("rewardAmount")]
        public double? RewardAmount;

        [JsonProperty("updatedUser")]
        public UpdatedUserDTO UpdatedUser;
    }
}
