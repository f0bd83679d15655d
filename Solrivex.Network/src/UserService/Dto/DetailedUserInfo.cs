/*
 * A user record bundled with the experience booster state and the level configs for the current
 * and next level.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class DetailedUserInfo
	{
		[JsonProperty("user")]
		public User User;

		[JsonProperty("experienceBoosterState")]
		public ExperienceBoosterState ExperienceBoosterState;

		[JsonProperty("nextLevelConfig")]
		public LevelConfig NextLevelConfig;

		[JsonProperty("currentLevelConfig")]
		public LevelConfig CurrentLevelConfig;
	}
}
