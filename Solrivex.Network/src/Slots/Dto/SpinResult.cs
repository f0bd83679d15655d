/*
 * A generic spin response whose type argument is passed on to MachineState<T>; every other field
 * has a fixed type.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
public class SpinResult<T>
{
    [JsonProperty("tutorialInfo")]
    public TutorialFinishedInfo TutorialInfo;


    [JsonProperty("userState")]
    public UserState UserState;


    [JsonProperty("freeSpinsEndedGift")]
    public SocialGiftBonus FreeSpinsEndedGift;


    /// <summary>
    /// Types and names cross here: SpinChallengeProgress holds a ChallengeProgress, while
    /// ChallengeProgress below holds a SpinChallengeProgress.
    /// </summary>
    [JsonProperty("spinChallengeProgress")]
    public ChallengeProgress SpinChallengeProgress;


    [JsonProperty("levelUpGift")]
    public SocialGiftBonus LevelUpGift;


    [JsonProperty("challengeProgress")]
    public SpinChallengeProgress ChallengeProgress;


    [JsonProperty("machineState")]
    public MachineState<T> MachineState;

}
}
