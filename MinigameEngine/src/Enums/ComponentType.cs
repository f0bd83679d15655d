/*
 * Lists the kinds of round component that configuration can name.
 */
namespace MinigameEngine.Enums
{
    public enum ComponentType
    {
        ButtonSet,

        Sender,

        Share,

        SceneProvider,

        RandomGenerator,

        Variables,

        Tutorial,

        CardsGenerator,

        CardColorSuitGenerator,

        HistoryItems
    }
}
