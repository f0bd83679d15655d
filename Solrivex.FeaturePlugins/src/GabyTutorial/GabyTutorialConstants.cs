/*
 * Holds the tutorial feature's name, its action id and its property keys, grouped by kind. Client
 * property keys cover enable, force-enable, skip and auto-resume settings, and stored property
 * keys hold the skip flag and finished steps.
 */
namespace Solrivex.FeaturePlugins.GabyTutorial
{
    public static class GabyTutorialConstants
    {
        public const string FeatureName = "GabyTutorial";

        public static class Actions
        {
            public const string LobbyAfterTutorial = "gaby_tutorial_lobby_after";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.gabyTutorial.enabled";
            public const string ForceEnabled = "features.gabyTutorial.forceEnabled";
            /// <summary>
            /// Unlike the other keys, this one ends with an underscore, so it is a prefix rather
            /// than a complete key.
            /// </summary>
            public const string AutoResumeStepDelay = "gabyTutorial.autoResume_";
            public const string SkipEnabled = "features.gabyTutorial.skipEnabled";
        }

        public static class StoredProperties
        {
            public const string ShouldBeSkipped = "gabyTutorial.shouldBeSkipped";
            public const string FinishedSteps = "gabyTutorial.finishedSteps";
        }
    }
}
