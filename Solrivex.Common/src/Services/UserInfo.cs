/*
 * Bundles a user's state with the level configs for the current and next level; the constructor
 * sets all three and they stay read-only afterwards.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Services
{
    public class UserInfo
    {
        public UserInfo(UserDTO userState, LevelConfigDTO currentLevelConfig, LevelConfigDTO nextLevelConfig)
        {
            UserState = userState;
            CurrentLevelConfig = currentLevelConfig;
            NextLevelConfig = nextLevelConfig;
        }

        public UserDTO UserState { get; private set; }

        public LevelConfigDTO CurrentLevelConfig { get; private set; }

        public LevelConfigDTO NextLevelConfig { get; private set; }
    }
}
