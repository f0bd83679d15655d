/*
 * Groups one user's record with the level configs for the current and the next level and with the
 * experience booster state, each read from its own JSON key.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class DetailedUserInfoDTO
	{
		[JsonProperty("currentLevelConfig")]
		public LevelConfigDTO CurrentLevelConfig;

		[JsonProperty("experienceBoosterState")]
		public ExperienceBoosterStateDTO ExperienceBoosterState;

		[JsonProperty("nextLevelConfig")]
		public LevelConfigDTO NextLevelConfig;

		[JsonProperty("user")]
		public UserDTO User;
	}
}
