using System;
using System.Collections.Generic;

namespace Solrivex.Shared.Constants
{
    /// <summary>
    /// The game server stages and the Facebook and Firebase settings that go with each; index 0 is
    /// production. The first commit holds none of the real values: the stage address is the host
    /// that its warm-up request falls back to, and the rest are placeholders to be replaced by the
    /// product's own. The environment variable SOLRIVEX_STAGE, when set, takes the place of the
    /// production stage's address (e.g. http://127.0.0.1:8080 for a server on this machine).
    /// </summary>
    public static class Constants
    {
        public static readonly IReadOnlyList<Stage> Stages = new List<Stage>
        {
            new Stage(Environment.GetEnvironmentVariable("SOLRIVEX_STAGE") ?? "demo-project-3", "YOUR_FACEBOOK_APP_ID", "YOUR_FACEBOOK_APP_NAMESPACE"),
        };

        /// <summary>
        /// One entry per stage, in the order of Stages.
        /// </summary>
        public static readonly IReadOnlyList<FirebaseConfig> FirebaseSettings = new List<FirebaseConfig>
        {
            new FirebaseConfig("YOUR_FIREBASE_PROJECT_ID", "YOUR_FIREBASE_APPLICATION_ID", "YOUR_FIREBASE_API_KEY",
                "https://YOUR_FIREBASE_PROJECT_ID.firebaseio.com", "YOUR_FIREBASE_PROJECT_ID.appspot.com"),
        };

        /// <summary>
        /// The Firebase settings in use; the start-up copies the chosen stage's entry into it.
        /// </summary>
        public static readonly FirebaseConfig FirebaseNotificationConfig = new FirebaseConfig(FirebaseSettings[0]);

        /// <summary>
        /// The Facebook app in use; the start-up sets it from the chosen stage.
        /// </summary>
        public static class FbConstants
        {
            public static string AppId = Stages[0].FacebookAppId;
            public static string AppNamespace = Stages[0].FacebookAppNamespace;
        }

        public class Stage
        {
            public Stage(string stageAddress, string facebookAppId, string facebookAppNamespace)
            {
                StageAddress = stageAddress;
                FacebookAppId = facebookAppId;
                FacebookAppNamespace = facebookAppNamespace;
            }

            /// <summary>
            /// The host name of the stage's server, without the domain, or the server's whole base
            /// address (one that contains "://").
            /// </summary>
            public string StageAddress { get; private set; }

            public string FacebookAppId { get; private set; }

            public string FacebookAppNamespace { get; private set; }
        }

        public class FirebaseConfig
        {
            public FirebaseConfig(string projectId, string applicationId, string apiKey, string databaseUrl, string storageBucket)
            {
                ProjectId = projectId;
                ApplicationId = applicationId;
                ApiKey = apiKey;
                DatabaseUrl = databaseUrl;
                StorageBucket = storageBucket;
            }

            public FirebaseConfig(FirebaseConfig other)
            {
                UpdateConfig(other);
            }

            public string ProjectId { get; private set; }

            public string ApplicationId { get; private set; }

            public string ApiKey { get; private set; }

            public string DatabaseUrl { get; private set; }

            public string StorageBucket { get; private set; }

            public void UpdateConfig(FirebaseConfig other)
            {
                ProjectId = other.ProjectId;
                ApplicationId = other.ApplicationId;
                ApiKey = other.ApiKey;
                DatabaseUrl = other.DatabaseUrl;
                StorageBucket = other.StorageBucket;
            }
        }
    }
}
