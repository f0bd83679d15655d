/*
 * Tutorial reporting contract with one call per location: lobby, slot and level-up. Each call
 * takes its own value set and optional extra parameters.
 */
namespace Solrivex.FeaturePlugins.GabyTutorial.ClientEvents
{
    public interface IGabyTutorialClientEvents
    {
        void LobbyTutorial(GabyTutorialLobbyEventValue value, string additionalParams = null);
        void SlotTutorial(GabyTutorialSlotEventValue value, string additionalParams = null);
        void LevelUpTutorial(GabyTutorialLevelUpEventValue value, string additionalParams = null);
    }
}
