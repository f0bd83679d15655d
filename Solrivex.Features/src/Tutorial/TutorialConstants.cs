/*
 * Holds string action ids for the tutorial flows. The class has no state and its constructor does
 * nothing.
 */
namespace Solrivex.Features.Tutorial
{
    public class TutorialConstants
    {
        public TutorialConstants()
        {
        }

        public static class Actions
        {
            public const string InitTutorialConfigFlow = "init_tutorial_config";
            public const string BackToLobbyTutorialFlow = "show_back_to_lobby_tutorial";
        }
    }
}
